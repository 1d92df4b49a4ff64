/*
 * Drives the data-source section of the object property form. When the source type changes,
 * NdsCmbType_SelectedIndexChanged shows or hides each row, moves the content box and calls the
 * matching echo routine. Each echo routine (referenced object, named variable, Excel column,
 * serial preview) sets ndsTbContent.Text and passes the same value to NdsWriteContentIfChanged.
 * The static pair NdsReadObjectContent and NdsWriteObjectContent is the shared way to read and
 * write an object's visible content, and PropagateNewDataSourceReferences uses it to sync
 * references across the whole canvas. Excel state lives in shared fields that the file button, the
 * canvas auto-fill and the column combo all write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelnoTix.DialogForms;
using VelnoTix.Global;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.Utils;

namespace VelnoTix.DrawObjectPropertyForms
{
    public partial class BasePropertyForm : Form
    {
        // ---------- 类型切换：显隐 ----------

        private void NdsCmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early if the handler fires before ndsCmbType exists; every step below reads
            // the chosen type through NdsCurrentType.
            if (ndsCmbType == null) return;  // 新控件尚未创建
            // Each flag compares NdsCurrentType with one enum member, and the rest of the handler
            // branches on these flags.
            bool isNone    = NdsCurrentType == DataSourceType.No_DataSource;
            bool isName    = NdsCurrentType == DataSourceType.Named_Variable;
            bool isExcel   = NdsCurrentType == DataSourceType.Excel;
            bool isSerial  = NdsCurrentType == DataSourceType.Serial_Number;
            bool isOtObj   = NdsCurrentType == DataSourceType.ReferencType_Variable;
            bool isOtVar   = NdsCurrentType == DataSourceType.Use_NamedType_Variable;
            bool isInc     = NdsCurrentType == DataSourceType.DrawObject_Increasement;

            // The shared-variable row needs both conditions: no data source and a printer for
            // which IsBpSeriesPrinter returns true. Any other type hides the row.
            bool isBpSeries = isNone && IsBpSeriesPrinter();

            // 共享变量：仅在无数据源且为 BP 系打印机时可见
            ndsChkSharedVariable.Visible = isBpSeries;
            // Clears the checkbox when the row is hidden, so a checked state cannot stay on a
            // control the user can no longer see.
            if (!isBpSeries && ndsChkSharedVariable.Checked) ndsChkSharedVariable.Checked = false;
            ndsLblSharedVarName.Visible = isBpSeries;
            ndsCmbSharedVariable.Visible = isBpSeries;

            // 名称变量
            ndsLblVarName.Visible = isName;
            ndsCmbVarName.Visible = isName;
            ndsLblVarNameTip.Visible = isName;
            // Picks the first variable name when the row becomes visible with nothing selected, so
            // the combo does not show a blank selection.
            if (isName && ndsCmbVarName.SelectedIndex < 0) ndsCmbVarName.SelectedIndex = 0;

            // 自增变量
            ndsLblIncType.Visible = isInc;
            ndsCmbIncType.Visible = isInc;
            // Applies the same default for the increment combo.
            if (isInc && ndsCmbIncType.SelectedIndex < 0) ndsCmbIncType.SelectedIndex = 0;

            // 内容框：只读态
            ndsTbContent.ReadOnly = !(isNone || isName || isInc);

            // Excel 行
            ndsLblExcelFile.Visible = isExcel;
            ndsBtnExcelFile.Visible = isExcel;
            // When Excel is chosen and no file path is known yet, it tries to reuse an Excel
            // binding already on the canvas. On success that sets _ndsExcelFilePath, which the
            // next two lines read, so the column row appears at once.
            if (isExcel)
            {
                if (string.IsNullOrEmpty(_ndsExcelFilePath))
                {
                    NdsTryAutoFillFromCanvasExcel();
                }
            }
            // The column row only appears once a file path exists, whether it came from auto-fill
            // or from the file button.
            ndsLblSelectColumn.Visible = isExcel && !string.IsNullOrEmpty(_ndsExcelFilePath);
            ndsCmbExcelColumn.Visible = isExcel && !string.IsNullOrEmpty(_ndsExcelFilePath);
            // Excel 合并模式下 Excel 行两控件不可用
            ndsBtnExcelFile.Enabled = !isExcel || !_ndsIsMergedExcelBinding;
            // In merged Excel mode, this line and the one above disable both the file button and
            // the column combo. For any non-Excel type both stay enabled, because !isExcel is
            // already true.
            ndsCmbExcelColumn.Enabled = !isExcel || !_ndsIsMergedExcelBinding;

            // 序号区
            ndsPnlSerial.Visible = isSerial;
            if (isSerial)
            {
                // Reads the object's text before any defaults are filled; only a DrawText object
                // supplies text here.
                string carry = DrawObject is DrawText ? NdsReadObjectContent(DrawObject) : null;
                // An empty start or end value defaults to "1", so a new serial range starts as 1
                // to 1.
                if (string.IsNullOrEmpty(ndsTxtSerialStart.Text)) ndsTxtSerialStart.Text = "1";
                if (string.IsNullOrEmpty(ndsTxtSerialEnd.Text)) ndsTxtSerialEnd.Text = "1";
                // Copies the source text into the prefix only when the prefix is empty, so a
                // prefix restored from saved settings is not overwritten.
                if (string.IsNullOrEmpty(ndsTxtSerialPrefix.Text) && DrawObject is DrawText && !string.IsNullOrEmpty(carry))
                {
                    ndsTxtSerialPrefix.Text = carry;  // 把源文字带入「前缀」
                }
            }

            // 选择对象行 / 选择变量行
            ndsLblSelectObject.Visible = isOtObj;
            ndsCbSelectedObject.Visible = isOtObj;
            // Rebuilds the object candidates each time this type is chosen, so renamed, added or
            // deleted canvas objects show up.
            if (isOtObj) NdsRefreshObjectValueOptions();

            ndsLblSelectVariable.Visible = isOtVar;
            ndsCbSelectedVariable.Visible = isOtVar;
            ndsBtnAddVariable.Visible = isOtVar;
            // Likewise reloads the variable list, though NdsRefreshVariableOptions skips the
            // rebuild when nothing changed.
            if (isOtVar) NdsRefreshVariableOptions();

            // At most one echo runs. No-source, named-variable and increment types get no echo
            // here, so the content box keeps its current text.
            if (isOtObj)       NdsApplyObjectValueEcho();
            else if (isOtVar)  NdsApplyNamedVariableEcho();
            else if (isSerial) NdsUpdateSerialPreview();
            else if (isExcel)
            {
                // A preview needs a cached table, a non-negative column index and at least one
                // row; otherwise the content box is cleared.
                if (_ndsExcelData != null && _ndsExcelSelectedColumnIndex >= 0 && _ndsExcelData.Rows.Count > 0)
                {
                    NdsUpdateExcelContentPreview();
                }
                else
                {
                    ndsTbContent.Text = ""; // 无有效数据时清空回显
                }
            }

            // 内容区：按类型锚到对应分区。
            if (isExcel)
            {
                // Excel：隐藏内容框
                ndsTbContent.Visible = false;
                // For Excel the content box and its label are hidden entirely; the preview still
                // writes into the hidden box's Text.
                ndsLblContent.Visible = false;
            }
            else if (isSerial)
            {
                // 序号：内容框单行，紧贴序号区正下方
                ndsTbContent.Visible = true;
                ndsLblContent.Visible = true;
                // Serial mode places a single-line box at y=242, below the serial panel, with the
                // same 338 px width and left edge (x=74) as the other layouts.
                ndsTbContent.Location = new Point(74, 242);
                ndsTbContent.Multiline = false;
                ndsTbContent.ScrollBars = ScrollBars.None;
                ndsTbContent.Size = new Size(338, 21);
                ndsLblContent.Location = new Point(10, 246);
            }
            else if (isOtObj)
            {
                // 选择对象：下拉与标签同一行，内容框作回显
                ndsLblSelectObject.Location = new System.Drawing.Point(13, 91);   // 同一水平线
                // The object combo shares the content row's left edge (x=74) and sits on the row
                // that the label aligns with at y=91.
                ndsCbSelectedObject.Location = new Point(74, 87);
                ndsTbContent.Visible = true;
                ndsLblContent.Visible = true;
                ndsLblContent.Location = new Point(10, 129);
                ndsTbContent.Location = new Point(74, 125);
                ndsTbContent.Multiline = true;
                ndsTbContent.ScrollBars = ScrollBars.Vertical;
                ndsTbContent.Size = new Size(338, 100);
            }
            else if (isOtVar)
            {
                // 选择变量：挤一行放「添加」按钮
                ndsLblSelectVariable.Location = new System.Drawing.Point(13, 91);
                ndsCbSelectedVariable.Location = new Point(74, 87);
                // The variable combo narrows to 250 so the add button fits on the same row. The
                // button spans x=330 to 412, which matches the content box's right edge (74 + 338
                // = 412).
                ndsCbSelectedVariable.Size = new Size(250, 21);
                ndsBtnAddVariable.Location = new Point(330, 87);
                ndsBtnAddVariable.Size = new Size(82, 21);
                ndsTbContent.Visible = true;
                ndsLblContent.Visible = true;
                ndsLblContent.Location = new Point(10, 129);
                ndsTbContent.Location = new Point(74, 125);
                ndsTbContent.Multiline = true;
                ndsTbContent.ScrollBars = ScrollBars.Vertical;
                ndsTbContent.Size = new Size(338, 100);
            }
            else
            {
                // This default layout covers the no-source, named-variable and increment types: a
                // multi-line box 338×100 at (74,125).
                ndsTbContent.Visible = true;
                ndsLblContent.Visible = true;
                ndsLblContent.Location = new Point(10, 129);
                ndsTbContent.Location = new Point(74, 125);
                ndsTbContent.Multiline = true;
                ndsTbContent.ScrollBars = ScrollBars.Vertical;
                ndsTbContent.Size = new Size(338, 100);
            }

            // Runs last because it overwrites the Left and Width of the labels and fields
            // positioned above.
            NdsApplyNonChineseRowLayout();
        }

        // ---------- 默认名称 ----------

        /// <summary>取当前类型对应的默认名称（文本/条码/RFID）+ 画布最大编号 + 1。</summary>
        private string NdsCalcDefaultName()
        {
            // Chooses the name stem from the object's runtime type; any other type uses "对象".
            string baseName = DrawObject is DrawRfid   ? "RFID"
                             : DrawObject is DrawBarCode ? "条码"
                             : DrawObject is DrawText    ? "文本"
                             : "对象";

            // Finds the highest number that follows the stem. For example, canvas names 文本1 and
            // 文本3 give maxNumber 3, so the result is 文本4. A name such as 文本A, or the bare stem,
            // fails TryParse and is ignored.
            int maxNumber = 0;
            var area = MainForm.Instance?.CurrentActivatedPaintDocument?.DrawArea;
            if (area?.items != null)
            {
                for (int i = 0; i < area.items.Count; i++)
                {
                    var o = area.items[i];
                    if (o == null || string.IsNullOrEmpty(o.Name)) continue;
                    if (!o.Name.StartsWith(baseName)) continue;
                    if (int.TryParse(o.Name.Substring(baseName.Length), out int n))
                    {
                        if (n > maxNumber) maxNumber = n;
                    }
                }
            }
            // With no matching names the result is the stem plus 1.
            return baseName + (maxNumber + 1);
        }

        // ---------- 选定值一：选择对象 ----------

        /// <summary>从画布中按「名称」枚举所有其它对象作候选项（排除自己与没名字的）。</summary>
        private void NdsRefreshObjectValueOptions()
        {
            // Saves the current pick before Items.Clear() drops it, so it can be restored below.
            var picked = ndsCbSelectedObject.SelectedItem as string;
            // The flag makes the combo's SelectedIndexChanged handler return while the list is
            // rebuilt. The finally block resets it even if the rebuild throws.
            _ndsRefreshingObjectOptions = true;
            try
            {
                ndsCbSelectedObject.Items.Clear();
                var area = MainForm.Instance?.CurrentActivatedPaintDocument?.DrawArea;
                if (area?.items != null)
                {
                    for (int i = 0; i < area.items.Count; i++)
                    {
                        var o = area.items[i];
                        // Excludes the edited object itself, so it cannot reference its own
                        // content, and unnamed objects, which cannot be found by name later.
                        if (o == null || string.IsNullOrEmpty(o.Name) || o == DrawObject) continue;
                        ndsCbSelectedObject.Items.Add(o.Name);
                    }
                }
            }
            finally { _ndsRefreshingObjectOptions = false; }

            // Restores the old pick only if that name still exists. Setting it raises
            // SelectedIndexChanged with the flag already cleared, so the echo runs. Otherwise the
            // combo is left with no selection.
            if (picked != null && ndsCbSelectedObject.Items.Contains(picked))
            {
                ndsCbSelectedObject.SelectedItem = picked;
            }
        }

        private void NdsCbSelectedObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection changes caused by Items.Clear during a refresh, which would
            // otherwise blank the content box and the object's content.
            if (_ndsRefreshingObjectOptions) return;  // 刷新候选项时触发，直接返回以免回显被覆盖
            NdsApplyObjectValueEcho();
        }

        /// <summary>把「内容框」填成当前选中名称的对象里的文字。</summary>
        private void NdsApplyObjectValueEcho()
        {
            var picked = ndsCbSelectedObject.SelectedItem as string;
            // Stays empty when nothing is picked or the name no longer matches any object, so both
            // the box and the object are cleared.
            string val = "";
            if (!string.IsNullOrEmpty(picked))
            {
                // Duplicate names resolve to the first object in canvas order (see
                // NdsFindObjectByName).
                var sel = NdsFindObjectByName(picked);
                if (sel != null)
                {
                    val = NdsGetReferencedObjectContent(sel);
                }
            }
            // The box and the object receive the same string, so the preview shows exactly what is
            // written.
            ndsTbContent.Text = val;
            NdsWriteContentIfChanged(val);
        }

        /// <summary>画布里按名称找对象（没有则返回 null）。</summary>
        private DrawObject NdsFindObjectByName(string name)
        {
            var area = MainForm.Instance?.CurrentActivatedPaintDocument?.DrawArea;
            if (area?.items == null || string.IsNullOrEmpty(name)) return null;
            for (int i = 0; i < area.items.Count; i++)
            {
                // Returns the first exact name match in the order of area.items. Unlike the option
                // list, this search does not skip the edited object.
                if (area.items[i] != null && area.items[i].Name == name) return area.items[i];
            }
            return null;
        }

        /// <summary>被引用对象的内容。文本对象取 .Text，码对象取 .Content。</summary>
        private string NdsGetReferencedObjectContent(DrawObject obj)
        {
            // Uses the shared static reader, so the form and PropagateNewDataSourceReferences read
            // content the same way.
            return NdsReadObjectContent(obj);
        }

        // ---------- 独立工具：共用的「对象内容」读写 ----------

        /// <summary>
        /// 读取对象的展示文本（条码=.Content，文本=.Text 去掉 \0 占位，RFID=.Content）。
        /// </summary>
        public static string NdsReadObjectContent(DrawObject obj)
        {
            // Tries the types in this order. An object that is none of the three yields an empty
            // string.
            if (obj is DrawBarCode bc) return bc.Content;
            // Strips the \0 placeholder characters, so "A\0B" displays as "AB".
            if (obj is DrawText dt)    return dt.Text.Replace("\0", "");
            if (obj is DrawRfid rfid)  return rfid.Content;
            return string.Empty;
        }

        /// <summary>
        /// 把 content 写回对象；内容未变（文本对象新旧均为空白也算未变）时不写并返回 false。
        /// 码对象由 InitBitmap() 重建图元，文本对象用 InitText 并标记排版失效。
        /// </summary>
        public static bool NdsWriteObjectContent(DrawObject obj, string content)
        {
            if (obj is DrawBarCode bc)
            {
                // Returning false on an unchanged value skips InitBitmap and lets callers tell
                // that nothing changed.
                if (bc.Content == content) return false;
                bc.Content = content;
                bc.InitBitmap();
                return true;
            }
            if (obj is DrawText dt)
            {
                if (dt.Text == content) return false;
                // Whitespace-to-whitespace changes count as unchanged; for example, replacing " "
                // with "" returns false and leaves the text as it was.
                if (string.IsNullOrWhiteSpace(dt.Text) && string.IsNullOrWhiteSpace(content))
                    return false;
                // InitText applies the new text, and MarkLayoutDirty then forces the canvas to lay
                // it out again.
                dt.InitText(content);
                // 内容变化 → 失效缓存排版，让画布按新内容重排
                dt.MarkLayoutDirty();
                return true;
            }
            if (obj is DrawRfid rfid)
            {
                // RFID only stores the value; no rebuild step follows.
                if (rfid.Content == content) return false;
                rfid.Content = content;
                return true;
            }
            // Types other than the three above are never written and always report no change.
            return false;
        }

        /// <summary>
        /// 扫画布里所有「选择对象」或「选择变量」型的对象，把被引用对象的内容或变量值写回自己；
        /// 引用失效时清掉引用与内容。最多轮询 10 遍，直到不再有变化。
        /// </summary>
        public static void PropagateNewDataSourceReferences()
        {
            try
            {
                // Works on the active document only; with no document or no item list it does
                // nothing.
                var pd   = MainForm.Instance?.CurrentActivatedPaintDocument;
                var area = pd?.DrawArea;
                if (area?.items == null) return;
                var nv = pd?.ProjectVO?.NamedVariables;
                bool anyChanged = false;
                bool keepPass = true;
                int passGuard = 0;
                // Repeats whole passes until one pass changes nothing, up to 10 passes. For
                // example, with items [A→B, B→C, C], pass 1 gives A B's old content and gives B
                // C's; pass 2 gives A the new B; pass 3 finds no change and stops. The guard also
                // ends cycles such as A↔B.
                while (keepPass && passGuard++ < 10)
                {
                    keepPass = false;
                    for (int i = 0; i < area.items.Count; i++)
                    {
                        var dest = area.items[i];
                        if (dest == null) continue;
                        if (dest.DataSourceType == DataSourceType.ReferencType_Variable)
                        {
                            DrawObject src = null;
                            if (!string.IsNullOrEmpty(dest.ReferencedObjectName))
                            {
                                // The source lookup skips the target itself and takes the first
                                // object with the referenced name.
                                for (int j = 0; j < area.items.Count; j++)
                                {
                                    var o = area.items[j];
                                    if (o == null || o == dest) continue;
                                    if (o.Name == dest.ReferencedObjectName) { src = o; break; }
                                }
                            }
                            // A missing source covers both a deleted object and an empty reference
                            // name.
                            if (src == null)
                            {
                                // 被引用对象已删除 / 从没选过 → 清掉引用，展示清空
                                if (NdsWriteObjectContent(dest, "") || !string.IsNullOrEmpty(dest.ReferencedObjectName))
                                {
                                    // The condition is true if the content changed or a name was
                                    // still stored. Clearing both means the next pass finds
                                    // nothing to do and does not set keepPass again.
                                    dest.ReferencedObjectName = "";
                                    anyChanged = true; keepPass = true;
                                }
                            }
                            else if (NdsWriteObjectContent(dest, NdsReadObjectContent(src)))
                            {
                                anyChanged = true; keepPass = true;
                            }
                        }
                        else if (dest.DataSourceType == DataSourceType.Use_NamedType_Variable)
                        {
                            string key = dest.ReferencedVariableName;
                            string val;
                            // A missing key, a null dictionary or an empty reference name all
                            // count as a broken variable reference and are handled like a deleted
                            // object.
                            if (string.IsNullOrEmpty(key) || nv == null || !nv.TryGetValue(key, out val))
                            {
                                if (NdsWriteObjectContent(dest, "") || !string.IsNullOrEmpty(dest.ReferencedVariableName))
                                {
                                    dest.ReferencedVariableName = "";
                                    anyChanged = true; keepPass = true;
                                }
                            }
                            else
                            {
                                // A stored null value is passed through, so how it compares and
                                // writes depends on the target type's branch in
                                // NdsWriteObjectContent.
                                if (NdsWriteObjectContent(dest, val))
                                {
                                    anyChanged = true; keepPass = true;
                                }
                            }
                        }
                    }
                }
                // Repaints once, after all passes, and only if some object changed.
                if (anyChanged) area.Invalidate();
            }
            catch (Exception) { }
        }

        // ---------- 选定值二：选择变量 ----------

        private void NdsRefreshVariableOptions()
        {
            // The whole refresh is skipped when the combo already holds the same keys in the same
            // order. That keeps the current selection and avoids a needless SelectedIndexChanged.
            var nv = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;
            if (nv != null && nv.Count == ndsCbSelectedVariable.Items.Count)
            {
                bool same = true; int idx = 0;
                foreach (var k in nv.Keys)
                {
                    // Any mismatch by position triggers a full rebuild, so a rename or a reorder
                    // both count as a change.
                    if ((ndsCbSelectedVariable.Items[idx] as string) != k) { same = false; break; }
                    idx++;
                }
                if (same) return;
            }
            ndsCbSelectedVariable.Items.Clear();
            // A null dictionary leaves the combo empty.
            if (nv == null) return;
            foreach (var k in nv.Keys)
            {
                ndsCbSelectedVariable.Items.Add(k);
            }
        }

        private void NdsCbSelectedVariable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the object combo, this handler has no refresh flag, so clearing the items
            // during a rebuild also triggers an echo.
            NdsApplyNamedVariableEcho();
        }

        /// <summary>把内容框填成当前选中变量的值。</summary>
        private void NdsApplyNamedVariableEcho()
        {
            string val = "";
            var picked = ndsCbSelectedVariable.SelectedItem as string;
            // Before the user picks anything, the reference saved on the object is used, so an
            // existing binding still shows its value.
            if (string.IsNullOrEmpty(picked) && DrawObject != null)
            {
                picked = DrawObject.ReferencedVariableName;   // 下拉还没选定时复用已保存引用
            }
            var nv = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;
            if (nv != null && !string.IsNullOrEmpty(picked) && nv.ContainsKey(picked))
            {
                // A variable whose value is null is shown and written as an empty string.
                val = nv[picked] ?? "";
            }
            ndsTbContent.Text = val;
            NdsWriteContentIfChanged(val);
        }

        /// <summary>新建变量：名非空且不重名则入字典，刷新下拉并选中。</summary>
        private void NdsBtnAddVariable_Click(object sender, EventArgs e)
        {
            using (var f = new NamedVariableForm())
            {
                // Cancelling the dialog changes nothing.
                if (f.ShowDialog(this) != DialogResult.OK) return;
                string name = f.VariableName;
                string val  = f.VariableValue;

                var nv = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;
                // An empty name, a name already in use or a missing dictionary is silently
                // ignored; the dialog has already closed.
                if (nv != null && !string.IsNullOrEmpty(name) && !nv.ContainsKey(name))
                {
                    // Adds to the project's variable dictionary directly, so other objects can use
                    // the new variable at once.
                    nv[name] = val ?? "";
                    NdsRefreshVariableOptions();
                    // Selecting the new name raises the combo handler, which already echoes; the
                    // next line echoes again explicitly.
                    ndsCbSelectedVariable.SelectedItem = name;
                    NdsApplyNamedVariableEcho();
                }
            }
        }

        // ---------- Excel 数据源处理 ----------

        /// <summary>
        /// 选择 Excel 文件，在单列模式的 ExcelForm 中选定字段后缓存数据表、刷新列下拉并回显。
        /// </summary>
        private void NdsBtnExcelFile_Click(object sender, EventArgs e)
        {
            using (var openFileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                openFileDialog.Filter = "Excel 文件 (*.xlsx;*.xls)|*.xlsx;*.xls|所有文件 (*.*)|*.*";
                openFileDialog.Title  = "请选择要导入的 Excel 文件";

                // Cancelling the file picker keeps the previous path and cached data.
                if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                // The path is stored, and shown on the button as the bare file name, before the
                // ExcelForm is created.
                _ndsExcelFilePath = openFileDialog.FileName;
                ndsBtnExcelFile.Text = Path.GetFileName(_ndsExcelFilePath);
            }

            // 关闭共享的旧 ExcelForm 实例并释放其资源，每次新建
            if (ExcelForm.CurrentInstance != null && !ExcelForm.CurrentInstance.IsDisposed)
            {
                // The shared ExcelForm instance is hidden and closed before a new one is created.
                // A full garbage collection and a finalizer wait follow the close, and then the
                // shared reference is cleared.
                if (ExcelForm.CurrentInstance.Visible)
                {
                    ExcelForm.CurrentInstance.Hide();
                }
                ExcelForm.CurrentInstance.Close();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ExcelForm.CurrentInstance = null;
            }
            // 主窗上可能仍有旧弹窗
            if (MainForm.Instance?.m_excelForm != null && !MainForm.Instance.m_excelForm.IsDisposed)
            {
                // Also closes the Excel window the main form holds, if it is still open.
                MainForm.Instance.m_excelForm.Close();
            }
            var exWin = new ExcelForm();
            // Registers the new window as the shared instance that the next click will close.
            ExcelForm.CurrentInstance = exWin;
            // Single-column mode makes the ExcelForm return one SelectedColumnName and
            // SelectedColumnIndex.
            exWin.IsSingleColumnMode = true;
            if (!string.IsNullOrEmpty(_ndsExcelFilePath))
            {
                exWin.DataBounding(DBCategory.开放EXCEL, _ndsExcelFilePath, null, false);
            }
            else
            {
                MessageBox.Show("请选择 Excel 文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Shows the window modally; nothing below runs until it closes.
            var dlg = exWin.ShowDialog();

            // Any result other than OK leaves the previously cached table, columns and selection
            // untouched.
            if (dlg == DialogResult.OK)
            {
                string chosenCol = exWin.SelectedColumnName;
                int    chosenIdx = exWin.SelectedColumnIndex;

                // 缓存 ExcelForm 回传的 mainDataTable + 刷新列下拉 → 选中当前列 + 预览
                _ndsExcelData = exWin.mainDataTable;
                // The "serialNumber" column is left out, so the combo lists every table column
                // except that one.
                _ndsExcelColumns = new List<string>();
                if (_ndsExcelData != null && _ndsExcelData.Columns.Count > 0)
                {
                    for (int i = 0; i < _ndsExcelData.Columns.Count; i++)
                    {
                        string name = _ndsExcelData.Columns[i].ColumnName;
                        if (name == "serialNumber") continue;
                        _ndsExcelColumns.Add(name);
                    }
                }
                ndsCmbExcelColumn.Items.Clear();
                foreach (string c in _ndsExcelColumns)
                {
                    ndsCmbExcelColumn.Items.Add(c);
                }
                // Stores the ExcelForm's choice as-is; selecting the combo item below can replace
                // the index.
                _ndsExcelSelectedColumnName  = chosenCol;
                _ndsExcelSelectedColumnIndex = chosenIdx;

                // 按列名精确选中下拉项
                int wantIdx = -1;
                if (!string.IsNullOrEmpty(_ndsExcelSelectedColumnName))
                {
                    // Looks the column up by exact name. Setting SelectedIndex raises the column
                    // handler, which sets _ndsExcelSelectedColumnIndex to the combo position plus
                    // one before the preview below runs. If the name is not found, the combo stays
                    // unselected.
                    wantIdx = ndsCmbExcelColumn.Items.IndexOf(_ndsExcelSelectedColumnName);
                    if (wantIdx >= 0)
                    {
                        ndsCmbExcelColumn.SelectedIndex = wantIdx;
                    }
                }
                ndsLblSelectColumn.Visible = true;
                ndsCmbExcelColumn.Visible  = true;

                NdsUpdateExcelContentPreview();
            }
        }

        private void NdsCmbExcelColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ndsCmbExcelColumn.SelectedItem != null)
            {
                _ndsExcelSelectedColumnName = ndsCmbExcelColumn.SelectedItem.ToString();
                // Stores one more than the combo position; for example, SelectedIndex 1 gives 2.
                // NdsUpdateExcelContentPreview uses that value as the table column index.
                _ndsExcelSelectedColumnIndex = ndsCmbExcelColumn.SelectedIndex + 1; // 设为当前列的编号
                NdsUpdateExcelContentPreview();
            }
        }

        /// <summary>
        /// 把缓存表第一行当前列的值回显到内容框并写回；合并态不处理。
        /// </summary>
        private void NdsUpdateExcelContentPreview()
        {
            // In merged mode the content shows the combined value, so a single-column preview must
            // not replace it.
            if (_ndsIsMergedExcelBinding) return;   // 合并态不用单列值覆盖回显

            if (_ndsExcelData != null && _ndsExcelSelectedColumnIndex >= 0 && _ndsExcelData.Rows.Count > 0)
            {
                // Only the first data row is previewed. A DBNull cell's ToString() returns an
                // empty string.
                var val = _ndsExcelData.Rows[0][_ndsExcelSelectedColumnIndex];
                ndsTbContent.Text = val?.ToString() ?? "";
                NdsWriteContentIfChanged(ndsTbContent.Text);
            }
        }

        /// <summary>对象为 Excel 绑定且绑定了多列时即为合并态。</summary>
        private bool NdsDetectMergedExcelBinding()
        {
            // Merged mode requires the object to be Excel-bound and more than one stored column
            // index; a single index counts as ordinary single-column binding.
            var host = NdsHost;
            return DrawObject != null && DrawObject.IsBdExcel
                && host != null && host.NewExcelColumnIndexList != null && host.NewExcelColumnIndexList.Count > 1;
        }

        /// <summary>合并态：列下拉只显示合并的列名摘要，内容框回显 NewDataSourceContent。</summary>
        private void NdsApplyMergedExcelEcho()
        {
            var host = NdsHost;
            string caption = "合并导入";
            // Builds a caption from the stored column indexes. For example, indexes [1,2] that
            // name columns A and B give "合并导入(A+B)". With no cached table, or with every index out
            // of range, it gives "合并导入(2列)".
            if (host != null && host.NewExcelColumnIndexList != null && host.NewExcelColumnIndexList.Count > 0)
            {
                var names = new List<string>();
                if (_ndsExcelData != null)
                {
                    foreach (int index in host.NewExcelColumnIndexList)
                    {
                        if (index >= 0 && index < _ndsExcelData.Columns.Count)
                        {
                            names.Add(_ndsExcelData.Columns[index].ColumnName);
                        }
                    }
                }
                caption += names.Count > 0
                    ? "(" + string.Join("+", names) + ")"
                    : "(" + host.NewExcelColumnIndexList.Count + "列)";
            }
            // The combo holds only this one caption item. Selecting it raises the column handler,
            // whose preview returns early in merged mode.
            ndsCmbExcelColumn.Items.Clear();
            ndsCmbExcelColumn.Items.Add(caption);
            ndsCmbExcelColumn.SelectedIndex = 0;
            // The content shows NewDataSourceContent rather than any single cell.
            ndsTbContent.Text = NewDataSourceContent;
        }

        /// <summary>
        /// 画布上已有 Excel 绑定对象时，用已加载的 Excel 数据与文件路径预填 Excel 行；成功返回 true。
        /// </summary>
        private bool NdsTryAutoFillFromCanvasExcel()
        {
            var main = MainForm.Instance;
            if (main == null || main.CurrentActivatedPaintDocument == null) return false;
            var area = main.CurrentActivatedPaintDocument.DrawArea;
            if (area == null || area.items == null) return false;

            bool hasExcelObject = false;
            // Auto-fill only proceeds if some object on the canvas is already Excel-bound.
            foreach (DrawObject o in area.items)
            {
                if (o != null && o.IsBdExcel)
                {
                    hasExcelObject = true;
                    break;
                }
            }
            if (!hasExcelObject) return false;

            // Prefers the table held in ShareMemery.PrintExcel and falls back to the project's
            // DataBaseMessage data; a table with no columns is rejected.
            DataTable data = ShareMemery.PrintExcel?.ExcelData;
            DataBaseMessage dbMessage = main.CurrentActivatedPaintDocument.ProjectVO?.DataBaseMessage;
            if (data == null) data = dbMessage?.Data;
            if (data == null || data.Columns.Count == 0) return false;

            string fileName;
            string connection = GlobalParam.ConnectionString;
            // A rooted connection string is taken as the file path; otherwise the project's
            // DataPath is used, and an empty DataPath aborts.
            if (!string.IsNullOrEmpty(connection) && Path.IsPathRooted(connection))
            {
                _ndsExcelFilePath = connection;
                fileName = Path.GetFileName(connection);
            }
            else
            {
                string dataPath = dbMessage?.DataPath;
                if (string.IsNullOrEmpty(dataPath)) return false;
                _ndsExcelFilePath = dataPath;
                fileName = Path.GetFileName(dataPath);
            }
            // Note that _ndsExcelFilePath has already been set when this check returns false.
            if (string.IsNullOrEmpty(fileName)) return false;

            _ndsExcelData = data;
            _ndsExcelColumns = new List<string>();
            for (int i = 0; i < data.Columns.Count; i++)
            {
                string name = data.Columns[i].ColumnName;
                // Skips "serialNumber", as the file button does, so combo positions line up the
                // same way in both paths.
                if (name == "serialNumber") continue;
                _ndsExcelColumns.Add(name);
            }
            ndsBtnExcelFile.Text = fileName;
            ndsCmbExcelColumn.Items.Clear();
            foreach (string c in _ndsExcelColumns)
            {
                ndsCmbExcelColumn.Items.Add(c);
            }

            var host = NdsHost;
            if (host != null && host.NewExcelColumnIndexList != null && host.NewExcelColumnIndexList.Count > 0)
            {
                // Stored column indexes are one higher than the combo position; for example,
                // stored 3 selects combo item 2. Only the first stored index is used, and values
                // out of range leave the combo unselected.
                int comboIndex = host.NewExcelColumnIndexList[0] - 1;
                if (comboIndex >= 0 && comboIndex < ndsCmbExcelColumn.Items.Count)
                {
                    ndsCmbExcelColumn.SelectedIndex = comboIndex;
                }
            }
            ndsLblSelectColumn.Visible = true;
            ndsCmbExcelColumn.Visible = true;
            NdsUpdateExcelContentPreview();
            // Returns true after the path, table, column list and preview are all in place; the
            // caller ignores the result.
            return true;
        }

        private void NdsApplyNonChineseRowLayout()
        {
            // 标签右对齐到统一的右缘，字段左缘随之右移、右缘保持不变。
            var labels  = new[] { ndsLblName, ndsLblDataType, ndsLblExcelFile, ndsLblSelectColumn,
                                  ndsLblSelectObject, ndsLblSelectVariable, ndsLblVarName, ndsLblIncType, ndsLblContent };
            var fields  = new Control[] { ndsTbName, ndsCmbType, ndsBtnExcelFile, ndsCmbExcelColumn,
                                          ndsCbSelectedObject, ndsCbSelectedVariable, ndsCmbVarName, ndsCmbIncType, ndsTbContent };

            // 对齐区最长标签宽
            int maxW = 0;
            // Measures every label, including hidden ones, so the alignment does not shift as rows
            // are shown or hidden.
            foreach (var lbl in labels) { if (lbl.PreferredWidth > maxW) maxW = lbl.PreferredWidth; }
            // Aligns all label right edges 6 px past the widest label; fields start 4 px further
            // right.
            int alignX = 6 + maxW;   // 标签右缘

            // 字段左缘 = alignX + 4，宽度随之缩小（右缘不变，最少 40）
            for (int i = 0; i < labels.Length; i++)
            {
                // Keeps each field's right edge. For example, with maxW 60, alignX is 66 and the
                // field starts at 70; the content box, whose right edge is 412, becomes 342 wide.
                // Widths never drop below 40.
                int origFieldRight = fields[i].Left + fields[i].Width;
                labels[i].Left       = alignX - labels[i].PreferredWidth;
                fields[i].Left       = alignX + 4;
                fields[i].Width      = Math.Max(40, origFieldRight - fields[i].Left);
            }

            // 共享变量名标签：紧贴下拉左侧，但不压住复选框
            ndsLblSharedVarName.Left = Math.Max(
                ndsChkSharedVariable.Left + ndsChkSharedVariable.PreferredSize.Width + 4,
                ndsCmbSharedVariable.Left - 4 - ndsLblSharedVarName.PreferredWidth);

            // 序号设置区：label 靠右紧贴各自控件左缘
            NdsAlignLabelToControl(ndsLblSerialStyle,    ndsCmbSerialStyle);
            // The serial labels are placed 4 px left of their own controls; the controls
            // themselves do not move.
            NdsAlignLabelToControl(ndsLblSerialInterval, ndsNudSerialInterval);
            NdsAlignLabelToControl(ndsLblSerialStart,    ndsTxtSerialStart);
            NdsAlignLabelToControl(ndsLblSerialEnd,      ndsTxtSerialEnd);
            NdsAlignLabelToControl(ndsLblSerialPrefix,   ndsTxtSerialPrefix);
            NdsAlignLabelToControl(ndsLblSerialSuffix,   ndsTxtSerialSuffix);
        }

        private void NdsAlignLabelToControl(Label lbl, Control ctrl)
        {
            // A null label or control is skipped without error.
            if (lbl == null || ctrl == null) return;
            lbl.Left = ctrl.Left - 4 - lbl.PreferredWidth;
        }

        // ---------- 序号 ----------

        private void NdsInitSerialStyles()
        {
            // Clears the styles first, so calling this again rebuilds the list instead of
            // appending to it.
            _ndsSerialStyles.Clear();
            // Only the display text depends on the language; both branches add the same SNStyle
            // values in the same order.
            if (MultiLanguage.DefaultLanguage == "Chinese")
            {
                _ndsSerialStyles.Add("数字(0 - 999)", (int)SNStyle.SN_DigiBit1);
                _ndsSerialStyles.Add("数字(00 - 999)", (int)SNStyle.SN_DigiBit2);
                _ndsSerialStyles.Add("数字(000 - 999)", (int)SNStyle.SN_DigiBit3);
                _ndsSerialStyles.Add("大写字母(A - Z)", (int)SNStyle.SN_ALetterU);
                _ndsSerialStyles.Add("小写字母(a - Z)", (int)SNStyle.SN_ALetterL);
                _ndsSerialStyles.Add("8进制(000 - 077)", (int)SNStyle.SN_OctBit3);
                _ndsSerialStyles.Add("16进制(0x00 - 0xFF)", (int)SNStyle.SN_HexBit2);
                _ndsSerialStyles.Add("8进制(00 - 77)", (int)SNStyle.SN_OctBit2);
                _ndsSerialStyles.Add("16进制(00 - FF)", (int)SNStyle.SN_HexBit2L);
            }
            else
            {
                _ndsSerialStyles.Add("0 - 999", (int)SNStyle.SN_DigiBit1);
                _ndsSerialStyles.Add("00 - 999", (int)SNStyle.SN_DigiBit2);
                _ndsSerialStyles.Add("000 - 999", (int)SNStyle.SN_DigiBit3);
                _ndsSerialStyles.Add("A - Z", (int)SNStyle.SN_ALetterU);
                _ndsSerialStyles.Add("a - Z", (int)SNStyle.SN_ALetterL);
                _ndsSerialStyles.Add("(000 - 077)", (int)SNStyle.SN_OctBit3);
                _ndsSerialStyles.Add("0x00 - 0xFF)", (int)SNStyle.SN_HexBit2);
                _ndsSerialStyles.Add("(00 - 77)", (int)SNStyle.SN_OctBit2);
                _ndsSerialStyles.Add("00 - FF)", (int)SNStyle.SN_HexBit2L);
            }
            ndsCmbSerialStyle.Items.Clear();
            // The combo lists the keys in the collection's own order. NdsGetCurrentSerialStyle
            // maps a position back with ElementAt, which relies on that same order.
            ndsCmbSerialStyle.Items.AddRange(_ndsSerialStyles.Keys.ToArray());
            // The first style is preselected, so NdsGetCurrentSerialStyle has a valid position.
            if (ndsCmbSerialStyle.Items.Count > 0) ndsCmbSerialStyle.SelectedIndex = 0;
        }

        private SNStyle NdsGetCurrentSerialStyle()
        {
            // With no selection, or a position beyond the list, the style falls back to
            // SN_DigiBit1.
            if (ndsCmbSerialStyle.SelectedIndex >= 0 && _ndsSerialStyles.Count > ndsCmbSerialStyle.SelectedIndex)
            {
                return (SNStyle)_ndsSerialStyles.ElementAt(ndsCmbSerialStyle.SelectedIndex).Value;
            }
            return SNStyle.SN_DigiBit1;
        }

        /// <summary>把宿主对象保存的 NewSerial* 字段回显到序号控件。</summary>
        private void NdsRestoreSerialControls()
        {
            var host = NdsHost;
            if (host == null) return;
            // Selects the first entry whose value matches the saved style; if none matches, the
            // current selection stays.
            int want = (int)host.NewSerialStyle;
            foreach (KeyValuePair<string, int> kv in _ndsSerialStyles)
            {
                if (kv.Value == want)
                {
                    ndsCmbSerialStyle.SelectedItem = kv.Key;
                    break;
                }
            }
            // Saved null strings show as empty boxes.
            ndsTxtSerialStart.Text  = host.NewSerialStartValue ?? "";
            ndsTxtSerialEnd.Text    = host.NewSerialEndValue ?? "";
            ndsTxtSerialPrefix.Text = host.NewSerialPrefix ?? "";
            ndsTxtSerialSuffix.Text = host.NewSerialSuffix ?? "";
            // Clamps the saved interval into the control's range, since assigning an out-of-range
            // Value to a NumericUpDown throws. For example, with Minimum 1 a stored 0 shows as 1.
            ndsNudSerialInterval.Value = Math.Min(ndsNudSerialInterval.Maximum, Math.Max(ndsNudSerialInterval.Minimum, (decimal)host.NewSerialInterval));
        }

        private void NdsUpdateSerialPreview()
        {
            // Only updates while the serial type is active, so other types' content is not
            // overwritten.
            if (NdsCurrentType == DataSourceType.Serial_Number)
            {
                ndsTbContent.Text = NdsGetSerialPreviewText();
                NdsWriteContentIfChanged(ndsTbContent.Text);
            }
        }
    }
}
