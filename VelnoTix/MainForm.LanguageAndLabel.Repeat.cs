/*
 * Handles main-window actions for switching the interface language, closing every document after a
 * save prompt, and polling the connected printer for the label kind and model it reports.
 * Language_Click turns the menu text into an internal language name and calls ChangeLanguage,
 * which retranslates each open form and then rebuilds toolbars and side panels. The timeReadlabel
 * timer turns itself off on each tick and reads the printer on a worker thread. It posts the
 * result to the updateLabel delegate through BeginInvoke. UpdateLabelMethod turns the timer back
 * on at each of its exits, so the next poll starts only after the current read has been handled.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Device.Location;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using AsNum.Aliexpress.Interface;
using ESBasic.Loggers;
using Newtonsoft.Json.Linq;
using VelnoTix.UserControls;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.BarcodeObjects;
using Vellevia.LibCore.DrawObjects.Handler;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.DrawObjects.TableObjects;
using Vellevia.LibCore.DrawObjects.TextObjects;
using Vellevia.LibCore.DrawObjects.Utils;
using Vellevia.LibCore.Interfaces;
using Vellevia.LibCore.Print;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Views;
using Vellevia.LibCore.Views.FormView;
using Vellevia.LibCore.Views.ScanGun;
using Vellevia.SpData;
using WeifenLuo.WinFormsUI.Docking;

#endregion

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        /// <summary>
        /// 切换语言菜单
        /// </summary>
        private void Language_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            string defaultLanguage = "";
            // When the DefaultLanguage setting is absent, the stored language is taken to be
            // "Chinese".
            if (ConfigurationManager.AppSettings["DefaultLanguage"] != null)
            {
                defaultLanguage = ConfigurationManager.AppSettings["DefaultLanguage"].Clone().ToString();
            }
            else
            {
                defaultLanguage = "Chinese";
            }
            // Clicking the language that is already stored does nothing; for example, choosing
            // English while the setting holds "English" returns here.
            if (item.Text == defaultLanguage)
                return;
            // Menu items show each language in its own script, and this maps them to the names
            // MultiLanguage uses. Any other text changes nothing, but still reaches the cloudLogin
            // line below.
            switch (item.Text)
            {
                case "简体中文":
                    ChangeLanguage("Chinese", defaultLanguage);
                    break;
                case "English":
                    ChangeLanguage("English", defaultLanguage);
                    break;
                case "한국어":
                    ChangeLanguage("Korean", defaultLanguage);
                    break;
                default:
                    break;

            }
            cloudLogin.Visible = false;
        }

        /// <summary>
        /// 切换语言
        /// </summary>
        /// <param name="language"></param>
        /// <param name="oldLanguage"></param>
        public void ChangeLanguage(string language, string oldLanguage)
        {
            string msg = "";
            // Retranslation starts only if the new language can be set; otherwise the returned
            // message is shown in the else branch.
            if (MultiLanguage.SetDefaultLanguage(language, out msg))  //设置当前语言
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Each form is translated with the previous language passed along with it.
                    bool transResult = MultiLanguage.LoadLanguage(form, oldLanguage, out msg);
                    if (!transResult)
                    {
                        MessageBox.Show(
                            MultiLanguage.GetContorlText(msg + "\r\n程序当前语言可能异常，如果影响正常使用请重新启动程序"),
                            MultiLanguage.GetContorlText("加载语言" + form.Name + "(" + form.Text + ")"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Stops at the first form that fails, so forms after it keep their earlier
                        // texts.
                        break;
                    }
                }
                // Toolbar contents are rebuilt after the form texts change so they pick up the new
                // language.
                _instance.paintToolbarGroupPage.UpdateInfoByDrawArea();
                if (_instance.CurrentActivatedPaintDocument != null && _instance.CurrentActivatedPaintDocument.ProjectVO != null)
                {
                    // Font sizes are reset only when an active document with a loaded project
                    // exists.
                    _instance.paintToolbarGroupText.InitFontSize(_instance.CurrentActivatedPaintDocument.ProjectVO);
                }
                // For any language other than Chinese, the image import and length check items are
                // hidden; nothing here shows them again when switching back.
                if (MultiLanguage.DefaultLanguage != "Chinese")
                {
                    tsmImportImages.Visible = menuItemLengthCheck.Visible = false;
                }
                // Side panels are rebuilt last so their menus and texts use the new language.
                m_leftsideToolForm.InitMenu();
                LeftAndRightLanguage(language, oldLanguage);
                this.Refresh();
            }
            else
            {
                MessageBox.Show(msg, MultiLanguage.GetContorlText("默认语言"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 关闭所有页面
        /// </summary>
        private void tsbMinimal_Click(object sender, EventArgs e)
        {
            //切换前先判断文档是否已经修改，提示是否保存。
            DialogResult result = DialogResult.None;
            // With no active document, nothing is closed.
            if (this.CurrentActivatedPaintDocument != null)
            {
                //先处理活动的文档
                if (CurrentActivatedPaintDocument.ModifyFlag)
                {
                    // The flag is cleared before the dialog so SaveRequest is not raised again;
                    // only Cancel sets it back.
                    CurrentActivatedPaintDocument.ModifyFlag = false; //防止反复调用SaveRequest事件
                    DialogResult rs = MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                    // Yes saves the project; No and Cancel both save the recent-file entry, and
                    // Cancel also stops the close.
                    switch (rs)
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
                            result = DialogResult.Cancel;
                            break;
                        default:
                            break;
                    }
                    if (result != DialogResult.Cancel)
                        this.m_rightsideToolForm.listViewPagesPreview.Items.Clear();
                }
                // An unmodified active document closes with all the others without a prompt; only
                // the active document is ever asked about.
                if (result != DialogResult.Cancel)
                    this.CloseAllDocuments();
            }
        }

        private void timeReadlabel_Tick(object sender, EventArgs e)
        {
            // Turning the timer off first keeps ticks from overlapping while a read is still
            // running.
            timeReadlabel.Enabled = false;
            bool isModal = false;
            foreach (Form form in Application.OpenForms)
            {
                // A form whose type lies outside VelnoTix, or one namespace level deeper,
                // counts as a popup. "VelnoTix.MainForm" splits into 3 parts and passes,
                // while "VelnoTix.UserControls.X" splits into 4 and pauses polling.
                if (!form.GetType().FullName.StartsWith("VelnoTix.") || form.GetType().FullName.Split('.').Length > 3)
                {
                    isModal = true; //是否是模态窗口（弹出窗口）  
                }
            }
            // Polling is skipped while any popup is open; the timer is simply turned back on
            // below.
            if (isModal == false)
            {
                // The device read runs on its own thread so a disconnected printer cannot freeze
                // the UI.
                new Thread(delegate()
                {
                    try
                    {
                        bool isSucc = false;
                        // The printer series is captured once so both read paths use the same
                        // value.
                        PrinterSeries printerSeries = _currentPrinter;
                        string errorMsg = "";
                        string kind = "";
                        string model = "";
                        bool flag = false;
                        // The HID path is tried first and uses DevPath; the OEM path is tried only
                        // if it fails, and uses _instance.DevPath.
                        if (Vellevia.UsbDev.HidUsbCtrlFunc.IsEnabled && Vellevia.UsbDev.HidUsbCtrlFunc.DevicePaths.Contains(DevPath))
                        {
                            // During a firmware update the HID read is skipped, isSucc stays
                            // false, and empty kind and model are still posted.
                            if (!Vellevia.UsbDev.frmLibUsbPrintCrt.IsFirmwareUpdate)
                            {
                                Vellevia.UsbDev.frmLibUsbPrintCrt usbFrm = new Vellevia.UsbDev.frmLibUsbPrintCrt(DevPath);
                                bool result = usbFrm.GetMatSpecail(printerSeries, out kind, out model, out flag, out errorMsg);
                                if (result)
                                {
                                    isSucc = true;
                                }
                            }
                        }

                        else if (Vellevia.UsbDev.OEMUsbCtrlFunc.IsEnabled && Vellevia.UsbDev.OEMUsbCtrlFunc.DevicePaths.Contains(_instance.DevPath))
                        {
                            Vellevia.UsbDev.frmOEMPrintCrt usbFrm = new Vellevia.UsbDev.frmOEMPrintCrt(_instance.DevPath);
                            bool result = usbFrm.GetMatSpecail(printerSeries, out kind, out model, out flag, out errorMsg);
                            if (result)
                            {
                                isSucc = true;
                            }
                        }
                        // Results are posted to the UI thread without waiting. This thread does
                        // not turn the timer back on; the receiving method does.
                        this.BeginInvoke(this.updateLabel, new object[] { kind, model, isSucc }); //开始实时读取所连打印的卷标类型
                    }
                    catch (Exception em)
                    {
                        try
                        {
                            // After an exception the timer is turned back on from the UI thread.
                            // The empty catch swallows a BeginInvoke failure, such as when the
                            // form has no window handle.
                            this.BeginInvoke(new MethodInvoker(delegate() { timeReadlabel.Enabled = true; }));
                        }
                        catch
                        {
                        }
                    }
                }).Start();  //2016-3-30开启子线程防止打印机断开连接时程序卡死几秒钟的问题。
            }
            else
            {
                timeReadlabel.Enabled = true;
            }

        }
        /// <summary>
        /// 更新显示卷标 
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="model"></param>
        public void UpdateLabelMethod(string kind, string model, bool needRefresh = true)
        {
            // With needRefresh false, only the timer is turned back on and the selection is left
            // alone.
            if (!needRefresh)
            {
                timeReadlabel.Enabled = true;//要加，需要等待升级的程序xml文件下载完
            }
            else
            {
                //当打印机断开的时候点击下载卷标按钮时候，让当前的卷标类型不发生改变
                if (this.CurrentActivatedPaintDocument == null) { timeReadlabel.Enabled = true; return; }
                // A failed read gives an empty kind or model and leaves the current selection
                // unchanged.
                if (!string.IsNullOrEmpty(kind) && !string.IsNullOrEmpty(model))
                {
                    // Without a current kind and model selection there is nothing to compare
                    // against, so polling just resumes.
                    if (paintToolbarGroupPage.cbbKinds.SelectedItem == null || paintToolbarGroupPage.cbbModels.SelectedItem == null)
                    {
                        timeReadlabel.Enabled = true;
                        return;
                    }
                    List<string> kindNames = new List<string>();
                    // Kind names are gathered from the combo items' text. A kind the printer
                    // reports that is not in this list makes the method return without changing
                    // anything.
                    for (int i = 0; i < paintToolbarGroupPage.cbbKinds.Items.Count; i++)
                    {
                        kindNames.Add(paintToolbarGroupPage.cbbKinds.Items[i].ToString());
                    }
                    if (!kindNames.Contains(kind)) //如果读到的卷标类型不在XML里面的话，直接退出
                    {
                        timeReadlabel.Enabled = true;
                        return;
                    }
                    //改变卷标类型
                    if (!kind.Equals(((LabelKindVO)paintToolbarGroupPage.cbbKinds.SelectedItem).KindName) ||
                        !model.Equals(((PageModelData)paintToolbarGroupPage.cbbModels.SelectedItem).Name))
                    {
                        // The save prompt appears only when the document is modified and holds at
                        // least one item.
                        if (CurrentActivatedPaintDocument.ModifyFlag && CurrentActivatedPaintDocument.DrawArea.items.Count > 0)
                        {
                            DialogResult rs = MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                            switch (rs)
                            {
                                case DialogResult.Yes:
                                    CurrentActivatedPaintDocument.SaveProjectFile();
                                    break;
                                case DialogResult.No:
                                    break;
                                case DialogResult.Cancel:
                                    break;
                                default:
                                    break;

                            }
                            // For these two printer series the page is cleared unless the user
                            // chose Cancel.
                            if (_currentPrinter == PrinterSeries.P_QL_PRINTER || _currentPrinter == PrinterSeries.P_TPL_PRINTER)//教育版
                            {
                                if(rs != DialogResult.Cancel && this.CurrentActivatedPaintDocument.DrawArea != null)
                                    this.CurrentActivatedPaintDocument.DrawArea.CommandDeleteAll();
                            }
                        }
                        // The page model switches to the printer's kind and model whatever the
                        // dialog answer was, Cancel included.
                        paintToolbarGroupPage.SetSelectedPageModel(kind, model);
                    }
                    // Pending messages are processed so the toolbar change is painted before
                    // polling resumes.
                    Application.DoEvents();
                }
                timeReadlabel.Enabled = true;
            }

        }

        /// <summary>
        /// 同步更新固件的显示行为
        /// </summary>
        /// <param name="isUpdate"></param>
        /// <param name="errMsg"></param>
        public void UpdateFirmwareMethod(bool isUpdate, string errMsg)
        {
            // Nothing is shown when errMsg is null or empty.
            if (!string.IsNullOrEmpty(errMsg))
            {
                MessageBox.Show(errMsg, MultiLanguage.GetContorlText("固件升级"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //在DIY打印机的按钮没有选中状态的时候会报错，添加一个open方法让MainForm打开一个空白的文件。
        public void OpenDIY()
        {
            // Reuses the toolbar's DIY click handler, with this form as the sender.
            this.paintToolbarGroupPage.tsbdiy_Click(this, System.EventArgs.Empty);
        }

        public void OpenFIle()
        {
            // Acts only when the page holds exactly one item; for example, zero items or two items
            // both return here.
            if (this.CurrentActivatedPaintDocument.DrawArea.items.Count == 0 || this.CurrentActivatedPaintDocument.DrawArea.items.Count > 1)
            {
                return;
            }
            else if (this.CurrentActivatedPaintDocument.DrawArea.items[0] is DrawText)
            {
                // Clears any selection, then selects the single text item even if it is locked. It
                // repaints the page and loads that item's font format into the text toolbar. A
                // single item that is not text is left untouched.
                this.CurrentActivatedPaintDocument.DrawArea.UnselectAll();
                this.CurrentActivatedPaintDocument.DrawArea.items[0].SelectIngoreLocked();
                this.CurrentActivatedPaintDocument.DrawArea.Invalidate();
                this.paintToolbarGroupText.DisplayByFontFormat(this.CurrentActivatedPaintDocument.DrawArea.GetFontFormatBySelectionObjects(), true); //字体属性显示
            }
        }

        /// <summary>
        /// 获取App.config文件的AppSetting.xml字符串的值
        /// </summary>
        /// <param name="appSettingKey"></param>
        /// <returns></returns>
        public string GetAppSettingValue(string appSettingKey)
        {
            // Returns "" for a null or empty key, a missing key, or any exception, so callers
            // cannot tell a missing key from an empty value.
            try
            {
                if (string.IsNullOrEmpty(appSettingKey))
                {
                    return "";
                }
                bool bhasKey = false;
                // Keys are compared with ==, which is case-sensitive. So "defaultlanguage" returns
                // "" even when "DefaultLanguage" exists.
                foreach (string key in ConfigurationManager.AppSettings)
                {
                    if (key == appSettingKey)
                    {
                        bhasKey = true;
                        break;
                    }
                }
                if (bhasKey)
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
        /// The designer components container is released only on an explicit dispose, not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
