/*
 * Handles the main window's Insert, Tools, Help and File menu commands against the active paint
 * document held in _currentActivatedPaintDocument (also reached through
 * CurrentActivatedPaintDocument). Insert items either switch the active DrawArea tool or add an
 * RFID object directly. Help, update and website items open pages picked from
 * ShareMemery.PackageName, and most of them do so only when IsInternetAvailable returns true.
 * Device items open dialogs or run a firmware update on a worker thread for the device at DevPath.
 * New, Open and recent-file commands share one sequence: first resolve unsaved changes, then close
 * all documents, then open the next project.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using AsNum.Aliexpress.Interface;
using ESBasic.Environment;
using Newtonsoft.Json;
using NLog;
using VelnoTix.Border;
using VelnoTix.ColorPrinter;
using VelnoTix.Dal;
using VelnoTix.DialogForms;
using VelnoTix.DialogForms.FormLimitSet;
using VelnoTix.DrawObjectPropertyForms;
using VelnoTix.Global;
using VelnoTix.LcdTag;
using VelnoTix.UserControls;
using VelnoTix.UsrPwdDialog;
using VelnoTix.Utils;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.Base;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.DrawObjects.PageBackgrounds.Lcd;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore.DrawTools.EditingHandlers;
using Vellevia.LibCore.Tools;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Utils.BarcodeUtils;
using Vellevia.LibCore.Utils.BarcodeUtils.ZXing.Core.Renderer;
using Vellevia.SpData;
using Vellevia.UsbDev;
using WeifenLuo.WinFormsUI.Docking;
using Size = System.Drawing.Size;

namespace VelnoTix
{
	public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
	{
		#region 菜单栏
		#region 插入
		#region 菜单栏-插入-多边形
		/// <summary>
		/// Nothing is drawn here; the handler only selects the polygon tool on the active
		/// document's DrawArea and does nothing when no document is active.
		/// </summary>
		private void tsmInsertPolygon_Click(object sender, EventArgs e)
		{
			if (null == _currentActivatedPaintDocument)
			{
				return;
			}
			DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
			drawArea.ActiveTool = drawArea.ToolPolygon;
		}
		#endregion
		#region 菜单栏-插入-三角形
		/// <summary>
		/// Same pattern as the polygon item: it only selects the triangle tool, and only when a
		/// document is active.
		/// </summary>
		private void tsmTriangle_Click(object sender, EventArgs e)
		{
			if (null == _currentActivatedPaintDocument)
			{
				return;
			}
			DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
			drawArea.ActiveTool = drawArea.ToolTriangle;

		}
		#endregion
		#region 菜单栏-插入-fillpie
		/// <summary>
		/// Selects the filled-pie tool on the active DrawArea; with no active document the click is
		/// ignored.
		/// </summary>
		private void toolStripMenuItemFillPie_Click(object sender, EventArgs e)
		{
			if (null == _currentActivatedPaintDocument)
			{
				return;
			}
			DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
			drawArea.ActiveTool = drawArea.ToolFillPie;
		}
		#endregion
		#region 菜单栏-插入-图标
		/// <summary>
		/// Although the region is labelled as an icon item, this handler selects the arrow tool on
		/// the active DrawArea.
		/// </summary>
		private void tsmInsertArrow_Click(object sender, EventArgs e)
		{
			if (null == _currentActivatedPaintDocument)
			{
				return;
			}
			DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
			drawArea.ActiveTool = drawArea.ToolArrow;
		}
		#endregion
		#region 菜单栏-插入-线缆标识
		/// <summary>
		/// 线缆标识点击(对话框模式)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void tsmInsertCable_Click(object sender, EventArgs e)
		{
			// The dialog is disposed explicitly after it closes because forms shown with
			// ShowDialog are not disposed automatically on close; its result triggers nothing
			// here.
			CableForm cableForm = new CableForm();
			if (cableForm.ShowDialog(this) == DialogResult.OK)
			{
			}
			cableForm.Dispose();
		}
		#endregion
		#region RFID菜单项
		/// <summary>
		/// Both parameters are optional so code can call this directly, not only the menu event.
		/// </summary>
		public void tsmInsertRFID_Click(object sender = null, EventArgs e = null)
		{
			if (_currentActivatedPaintDocument == null)
			{
				return;
			}

			DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
			// The RFID object is anchored at the top-left of the printable area, not at the mouse
			// or the page origin.
			RectangleF availablePage = drawArea.PageBackground.PaperAvailableBounds;

			// Size is clamped to at most 400 by 200 and fractions are truncated by the int casts;
			// for an available area of 300.7 by 500, the object becomes 300 by 200 at the
			// truncated X and Y.
			DrawRfid drawRfid = new DrawRfid((int)availablePage.X, (int)availablePage.Y
				, Math.Min((int)availablePage.Width, 400)
				, Math.Min((int)availablePage.Height, 200));

			drawArea.AddNewObject(drawRfid, false, true);
			// Forces a repaint so the new object appears without waiting for another redraw
			// trigger.
			drawArea.Invalidate();

			// Brings the document window forward so the inserted object is visible to the user.
			_currentActivatedPaintDocument.Show();
		}
		#endregion
		#endregion

		#region 工具
		#region 截屏
		private void tsmScreenShot_Click(object sender, EventArgs e)
		{
			DoScreenShot();
		}

		/// <summary>
		/// Only prepares for a capture: it minimizes the main window and blocks the UI thread for
		/// 200 ms. The captured image comes back through Update, which restores the window.
		/// </summary>
		internal void DoScreenShot()
		{
			//必须存在当前文档，否则不执行截屏
			if (_currentActivatedPaintDocument == null)
			{
				return;
			}

			// Minimizing first keeps the editor window out of the screen area being captured.
			WindowState = FormWindowState.Minimized;
			Thread.Sleep(200);
		}

		/// <summary>
		/// Receives the capture result: it always reactivates and maximizes the main window, and
		/// only a non-null image goes any further.
		/// </summary>
		public void Update(Bitmap img)
		{
			Activate();
			WindowState = FormWindowState.Maximized;
			if (img != null)
			{
                //模拟按键ESC防止屏幕截图长时间居中显示
                SendKeys.SendWait("{ESC}");
				// The image travels through the system clipboard, which replaces whatever the user
				// had copied before, so the normal paste path can insert it.
				Clipboard.SetImage(img);
				_currentActivatedPaintDocument.Show();
				_currentActivatedPaintDocument.Activate();
				_currentActivatedPaintDocument.DrawArea.Focus();
				// Pastes the clipboard content into the focused DrawArea at Point.Empty. The
				// preceding Show, Activate and Focus calls make this document the paste target.
				_currentActivatedPaintDocument.DrawArea.HandleClipboardInput(Point.Empty);
			}
		}
		#endregion
		#endregion

		#region 帮助
		#region 帮助-帮助按钮
		/// <summary>
		/// Online, the help target depends on the package name, and some packages have no branch
		/// that opens anything. Offline, it falls back to help\index.html beside the executable.
		/// </summary>
		private void ToolStripMenuItemHelp_Click(object sender, EventArgs e)
		{
			if (IsInternetAvailable())
			{
                if (ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
				{
					Process.Start("https://api.vendor.example:8788/upload/Resource/Helps/pc/help/index.html");
				}
                else if (ShareMemery.PackageName_HangulEditor.Equals(ShareMemery.PackageName))
				{
				}
				else if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
				{
					Process.Start("https://www.reseller-three.example/");
				}
				else if (ShareMemery.PackageName_VelleviaMEditor.Equals(ShareMemery.PackageName))
				{
				}
				else if (ShareMemery.PackageName_TalvalixEditor.Equals(ShareMemery.PackageName))
				{
					Process.Start("http:/www.reseller-two.example/");
				}
			}
			else
			{
				string path = Application.ExecutablePath;
				// Strips the executable name at the last backslash; for example, C:\App\Editor.exe
				// gives C:\App, which leads to C:\App\help\index.html.
				int index = path.LastIndexOf("\\");
				path = path.Substring(0, index);
				string filepath = path + "\\help\\index.html";
				// A missing local help file only produces a localized message box; nothing is
				// started.
				if (!File.Exists(filepath))
				{
					MessageBox.Show(this, MultiLanguage.GetContorlText("无法打开帮助文件！指定的文件不存在！"),
						MultiLanguage.GetContorlText("提示"));
				}
				else
				{
					Process.Start(filepath);
				}
			}
		}
		#endregion

		#region 检测更新
		/// <summary>
		/// Asks the server for the newest PC version of this package and, if the user agrees, opens
		/// a package-specific download page. Any exception (network, JSON, a null version object)
		/// is caught and the handler ends without a message.
		/// </summary>
		private void menuItemUpdateSoft_Click(object sender, EventArgs e)
		{
			try
			{
				if (IsInternetAvailable())
				{
					#region 调用接口检测包名
                    // The query carries the package name and the running assembly's four-part
                    // version.
                    string result = WebApiUtils.HttpGet("http://api.vendor.example:8888/api/upload/GetPCVersion?nameSpace=" + ShareMemery.PackageName + "&versionNo=" + Assembly.GetExecutingAssembly().GetName().Version.ToString());
					// ResultCode 0 is treated as success; a null result or any other code shows
					// the error message below.
					Result res = JsonConvert.DeserializeObject<Result>(result);
					if (res != null && res.ResultCode == 0)
					{
						// ResultValue is serialized back to JSON and parsed again so its loosely
						// typed content becomes a PcVersion object.
						PcVersion pcVersion = JsonConvert.DeserializeObject<PcVersion>(JsonConvert.SerializeObject(res.ResultValue));
						Version localVersion = Assembly.GetExecutingAssembly().GetName().Version;
						Version serverVersion;
						bool hasNewVersion = Version.TryParse(pcVersion.PCVersionNo, out serverVersion)
							? serverVersion > localVersion
							: string.Compare(pcVersion.PCVersionNo, localVersion.ToString()) > 0;
						if (hasNewVersion)
						{
							if (MessageBox.Show(MultiLanguage.GetContorlText("检测到新版本是否需要更新？"), MultiLanguage.GetContorlText("版本检测"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
							{
								// The download page depends on the package; any package not
								// listed, including VelnoTix, gets the generic editor page.
								if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
								{
                                    Process.Start("http://api.vendor.example:8888/upload/Resource/reseller-one.html");
								}
								else if (ShareMemery.PackageName_VelleviaMEditor.Equals(ShareMemery.PackageName))
								{
                                    Process.Start("http://api.vendor.example:8888/upload/Resource/editor-en.html");
								}
                                else if (ShareMemery.PackageName_TalvalixEditor.Equals(ShareMemery.PackageName))
                                {
                                    Process.Start("http:/www.reseller-two.example/");
                                }
                                else
								{
                                    Process.Start("http://api.vendor.example:8888/upload/Resource/editor.html");
								}

							}
						}
						else
						{
							MessageBox.Show(MultiLanguage.GetContorlText("当前已是最新版本"), MultiLanguage.GetContorlText("版本检测"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					else
					{
						MessageBox.Show(MultiLanguage.GetContorlText("版本检测时出现错误"), MultiLanguage.GetContorlText("版本检测"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					#endregion
				}
				else
				{
					// Offline, the same error text is shown as for a failed server response, so
					// the user cannot tell the two cases apart.
					MessageBox.Show(MultiLanguage.GetContorlText("版本检测时出现错误"), MultiLanguage.GetContorlText("版本检测"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region 上传日志点击事件
        private void toolStripMenuItemUploadLog_Click(object sender, EventArgs e)
        {
            // The log upload page opens only when online and only for the VelnoTix package; every
            // other case does nothing.
            if (IsInternetAvailable())
            {
                if (ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://docs.vendor.example/upload-log");
                }
            }
        }
		#endregion
		#endregion

		private void flowLayoutPanel1_Click(object sender, EventArgs e)
		{
			if (IsInternetAvailable())
			{
				// The website link is suppressed for any configured environment other than the CCC
				// and Test constants; an empty environment is allowed through.
				if (!string.IsNullOrEmpty(ShareMemery.Environment)
					&& ShareMemery.Environment != ShareMemery.Environment_CCC
					&& ShareMemery.Environment != ShareMemery.Environment_Test)
				{
					return;
				}
				// Each package opens its own site, and packages not listed here open nothing.
				if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
				{
					Process.Start("https://www.reseller-one.example/");
				}
				else if (ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
				{
					Process.Start("https://www.vendor.example/");
				}
				else if (ShareMemery.PackageName_VelleviaMEditor.Equals(ShareMemery.PackageName))
				{
					Process.Start("https://www.vendor.example/indexen");
				}
				else if (ShareMemery.PackageName_HangulEditor.Equals(ShareMemery.PackageName))
				{
					Process.Start("https://www.vendor.example/indexen");
				}
			}
		}

		/// <summary>
		/// Starts processname.exe from the application folder unless a process with that name is
		/// already running, compared case-insensitively. Pass the name without extension, because
		/// ProcessName omits ".exe".
		/// </summary>
		public void RunProcess(string processname)
		{
			Process[] myproc = Process.GetProcesses();
			bool ishasrun = false;
			foreach (Process item in myproc)
			{
				// Appending ".exe" to both sides does not change the result; the comparison is
				// effectively a case-insensitive name match.
				if (item.ProcessName.ToLowerInvariant() + ".exe" == processname.ToLowerInvariant() + ".exe")
				{
					ishasrun = true;
					break;
				}
			}
			if (!ishasrun)
			{
				// If the executable is absent from the startup folder, nothing happens and no
				// error is shown.
				if (File.Exists(Application.StartupPath + "\\" + processname + ".exe"))
					Process.Start(Application.StartupPath + "\\" + processname + ".exe");
			}
		}

		private void menuItemmUpdateTemplate_Click(object sender, EventArgs e)
		{
		}

		private void menuItemCloud_Click(object sender, EventArgs e)
		{
			ProjectOperationForm openForm = new ProjectOperationForm(ProjectOperationForm.OperationType.Cloud, "");
			openForm.ShowDialog();
			openForm.Dispose();
			// ControlDisable runs after the cloud dialog closes, as it does after the New and Open
			// dialogs, so control states match whatever document is now loaded.
			ControlDisable();
		}

		private void menuItemAbout_Click(object sender, EventArgs e)
		{
			AboutDialog dlg = new AboutDialog();
			dlg.ShowDialog(this);
		}

		//固件更新
		private void toolStripFirmware_Click(object sender, EventArgs e)
		{
            // Firmware update is offered only when HID USB control is enabled and DevPath is among
            // the currently listed device paths; otherwise the click is ignored.
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(DevPath))
            {
                // The update runs on a new thread so the UI stays responsive; results return to
                // the UI thread through BeginInvoke on updateFirmware as a (success, message)
                // pair.
                new Thread(() =>
                {
                    // The static IsFirmwareUpdate flag keeps a second click from starting another
                    // update while one is running; finally always clears it, even when the update
                    // throws.
                    if (!frmLibUsbPrintCrt.IsFirmwareUpdate)
                    {
                        try
                        {
                            frmLibUsbPrintCrt.IsFirmwareUpdate = true;
                            frmLibUsbPrintCrt printCtrl = new frmLibUsbPrintCrt(DevPath);
                            string message = "";
                            bool b = printCtrl.FirmwareUpdate(out message);
                            if (updateFirmware != null)
                            {
                                BeginInvoke(updateFirmware, new object[] { b, message });
                            }
                        }
                        catch (Exception ex)
                        {
                            // BeginInvoke needs the form's window handle, so the failure report is
                            // posted only while the handle exists.
                            if (updateFirmware != null && IsHandleCreated)
                            {
                                BeginInvoke(updateFirmware, new object[] { false, ex.Message });
                            }
                        }
                        finally
                        {
                            frmLibUsbPrintCrt.IsFirmwareUpdate = false;
                        }
                    }
                }).Start();
            }
        }

        //单码指令
        private void menuItemLengthCheck_Click(object sender, EventArgs e)
        {
            new LengthCheck().ShowDialog();
        }

        //开关指令
        private void menuItemCuttorSet_Click(object sender, EventArgs e)
        {
            // The cutter settings dialog opens only when the first dialog returns OK.
            var func = new CuttorSet2();
            var result = func.ShowDialog();
            if (result == DialogResult.OK)
            {
                CuttorSet cuttorSet = new CuttorSet();
                cuttorSet.ShowDialog();
            }
        }

        private void tsmIPPrint_Click(object sender, EventArgs e)
        {
            frmNetWorkPrintDialog frm = new frmNetWorkPrintDialog();
            // Shown modelessly, so the user can keep editing while network printing is open.
            frm.Show();
        }

		private void menuItemDeviceSet_Click(object sender, EventArgs e)
		{
			// Without a device path, the user is told to check power and the USB cable, and no
			// dialog opens.
			if (string.IsNullOrEmpty(DevPath))
			{
				string msg = MultiLanguage.GetContorlText("请检查设备电源是否打开、USB连线是否正确连接！");
				MessageBox.Show(msg);
				return;
			}
			// The device type reported for DevPath picks the settings UI: a KP or LCP dialog, or a
			// fixed local web page for BP devices. Other types get nothing.
			if (UsbCtrlFunc.IsKP(UsbCtrlFunc.GetDevType(DevPath)))
			{
				frmKPDeviceSet dlg = new frmKPDeviceSet(DevPath);
				dlg.Show();
			}
			else if (UsbCtrlFunc.IsLCP(UsbCtrlFunc.GetDevType(DevPath)))
			{
				frmLCPDeviceSet dlg = new frmLCPDeviceSet(DevPath);
				dlg.Show();
			}
			else if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(DevPath)))
            {
				Process.Start("http://192.168.55.1:8080/home.html");
			}
		}

		#region 文件-退出
		private void menuItemExit_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#region menuItemNew_Click

		/// <summary>
		/// Creates a new project. Any unsaved changes are resolved first, all documents are closed,
		/// and then the New dialog opens, seeded with a template ID.
		/// </summary>
		private void menuItemNew_Click(object sender, EventArgs e)
		{
			string templateId = CurrentTemplateId;
			DialogResult shouldCancel = DialogResult.None;
			if (CurrentActivatedPaintDocument != null)
			{
				// When no template is remembered, or the remembered one is the recent-files entry,
				// the active page model's ID is used instead, or an empty string if there is none.
				if (string.IsNullOrEmpty(templateId) || CurrentTemplateId.Equals("最近文件"))
				{
					templateId = CurrentActivatedPaintDocument.DrawArea != null && CurrentActivatedPaintDocument.DrawArea.PageModel != null ? CurrentActivatedPaintDocument.DrawArea.PageModel.ID : "";
				}
				if (CurrentActivatedPaintDocument.ModifyFlag)
				{
					// ModifyFlag is cleared before the prompt. Yes saves the project and No only
					// saves the recent-file record. Cancel also saves the recent file, then
					// restores the flag and aborts the whole command.
					CurrentActivatedPaintDocument.ModifyFlag = false;
					DialogResult result = MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"), MultiLanguage.GetContorlText("提示"),
					                                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
					switch (result)
					{
						case DialogResult.Yes:
							CurrentActivatedPaintDocument.SaveProjectFile();
							break;

						case DialogResult.No:
							CurrentActivatedPaintDocument.SaveRecentFile();
							break;

						case DialogResult.Cancel:
							CurrentActivatedPaintDocument.SaveRecentFile();
							CurrentActivatedPaintDocument.ModifyFlag = true;
							shouldCancel = DialogResult.Cancel;
							break;
					}
					if (shouldCancel != DialogResult.Cancel)
					{
						// The page preview list is cleared only when the user did not cancel,
						// because the current pages are about to go away.
						m_rightsideToolForm.listViewPagesPreview.Items.Clear();
					}
				}

				if (shouldCancel != DialogResult.Cancel)
				{
					// Reached either after a non-cancelled prompt or when nothing was modified;
					// both paths close every open document.
					CloseAllDocuments();
				}
			}

			if (shouldCancel != DialogResult.Cancel)
			{
				Application.EnableVisualStyles();
				Application.DoEvents();
				ProjectOperationForm projectOperationForm = new ProjectOperationForm(ProjectOperationForm.OperationType.New, templateId);
				projectOperationForm.CurrentPrinter = _currentPrinter;
				// The cloud button is shown only for Chinese; otherwise it is hidden and the close
				// button takes its position.
				if (MultiLanguage.DefaultLanguage != "Chinese")
				{
					projectOperationForm.btnCloud.Visible = false;
					projectOperationForm.btnClose.Location = projectOperationForm.btnCloud.Location;
				}
				else
				{
					projectOperationForm.btnCloud.Visible = true;
				}
				// The Excel tab is removed and the label list tab is selected before the dialog
				// opens, so a new project starts without a data source tab.
				if (m_rightsideToolForm.tabControlExtra.TabPages.Contains(m_rightsideToolForm.tabExcelControl))
				{
					m_rightsideToolForm.tabControlExtra.TabPages.Remove(m_rightsideToolForm.tabExcelControl);
				}
				m_rightsideToolForm.tabControlExtra.SelectedTab = m_rightsideToolForm.tabPageLabelList;
				// On OK, the printer chosen in the dialog becomes current and zoom is reset. Excel
				// data reloads only if the newly active document has a connected database.
				if (projectOperationForm.ShowDialog(this) == DialogResult.OK)
				{
					//记录当前的选中的机器
					_currentPrinter = projectOperationForm.CurrentPrinter;
					//默认的缩放比例设定
					InitDefaultZoom();

					//重新加载数据
					if (CurrentActivatedPaintDocument != null &&
						CurrentActivatedPaintDocument.ProjectVO != null &&
						CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage != null &&
						CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage.IsCnnect)
					{
						m_excelForm.ExcelForm_Load(null, null);
					}
				}
				// isNewDIY is read even when the dialog was cancelled; after the dialog is
				// disposed and controls are updated, it decides whether OpenDIY runs.
				isNewDIY = projectOperationForm.isNewDIY;
				projectOperationForm.Dispose();
				ControlDisable();

				if (isNewDIY)
				{
					OpenDIY();
				}
			}
		}
		#endregion

		#region menuItemOpen_Click

		/// <summary>
		/// Opens an existing project using the same unsaved-changes prompt as New. It also clears
		/// the global Excel data state when the closing document has a connected database.
		/// </summary>
		private void menuItemOpen_Click(object sender, EventArgs e)
		{
			DialogResult shouldCancel = DialogResult.None;
			if (CurrentActivatedPaintDocument != null)
			{
				if (CurrentActivatedPaintDocument.ModifyFlag)
				{
					CurrentActivatedPaintDocument.ModifyFlag = false;
					DialogResult result = MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"), MultiLanguage.GetContorlText("提示"),
					                                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
					switch (result)
					{
						case DialogResult.Yes:
							CurrentActivatedPaintDocument.SaveProjectFile();
							// Only on Yes is the Excel tab removed at this point; the same removal
							// happens again before the Open dialog in every non-cancelled case.
							if (m_rightsideToolForm.tabControlExtra.TabPages.Contains(m_rightsideToolForm.tabExcelControl))
							{
								m_rightsideToolForm.tabControlExtra.TabPages.Remove(m_rightsideToolForm.tabExcelControl);
							}
							break;

						case DialogResult.No:
							CurrentActivatedPaintDocument.SaveRecentFile();
							break;

						case DialogResult.Cancel:
							CurrentActivatedPaintDocument.SaveRecentFile();
							CurrentActivatedPaintDocument.ModifyFlag = true;
							shouldCancel = DialogResult.Cancel;
							break;
					}
					if (shouldCancel != DialogResult.Cancel)
						m_rightsideToolForm.listViewPagesPreview.Items.Clear();
				}

				if (shouldCancel != DialogResult.Cancel)
				{
					if (CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage != null && CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage.IsCnnect)
					{
						// These resets clear the global Excel connection, columns and loaded table
						// before the Excel form closes, so the next project does not inherit the
						// old data source.
						MainForm.Instance._isOpen = false;
						GlobalParam.Category = DBCategory.Excel;
						GlobalParam.FirstIsTitle = false;
						GlobalParam.ConnectionString = "";
						ShareMemery.PrintExcel = new PrintExcelModel();
						ShareMemery.PrintExcel.ColumnName = new List<string>();
						MainForm.Instance.m_excelForm.mainDataTable = null;
						MainForm.Instance.m_excelForm.IsSaveExcel = false;
						MainForm.Instance.m_excelForm.Close();
					}

					CloseAllDocuments();
				}
			}

			if (shouldCancel != DialogResult.Cancel)
			{
				Application.EnableVisualStyles();
				Application.DoEvents();
				// The Open dialog gets no template ID, unlike New, but it does receive the current
				// printer.
				ProjectOperationForm projectOperationForm = new ProjectOperationForm(ProjectOperationForm.OperationType.Open, "");
				projectOperationForm.CurrentPrinter = _currentPrinter;
				if (m_rightsideToolForm.tabControlExtra.TabPages.Contains(m_rightsideToolForm.tabExcelControl))
				{
					m_rightsideToolForm.tabControlExtra.TabPages.Remove(m_rightsideToolForm.tabExcelControl);
				}
				if (projectOperationForm.ShowDialog(this) == DialogResult.OK)
				{
					//重新加载数据
					if (CurrentActivatedPaintDocument != null &&
						CurrentActivatedPaintDocument.ProjectVO != null &&
						CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage != null &&
						CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage.IsCnnect)
					{
						m_excelForm.ExcelForm_Load(null, null);
					}
				}
				projectOperationForm.Dispose();
				ControlDisable();
			}
		}

		#endregion


		/// <summary>
		/// Recomputes File menu state each time it opens. Close items follow ActiveMdiChild in
		/// SystemMdi style and the dock panel otherwise. Colour print is shown only for the Platen
		/// series. Import and save items require an active document. The recent-files submenu is
		/// also rebuilt.
		/// </summary>
		private void menuItemFile_Popup(object sender, EventArgs e)
		{

			if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
			{
				this.menuItemClose.Enabled = (this.ActiveMdiChild != null);
				this.menuItemCloseAll.Enabled = this.menuItemCloseAllButThisOne.Enabled = (this.ActiveMdiChild != null);
			}
			else
			{
				this.menuItemClose.Enabled = (this.dockPanel.ActiveDocument != null);
				this.menuItemCloseAll.Enabled = this.menuItemCloseAllButThisOne.Enabled = (this.dockPanel.DocumentsCount > 0);
			}
			if (_currentPrinter == PrinterSeries.Platen)
			{
				tsmPrintChromatic.Visible = true;
			}
			else
			{
				tsmPrintChromatic.Visible = false;
			}
			bool bDocExisted = (null != _currentActivatedPaintDocument);
			tsmImport.Enabled = bDocExisted;
			tsmSave.Enabled = bDocExisted;
			tsmSaveAs.Enabled = bDocExisted;
			tsmSaveAsTemplate.Enabled = bDocExisted;
			if (null != _currentActivatedPaintDocument)
			{
				// Refreshes the active document's current page VO whenever the File menu opens.
				_currentActivatedPaintDocument.BuildCurrentPageVO();
			}
            InitTsmRecentlyUsedFiles();
		}

        /// <summary>
        /// Clears and rebuilds the submenu on every call, so items never pile up, and skips history
        /// entries whose files no longer exist.
        /// </summary>
        private void InitTsmRecentlyUsedFiles()
        {
            this.tsmRecentlyUsedFiles.DropDownItems.Clear();
            string[] strNames = HistoryManager.GetHistoryFiles();
            for (int i = 0; i < strNames.Length; ++i)
            {
                if (!File.Exists(strNames[i]))
                {
                    continue;
                }
                ToolStripMenuItem tsmItem = new ToolStripMenuItem(strNames[i]);
                // The full path is stored in Tag, where RecentlyUsedFileItem_Click reads it back.
                tsmItem.Tag = strNames[i];
                tsmItem.Click += RecentlyUsedFileItem_Click;

                tsmRecentlyUsedFiles.DropDownItems.Add(tsmItem);
            }
        }

        private void RecentlyUsedFileItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmItem = sender as ToolStripMenuItem;
            // The path is checked again at click time because the file can vanish after the menu
            // was built; a missing or empty Tag ignores the click.
            if (!(tsmItem.Tag != null && !string.IsNullOrEmpty(tsmItem.Tag.ToString()) && File.Exists(tsmItem.Tag.ToString())))
            {
                return;
            }
            string strPath = tsmItem.Tag.ToString();
            // Runs the same Yes/No/Cancel sequence as New and Open before replacing the open
            // documents.
            DialogResult shouldCancel = DialogResult.None;
            if (CurrentActivatedPaintDocument != null)
            {
                if (CurrentActivatedPaintDocument.ModifyFlag)
                {
                    CurrentActivatedPaintDocument.ModifyFlag = false;
                    DialogResult result =
                        MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"),
                            MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                    switch (result)
                    {
                        case DialogResult.Yes:
                            CurrentActivatedPaintDocument.SaveProjectFile();
                            break;

                        case DialogResult.No:
                            CurrentActivatedPaintDocument.SaveRecentFile();
                            break;

                        case DialogResult.Cancel:
                            CurrentActivatedPaintDocument.SaveRecentFile();
                            CurrentActivatedPaintDocument.ModifyFlag = true;
                            shouldCancel = DialogResult.Cancel;
                            break;
                    }
                    if (shouldCancel != DialogResult.Cancel)
                    {
                        m_rightsideToolForm.listViewPagesPreview.Items.Clear();
                    }
                }
                if (shouldCancel != DialogResult.Cancel)
                {
                    CloseAllDocuments();
                }
            }

            if (shouldCancel != DialogResult.Cancel)
            {
                // 新建文档
                PaintDocument paintDocument = CreateNewDocument();
                paintDocument.MdiParent = this;
                // The new document is made current before OpenProject runs, and it is shown only
                // when opening succeeds.
                CurrentActivatedPaintDocument = paintDocument;
                bool bOpenSuccess = paintDocument.OpenProject(strPath, null);
                if (bOpenSuccess)
                    paintDocument.Show();
            }
        }

        #region menuItemClose_Click
        private void menuItemClose_Click(object sender, EventArgs e)
		{
			// In SystemMdi style the active MDI child closes; otherwise the dock panel's active
			// document closes, if there is one.
			if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
				this.ActiveMdiChild.Close();
			else if (dockPanel.ActiveDocument != null)
				dockPanel.ActiveDocument.DockHandler.Close();
		}
		#endregion
		#region menuItemCloseAll_Click
		private void menuItemCloseAll_Click(object sender, EventArgs e)
		{
			this.CloseAllDocuments();
		}
		#endregion


		#region menuItemOpen
		/// <summary>
		/// Creates a document, makes it current and loads either the file name or the given
		/// ProjectVO. On success it refreshes the document and the text toolbar's font sizes from
		/// the project, then shows it.
		/// </summary>
		private void OpenFile(string fileName = "", ProjectVO projectVO = null)
		{
			// 新建文档
			PaintDocument paintDocument = CreateNewDocument();
			paintDocument.MdiParent = this;
			CurrentActivatedPaintDocument = paintDocument;
			bool bOpenSuccess = paintDocument.OpenProject(fileName, projectVO);
			if (bOpenSuccess)
			{
				RefreshPaintDocument(paintDocument);
				paintToolbarGroupText.InitFontSize(paintDocument.ProjectVO);
				paintDocument.Show();
			}
		}
		#endregion

		#endregion

		#region 快捷工具栏

		#region 保存
		//保存
		private void toolStripMenuItemSave_Click(object sender, EventArgs e)
		{
			// The save shortcut does nothing when no document is active; otherwise it saves the
			// active project file.
			if (null == _currentActivatedPaintDocument)
			{
				return;
			}
			_currentActivatedPaintDocument.SaveProjectFile();
		}
		#endregion
		#endregion
	}
}
