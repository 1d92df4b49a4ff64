/*
 * Builds a "数据源" tab on the property form for draw objects whose subclass opts in, where the user
 * picks how the object's content is sourced: constant, script variable, Excel import, serial
 * number or Rfid, object echo, or named variable. InitNewDataSourcePage creates every control
 * once, translates them for a non-Chinese UI, wires their events, inserts the tab first and
 * selects it, then snapshots the object's content and the ShareMemery.PrintExcel state.
 * InitNewDataSourceView copies the DrawObject's current data source into the controls. It selects
 * the type through the parallel list _ndsTypeValues and then runs the type-change handler itself.
 * RestoreNewDataSourceContentSnapshot rolls the content and the Excel state back to those
 * snapshots. Subclasses plug in through ShowNewDataSourceTab, NewDataSourceContent and
 * OnNewDataSourcePageCreated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.Utils;

namespace VelnoTix.DrawObjectPropertyForms
{
    public partial class BasePropertyForm
    {
        // ================================================================
        //  新数据源页 — 基础属性
        // ================================================================

        /// <summary>子类返回 true 时显示"数据源"Tab页。</summary>
        protected virtual bool ShowNewDataSourceTab
        {
            // The base value keeps the tab hidden, because InitNewDataSourcePage returns at once
            // unless a subclass overrides this to true.
            get { return false; }
        }

        /// <summary>子类映射到绑定对象的内容字段。</summary>
        protected virtual string NewDataSourceContent
        {
            // The base getter returns empty and the setter throws the value away, so the content
            // write and the snapshot restore have no visible effect unless a subclass maps this to
            // a real field.
            get { return string.Empty; }
            set { }
        }

        /// <summary>
        /// The `as` cast yields null when DrawObject is null or does not implement
        /// INewDataSourceHost.
        /// </summary>
        private INewDataSourceHost NdsHost
        {
            get { return DrawObject as INewDataSourceHost; }
        }

        protected TabPage NewDataSourceTabPage
        {
            // Stays null until InitNewDataSourcePage has built the page.
            get { return tpNewDataSource; }
        }

        /// <summary>当前下拉框选中的数据源类型；未选中时为 null。</summary>
        protected DataSourceType? NdsCurrentType
        {
            get
            {
                // Combo items and _ndsTypeValues are appended in the same order, so the combo
                // index maps straight to a type. For example, index 3 gives Rfid for a DrawRfid
                // and Increment for other objects. The null check covers calls made before the
                // page exists.
                int index = ndsCmbType != null ? ndsCmbType.SelectedIndex : -1;
                if (index < 0 || index >= _ndsTypeValues.Count) return null;
                return _ndsTypeValues[index];
            }
        }

        private void NdsSelectType(DataSourceType type)
        {
            // IndexOf returns -1 for a type this object does not offer, such as Rfid on a non-Rfid
            // object, and the selection is then left unchanged.
            int index = _ndsTypeValues.IndexOf(type);
            if (index >= 0 && ndsCmbType != null) ndsCmbType.SelectedIndex = index;
        }

        protected string NdsContentText
        {
            // Returns empty text while the page has not been built.
            get { return ndsTbContent != null ? ndsTbContent.Text : ""; }
            set
            {
                // Assignment is skipped when the text already matches, so handlers on TextChanged
                // are not run again for the same value; a null value is stored as empty text.
                if (ndsTbContent != null && ndsTbContent.Text != value) ndsTbContent.Text = value ?? "";
            }
        }

        private void NdsWriteContentIfChanged(string content)
        {
            // Ordinal comparison with null treated as empty, so null versus "" counts as unchanged
            // and the subclass setter is not called.
            if (string.Equals(NewDataSourceContent ?? "", content ?? "", StringComparison.Ordinal)) return;
            NewDataSourceContent = content;
        }

        /// <summary>Cancel 时回退内容与 PrintExcel 快照。</summary>
        private void RestoreNewDataSourceContentSnapshot()
        {
            // The flag is cleared before restoring, so a second call after a restore does nothing.
            if (!_ndsHasContentSnapshot || DrawObject == null) return;
            _ndsHasContentSnapshot = false;
            // The object is reset, and DispatchModifiedEvent raised, only when the content really
            // differs from the value captured when the page was built.
            if ((NewDataSourceContent ?? "") != (_ndsOriginalContent ?? ""))
            {
                NewDataSourceContent = _ndsOriginalContent;
                DrawObject.DispatchModifiedEvent();
            }
            if (_ndsHasGlobalSnapshot)
            {
                _ndsHasGlobalSnapshot = false;
                // If no PrintExcel existed when the page was built, any instance created since is
                // dropped. Otherwise the saved data and column are written onto whichever instance
                // is current now, and nothing is restored if it has become null.
                if (_ndsSnapshotPrintExcel == null)
                {
                    ShareMemery.PrintExcel = null;
                }
                else if (ShareMemery.PrintExcel != null)
                {
                    ShareMemery.PrintExcel.ExcelData = _ndsSnapshotExcelData;
                    ShareMemery.PrintExcel.ColumnName = _ndsSnapshotColumnName;
                }
                // The right-side tool form is asked to rebuild its data source tree so it shows
                // the restored Excel state.
                RightSideToolForm.RequestRefreshDataSourceTree();
            }
        }

        /// <summary>
        /// Called once from InitNewDataSourcePage, after the view has been filled and before the
        /// PrintExcel snapshot is taken.
        /// </summary>
        protected virtual void OnNewDataSourcePageCreated()
        {
        }

        // ================================================================
        //  新数据源页 — 初始化与类型切换
        // ================================================================

        /// <summary>创建并插入"数据源"Tab页，初始化所有控件。</summary>
        protected void InitNewDataSourcePage()
        {
            // A non-null tpNewDataSource means the page was already built, so this guard makes the
            // method run at most once per form.
            if (!ShowNewDataSourceTab || tpNewDataSource != null || DrawObject == null) return;

            tpNewDataSource = new TabPage("数据源");   // AccessibleName 保持中文作为 key
            tpNewDataSource.UseVisualStyleBackColor = true;

            ndsLblName = new Label { AutoSize = true, Location = new System.Drawing.Point(37, 13), Text = "名称:" };
            ndsTbName = new TextBox { Location = new System.Drawing.Point(74, 9), Size = new System.Drawing.Size(338, 21) };

            ndsLblDataType = new Label { AutoSize = true, Location = new System.Drawing.Point(15, 52), Text = "数据类型:" };
            ndsCmbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(74, 48), Size = new System.Drawing.Size(338, 21) };
            // A DrawRfid gets Rfid at index 3 where other objects get Increment. Each label list
            // must match its type list in length and order, because NdsCurrentType and
            // NdsSelectType rely on equal indexes.
            if (DrawObject is DrawRfid)
            {
                ndsCmbType.Items.AddRange(new object[] { "常量", "脚本变量", "Excel 导入", "序列号", "对象变量", "具名变量" });
                _ndsTypeValues.AddRange(new[] { DataSourceType.None, DataSourceType.DirectVariable, DataSourceType.BarCode, DataSourceType.Rfid, DataSourceType.ObjectEcho, DataSourceType.NamedVariable });
            }
            else
            {
                ndsCmbType.Items.AddRange(new object[] { "常量", "脚本变量", "Excel 导入", "序号", "对象变量", "具名变量" });
                _ndsTypeValues.AddRange(new[] { DataSourceType.None, DataSourceType.DirectVariable, DataSourceType.BarCode, DataSourceType.Increment, DataSourceType.ObjectEcho, DataSourceType.NamedVariable });
            }
            // Only the item texts are replaced and the order stays the same, so the index mapping
            // to _ndsTypeValues still holds.
            if (MultiLanguage.DefaultLanguage != "Chinese")
                for (int i = 0; i < ndsCmbType.Items.Count; i++)
                    ndsCmbType.Items[i] = MultiLanguage.GetContorlText(ndsCmbType.Items[i].ToString());
            // Index 0 is None (常量). It is set before SelectedIndexChanged is wired, so no handler
            // runs here.
            ndsCmbType.SelectedIndex = 0;

            ndsLblExcelFile = new Label { AutoSize = true, Location = new System.Drawing.Point(7, 91), Text = "excel文件:", Visible = false };
            ndsBtnExcelFile = new Button { BackColor = Color.LightGray, FlatStyle = FlatStyle.Flat, Location = new System.Drawing.Point(74, 87), Size = new System.Drawing.Size(338, 21), Text = "选择文件", TextAlign = ContentAlignment.MiddleLeft, UseVisualStyleBackColor = false, Visible = false };

            ndsLblSelectColumn = new Label { AutoSize = true, Location = new System.Drawing.Point(23, 129), Text = "选择列:", Visible = false };
            ndsCmbExcelColumn = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(74, 125), Size = new System.Drawing.Size(338, 21), Visible = false };

            // The serial panel, the Excel row, the object row, the variable rows and the
            // increment-type row all start near y 87–91 and overlap. Each is created hidden so
            // that only the rows a type needs are shown.
            ndsPnlSerial = new Panel
            {
                Location = new Point(9, 88),
                Size = new Size(428, 150),
                Visible = false,
            };

            ndsLblSerialStyle = new Label { AutoSize = true, Location = new Point(27, 14), Text = "样式:" };
            ndsCmbSerialStyle = new ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                Location = new Point(66, 10),
                Size = new Size(130, 20),
            };

            ndsLblSerialInterval = new Label { AutoSize = true, Location = new Point(216, 14), Text = "间隔:" };
            // The interval is limited to 1 through 1000 and starts at 1.
            ndsNudSerialInterval = new NumericUpDown
            {
                Location = new Point(278, 10),
                Size = new Size(89, 21),
                Minimum = 1,
                Maximum = 1000,
                Value = 1,
            };

            ndsLblSerialStart = new Label { AutoSize = true, Location = new Point(15, 42), Text = "起始值:" };
            // Start and end values accept at most 4 characters.
            ndsTxtSerialStart = new TextBox
            {
                Location = new Point(66, 38),
                Size = new Size(130, 21),
                MaxLength = 4,
            };

            ndsLblSerialEnd = new Label { AutoSize = true, Location = new Point(216, 42), Text = "结束值:" };
            ndsTxtSerialEnd = new TextBox
            {
                Location = new Point(278, 38),
                Size = new Size(89, 21),
                MaxLength = 4,
            };

            ndsLblSerialPrefix = new Label { AutoSize = true, Location = new Point(25, 70), Text = "前缀:" };
            ndsTxtSerialPrefix = new TextBox
            {
                Location = new Point(66, 66),
                Size = new Size(297, 21),
                MaxLength = 50,
            };

            ndsLblSerialSuffix = new Label { AutoSize = true, Location = new Point(23, 98), Text = "后缀:" };
            ndsTxtSerialSuffix = new TextBox
            {
                Location = new Point(66, 94),
                Size = new Size(297, 21),
                MaxLength = 50,
            };

            // These controls use coordinates relative to the panel, not to the tab page.
            ndsPnlSerial.Controls.Add(ndsTxtSerialSuffix);
            ndsPnlSerial.Controls.Add(ndsLblSerialSuffix);
            ndsPnlSerial.Controls.Add(ndsTxtSerialPrefix);
            ndsPnlSerial.Controls.Add(ndsLblSerialPrefix);
            ndsPnlSerial.Controls.Add(ndsTxtSerialEnd);
            ndsPnlSerial.Controls.Add(ndsLblSerialEnd);
            ndsPnlSerial.Controls.Add(ndsTxtSerialStart);
            ndsPnlSerial.Controls.Add(ndsLblSerialStart);
            ndsPnlSerial.Controls.Add(ndsNudSerialInterval);
            ndsPnlSerial.Controls.Add(ndsLblSerialInterval);
            ndsPnlSerial.Controls.Add(ndsCmbSerialStyle);
            ndsPnlSerial.Controls.Add(ndsLblSerialStyle);

            ndsLblSelectObject = new Label { AutoSize = true, Location = new System.Drawing.Point(13, 91), Text = "选择对象:", Visible = false };
            ndsCbSelectedObject = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(74, 87), Size = new System.Drawing.Size(338, 21), Visible = false };

            ndsLblSelectVariable = new Label { AutoSize = true, Location = new System.Drawing.Point(13, 91), Text = "选择变量:", Visible = false };
            ndsCbSelectedVariable = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(74, 87), Size = new System.Drawing.Size(250, 21), Visible = false };
            ndsBtnAddVariable = new Button { Location = new System.Drawing.Point(330, 87), Size = new System.Drawing.Size(82, 21), Text = "新增变量", UseVisualStyleBackColor = true, Visible = false };

            ndsLblContent = new Label { AutoSize = true, Location = new System.Drawing.Point(10, 129), Text = "显示数据:" };
            // The content box also starts at y 87 with a height of 100, so it shares its area with
            // the per-type rows above.
            ndsTbContent = new TextBox { Location = new System.Drawing.Point(74, 87), Size = new System.Drawing.Size(338, 100), Multiline = true, ScrollBars = ScrollBars.Vertical, MaxLength = int.MaxValue };

            // 共享变量行（Visible 动态控制）
            ndsChkSharedVariable = new CheckBox { AutoSize = true, Location = new System.Drawing.Point(15, 88), Text = "源自其他变量", Visible = false };
            ndsLblSharedVarName = new Label { AutoSize = true, Location = new System.Drawing.Point(210, 91), Text = "共享变量名称:", Visible = false };
            ndsCmbSharedVariable = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(302, 87), Size = new System.Drawing.Size(110, 21), Enabled = false, Visible = false };
            // Only one shared-variable option exists, so the clamped index in
            // InitNewDataSourceView always comes out as 0.
            ndsCmbSharedVariable.Items.Add("Rfid TID");

            ndsLblVarName = new Label { AutoSize = true, Location = new System.Drawing.Point(13, 91), Text = "变量名:", Visible = false };
            ndsCmbVarName = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(74, 87), Size = new System.Drawing.Size(250, 21), Visible = false };
            ndsCmbVarName.Items.AddRange(constData);

            // 变量名提示 Label（灰色小字）
            ndsLblVarNameTip = new Label
            {
                Font = new Font("Microsoft Sans Serif", 7.6f),
                ForeColor = SystemColors.AppWorkspace,
                Location = new Point(328, 80),
                Size = new Size(98, 34),
                Text = "应用于ZPL协议模板，指定启用的变量名。",
                Visible = false,
            };

            ndsLblIncType = new Label { AutoSize = true, Location = new System.Drawing.Point(13, 91), Text = "递增类型:", Visible = false };
            ndsCmbIncType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(74, 87), Size = new System.Drawing.Size(338, 21), Visible = false };
            ndsCmbIncType.Items.AddRange(serialNumberData);
            // Set before any event is wired, so the increment-type combo starts on its first entry
            // without running a handler.
            ndsCmbIncType.SelectedIndex = 0;

            // In WinForms, controls added earlier sit in front, so the serial panel is drawn above
            // the overlapping rows added after it.
            tpNewDataSource.Controls.Add(ndsPnlSerial);
            tpNewDataSource.Controls.Add(ndsCmbExcelColumn);
            tpNewDataSource.Controls.Add(ndsLblSelectColumn);
            tpNewDataSource.Controls.Add(ndsBtnExcelFile);
            tpNewDataSource.Controls.Add(ndsLblExcelFile);
            tpNewDataSource.Controls.Add(ndsTbName);
            tpNewDataSource.Controls.Add(ndsLblName);
            tpNewDataSource.Controls.Add(ndsCmbType);
            tpNewDataSource.Controls.Add(ndsLblDataType);
            tpNewDataSource.Controls.Add(ndsLblSelectObject);
            tpNewDataSource.Controls.Add(ndsLblContent);
            tpNewDataSource.Controls.Add(ndsCbSelectedObject);
            tpNewDataSource.Controls.Add(ndsLblSelectVariable);
            tpNewDataSource.Controls.Add(ndsCbSelectedVariable);
            tpNewDataSource.Controls.Add(ndsBtnAddVariable);
            tpNewDataSource.Controls.Add(ndsTbContent);
            tpNewDataSource.Controls.Add(ndsChkSharedVariable);
            tpNewDataSource.Controls.Add(ndsLblSharedVarName);
            tpNewDataSource.Controls.Add(ndsCmbSharedVariable);
            tpNewDataSource.Controls.Add(ndsLblVarName);
            tpNewDataSource.Controls.Add(ndsCmbVarName);
            tpNewDataSource.Controls.Add(ndsLblVarNameTip);
            tpNewDataSource.Controls.Add(ndsLblIncType);
            tpNewDataSource.Controls.Add(ndsCmbIncType);

            // 非中文界面：按中文原文查表翻译，并调整行布局
            if (MultiLanguage.DefaultLanguage != "Chinese")
            {
                // Each listed control keeps its Chinese text in AccessibleName as the lookup key
                // and shows the translated text. The tab page is included so its title is
                // translated too.
                Control[] ndsTabMlControls = {
                    tpNewDataSource, ndsLblName, ndsLblDataType, ndsLblExcelFile, ndsBtnExcelFile, ndsLblSelectColumn,
                    ndsLblSerialStyle, ndsLblSerialInterval, ndsLblSerialStart, ndsLblSerialEnd, ndsLblSerialPrefix, ndsLblSerialSuffix,
                    ndsLblSelectObject, ndsLblSelectVariable, ndsBtnAddVariable, ndsLblContent, ndsChkSharedVariable, ndsLblSharedVarName,
                    ndsLblVarName, ndsLblVarNameTip, ndsLblIncType,
                };
                foreach (Control ctl in ndsTabMlControls)
                {
                    ctl.AccessibleName = ctl.Text;
                    ctl.Text = MultiLanguage.GetContorlText(ctl.AccessibleName);
                }
                for (int mi = 0; mi < ndsCmbIncType.Items.Count; mi++)
                    ndsCmbIncType.Items[mi] = MultiLanguage.GetContorlText(ndsCmbIncType.Items[mi].ToString());
                // The row layout is applied now and again when the form's Load event fires.
                NdsApplyNonChineseRowLayout();
                Load += (s, e) => NdsApplyNonChineseRowLayout();
            }

            // 事件（必须始终注册，不受 AccessibleName 影响）
            ndsCmbType.SelectedIndexChanged += NdsCmbType_SelectedIndexChanged;
            ndsCbSelectedObject.SelectedIndexChanged += NdsCbSelectedObject_SelectedIndexChanged;
            ndsCbSelectedVariable.SelectedIndexChanged += NdsCbSelectedVariable_SelectedIndexChanged;
            ndsBtnAddVariable.Click += NdsBtnAddVariable_Click;
            ndsTbContent.TextChanged += NdsTbContent_TextChanged;
            ndsChkSharedVariable.CheckedChanged += NdsChkSharedVariable_CheckedChanged;
            ndsBtnExcelFile.Click += NdsBtnExcelFile_Click;
            ndsCmbExcelColumn.SelectedIndexChanged += NdsCmbExcelColumn_SelectedIndexChanged;
            // One shared handler means any change to start, end, prefix, suffix, interval or style
            // recomputes the serial preview.
            EventHandler ndsUpdatePreview = (s, e) => NdsUpdateSerialPreview();
            ndsTxtSerialStart.TextChanged += ndsUpdatePreview;
            ndsTxtSerialEnd.TextChanged += ndsUpdatePreview;
            ndsTxtSerialPrefix.TextChanged += ndsUpdatePreview;
            ndsTxtSerialSuffix.TextChanged += ndsUpdatePreview;
            ndsNudSerialInterval.ValueChanged += ndsUpdatePreview;
            ndsCmbSerialStyle.SelectedIndexChanged += ndsUpdatePreview;

            FormClosing += NdsFormClosing;

            // Serial styles are filled before the view is populated, because the Increment branch
            // restores the serial controls, including the style.
            NdsInitSerialStyles();
            // Inserting at index 0 places the tab before all others, and it is then selected.
            tabControlMain.TabPages.Insert(0, tpNewDataSource);
            tabControlMain.SelectedTab = tpNewDataSource;
            // An object with no name gets a computed default name.
            ndsTbName.Text = string.IsNullOrEmpty(DrawObject.Name) ? NdsCalcDefaultName() : DrawObject.Name;

            // 保存原始内容快照，Cancel 时回退
            _ndsOriginalContent = NewDataSourceContent;
            // Taken before InitNewDataSourceView, whose control updates can raise change handlers,
            // so the snapshot holds the content the object had when the page was opened.
            _ndsHasContentSnapshot = true;

            InitNewDataSourceView();

            OnNewDataSourcePageCreated();

            // 保存 PrintExcel 快照，Cancel 时回退
            _ndsSnapshotPrintExcel = ShareMemery.PrintExcel;
            // With no PrintExcel, the saved data and column are null and a restore then clears
            // PrintExcel.
            _ndsSnapshotExcelData = ShareMemery.PrintExcel?.ExcelData;
            _ndsSnapshotColumnName = ShareMemery.PrintExcel?.ColumnName;
            _ndsHasGlobalSnapshot = true;
            NdsDialogOpen = true;
        }

        /// <summary>
        /// 通讯格式字段全量覆盖后调用：按绑定对象当前所有数据源字段重新回显。
        /// 复用 InitNewDataSourceView，与初次打开数据源对话框的回显逻辑一致。
        /// </summary>
        protected void NdsReEchoAfterFieldSync()
        {
            // Does nothing until the page has been built, so it is safe to call before
            // InitNewDataSourcePage.
            if (!(ShowNewDataSourceTab && tpNewDataSource != null) || DrawObject == null) return;
            InitNewDataSourceView();
        }

        /// <summary>根据当前 DrawObject 数据源回显新数据源页控件。</summary>
        private void InitNewDataSourceView()
        {
            // Options are refreshed first so the Items.Contains checks below see the current
            // objects and variables.
            NdsRefreshObjectValueOptions();
            NdsRefreshVariableOptions();

            DataSourceType type = DrawObject.DataSourceType;
            // An object with no type but flagged IsBdExcel is shown as Excel import (BarCode).
            if (type == DataSourceType.None && DrawObject.IsBdExcel)
                type = DataSourceType.BarCode;

            switch (type)
            {
                case DataSourceType.ObjectEcho:
                {
                    NdsSelectType(DataSourceType.ObjectEcho);
                    string objName = DrawObject.ReferencedObjectName;
                    // When no referenced name is stored, a DrawBarCode falls back to its
                    // SelectedObjectName.
                    if (string.IsNullOrEmpty(objName) && DrawObject is DrawBarCode barFromLegacy)
                        objName = barFromLegacy.SelectedObjectName;
                    // A name is selected only if it is still in the list. Otherwise no item is
                    // selected and the stored content text is shown instead.
                    if (!string.IsNullOrEmpty(objName) && ndsCbSelectedObject.Items.Contains(objName))
                        ndsCbSelectedObject.SelectedItem = objName;
                    if (ndsCbSelectedObject.SelectedItem != null)
                        NdsApplyObjectValueEcho();
                    else
                        ndsTbContent.Text = NewDataSourceContent;
                    break;
                }
                case DataSourceType.NamedVariable:
                {
                    NdsSelectType(DataSourceType.NamedVariable);
                    if (!string.IsNullOrEmpty(DrawObject.ReferencedVariableName))
                    {
                        // If any link in the null-conditional chain is missing, namedVars is null
                        // and no variable is selected.
                        var namedVars = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;
                        if (namedVars != null && namedVars.ContainsKey(DrawObject.ReferencedVariableName))
                        {
                            // Items are compared as strings one by one and the first match is
                            // selected.
                            for (int i = 0; i < ndsCbSelectedVariable.Items.Count; i++)
                            {
                                if ((ndsCbSelectedVariable.Items[i] as string) == DrawObject.ReferencedVariableName)
                                {
                                    ndsCbSelectedVariable.SelectedIndex = i;
                                    break;
                                }
                            }
                        }
                    }
                    // Runs whether or not a matching variable was found.
                    NdsApplyNamedVariableEcho();
                    break;
                }
                case DataSourceType.Increment:
                    NdsSelectType(DataSourceType.Increment);
                    NdsRestoreSerialControls();
                    NdsUpdateSerialPreview();
                    break;

                case DataSourceType.BarCode:
                    NdsSelectType(DataSourceType.BarCode);
                    // The merged-binding check runs before the auto-fill, and its result decides
                    // which of the two Excel previews is shown.
                    _ndsIsMergedExcelBinding = NdsDetectMergedExcelBinding();
                    NdsTryAutoFillFromCanvasExcel();
                    if (_ndsIsMergedExcelBinding) NdsApplyMergedExcelEcho();
                    else NdsUpdateExcelContentPreview();
                    break;

                case DataSourceType.DirectVariable:
                    NdsSelectType(DataSourceType.DirectVariable);
                    if (!string.IsNullOrEmpty(DrawObject.VarElement) && ndsCmbVarName.Items.Contains(DrawObject.VarElement))
                        ndsCmbVarName.SelectedItem = DrawObject.VarElement;
                    ndsTbContent.Text = NewDataSourceContent;
                    break;

                case DataSourceType.Rfid:   // DrawRfid 专属
                    NdsSelectType(DataSourceType.Rfid);
                    // IncType is clamped into the item range. For example, with 3 items a value of
                    // 7 gives index 2 and a value of -1 gives index 0.
                    if (DrawObject is DrawRfid rfid && ndsCmbIncType.Items.Count > 0)
                        ndsCmbIncType.SelectedIndex = Math.Max(0, Math.Min(ndsCmbIncType.Items.Count - 1, rfid.IncType));
                    ndsTbContent.Text = NewDataSourceContent;
                    break;

                default:
                    // Covers None and any type without its own case. A non-empty VarElement is
                    // still shown as a script variable.
                    if (!string.IsNullOrEmpty(DrawObject.VarElement))
                    {
                        NdsSelectType(DataSourceType.DirectVariable);
                        if (ndsCmbVarName.Items.Contains(DrawObject.VarElement))
                            ndsCmbVarName.SelectedItem = DrawObject.VarElement;
                        ndsTbContent.Text = NewDataSourceContent;
                    }
                    else
                    {
                        NdsSelectType(DataSourceType.None);
                        ndsTbContent.Text = NewDataSourceContent;
                    }
                    break;
            }

            if (ndsCmbSharedVariable.Items.Count > 0)
            {
                // SharedVariableType is clamped the same way. With the single "Rfid TID" item, any
                // value gives index 0.
                int sharedType = (int)DrawObject.SharedVariableType;
                ndsCmbSharedVariable.SelectedIndex = Math.Max(0, Math.Min(ndsCmbSharedVariable.Items.Count - 1, sharedType));
            }
            ndsChkSharedVariable.Checked = DrawObject.IsSharedVariable;

            // Called directly because NdsSelectType raises SelectedIndexChanged only when the
            // index changes. For example, an object of type None leaves index 0 as set during
            // setup, so without this call the visibility for the chosen type would never be
            // applied.
            NdsCmbType_SelectedIndexChanged(ndsCmbType, EventArgs.Empty);
        }

        // ================================================================
        //  辅助方法

        /// <summary>当前打印机是否属于 BP 系列（BP2、BP99、HD300）。</summary>
        private static bool IsBpSeriesPrinter()
        {
            // The series is null when there is no MainForm instance, and null matches none of the
            // three series, so the method returns false.
            PrinterSeries? series = MainForm.Instance?._currentPrinter;
            return series == PrinterSeries.BP2 || series == PrinterSeries.BP99 || series == PrinterSeries.HD300;
        }
    }
}
