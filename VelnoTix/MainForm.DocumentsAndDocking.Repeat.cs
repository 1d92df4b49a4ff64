/*
 * Part of the main window that binds the active drawing document to the toolbars, menus and side
 * panels, and manages the docking panel and the persisted settings. When a document window
 * activates, RefreshPaintDocument points every toolbar group and the right side form at that
 * document's DrawArea. It takes the printer series from that DrawArea and shows or hides
 * printer-specific menus, then resets the zoom through InitDefaultZoom. The dock layout is saved
 * to and loaded from XML beside the executable, and common and property palette settings are read
 * and written as JSON in the settings folder. One shared list of property palette menu items is
 * moved between the View submenu and a context menu as each of them opens.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.IO;
using VelnoTix.LibCore;
using System.Threading;
using System.Diagnostics;
using Vellevia.Forms;
using VelnoTix.Events;
using VelnoTix.LayoutSettings;
using VelnoTix.LayoutSettings.UI;
using Newtonsoft.Json;
using VelnoTix.DialogForms;
using Vellevia.SpData.Models;
using Vellevia.LibCore.Utils;
using VelnoTix.Properties;
using Vellevia.Utils;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using AsNum.Aliexpress.Interface;
using VelnoTix.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using Vellevia.LibCore.Interface;
using System.Linq;
using VelnoTix.Renderers;
using VelnoTix.Commands;
using Vellevia.LibCore.Http;
using OMCS.Passive;
using VelnoTix.Events;
using VelnoTix.Renderers.Utils;
using VelnoTix.Global;
using Newtonsoft.Json.Linq;
using Vellevia.LibCore.CustomAttribute;
using VelnoTix.DialogForm;
using Vellevia.IPP;
using VelnoTix.Bases;
using VelnoTix.Board;
using VelnoTix.Project;

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        /// <summary>
        /// 档案的换，根据当前页面获取加载的档案，并且显示在相应的面板
        /// </summary>
        /// <param name="paintDocument"></param>
        public void RefreshPaintDocument(PaintDocument paintDocument)
        {
            // Every toolbar group is repointed at the newly active document's DrawArea, so the
            // groups act on this document.
            paintToolbarGroupText.DrawArea = paintDocument.DrawArea;
            paintToolbarGroupDraw.DrawArea = paintDocument.DrawArea;
            paintToolbarGroupColor.DrawArea = paintDocument.DrawArea;
            paintToolbarGroupTable.DrawArea = paintDocument.DrawArea;
            paintToolbarGroupLayout.DrawArea = paintDocument.DrawArea;
            paintToolbarGroupPage.DrawArea = paintDocument.DrawArea;
            paintToolbarGroupShearBox.DrawArea = paintDocument.DrawArea;
            RightSideToolForm.Instance.DrawArea = paintDocument.DrawArea;
            paintDocument.DrawArea.OnActivated();
            CurrentActivatedPaintDocument = paintDocument;
            // The page preview list is rebuilt from this document's ProjectVO.
            RightSideToolForm.Instance.InitPagesPreview(paintDocument.ProjectVO);
            RightSideToolForm.Instance.DrawArea = paintDocument.DrawArea;
            // A DrawArea with no printer series falls back to P800; this value drives all the menu
            // visibility below and the zoom choice in InitDefaultZoom.
            this._currentPrinter = paintDocument.DrawArea.PrinterSerie != null ? paintDocument.DrawArea.PrinterSerie.PrinterSerie : PrinterSeries.P800;
            // The preview click handler is removed first and added back only for Z1, so repeated
            // activations do not stack it and other series get no click handling on the preview
            // list.
            Instance.m_rightsideToolForm.listViewPagesPreview.MouseClick -= Instance.m_rightsideToolForm.listViewPagesPreview_MouseClick;
            if (Instance._currentPrinter == PrinterSeries.Z1)
            {
                Instance.m_rightsideToolForm.listViewPagesPreview.MouseClick += Instance.m_rightsideToolForm.listViewPagesPreview_MouseClick;
            }
            // Only P800 turns the import and export items on.
            if (_currentPrinter == PrinterSeries.P800)
            {
                tsmImportFile.Visible = mniFileExport.Visible = true;
            }
            // Z1 gets the outline menu, the shear box context item (checked) and toolbar group,
            // and the grid line button; every other series hides them.
            if (_currentPrinter == PrinterSeries.Z1)
            {
                menuItemOutline.Visible = true;//EPC轮廓菜单
                ppTsmShearBox.Visible = true; //剪刀 右键菜单
                ppTsmShearBox.Checked = true;
                this.paintToolbarGroupShearBox.Visible = true;
                menuItemOutline.Visible = true;
                tsbgridline.Visible = true;
            }
            else
            {
                ppTsmShearBox.Visible = false; //剪刀 右键菜单
                ppTsmShearBox.Checked = false;
                this.paintToolbarGroupShearBox.Visible = false;
                menuItemOutline.Visible = false; //EPC轮廓菜单
                tsbgridline.Visible = false;
            }

            // Hidden by default and shown only when the running package name differs from
            // ShareMemery.PackageName_VelnoTix.
            menuItemLanguage.Visible = false;//if the is velnotix, not show the menu SwitchLanguage
            if (ShareMemery.PackageName_VelnoTix != ShareMemery.PackageName)
            {
                menuItemLanguage.Visible = true;
            }

            // The IPP print item is hidden first and shown only when the series is IPP.
            tsmIPPrint.Visible = false;
            if (this._currentPrinter == PrinterSeries.IPP)
            {
                tsmIPPrint.Visible = true;//IPP print MenuStrip
            }

            // The image submenu is emptied on every activation.
            this.imgToolStripMenuItem.DropDownItems.Clear();

            // An empty ShareMemery.ID counts as not logged in to the cloud and gives the offline
            // icon and text; any other value gives the online ones.
            if (string.IsNullOrEmpty(ShareMemery.ID))
            {
                cloudLogin.Image = Resources._30x30_云端;
                cloudLogin.Text = "离线";
            }
            else
            {
                cloudLogin.Image = Resources.cloud_pre;
                cloudLogin.Text = "在线";
            }

            // For English, the text just set is replaced by the value of the Language.getlang
            // entry whose key matches it exactly.
            switch (MultiLanguage.DefaultLanguage)
            {
                case "English":
                    this.cloudLogin.Text = Language.getlang.Where(item => item.Key.Equals(this.cloudLogin.Text)).FirstOrDefault().Value;//图标菜单，云登录翻译字符串
                    break;
            }

            // The insert cable item is shown only for the ER and E1 series.
            if (_currentPrinter == PrinterSeries.ER || _currentPrinter == PrinterSeries.E1)
            {
                tsmInsertCable.Visible = true;
            }
            else
            {
                tsmInsertCable.Visible = false;
            }

            //Z1右下角的小工具的点击和改变事件先移除，再显示当前z1的小工具，再加上事件，
            this.comboxZoom.SelectedIndexChanged -= this.comboxZoom_SelectedIndexChanged;
            // InitDefaultZoom assigns comboxZoom.SelectedItem. The handler is detached around that
            // call so these programmatic changes do not run comboxZoom_SelectedIndexChanged.
            this.InitDefaultZoom();
            this.comboxZoom.SelectedIndexChanged += this.comboxZoom_SelectedIndexChanged;

            // The left side menu is rebuilt last, after _currentPrinter has been updated for this
            // document.
            m_leftsideToolForm.InitMenu();
        }

        /// <summary>
        /// Picks a zoom for the current printer series, writes it to comboxZoom as a percent string
        /// and applies it through DrawAreaScale. With no selection yet, fixed defaults are used: E3
        /// 80%, Z1 20%, P700 and P900 30%, and every other series 100%.
        /// </summary>
        private void InitDefaultZoom()
        {
            if (comboxZoom.SelectedIndex == -1)  // 初始化
            {
                float newZoom = 1.0f;
                if (_currentPrinter == PrinterSeries.E3)
                {
                    newZoom = 0.8f;
                    comboxZoom.SelectedItem = "80%";
                }
                else if (_currentPrinter == PrinterSeries.Z1)
                {
                    newZoom = 0.2f;
                    comboxZoom.SelectedItem = "20%";
                }
                else if (_currentPrinter == PrinterSeries.P700)
                {
                    newZoom = 0.3f;
                    comboxZoom.SelectedItem = "30%";
                }
                else if (_currentPrinter == PrinterSeries.P900)
                {
                    newZoom = 0.3f;
                    comboxZoom.SelectedItem = "30%";
                }
                else
                {
                    newZoom = 1.0f;
                    comboxZoom.SelectedItem = "100%";
                }
                DrawAreaScale(newZoom);  // 显示比例
            }
            else
            {
                string zoom = comboxZoom.SelectedItem.ToString();
                float newZoom = 1.0f;
                if (zoom.IndexOf("%") > -1)
                {
                    newZoom = ValidationUtil.IntParse(zoom.Replace("%", "")) / 100f;
                }
                if (_currentPrinter == PrinterSeries.E3)
                {
                    newZoom = 0.8f;
                    comboxZoom.SelectedItem = "80%";
                }
                else if (_currentPrinter == PrinterSeries.Z1)
                {
                    // Z1 fits the page into the document window. It takes the smaller of window
                    // height over usable paper height and window width over usable paper width,
                    // then rounds that down to the nearest listed step. For example, a window 1000
                    // high and 1200 wide over paper bounds 2000 by 2000 gives 0.5 and 0.6; the
                    // minimum 0.5 is not below 0.5 but is below 0.6, so the zoom is 50%. Any ratio
                    // below 0.2 gives 10%, and 1 or more gives 100%.
                    float z1H = (this._currentActivatedPaintDocument.Height * 1.0f / this._currentActivatedPaintDocument.DrawArea.PageBackground.PaperAvailableBounds.Height) * 1f;
                    float z1W = (this._currentActivatedPaintDocument.Width * 1.0f / this._currentActivatedPaintDocument.DrawArea.PageBackground.PaperAvailableBounds.Width) * 1f;
                    z1H = Math.Min(z1H, z1W);
                    if (z1H < 0.2)
                    {
                        newZoom = 0.1f;
                        comboxZoom.SelectedItem = "10%";
                    }
                    else if (z1H < 0.25)
                    {
                        newZoom = 0.2f;
                        comboxZoom.SelectedItem = "20%";
                    }
                    else if (z1H < 0.3)
                    {
                        newZoom = 0.25f;
                        comboxZoom.SelectedItem = "25%";
                    }
                    else if (z1H < 0.4)
                    {
                        newZoom = 0.3f;
                        comboxZoom.SelectedItem = "30%";
                    }
                    else if (z1H < 0.5)
                    {
                        newZoom = 0.4f;
                        comboxZoom.SelectedItem = "40%";
                    }
                    else if (z1H < 0.6)
                    {
                        newZoom = 0.5f;
                        comboxZoom.SelectedItem = "50%";
                    }
                    else if (z1H < 0.7)
                    {
                        newZoom = 0.6f;
                        comboxZoom.SelectedItem = "60%";
                    }
                    else if (z1H < 0.75)
                    {
                        newZoom = 0.7f;
                        comboxZoom.SelectedItem = "70%";
                    }
                    else if (z1H < 0.8)
                    {
                        newZoom = 0.75f;
                        comboxZoom.SelectedItem = "75%";
                    }
                    else if (z1H < 0.9)
                    {
                        newZoom = 0.8f;
                        comboxZoom.SelectedItem = "80%";
                    }
                    else if (z1H < 1)
                    {
                        newZoom = 0.9f;
                        comboxZoom.SelectedItem = "90%";
                    }
                    else
                    {
                        newZoom = 1f;
                        comboxZoom.SelectedItem = "100%";
                    }
                }
                else if (_currentPrinter == PrinterSeries.P700 || _currentPrinter == PrinterSeries.P900)
                {
                    newZoom = 0.3f;
                    comboxZoom.SelectedItem = "30%";
                }
                else
                {
                    newZoom = 1.0f;
                    comboxZoom.SelectedItem = "100%";
                }
                DrawAreaScale(newZoom);  // 显示比例
            }
        }

        /// <summary>
        /// MDI子窗口动态激活，显示对应的窗口内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaintDocument_Activated(object sender, EventArgs e)
        {
            // The sender is cast with as, so a sender that is not a PaintDocument reaches
            // RefreshPaintDocument as null.
            PaintDocument paintDocument = sender as PaintDocument;

            RefreshPaintDocument(paintDocument);
        }

        private void PaintDocument_Deactivate(object sender, EventArgs e)
        {
            // Toolbars are detached only when this is the only child window left. With others
            // still open, the next Activated event reassigns them through RefreshPaintDocument.
            if (ChildrenCount == 1)
            {
                paintToolbarGroupText.DrawArea = null;
                paintToolbarGroupDraw.DrawArea = null;
                paintToolbarGroupColor.DrawArea = null;
                paintToolbarGroupTable.DrawArea = null;
                paintToolbarGroupPage.DrawArea = null;
            }
            _currentActivatedPaintDocument = null;
        }

        #region CreateNewDocument
        /// <summary>
        /// Returns the active document if there is one and it is not disposed, otherwise a new one.
        /// It then gives the document the first free title among Document1, Document2 and so on,
        /// subscribes the activation handlers and copies the ruler setting from _commonSettings.
        /// </summary>
        public PaintDocument CreateNewDocument()
        {
            PaintDocument doc = null;
            if (this._currentActivatedPaintDocument == null || this._currentActivatedPaintDocument.IsDisposed)
            {
                doc = new PaintDocument();
            }
            else
            {
                doc = this._currentActivatedPaintDocument;
            }
            int count = 1;
            string text = string.Format("Document{0}", count);

            // FindDocument compares against form text or tab text. For example, with Document1 and
            // Document2 open, the loop stops at Document3.
            while (FindDocument(text) != null)
            {
                count++;
                text = string.Format("Document{0}", count);
            }

            doc.Text = text;
            doc.Activated += PaintDocument_Activated;      // MDI窗体
            doc.Deactivate += PaintDocument_Deactivate;

            doc.PaintBoard.ShowRule = _commonSettings.ShowRule;
            return doc;
        }

        /// <summary>
        /// This overload only sets the title; it subscribes no activation handlers and copies no
        /// ruler setting.
        /// </summary>
        private PaintDocument CreateNewDocument(string text)
        {
            PaintDocument doc = new PaintDocument();
            doc.Text = text;

            return doc;
        }
        #endregion CreateNewDocument

        #region CloseAllDocuments
        /// <summary>
        /// Counts documents the way the panel hosts them: MDI children in SystemMdi style, and the
        /// dock panel's documents otherwise.
        /// </summary>
        public int ChildrenCount
        {
            get
            {
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                    return MdiChildren.Length;
                else
                    return dockPanel.DocumentsToArray().Length;
            }
        }
        #endregion CloseAllDocuments
        /// <summary>
        /// In SystemMdi style each MDI child form is closed. Otherwise each docked document is
        /// detached from the panel and then closed, iterating over the array copy from
        /// DocumentsToArray while documents close.
        /// </summary>
        private void CloseAllDocuments()
        {
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                foreach (Form form in this.MdiChildren)
                    form.Close();
            }
            else
            {
                foreach (IDockContent document in dockPanel.DocumentsToArray())
                {
                    // IMPORANT: dispose all panes.
                    document.DockHandler.DockPanel = null;
                    document.DockHandler.Close();
                }
            }
        }
        #region CloseAllContents
        /// <summary>
        /// Maps a saved persist string to content. The two tool form type names return the existing
        /// m_leftsideToolForm and m_rightsideToolForm instances. A string of exactly three
        /// comma-separated parts whose first part is the PaintDocument type name returns a new,
        /// empty PaintDocument. Anything else returns null.
        /// </summary>
        private IDockContent GetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(LeftSideToolForm).ToString())
                return m_leftsideToolForm;
            else if (persistString == typeof(RightSideToolForm).ToString())
                return m_rightsideToolForm;
            else
            {
                string[] parsedStrings = persistString.Split(new char[] { ',' });
                if (parsedStrings.Length != 3)
                    return null;

                if (parsedStrings[0] != typeof(PaintDocument).ToString())
                    return null;

                PaintDocument doc = new PaintDocument();
                return doc;
            }
        }
        #endregion CloseAllContents
        /// <summary>
        /// Matches by form Text in SystemMdi style and by tab text otherwise. It returns null when
        /// nothing matches, and an MDI match also yields null if that form is not an IDockContent.
        /// </summary>
        private IDockContent FindDocument(string text)
        {
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                foreach (Form is_form in this.MdiChildren)
                    if (is_form.Text == text)
                        return is_form as IDockContent;
                return null;
            }
            else
            {
                foreach (IDockContent content in dockPanel.Documents)
                    if (content.DockHandler.TabText == text)
                        return content;
                return null;
            }
        }

        private void CloseAllContents()
        {
            // we don't want to create another instance of tool window, set DockPanel to null
            m_leftsideToolForm.DockPanel = null;
            m_rightsideToolForm.DockPanel = null;

            // Close all other document windows
            CloseAllDocuments();

            // IMPORTANT: dispose all float windows.
            foreach (var window in dockPanel.FloatWindows.ToList())
                window.Dispose();

            // These debug-only asserts check that no panes, contents or floating windows remain
            // after teardown.
            System.Diagnostics.Debug.Assert(dockPanel.Panes.Count == 0);
            System.Diagnostics.Debug.Assert(dockPanel.Contents.Count == 0);
            System.Diagnostics.Debug.Assert(dockPanel.FloatWindows.Count == 0);
        }

        #region menuItemSchemaVS2005_Click
        /// <summary>
        /// Saves the current layout to a temporary XML file, then tears down every window. It
        /// switches to the VS2015 light theme and its menu renderer, and finally reloads the saved
        /// layout if the file exists, so the windows return under the new theme.
        /// </summary>
        private void SetSchema()
        {
            string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockPanel.temp.config");
            dockPanel.SaveAsXml(configFile);
            CloseAllContents();
            dockPanel.Theme = vS2015LightTheme1;

            EnableVSRenderer(VisualStudioToolStripExtender.VsVersion.Vs2015, vS2015LightTheme1);

            if (this.dockPanel.Theme.ColorPalette != null)
            {
            }

            if (File.Exists(configFile))
                dockPanel.LoadFromXml(configFile, m_deserializeDockContent);
        }
        #endregion

        #region EnableVSRenderer
        private void EnableVSRenderer(VisualStudioToolStripExtender.VsVersion version, ThemeBase theme)
        {
            vsToolStripExtender1.SetStyle(mainMenu, version, theme);
        }
        #endregion

        #region SetDocumentStyle
        /// <summary>
        /// The target style is fixed to SystemMdi, so once that style is active this returns at
        /// once. A switch into or out of SystemMdi closes every document first.
        /// </summary>
        private void SetDocumentStyle(object sender, System.EventArgs e)
        {
            DocumentStyle oldStyle = dockPanel.DocumentStyle;
            DocumentStyle newStyle = DocumentStyle.SystemMdi;

            if (oldStyle == newStyle)
                return;

            if (oldStyle == DocumentStyle.SystemMdi || newStyle == DocumentStyle.SystemMdi)
                CloseAllDocuments();

            dockPanel.DocumentStyle = newStyle;
        }
        #endregion

        #region menuItemCloseAllButThisOne_Click
        /// <summary>
        /// Keeps only the active document: ActiveMdiChild in SystemMdi style, otherwise the
        /// document whose handler reports itself activated.
        /// </summary>
        private void menuItemCloseAllButThisOne_Click(object sender, System.EventArgs e)
        {
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                Form activeMdi = ActiveMdiChild;
                foreach (Form form in this.MdiChildren)
                {
                    if (form != activeMdi)
                        form.Close();
                }
            }
            else
            {
                foreach (IDockContent document in dockPanel.DocumentsToArray())
                {
                    if (!document.DockHandler.IsActivated)
                        document.DockHandler.Close();
                }
            }
        }
        #endregion

        #region InitSqlLite()
        private void InitSqlLite()
        {
        }
        #endregion InitSqlLite()

        #region LoadLayoutFormConfig()
        /// <summary>
        /// Restores the dock layout from DockPanel.config beside the executable when that file
        /// exists; a load failure is shown only as a message box.
        /// </summary>
        private void LoadLayoutFormConfig()
        {
            string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockPanel.config");
            if (File.Exists(configFile))
            {
                try
                {
                    dockPanel.LoadFromXml(configFile, m_deserializeDockContent);
                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion LoadLayoutFormConfig()

        #region SaveLayoutConfig
        /// <summary>
        /// Writes the dock layout to the same file LoadLayoutFormConfig reads; any failure is
        /// swallowed.
        /// </summary>
        private void SaveLayoutConfig()
        {
            try
            {
                string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockPanel.config");
                dockPanel.SaveAsXml(configFile);
            }
            catch
            {
            }
        }
        #endregion

        #region InitPropertyPaletteMenuItem
        /// <summary>
        /// 设置PropertyPalette增,删named那项显示属性设置菜单
        /// </summary>
        private void InitPropertyPaletteMenuStrip()
        {
            // The View submenu's property palette items are remembered here, so the same item
            // objects can later be moved to the context menu and back.
            foreach (ToolStripItem toolStripItem in tsmPropertyPalette.DropDownItems)
            {
                _propertyPaletteMenuStripList.Add(toolStripItem);
            }
            flowLayoutPanel1.ContextMenuStrip = contextMenuStripPropertyPalette;
            // These handlers move the shared items into the context menu when it opens and then
            // sync their check marks.
            flowLayoutPanel1.ContextMenuStrip.Opening += ContextMenuStrip_Opening;
            flowLayoutPanel1.ContextMenuStrip.Opened += ContextMenuStrip_Opened;
        }
        #endregion InitPropertyPaletteMenuStrip

        #region SetPropertyPaletteMenuCheckedStates
        private void SetPropertyPaletteMenuCheckedStates()
        {
            // Each check mark mirrors the current visibility of its toolbar group, not the saved
            // settings.
            ppTsmMaterial.Checked = paintToolbarGroupPage.Visible;
            ppTsmText.Checked = paintToolbarGroupText.Visible;
            ppTsmLayout.Checked = paintToolbarGroupLayout.Visible;
            ppTsmDraw.Checked = paintToolbarGroupDraw.Visible;
            ppTsmTable.Checked = paintToolbarGroupTable.Visible;
            ppTsmColor.Checked = paintToolbarGroupColor.Visible;
            ppTsmShearBox.Checked = paintToolbarGroupShearBox.Visible;
        }

        #endregion SetPropertyPaletteMenuCheckedStates

        #region InitializeLayoutStyle
        /// <summary>
        /// 初始化必要的文件夹, 临时
        /// </summary>

        private void CreateFolders()
        {
            // Each folder is created only when it is missing.
            if (!Directory.Exists(Settings.TEMPLATE_DIR))
                Directory.CreateDirectory(Settings.TEMPLATE_DIR);
            if (!Directory.Exists(Settings.SETTINGS_DIR))
                Directory.CreateDirectory(Settings.SETTINGS_DIR);
            if (!Directory.Exists(Settings.FAVORITES_DIR))
                Directory.CreateDirectory(Settings.FAVORITES_DIR);
        }

        /// <summary>
        /// 初始化布局。不构造界面上的组件，只负责初始化状态。
        /// </summary>

        private void InitLayoutSettings()
        {
            //Common Settings
            InitDefaultZoom();
            // Common settings are read from JSON in the settings folder; a missing file or any
            // read or parse error falls back to a new CommonSettings.
            string file_CommonSettings = Settings.SETTINGS_DIR + "/" + CommonSettings.FILE_NAME;
            try
            {
                if (File.Exists(file_CommonSettings))
                {
                    string strSettings = File.ReadAllText(file_CommonSettings);
                    _commonSettings = JsonConvert.DeserializeObject<CommonSettings>(strSettings);
                }
                else
                {
                    _commonSettings = new CommonSettings();
                }
            }
            catch (Exception)
            {
                _commonSettings = new CommonSettings();
            }
            //PropertyPalette Settings
            string filePropertyPaletteSettings = Settings.SETTINGS_DIR + "/" + PropertyPaletteSettings.FILE_NAME;
            // Property palette settings end up as a new PropertyPaletteSettings whenever the file
            // is missing or cannot be read or parsed. After that, the toolbar groups are shown or
            // hidden from these settings.
            try
            {
                string strSettings = File.ReadAllText(filePropertyPaletteSettings);
                if (File.Exists(filePropertyPaletteSettings))
                {
                    _propertyPaletteSettings = JsonConvert.DeserializeObject<PropertyPaletteSettings>(strSettings);
                }
                else
                {
                    _propertyPaletteSettings = new PropertyPaletteSettings();
                }
            }
            catch (Exception)
            {
                _propertyPaletteSettings = new PropertyPaletteSettings();
            }
            SetPaintToolbarItemsVisibleBySettings();
        }

        #endregion

        #region SaveCommonSettings
        /// <summary>
        /// The settings save swallows every exception, so a failed write is not reported to the
        /// user.
        /// </summary>
        private void SaveCommonSettings()
        {
            string fileCommonSettings = Settings.SETTINGS_DIR + "/" + CommonSettings.FILE_NAME;
            try
            {
                string strSettings = JsonConvert.SerializeObject(_commonSettings);
                File.WriteAllText(fileCommonSettings, strSettings);
            }
            catch (Exception)
            {

            }
        }
        #endregion SaveCommonSettings
        #region SavePropertyPaletteSettings
        /// <summary>
        /// Same pattern as SaveCommonSettings: serialize the palette flags to JSON and ignore any
        /// write error.
        /// </summary>
        private void SavePropertyPaletteSettings()
        {
            string filePropertyPaletteSettings = Settings.SETTINGS_DIR + "/" + PropertyPaletteSettings.FILE_NAME;
            try
            {
                string strSettings = JsonConvert.SerializeObject(_propertyPaletteSettings);
                File.WriteAllText(filePropertyPaletteSettings, strSettings);
            }
            catch (Exception)
            {

            }
        }
        #endregion SavePropertyPaletteSettings

        #region Show splash screen
        /// <summary>
        /// Runs only while _showSplash is set, and clamps both splash coordinates at 0 so they are
        /// never negative. For example, X 100 and width 800 give 450, so a 300-wide splash is
        /// placed at X 300.
        /// </summary>
        private void ResizeSplash()
        {
            if (_showSplash)
            {
                double mainform_CenterX = (Location.X + Width) / 2d;
                double splashform_Left = Math.Max(0, mainform_CenterX - _splashScreen.Width / 2d);

                double mainform_CenterY = (Location.Y + Height) / 2d;
                double splashform_Top = Math.Max(0, mainform_CenterY - _splashScreen.Height / 2d);

                _splashScreen.Location = new System.Drawing.Point((int)Math.Round(splashform_Left), (int)Math.Round(splashform_Top));
            }
            if (MultiLanguage.DefaultLanguage != "Chinese")
            {

            }
        }
        #endregion Show splash screen

        /// <summary>
        /// DoWork runs on a worker thread; it only calls InitSqlLite.
        /// </summary>
        private void bgwInitalize_DoWork(object sender, DoWorkEventArgs e)
        {
            InitSqlLite();
        }

        /// <summary>
        /// The progress dialog is closed once the background work completes.
        /// </summary>
        private void bgwInitalize_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _progressDialog.Close();
        }

        /// <summary>
        /// If ppTsmText already belongs to the context menu, nothing moves. Otherwise the shared
        /// items are added to it, which in WinForms takes each one out of its previous owner, the
        /// View submenu, and tsmPlaceholder is hidden.
        /// </summary>
        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (contextMenuStripPropertyPalette.Equals(ppTsmText.GetCurrentParent())) return;

            tsmPlaceholder.Visible = false;
            foreach (ToolStripItem toolStripMenuItem in _propertyPaletteMenuStripList)
            {
                contextMenuStripPropertyPalette.Items.Add(toolStripMenuItem);
            }
        }

        /// <summary>
        /// Check marks are synced only after the menu has opened, when its items are in place.
        /// </summary>
        private void ContextMenuStrip_Opened(object sender, EventArgs e)
        {
            SetPropertyPaletteMenuCheckedStates();
        }

        /// <summary>
        /// The mirror of ContextMenuStrip_Opening: it pulls the shared items back into
        /// tsmPropertyPalette unless they are already there, shows the placeholder and syncs the
        /// check marks.
        /// </summary>
        private void menuItemView_DropDownOpening(object sender, EventArgs e)
        {
            if (tsmPropertyPalette.Equals(ppTsmText.GetCurrentParent())) return;

            foreach (ToolStripItem toolStripMenuItem in _propertyPaletteMenuStripList)
            {
                tsmPropertyPalette.DropDownItems.Add(toolStripMenuItem);
            }
            tsmPlaceholder.Visible = true;

            SetPropertyPaletteMenuCheckedStates();
        }

        #region toolBar_ButtonClick
        private void toolBar_ButtonClick(object sender, ToolStripItemClickedEventArgs e)
        {
        }
        #endregion toolBar_ButtonClick

        #region
        /// <summary>
        /// 设置菜单工具显示状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemTools_Popup(object sender, EventArgs e)
        {
            // The lock item shows as checked when end-user docking is turned off.
            menuItemLockLayout.Checked = !dockPanel.AllowEndUserDocking;
        }
        #endregion

        #region MainMenu lock layout
        private void menuItemLockLayout_Click(object sender, EventArgs e)
        {
            // Toggles whether the user may drag and re-dock panels.
            dockPanel.AllowEndUserDocking = !dockPanel.AllowEndUserDocking;
        }
        #endregion

        #region Create standard form
        /// <summary>
        /// These forms must exist before a dock layout is loaded, because
        /// GetContentFromPersistString returns these instances for the tool form entries.
        /// </summary>
        private void CreateStandardControls()
        {


            m_leftsideToolForm = new LeftSideToolForm();
            m_rightsideToolForm = new RightSideToolForm();
            m_databaseWindow = new DatabaseForm();
            m_excelForm = new ExcelForm();
        }
        #endregion Create standard form

        #region MainMenu Item Added
        private void mainMenu_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            // A menu item added with empty text is hidden instead of shown as a blank entry.
            if (e.Item.Text.Length == 0)
            {
                e.Item.Visible = false;
            }
        }
        #endregion MainMenu Item Added

        #region  Localize Menus

        #region ToolStripMenuItemLanguageZh_Click
        private void ToolStripMenuItemLanguageZh_Click(object sender, EventArgs e)
        {
            // Switching language goes through Buses.MainBus as a SwitchLanguageEvent carrying the
            // code zh, rather than calling Localize directly.
            Buses.MainBus.Publish(new SwitchLanguageEvent("zh"));
        }
        #endregion

        #region ToolStripMenuItemLanguageEn_Click
        /// <summary>
        /// Same as the Chinese item, publishing the code en.
        /// </summary>
        private void ToolStripMenuItemLanguageEn_Click(object sender, EventArgs e)
        {
            Buses.MainBus.Publish(new SwitchLanguageEvent("en"));
        }
        #endregion

        /// <summary>
        /// Sets the current thread's UI culture to the given culture name, then reapplies this
        /// form's resources for that culture by name to each top-level main menu item and each
        /// toolbar panel control. It also reloads the image dialog filter; both dialog titles are
        /// set to Open whatever the language.
        /// </summary>
        private void Localize(string language)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.
                    CultureInfo.GetCultureInfo(language);
            System.ComponentModel.ComponentResourceManager system_resources =
                    new System.ComponentModel.ComponentResourceManager(this.GetType());

            foreach (ToolStripMenuItem item in mainMenu.Items)
            {
                system_resources.ApplyResources(item, item.Name);
            }


            foreach (Control control in panelToolbar.Controls)
            {
                system_resources.ApplyResources(control, control.Name);
            }


            ofdChooseImage.Filter = system_resources.GetString("ofdChooseImage.Filter");
            ofdChooseImage.Title = "Open";
            openFileDialog1.Title = "Open";
        }
        #endregion  Localize Menus

        private void menuItemNewWindow_Click(object sender, EventArgs e)
        {
            // Opens another MainForm window and appends - New to its caption.
            MainForm newWindow = new MainForm("", false);
            newWindow.Text = newWindow.Text + " - New";
            newWindow.Show();
        }

        /// <summary>
        /// This handler and the three after it arrange the MDI child windows with the standard
        /// WinForms layouts.
        /// </summary>
        private void tsmCascade_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        private void tsmArrangeIcons_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void tsmTileHorizontal_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void tsmTileVertical_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        /// <summary>
        /// The page, text, layout and table groups follow the saved flags for every printer. The
        /// shear box, color and draw groups follow their flags only for Z1, and the grid line
        /// button is shown only for Z1. The method reads _currentPrinter, so the result depends on
        /// the document last refreshed.
        /// </summary>
        private void SetPaintToolbarItemsVisibleBySettings()
        {
            paintToolbarGroupPage.Visible = _propertyPaletteSettings.PpPageVisible;
            paintToolbarGroupText.Visible = _propertyPaletteSettings.PpTextVisible;
            paintToolbarGroupLayout.Visible = _propertyPaletteSettings.PpLayoutVisible;
            paintToolbarGroupTable.Visible = _propertyPaletteSettings.PpTableVisible;
            if (_currentPrinter == PrinterSeries.Z1)
            {
                paintToolbarGroupShearBox.Visible = _propertyPaletteSettings.PpShearBoxVisible;
                paintToolbarGroupColor.Visible = _propertyPaletteSettings.PpColorVisible;
                paintToolbarGroupDraw.Visible = _propertyPaletteSettings.PpDrawVisible;
                this.tsbgridline.Visible = true;
            }
            else
            {
                paintToolbarGroupShearBox.Visible = false;
                paintToolbarGroupColor.Visible = false;
                paintToolbarGroupDraw.Visible = false;
                this.tsbgridline.Visible = false;
            }
        }

        /// <summary>
        /// Each palette toggle flips one flag, reapplies visibility and saves at once. For non-Z1
        /// printers the shear box, color and draw flags still flip and save, but their groups stay
        /// hidden.
        /// </summary>
        private void ppTsmPage_Click(object sender, EventArgs e)
        {
            _propertyPaletteSettings.PpPageVisible = !_propertyPaletteSettings.PpPageVisible;
            SetPaintToolbarItemsVisibleBySettings();
            SavePropertyPaletteSettings();
        }

        private void ppTsmText_Click(object sender, EventArgs e)
        {
            _propertyPaletteSettings.PpTextVisible = !_propertyPaletteSettings.PpTextVisible;
            SetPaintToolbarItemsVisibleBySettings();
            SavePropertyPaletteSettings();
        }

        private void ppTsmLayout_Click(object sender, EventArgs e)
        {
            _propertyPaletteSettings.PpLayoutVisible = !_propertyPaletteSettings.PpLayoutVisible;
            SetPaintToolbarItemsVisibleBySettings();
            SavePropertyPaletteSettings();
        }

        private void ppTsmDraw_Click(object sender, EventArgs e)
        {
            _propertyPaletteSettings.PpDrawVisible = !_propertyPaletteSettings.PpDrawVisible;
            SetPaintToolbarItemsVisibleBySettings();
            SavePropertyPaletteSettings();
        }

        private void ppTsmTable_Click(object sender, EventArgs e)
        {
            _propertyPaletteSettings.PpTableVisible = !_propertyPaletteSettings.PpTableVisible;
            SetPaintToolbarItemsVisibleBySettings();
            SavePropertyPaletteSettings();
        }

        private void ppTsmColor_Click(object sender, EventArgs e)
        {
            _propertyPaletteSettings.PpColorVisible = !_propertyPaletteSettings.PpColorVisible;
            SetPaintToolbarItemsVisibleBySettings();
            SavePropertyPaletteSettings();
        }

        private void ppTsmShearBox_Click(object sender, EventArgs e)
        {
            _propertyPaletteSettings.PpShearBoxVisible = !_propertyPaletteSettings.PpShearBoxVisible;
            SetPaintToolbarItemsVisibleBySettings();
            SavePropertyPaletteSettings();
        }

        /// <summary>
        /// Opens the custom shortcut dialog; only an OK result with an active document refreshes
        /// that document's custom tools.
        /// </summary>
        private void ppTsmCustom_Click(object sender, EventArgs e)
        {
            using (frmCustomShortcutBar frm = new frmCustomShortcutBar())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (this._currentActivatedPaintDocument == null) return;
                    this._currentActivatedPaintDocument.UndateCustomeTools();
                }
            }
        }

        /// <summary>
        /// Toggles the grid. When it turns on, the width submenu item whose text equals 5 times the
        /// DrawArea DPI, truncated to int, is checked and its width used; for example, DPI 8
        /// matches an item labelled 40. When no item matches, or the grid turns off, the width
        /// falls back to that same 5 × DPI value.
        /// </summary>
        private void tsbgridline_Click(object sender, EventArgs e)
        {
            if (this.CurrentActivatedPaintDocument == null || this.CurrentActivatedPaintDocument.PaintBoard.DrawArea == null)
                return;
            tsbgridline.Checked = !tsbgridline.Checked;
            int lineWidth_temp = 0;
            if (tsbgridline.Checked)
            {
                gridLinesWidth.Enabled = true;
                foreach (ToolStripMenuItem toolchildMenuItem in gridLinesWidth.DropDownItems)
                {
                    if (toolchildMenuItem.Text.Equals(((int)(5 * this.CurrentActivatedPaintDocument.PaintBoard.DrawArea.DPI)).ToString()))
                    {
                        toolchildMenuItem.Checked = true;
                        lineWidth_temp = ValidationUtil.IntParse(toolchildMenuItem.Text);
                        break;
                    }
                }
            }
            else
            {
                gridLinesWidth.Enabled = false;
            }

            if (this.CurrentActivatedPaintDocument == null)
                return;
            DrawArea drawArea = this.CurrentActivatedPaintDocument.PaintBoard.DrawArea;
            drawArea.SetGridLineVisible(tsbgridline.Checked);
            drawArea.GridLinesWidth = lineWidth_temp == 0 ? (int)(5 * drawArea.DPI) : lineWidth_temp;
            drawArea.Invalidate();
        }

        private void tsmShowLabelSize_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void tsmShowRule_Click(object sender, EventArgs e)
        {

        }

        private void ruleTsmMM_Click(object sender, EventArgs e)
        {

        }

        private void ruleTsmCM_Click(object sender, EventArgs e)
        {

        }

        private void ruleTsmY_Click(object sender, EventArgs e)
        {

        }

        private void ruleTsmDefault_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The event Tag carries a CommonSettings. Its ShowRule sets the label size menu check and
        /// is pushed to the paint board of every MDI child, while the object saved is
        /// _commonSettings, not the tag, and only when it is not null.
        /// </summary>
        private void OnShowRuleChanged(CommonEvent ev)
        {
            CommonSettings showrule = ev.Tag as CommonSettings;
            this.tsmShowLabelSize.Checked = showrule.ShowRule;
            if (this._commonSettings != null)
                SaveCommonSettings();

            foreach (PaintDocument paintDocument in this.MdiChildren)
            {
                paintDocument.PaintBoard.ShowRule = showrule.ShowRule;
            }
        }

        /// <summary>
        /// Toggles ShowRule in memory only; documents created later pick it up in
        /// CreateNewDocument.
        /// </summary>
        private void tsmShowLabelSize_Click(object sender, EventArgs e)
        {           
            _commonSettings.ShowRule = !_commonSettings.ShowRule;    
        }

        private void tsmwindowone_Click(object sender, EventArgs e)
        {
            
        }
    }
}
