/*
 * Handles main-window menu and toolbar commands for outlines, tables, grid lines, language,
 * closing documents and print-protocol export, and polls the connected printer for the label
 * material loaded in it. Each tick of timeReadlabel reads the selected kind and model on the UI
 * thread, then a background thread queries the HID or OEM USB device and posts the result back
 * through BeginInvoke to UpdateLabelMethod, which switches the page model or a customer template.
 * The readLabelWorkerRunning flag lets only one worker run at a time, and the timer is re-enabled
 * only while SupportAutoReadLabel holds. The print-protocol command turns the active page into
 * ZPL, TSPL or CPCL bytes and writes them to a file or sends them to the device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelnoTix.DialogForms;
using VelnoTix.UserControls;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using AsNum.Aliexpress.Interface;

namespace VelnoTix
{
	/// <summary>
	/// 主窗体
	/// </summary>
	public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
	{
		/// <summary>
		/// Like the next three outline handlers, this clicks the matching button on the shear
		/// toolbar group, so menu and toolbar share one code path and one checked state.
		/// </summary>
		private void menuitemOutline_Rectangle_Click(object sender, EventArgs e)
		{
			this.paintToolbarGroupShearBox.tsbRectangle.PerformClick();
		}

		private void menuItemOutline_Edging_Click(object sender, EventArgs e)
		{
			this.paintToolbarGroupShearBox.tsbEdging.PerformClick();
		}

		private void menuitemOutline_RoundRectangle_Click(object sender, EventArgs e)
		{
			this.paintToolbarGroupShearBox.tsbRoundRectangle.PerformClick();
		}

		
		private void menuitemOutline_Ellipse_Click(object sender, EventArgs e)
		{
			this.paintToolbarGroupShearBox.tsbEllipse.PerformClick();
		}

		/// <summary>
		/// Reuses the document's own table-tool handler with null arguments, then shows the
		/// document so it comes to the front after the tool is chosen.
		/// </summary>
		private void tsbInsertTable_Table_Click(object sender, EventArgs e)
		{
			if (_currentActivatedPaintDocument == null) return;
			_currentActivatedPaintDocument.TsbTable_Click(null,null);
			_currentActivatedPaintDocument.Show();
		}

		/// <summary>
		/// The table handlers below all forward to paintToolbarGroupTable and do nothing while that
		/// group has not been created.
		/// </summary>
		private void tsbInsertTable_row_Click(object sender, EventArgs e)
		{
			if (paintToolbarGroupTable != null)
				paintToolbarGroupTable.InsertRow();
		}

		private void tsbInsertTable_column_Click(object sender, EventArgs e)
		{
			if (paintToolbarGroupTable != null)
				paintToolbarGroupTable.InsertColumn();
		}

		private void tsbpropery_Click(object sender, EventArgs e)
		{
			if (_currentActivatedPaintDocument != null)
				_currentActivatedPaintDocument.ShowDrawTableProperty();
		}

		private void tsbframe_Click(object sender, EventArgs e)
		{
			
		}

		private void tsbsplitcell_Click(object sender, EventArgs e)
		{
			if (paintToolbarGroupTable != null)
				paintToolbarGroupTable.Split();
		}

		private void tsbUnitcell_Click(object sender, EventArgs e)
		{
			if (paintToolbarGroupTable != null)
				paintToolbarGroupTable.Join();
		}

		private void tsbColumnset_Click(object sender, EventArgs e)
		{
			if (paintToolbarGroupTable != null)
				paintToolbarGroupTable.SetColumnWidth();
		}

		private void tsbColumnFit_Click(object sender, EventArgs e)
		{
			if (paintToolbarGroupTable != null)
				paintToolbarGroupTable.SameColumnWidth();
		}

		private void tsbrowSet_Click(object sender, EventArgs e)
		{
			if (paintToolbarGroupTable != null)
				paintToolbarGroupTable.SetRowHeight();
		}

		private void tsbrowFit_Click(object sender, EventArgs e)
		{
			if (paintToolbarGroupTable != null)
				paintToolbarGroupTable.SameRowHeight();
		}

		private void tsbDelTable_row_Click(object sender, EventArgs e)
		{
			if (paintToolbarGroupTable != null)
				paintToolbarGroupTable.DeleteRow();
		}

		private void tsbDelTable_column_Click(object sender, EventArgs e)
		{
			if (paintToolbarGroupTable != null)
				paintToolbarGroupTable.DeleteColumn();
		}

		/// <summary>
		/// Deletes the current selection in the active draw area through CommandDelete; with no
		/// active document the null-conditional call makes it a no-op.
		/// </summary>
		private void tsbDelTable_table_Click(object sender, EventArgs e)
		{
			DrawArea drawArea = (_currentActivatedPaintDocument == null) ? null : _currentActivatedPaintDocument.DrawArea;
			drawArea?.CommandDelete();
		}

		/// <summary>
		/// The login dialog's result is ignored: the form is disposed and ControlDisable runs
		/// whether the user pressed OK or cancelled.
		/// </summary>
		private void cloudLogin_Click(object sender, EventArgs e)
		{
			ProjectOperationForm frmCloudLogin = new ProjectOperationForm(ProjectOperationForm.OperationType.Cloud, "");
			if (frmCloudLogin.ShowDialog(this) == DialogResult.OK)
			{

			}
			frmCloudLogin.Dispose();
			ControlDisable();
		}

		/// <summary>
		/// Shared by every grid-width menu item: all siblings are unchecked first so only the
		/// clicked width stays checked, even when no document is open.
		/// </summary>
		private void gridLinesWidth_20_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			foreach (ToolStripMenuItem itemTmp in gridLinesWidth.DropDownItems)
			{
				itemTmp.Checked = false;
			}
			item.Checked = true;

			if (CurrentActivatedPaintDocument == null) return;
			// The width comes from the menu text itself, e.g. an item labelled "20" sets
			// GridLinesWidth to 20; grid visibility follows the grid-line toolbar button before
			// the area is repainted.
			DrawArea da = CurrentActivatedPaintDocument.PaintBoard.DrawArea;
			da.SetGridLineVisible(tsbgridline.Checked);
			da.GridLinesWidth = ValidationUtil.IntParse(item.Text);
			da.Invalidate();
		}

		/// <summary>
		/// The stored language name comes from the DefaultLanguage app setting, falling back to
		/// "Chinese" when the key is absent.
		/// </summary>
		private void Language_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem item = sender as ToolStripMenuItem;
			string oldLanguage = "";
			if(ConfigurationManager.AppSettings["DefaultLanguage"] != null)
			{
				oldLanguage = ConfigurationManager.AppSettings["DefaultLanguage"].Clone().ToString();
			}
			else
			{
				oldLanguage = "Chinese";
			}
			// This compares the menu's display text with the stored language name, so the early
			// return fires only when they match exactly, e.g. stored "English" and the English
			// item clicked.
			if (item.Text == oldLanguage) return;
			// Maps each menu caption to the language name MultiLanguage expects; an unknown
			// caption changes nothing, but the cloud login item is still hidden below.
			switch (item.Text)
			{
				case "简体中文":
					ChangeLanguage("Chinese",oldLanguage);
					break;
				case "English":
					ChangeLanguage("English", oldLanguage);
					break;
				case "한국어":
					ChangeLanguage("Korean", oldLanguage);
					break;
				case "Polish":
					ChangeLanguage("Polish", oldLanguage);
					break;
				case "German":
					ChangeLanguage("German", oldLanguage);
					break;
				case "Danish":
					ChangeLanguage("Danish", oldLanguage);
					break;
				case "French":
					ChangeLanguage("French", oldLanguage);
					break;
				case "Spanish":
					ChangeLanguage("Spanish", oldLanguage);
					break;
				case "Dutch":
					ChangeLanguage("Dutch", oldLanguage);
					break;
				case "Portuguese":
					ChangeLanguage("Portuguese", oldLanguage);
					break;
				default: break;
			}
			cloudLogin.Visible = false;
		}

		#region 更换语言
		/// <summary>
		/// 更换语言
		/// </summary>
		/// <param name="language">新语言</param>
		public void ChangeLanguage(string language,string oldLanguage)
		{
			string msg = "";
			// SetDefaultLanguage must succeed first; only then is every open form reloaded from
			// the old language's text into the new one.
			if (MultiLanguage.SetDefaultLanguage(language, out msg))
			{
				foreach (Form frm in Application.OpenForms)
				{
					// The loop stops at the first form that fails to load, shows one error, and
					// leaves the remaining forms in the old language while the toolbar refresh
					// below still runs.
					if (!MultiLanguage.LoadLanguage(frm, oldLanguage, out msg))
					{
						MessageBox.Show(MultiLanguage.GetContorlText(msg + "\r\n程序当前语言可能异常，如果影响正常使用请重新启动程序"), MultiLanguage.GetContorlText("加载语言" + frm.Name + "(" + frm.Text + ")"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
					}
				}
				// Page and font-size toolbars rebuild their texts from the active draw area and
				// project, since their items are filled in code rather than by LoadLanguage.
				_instance.paintToolbarGroupPage.UpdateInfoByDrawArea();
				if (_instance.CurrentActivatedPaintDocument != null && _instance.CurrentActivatedPaintDocument.ProjectVO != null)
				{
					_instance.paintToolbarGroupText.InitFontSize(_instance.CurrentActivatedPaintDocument.ProjectVO);
				}
				// The image-import and length-check menu items are hidden for every language other
				// than Chinese; nothing here shows them again when switching back.
				if(MultiLanguage.DefaultLanguage != "Chinese")
				{
					tsmImportImages.Visible = menuItemLengthCheck.Visible = false;
				}
				// The side panels are rebuilt last, after the forms have their new text, and the
				// window is repainted so all changes appear at once.
				m_leftsideToolForm.InitMenu();
				LeftAndRightLanguage(language,oldLanguage);
				this.Refresh();
			}
			else
			{
				MessageBox.Show ( msg, MultiLanguage.GetContorlText("默认语言"), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}
		#endregion

		/// <summary>
		/// Closes all documents after handling unsaved changes; with no active document nothing
		/// happens.
		/// </summary>
		private void tsbMinimal_Click(object sender, EventArgs e)
		{
			
			DialogResult dr = DialogResult.None;
			if (CurrentActivatedPaintDocument != null)
			{
				if (CurrentActivatedPaintDocument.ModifyFlag)
				{
					// ModifyFlag is cleared before the prompt so it does not trigger another save
					// prompt during closing; Cancel restores it.
					CurrentActivatedPaintDocument.ModifyFlag = false;
					DialogResult result = MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
					switch (result)
					{
						// Yes saves the project; No and Cancel both still record the recent file,
						// but only Cancel stops the close by setting dr.
						case DialogResult.Yes:
							CurrentActivatedPaintDocument.SaveProjectFile();
							break;
						case DialogResult.No:
							CurrentActivatedPaintDocument.SaveRecentFile();
							break;
						case DialogResult.Cancel:
							CurrentActivatedPaintDocument.SaveRecentFile();
							CurrentActivatedPaintDocument.ModifyFlag = true;
							dr =DialogResult.Cancel;
							break;
					}
					// The page preview list is emptied only when closing goes ahead, so a
					// cancelled close keeps the previews of the still-open pages.
					if(dr != DialogResult.Cancel)
					m_rightsideToolForm.listViewPagesPreview.Items.Clear();
				}
				// An unmodified document skips the prompt and closes directly, because dr is still
				// None here.
				if (dr != DialogResult.Cancel)
					CloseAllDocuments();
			}
			if (dr == DialogResult.Cancel)
			{
				return;
			}
			else
			{

			}

        }
        private void timeReadlabel_Tick(object sender, EventArgs e)
        {           
            // The timer stays off while this tick decides whether to start a worker, so ticks
            // cannot pile up; every path below either re-enables it or leaves that to the worker.
            timeReadlabel.Enabled = false;
            bool isClosed = false;
            foreach (var item in Application.OpenForms)
            {
                // Polling pauses while any form is open whose type lies outside the VelnoTix
                // namespace or deeper than one sub-namespace. For example,
                // "VelnoTix.DialogForms.X" (3 parts) does not pause it, but "VelnoTix.A.B.X" (4
                // parts) does.
                if (!item.GetType().FullName.StartsWith("VelnoTix.") || item.GetType().FullName.Split('.').Length > 3)
                {
                    isClosed = true;
                }
            }
            // While such a form is open the tick only re-arms the timer and retries on the next
            // interval.
            if (isClosed)
            {
                timeReadlabel.Enabled = true;
                return;
            }

            // Exchange sets the flag to 1 and returns the old value; a 1 means a worker is still
            // running, so this tick backs off instead of starting a second device query.
            if (Interlocked.Exchange(ref this.readLabelWorkerRunning, 1) == 1)
            {
                timeReadlabel.Enabled = true;
                return;
            }

            // The combo-box selections and DPI are read here on the UI thread because the worker
            // thread must not touch controls; the lambda captures these copies.
            string kindCurrent = ((LabelKindVO)paintToolbarGroupPage.cbbKinds.SelectedItem)?.KindName;
            string modelCurrent = ((PageModelData)(paintToolbarGroupPage.cbbModels.SelectedItem))?.Name;
            float drawAreaDPI = 0f;

            if (CurrentActivatedPaintDocument != null && CurrentActivatedPaintDocument.DrawArea != null)
            {
                drawAreaDPI = CurrentActivatedPaintDocument.DrawArea.DPI;
            }
            new Thread(() =>
            {
                try
                {
                    bool IsChangeLabel = false;
                    // Kind, model and SKU start empty, so when no device path matches, the result
                    // posted back has empty strings and IsChangeLabel false.
                    var settings = this._currentPrinter;
                    string kind = "";
                    string model = "";
                    string labelSku = "";
                    bool hasPrintArea = false;
                    float dpi = drawAreaDPI;
                   
                    // The HID device is tried first and only when this window's DevPath is among
                    // its enumerated paths; during a firmware update it is not queried at all.
                    if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(this.DevPath))
                    {
                        if (!frmLibUsbPrintCrt.IsFirmwareUpdate)
                        {
                            frmLibUsbPrintCrt frmLibUsb = new frmLibUsbPrintCrt(this.DevPath);
                            bool rst = frmLibUsb.GetMatSpecail(settings, ref kind, ref model, ref hasPrintArea, ref dpi, ref labelSku);
                            if (rst)
                            {
                                // A change is flagged when either kind or model differs from the
                                // current selection; the device DPI replaces the draw-area DPI
                                // only if it is positive, e.g. 0 keeps the old value.
                                if (!kindCurrent.Equals(kind) || !modelCurrent.Equals(model))
                                {
                                    IsChangeLabel = true;
                                    if (dpi > 0f)
                                    {
                                        drawAreaDPI = dpi;
                                    }
                                }
                            }
                        }
                    }
                    else if (OEMUsbCtrlFunc.IsEnabled && OEMUsbCtrlFunc.DevicePaths.Contains(Instance.DevPath))
                    {
                        frmOEMPrintCrt frmAuw = new frmOEMPrintCrt(Instance.DevPath);
                        bool rst = frmAuw.GetMatSpecail(settings, out kind, out model, out hasPrintArea, out labelSku);
                        if (rst)
                        {
                            if (!kindCurrent.Equals(kind) || !modelCurrent.Equals(model))
                            {
                                IsChangeLabel = true;
                            }
                        }
                    }
                    // Hands the result back to the UI thread through the updateLabel delegate;
                    // BeginInvoke does not wait, so the worker finishes without blocking on the
                    // UI.
                    this.BeginInvoke(updateLabel, kind, model, drawAreaDPI, IsChangeLabel);
                     
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The flag is cleared in finally so a failed query still allows the next tick
                    // to start a new worker.
                    Interlocked.Exchange(ref this.readLabelWorkerRunning, 0);
                    try
                    {
                        // The timer is re-armed through BeginInvoke because timer properties
                        // belong to the UI thread; a closed form or a printer without auto-read
                        // leaves it stopped.
                        if (!this.IsDisposed && this.IsHandleCreated && SupportAutoReadLabel())
                        {
                            this.BeginInvoke(new Action(() => timeReadlabel.Enabled = true));
                        }
                    }
                    catch
                    {
                    }
                }
            })
            { IsBackground = true }.Start();
        }
        /// <summary>
        /// Signature of the callback the label worker and OpenFIle post to the UI thread.
        /// </summary>
        public delegate void UpdateLabel(string kind, string model, float dpi, bool isChangeLabe);
        /// <summary>
        /// Runs on the UI thread; needRefresh false only re-arms polling, while true applies a
        /// device-reported kind and model, or a customer template when either is empty.
        /// </summary>
        public void UpdateLabelMethod(string kind, string model, float dpi, bool needRefresh)
        {
            if (!needRefresh)
            {
                timeReadlabel.Enabled = this.SupportAutoReadLabel();
                return;
            }
            if (this.CurrentActivatedPaintDocument != null && this.CurrentActivatedPaintDocument.PaintBoard != null && this.CurrentActivatedPaintDocument.DrawArea != null)
            {
                // A device-reported kind and model need a current selection in both combo boxes;
                // without one, the method returns and leaves the timer as the worker set it.
                if (!string.IsNullOrEmpty(kind) && !string.IsNullOrEmpty(model))
                {
                    if(paintToolbarGroupPage.cbbKinds.SelectedItem == null || paintToolbarGroupPage.cbbModels.SelectedItem == null)
                    {
                        return;
                    }
                    // The kind must be one of the kind combo box entries, compared by their
                    // ToString text; an unknown kind is ignored.
                    List<string> codes = new List<string>();
                    for(int i=0;i < paintToolbarGroupPage.cbbKinds.Items.Count; i++)
                    {
                        codes.Add(paintToolbarGroupPage.cbbKinds.Items[i].ToString());
                    }
                      
                    if (!codes.Contains(kind))
                    {
                        return;
                    }
                    if (!kind.Equals(((LabelKindVO)this.paintToolbarGroupPage.cbbKinds.SelectedItem).KindName) || !model.Equals(((Vellevia.LibCore.DrawObjects.PageBackgrounds.PageModelData)this.paintToolbarGroupPage.cbbModels.SelectedItem).Name))
                    {
                        // Unsaved work is asked about only when the page is modified and has
                        // items; an untouched or empty page switches straight away.
                        if (this.CurrentActivatedPaintDocument.ModifyFlag && this.CurrentActivatedPaintDocument.DrawArea.items.Count > 0)
                        {
                            // isMessageBoxShown keeps a second prompt from opening when another
                            // posted update arrives while this modal box is pumping messages.
                            if (!isMessageBoxShown)
                            {
                                isMessageBoxShown = true;
                                DialogResult result = MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                                switch (result)
                                {
                                    case DialogResult.Yes:
                                        CurrentActivatedPaintDocument.SaveProjectFile();
                                        break;
                                    case DialogResult.No:
                                        break;
                                    case DialogResult.Cancel:
                                        break;
                                }
                                // For the 08R and 12R series any answer but Cancel clears every
                                // object on the page before the new material is applied.
                                if (this._currentPrinter == PrinterSeries.Vellevia_08R || this._currentPrinter == PrinterSeries.Vellevia_12R)
                                {
                                    if (result != DialogResult.Cancel && this.CurrentActivatedPaintDocument.DrawArea != null)
                                        this.CurrentActivatedPaintDocument.DrawArea.CommandDeleteAll();
                                }
                                // Cancel keeps the current page model; Yes and No both switch to
                                // the reported kind and model.
                                if (result != DialogResult.Cancel)
                                {
                                    this.paintToolbarGroupPage.UpdateInfoByDrawArea();
                                    this.paintToolbarGroupPage.SetSelectedPageModel(kind, model);
                                }
                                isMessageBoxShown = false;
                            }
                        }
                        else
                        {
                            this.paintToolbarGroupPage.UpdateInfoByDrawArea();
                            this.paintToolbarGroupPage.SetSelectedPageModel(kind, model);
                        }
                    }
                    // Two-colour controls follow whether the device at DevPath supports two
                    // colours for the current label serial number.
                    this.CurrentActivatedPaintDocument.SetDoubleColorVisible(UsbCtrlFunc.IsSupportDoubleColor(DevPath, PCUserAction.LableSn));
                }
                else
                {
                    Vellevia.LibCore.DrawObjects.PageBackgrounds.PageModelData pageModelData = null;
                    // With no kind or model from the device, the page model is looked up by the
                    // label serial number in the customer template list.
                    string Templatespath = Application.StartupPath + @"\templates\CustomerCustomize\templates.json";
                    if (!File.Exists(Templatespath))
                        return;
                    string jsonStr = File.ReadAllText(Templatespath);
                    List<LabelKindVO> labelKindInfos1 = JsonConvert.DeserializeObject<List<LabelKindVO>>(jsonStr);
                    if (labelKindInfos1 != null && labelKindInfos1.Count > 0)
                    {
                        foreach (LabelKindVO labelKindVO in labelKindInfos1)
                        {
                            if (labelKindVO.PageModels != null)
                            {
                                // Every kind and page model is scanned, so if several IDs match
                                // the serial number the last one wins.
                                foreach (PageModelData pageModelDatas in labelKindVO.PageModels)
                                {
                                    if (pageModelDatas.ID.Equals(PCUserAction.LableSn))
                                    {
                                        pageModelData = pageModelDatas;
                                    }
                                }
                            }
                        }

                    }
                    // When the JSON file has no match, LoadSystemTemplate is asked for a template
                    // for a non-empty serial number under the customer-customise folder.
                    if (pageModelData == null && !string.IsNullOrEmpty(PCUserAction.LableSn))
                    {
                        pageModelData = this.LoadSystemTemplate(PCUserAction.LableSn, "客户定制", Application.StartupPath + @"\templates\CustomerCustomize\templates.json", Application.StartupPath + @"\templates\CustomerCustomize", this._currentPrinter);

                    }
                    // The page is rebuilt only when the found model's ID differs from the current
                    // one, so repeated polls with the same serial do not redraw.
                    if (pageModelData != null && (pageModelData.ID != this.CurrentActivatedPaintDocument.DrawArea.PageModel.ID))
                    {
                        this.CurrentActivatedPaintDocument.DrawArea.PageModel = pageModelData;
                        this.CurrentActivatedPaintDocument.DrawArea.BuildPageBackground(false);
                        // The width box shows the page length, or the model's tape length when the
                        // page length is 0, e.g. 0 and a tape length of 50 give 50.
                        this.paintToolbarGroupPage.nudWidth.Value = this.CurrentActivatedPaintDocument.DrawArea.CurrentPageVO.PageLength == 0f ? (decimal)this.CurrentActivatedPaintDocument.DrawArea.PageBackground.Model.TapeLength : (decimal)this.CurrentActivatedPaintDocument.DrawArea.CurrentPageVO.PageLength;
                        this.CurrentActivatedPaintDocument.DrawArea.RefreshPageBackground();
                        this.paintToolbarGroupPage.nudWidth.Enabled = this.paintToolbarGroupPage.cbAutoSize.Enabled = this.paintToolbarGroupPage.CheckMaterial();
                        CurrentActivatedPaintDocument.DrawArea.Invalidate();
                    }
                }
                // Re-arms polling for printers that support auto-read; the early returns above
                // skip this and leave the timer as the worker left it.
                this.timeReadlabel.Enabled = this.SupportAutoReadLabel();
            }
        }

        public delegate void UpdateFirmware(bool isUpdate, string errMsg);
        /// <summary>
        /// Shows errMsg in a firmware-update box when it is not empty; an empty message shows
        /// nothing.
        /// </summary>
        public void UpdateFirmwareMethod(bool isUpdate, string errMsg)
        {
            if (!string.IsNullOrEmpty(errMsg))
            {
                MessageBox.Show(errMsg, MultiLanguage.GetContorlText("固件升级"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

       /// <summary>
       /// Opens the DIY page dialog by calling the page toolbar's click handler directly.
       /// </summary>
       public void OpenDIY()
        {
            paintToolbarGroupPage.tsbdiy_Click(this, EventArgs.Empty);
        }
        /// <summary>
        /// After a file opens, a page holding only one text object gets it selected, even if
        /// locked, and the text toolbar shows its font.
        /// </summary>
        public void OpenFIle()
        {
            if (this.CurrentActivatedPaintDocument == null || this.CurrentActivatedPaintDocument.DrawArea == null)
                return;
            if (CurrentActivatedPaintDocument.DrawArea.items.Count == 1)
            {
                if (CurrentActivatedPaintDocument.DrawArea.items[0] is DrawText)
                {
                    CurrentActivatedPaintDocument.DrawArea.UnselectAll();
                    CurrentActivatedPaintDocument.DrawArea.items[0].SelectIngoreLocked();
                    CurrentActivatedPaintDocument.DrawArea.Invalidate();
                    paintToolbarGroupText.DisplayByFontFormat(CurrentActivatedPaintDocument.DrawArea.GetFontFormatBySelectionObjects(), true);
                }
            }
            // Posts the project's own kind, model and DPI with needRefresh true so
            // UpdateLabelMethod aligns the page toolbar with the loaded file.
            this.BeginInvoke(updateLabel, CurrentActivatedPaintDocument.ProjectVO.LabelKindName, CurrentActivatedPaintDocument.ProjectVO.PageModel.Name, CurrentActivatedPaintDocument.ProjectVO.DPI, true);
        }

        /// <summary>
        /// Returns the named app setting, or an empty string for an empty key, a key that is not
        /// present, or any exception while reading.
        /// </summary>
        public string GetAppSettingValue(string appSettingKey)
        {
            try
            {
                if (string.IsNullOrEmpty(appSettingKey))
                {
                    return "";
                }
                bool HasFind = false;
                // Keys are matched by exact, case-sensitive comparison before the value is read.
                foreach (string key in ConfigurationManager.AppSettings)
                {
                    if (key == appSettingKey)
                    {
                        HasFind = true;
                        break;
                    }
                }
                if (HasFind)
                {
                    return ConfigurationManager.AppSettings[appSettingKey].ToString();
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 是否支持自动读取模材
        /// </summary>
        /// <returns></returns>
        private bool SupportAutoReadLabel()
        {
            // True for any printer outside the ten listed series, and always for LR; e.g. 08R, 2R
            // or TR give false, so automatic label reading stops for them.
            if (!(this._currentPrinter != PrinterSeries.Vellevia_08R && this._currentPrinter != PrinterSeries.Vellevia_12R &&
                    this._currentPrinter != PrinterSeries.Vellevia_XR && this._currentPrinter != PrinterSeries.Vellevia_ZR &&
                    this._currentPrinter != PrinterSeries.Vellevia_ID_OB_AUW && 
                    this._currentPrinter != PrinterSeries.Vellevia_2R && this._currentPrinter != PrinterSeries.Vellevia_3R && this._currentPrinter != PrinterSeries.Vellevia_4R &&
                    this._currentPrinter != PrinterSeries.Vellevia_5R && this._currentPrinter != PrinterSeries.Vellevia_TR
                     ) || this._currentPrinter == PrinterSeries.Vellevia_LR)
            {
                return true;
            }
            return false;
        }
        #region 打印协议
        
        private void menuItemPrintProtocol_Click(object sender, EventArgs e)
        {

            try
            {
               
                // Everything below runs only when the protocol dialog is confirmed; its settings
                // are copied into each print configuration.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The print settings get the page model and the paper model parsed from the
                    // model's JSON before the preview form builds the command list.
                    PrintSettingsForm.CurrentSettings.PageModel = CurrentActivatedPaintDocument.DrawArea.PageModel;
                    PrintSettingsForm.CurrentSettings.PaperModel = JsonConvert.DeserializeObject<GeneralModel>(CurrentActivatedPaintDocument.DrawArea.PageModel.ModelJson);//udf上传所需的modle

                    PrintPreviewForm frm1 = new PrintPreviewForm(this.CurrentActivatedPaintDocument.ProjectVO);
                    List<PrintConfig> printConfigList = frm1.BuildPrintCmdList(out bool isBarcode, out int BarcodeZoom, true);
                    // An empty or null command list ends the command with a message before any
                    // file is written.
                    if (printConfigList == null || printConfigList.Count == 0)
                    {
                        MessageBox.Show("没有生成任何打印配置。");
                        return;
                    }

                    bool IsTemplateTestPrint = frm.TemplateTestPrint;
                    string TemplatelName = frm.TemplateName;
                    decimal TemplateDeepness = frm.TemplateDeepness;
                    decimal TemplateSpeed = frm.TemplateSpeed;
                    decimal TemplateCopy = frm.TemplateCopy;
                    string TemplateLanguage = frm.TemplateLanguage;
                    decimal TemplateOffsetX = frm.TemplateOffsetX;
                    decimal TemplateOffsetY = frm.TemplateOffsetY;
                    bool TemplateRotate = frm.TemplateRotate;
                    String TemplateStorageLocation = frm.TemplateStorageLocation;
                    foreach (PrintConfig printCfg in printConfigList)
                    {
                        // A non-empty template name marks each configuration as a template; speed,
                        // copies and density are truncated to integers.
                        printCfg.IsTemplate = !string.IsNullOrEmpty(TemplatelName) ? true : false;
                        printCfg.TemplateName = TemplatelName;
                        printCfg.Speed = (int)TemplateSpeed;
                        printCfg.Copy = (int)TemplateCopy;
                        printCfg.Density = (int)TemplateDeepness;
                        // Offsets are multiplied by the per-axis DPI to get device dots, e.g. an
                        // offset of 2 with DPIX 8 gives 16.
                        printCfg.OffsetX = (int)((float)TemplateOffsetX * printCfg.DPIX);
                        printCfg.OffsetY = (int)((float)TemplateOffsetY * printCfg.DPIY);
                        printCfg.FlipType = (TemplateRotate ? PrintConfig.FlipTypeEnum.Bottom : PrintConfig.FlipTypeEnum.None);
                        printCfg.TemplateStorageLocation = frm.TemplateStorageLocation;//模板存储地址
                    }
                    List<byte> printDataList = new List<byte>();
                    // ZPL and TSPL start with one setup packet built from the first configuration,
                    // then one print packet per configuration; an unknown language leaves the data
                    // empty.
                    if (TemplateLanguage.Equals("ZPL"))
                    {
                        PrintDriver_ZPL printDriver = new PrintDriver_ZPL();
                        printDriver.printSettingConfig = printConfigList[0];
                        //首次通讯，需要下发含有lable setup信息的数据包
                        printDataList.AddRange(printDriver.HCreatePrintSetting().ToArray());
                        foreach (PrintConfig printCfg in printConfigList)
                        {
                            //如果有副本，就下发多个数据包
                            for (int i = 0; i < printCfg.Copy; i++)
                            {
                                printDriver = new PrintDriver_ZPL();
                                printDriver.printSettingConfig = printCfg;
                                printDataList.AddRange(printDriver.HCreatePrint().ToArray());
                            }
                        }
                    }
                    else if (TemplateLanguage.Equals("TSPL"))
                    {
                        PrintDriver_TSPL printDriver = new PrintDriver_TSPL();
                        printDriver.printSettingConfig = printConfigList[0];
                        //首次通讯，需要下发含有lable setup信息的数据包
                        printDataList.AddRange(printDriver.HCreatePrintSetting().ToArray());
                        foreach (PrintConfig printCfg in printConfigList)
                        {
                            printDriver = new PrintDriver_TSPL();
                            printDriver.printSettingConfig = printCfg;
                            printDataList.AddRange(printDriver.HCreatePrint().ToArray());
                        }
                    }
                    else if (TemplateLanguage.Equals("CPCL"))
                    {
                        PrintDriver_CPCL printDriver = new PrintDriver_CPCL();
                        printDriver.printSettingConfig = printConfigList[0];
                        // CPCL has no setup packet here; its text commands are turned into bytes
                        // with the first configuration's encoding.
                        System.Text.Encoding encode = System.Text.Encoding.GetEncoding(printDriver.printSettingConfig.EnCode);
                        foreach (PrintConfig printCfg in printConfigList)
                        {
                            printDriver = new PrintDriver_CPCL();
                            printDriver.printSettingConfig = printCfg;
                            printDataList.AddRange(encode.GetBytes(printDriver.HCreatePrint()));
                        }
                    }
                    // The bytes are always written to 打印协议.prn in the current working directory,
                    // whatever storage location was chosen.
                    File.WriteAllBytes("打印协议.prn", printDataList.ToArray());
                    if (!string.IsNullOrEmpty(TemplateStorageLocation))
                    {
                        // A location that is a substring of "ER", e.g. "E" or "R", means device
                        // storage and the data is sent to the printer; any other value is used as
                        // a file path.
                        if ("ER".Contains(TemplateStorageLocation))
                        {
                            // The ZPL bytes are decoded back to text with the first
                            // configuration's encoding so recall commands can be appended.
                            String printData = System.Text.Encoding.GetEncoding(printConfigList[0].EnCode).GetString(printDataList.ToArray());
                            int TemplateLanguageInt = 1;
                            if (TemplateLanguage.Equals("ZPL"))
                            {
                                TemplateLanguageInt = 1;
                                // For a template test print, ^XF recalls the stored format from
                                // location:name.ZPL and each ^FN1 to ^FN9 field found in the data
                                // gets sample data, e.g. VAR1, before ^XZ closes the label.
                                if (printConfigList[0].IsTemplate && IsTemplateTestPrint)
                                {
                                    printData += "^XA^XF" + printConfigList[0].TemplateStorageLocation + ":" + printConfigList[0].TemplateName + ".ZPL^FS";
                                    if (printData.Contains("^FN1")) { printData += "^FN1^FDVAR1^FS"; }
                                    if (printData.Contains("^FN2")) { printData += "^FN2^FDVAR2^FS"; }
                                    if (printData.Contains("^FN3")) { printData += "^FN3^FDVAR3^FS"; }
                                    if (printData.Contains("^FN4")) { printData += "^FN4^FDVAR4^FS"; }
                                    if (printData.Contains("^FN5")) { printData += "^FN5^FDVAR5^FS"; }
                                    if (printData.Contains("^FN6")) { printData += "^FN6^FDVAR6^FS"; }
                                    if (printData.Contains("^FN7")) { printData += "^FN7^FDVAR7^FS"; }
                                    if (printData.Contains("^FN8")) { printData += "^FN8^FDVAR8^FS"; }
                                    if (printData.Contains("^FN9")) { printData += "^FN9^FDVAR9^FS"; }
                                    printData += "^XZ";
                                }
                            }
                            else if (TemplateLanguage.Equals("TSPL"))
                            {
                                TemplateLanguageInt = 2;

                            }
                            else if (TemplateLanguage.Equals("CPCL"))
                            {
                                TemplateLanguageInt = 3;
                            }

                            // The main window's device path is preferred, then the one in the
                            // print settings; with neither set, nothing is sent.
                            String _devPath = "";
                            if (!String.IsNullOrEmpty(this.DevPath))
                            {
                                _devPath = this.DevPath;
                            }
                            else
                            {
                                if (!String.IsNullOrEmpty(PrintSettingsForm.CurrentSettings.DevPath))
                                {
                                    _devPath = PrintSettingsForm.CurrentSettings.DevPath;
                                }
                            }
                            if (!String.IsNullOrEmpty(_devPath))
                            {
                                frmOEMPrintCrt frmauw = new frmOEMPrintCrt(_devPath);
                                // ZPL goes as a string through SendStr with the first
                                // configuration's encoding; TSPL and CPCL go as the raw byte
                                // array.
                                if (TemplateLanguageInt == 1)
                                {
                                    frmauw.SendStr(printData, printConfigList[0].EnCode, 1);
                                }
                                else 
                                {
                                    frmauw.SendByte(printDataList.ToArray());
                                }
                                
                            }
                        }
                        else
                        {
                            File.WriteAllBytes(TemplateStorageLocation, printDataList.ToArray());
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception in building, writing or sending is shown as a message instead of
                // leaving the handler.
                MessageBox.Show("生成打印协议出错：" + ex.Message);
            }
            finally
            {

            }
        }
        #endregion
        #region 打印脚本
       
        private void menuItemPrintScript_Click(object sender, EventArgs e)
        {
            // Shows the print script dialog modally, owned by no window.
            frmscrpt.ShowDialog();
        }
        #endregion


        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Each cleanup step has its own try block so a failure in one does not skip the others
            // or the base call.
            try
            {
                StopUSBEventWatcher();
            }
            catch
            {
            }

            try
            {
                if (_zoomDebounceTimer != null)
                {
                    _zoomDebounceTimer.Stop();
                    // The tick handler is detached before disposal so a queued tick cannot run
                    // against a disposed timer.
                    _zoomDebounceTimer.Tick -= ZoomDebounceTimer_Tick;
                    _zoomDebounceTimer.Dispose();
                }
            }
            catch
            {
            }

            try
            {
                // The splash screen is closed only if it exists and is not yet disposed.
                if (_splashScreen != null && !_splashScreen.IsDisposed)
                {
                    _splashScreen.Close();
                    _splashScreen.Dispose();
                }
            }
            catch
            {
            }

            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on explicit disposal, not on the
            // finaliser path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
