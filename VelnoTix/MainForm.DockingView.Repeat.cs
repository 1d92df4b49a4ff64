/*
 * Handles the main form's docking, menu, settings and toolbar work. The dock layout is saved to
 * and restored from XML next to the executable, and GetContentFromPersistString maps each saved
 * entry back to a window during restore. Two JSON files in the settings folder hold the common
 * settings and the property palette settings. On load they fill _commonSettings and
 * _propertyPaletteSettings; each palette toggle flips a flag, reapplies visibility and writes the
 * file back. One shared list of palette menu items is moved between the View menu and a context
 * menu whenever either one opens. Insert handlers add new draw objects to the active paint
 * document's DrawArea.
 */
using AsNum.Aliexpress.Interface;
using Buses;
using VelnoTix.DialogForms;
using VelnoTix.DrawObjectPropertyForms;
using VelnoTix.Events;
using VelnoTix.Global;
using VelnoTix.LayoutSettings;
using VelnoTix.UserControls;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using WeifenLuo.WinFormsUI.Docking;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VelnoTix
{
    public partial class MainForm : Vellevia.Forms.MdiNo3DForm, IScreenShoterObserver
    {
        /// <summary>
        /// Callback for dockPanel.LoadFromXml that turns a saved persist string into a live window.
        /// The two tool forms are matched by full type name and the existing instances are
        /// returned, so a restore never creates a second tool window.
        /// </summary>
        private IDockContent GetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(LeftSideToolForm).ToString())
                return m_leftsideToolForm;
            else if (persistString == typeof(RightSideToolForm).ToString())
                return m_rightsideToolForm;
            else
            {
                // A document entry must split into exactly three comma-separated parts. Any other
                // count, or a first part that is not the PaintDocument type name, returns null.
                string[] parsedStrings = persistString.Split(new char[] { ',' });
                if (parsedStrings.Length != 3)
                    return null;

                if (parsedStrings[0] != typeof(PaintDocument).ToString())
                    return null;

                // Only the type name in the first part is checked. The other two parts are not
                // read, so every restored document starts as a new, empty PaintDocument.
                PaintDocument paintDocument = new PaintDocument();

                return paintDocument;
            }
        }

        /// <summary>
        /// Finds an open document by its caption and returns the first match, or null if none. In
        /// SystemMdi style the documents are ordinary MDI children, so Form.Text is compared. In
        /// the tabbed styles the tab text is compared instead.
        /// </summary>
        private IDockContent FindDocument(string text)
        {
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                foreach (Form form in this.MdiChildren)
                    if (form.Text == text)
                        return form as IDockContent;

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

        /// <summary>
        /// Empties the dock panel before a layout is reloaded. The tool forms are detached rather
        /// than closed, so GetContentFromPersistString can hand the same instances back.
        /// </summary>
        private void CloseAllContents()
        {
            // we don't want to create another instance of tool window, set DockPanel to null
            m_leftsideToolForm.DockPanel = null;
            m_rightsideToolForm.DockPanel = null;

            // Close all other document windows
            CloseAllDocuments();

            // Close all floating windows
            foreach (var wnd in dockPanel.FloatWindows.ToList())
                wnd.Dispose();

            // Since the code in FloatWindow.Dispose() will take care of changing the parent from FloatWindow back to DockPanel,
            // there should be no floating windows at this point.

            Debug.Assert(dockPanel.Panes.Count == 0);
            // These asserts run only in debug builds. They check that nothing is left for
            // LoadFromXml to collide with.
            Debug.Assert(dockPanel.Contents.Count == 0);
            Debug.Assert(dockPanel.FloatWindows.Count == 0);
        }

        /// <summary>
        /// Applies the VS2015 light theme without losing the user's arrangement. The current layout
        /// is saved to a temp file, all contents are closed, and the theme is set on the panel and
        /// the main menu. The saved layout is then loaded again through m_deserializeDockContent.
        /// Keep this order: the windows are closed before the theme is set and come back only after
        /// it.
        /// </summary>
        private void SetSchema()
        {
            string filePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"DockPanel.temp.config");
            dockPanel.SaveAsXml(filePath);
            CloseAllContents();

            dockPanel.Theme = vS2015LightTheme1;
            EnableVSRenderer(VisualStudioToolStripExtender.VsVersion.Vs2015, vS2015LightTheme1);

            // The reload is skipped if the save above produced no file, so the panel simply stays
            // empty.
            if (File.Exists(filePath))
                dockPanel.LoadFromXml(filePath, m_deserializeDockContent);
        }

        /// <summary>
        /// Styles only the main menu strip to match the given version and theme.
        /// </summary>
        private void EnableVSRenderer(VisualStudioToolStripExtender.VsVersion version, WeifenLuo.WinFormsUI.Docking.ThemeBase theme)
        {
            vsToolStripExtender1.SetStyle(mainMenu, version, theme);
        }

        /// <summary>
        /// The target style is always SystemMdi, so the handler does nothing once the panel is
        /// already in that style.
        /// </summary>
        private void SetDocumentStyle(object sender, System.EventArgs e)
        {
            DocumentStyle oldStyle = dockPanel.DocumentStyle;
            DocumentStyle newStyle = DocumentStyle.SystemMdi;

            if (oldStyle == newStyle)
                return;

            // Documents are closed before the style changes, because a switch into or out of
            // SystemMdi changes how documents are hosted. Since newStyle is SystemMdi, this test
            // is true whenever this line is reached.
            if (oldStyle == DocumentStyle.SystemMdi || newStyle == DocumentStyle.SystemMdi)
                CloseAllDocuments();

            dockPanel.DocumentStyle = newStyle;
        }

        /// <summary>
        /// Closes every document except the active one, using the MDI child list or the dock
        /// panel's document list depending on the style.
        /// </summary>
        private void menuItemCloseAllButThisOne_Click(object sender, System.EventArgs e)
        {
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                Form activeMdi = ActiveMdiChild;
                foreach (Form form in this.MdiChildren)
                {
                    if (form == activeMdi)
                        continue;

                    form.Close();
                }
            }
            else
            {
                // DocumentsToArray gives a copy, because each Close removes the document from
                // dockPanel.Documents during the loop.
                foreach (IDockContent document in dockPanel.DocumentsToArray())
                {
                    if (!document.DockHandler.IsActivated)
                        document.DockHandler.Close();
                }
            }
        }

        private void InitSqlLite()
        {
        }

        /// <summary>
        /// LoadFromXML
        /// </summary>
        private void LoadLayoutFormConfig()
        {
            string filePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"DockPanel.config");

            // If DockPanel.config does not exist, the layout keeps its defaults. If the file
            // exists but cannot be loaded, the error text is shown in a message box and startup
            // goes on.
            if (File.Exists(filePath))
            {
                try
                {
                    dockPanel.LoadFromXml(filePath, m_deserializeDockContent);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// SaveAsXML布局
        /// </summary>
        private void SaveLayoutConfig()
        {
            // Any failure while building the path or writing DockPanel.config is swallowed, so the
            // previous file, if any, is left as it was.
            try
            {
                string filePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"DockPanel.config");
                dockPanel.SaveAsXml(filePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gives every menu item the height of the first entry in the File menu. AutoSize is turned
        /// off because an auto-sized item would reset its own height. Separators keep their thinner
        /// height, and the File menu itself is skipped. The File menu must have at least one
        /// drop-down item or the first line throws.
        /// </summary>
        private void InitMainMenu()
        {
            int height = menuItemFile.DropDownItems[0].Height;
            foreach (ToolStripMenuItem menuItem in this.mainMenu.Items)
            {
                if (!menuItem.Name.Equals("menuItemFile"))
                {
                    foreach (ToolStripItem o in menuItem.DropDownItems)
                    {
                        if (o is ToolStripSeparator) continue;
                        o.AutoSize = false;
                        o.Height = height;
                    }
                }
            }
        }

        /// <summary>
        /// Records the palette items once, while they still sit under tsmPropertyPalette. A
        /// ToolStripItem can belong to only one strip, and adding it to another strip removes it
        /// from the old one. This list lets the Opening and DropDownOpening handlers below move the
        /// same items back and forth.
        /// </summary>
        private void InitPropertyPaletteMenuStrip()
        {
            foreach (ToolStripItem item in this.tsmPropertyPalette.DropDownItems)
            {
                this._propertyPaletteMenuStripList.Add(item);
            }

            flowLayoutPanel1.ContextMenuStrip = contextMenuStripPropertyPalette;
            flowLayoutPanel1.ContextMenuStrip.Opening += new CancelEventHandler(ContextMenuStrip_Opening);
            flowLayoutPanel1.ContextMenuStrip.Opened += new EventHandler(ContextMenuStrip_Opened);
        }

        /// <summary>
        /// Makes each palette menu check mirror the current Visible state of its toolbar group, so
        /// the menu shows what is actually on screen rather than what the settings say.
        /// </summary>
        private void SetPropertyPaletteMenuCheckedStates()
        {
            ppTsmMaterial.Checked = paintToolbarGroupPage.Visible;
            ppTsmText.Checked = paintToolbarGroupText.Visible;
            ppTsmLayout.Checked = paintToolbarGroupLayout.Visible;
            ppTsmDraw.Checked = paintToolbarGroupDraw.Visible;
            ppTsmTable.Checked = paintToolbarGroupTable.Visible;
            ppTsmColor.Checked = paintToolbarGroupColor.Visible;
            ppTsmShearBox.Checked = paintToolbarGroupShearBox.Visible;
        }

        /// <summary>
        /// Creates the template, settings and favorites folders if they are missing, before any
        /// settings file is read or written there.
        /// </summary>
        private void CreateFolders()
        {
            if (!Directory.Exists(Settings.TEMPLATE_DIR))
                Directory.CreateDirectory(Settings.TEMPLATE_DIR);

            if (!Directory.Exists(Settings.SETTINGS_DIR))
                Directory.CreateDirectory(Settings.SETTINGS_DIR);

            if (!Directory.Exists(Settings.FAVORITES_DIR))
                Directory.CreateDirectory(Settings.FAVORITES_DIR);
        }

        /// <summary>
        /// Zoom defaults are set up first. Then both JSON settings files are loaded and the palette
        /// visibility is applied, which depends on _propertyPaletteSettings being set.
        /// </summary>
        private void InitLayoutSettings()
        {
            this.InitDefaultZoom();
            // 读取公共设置
            var commonSettingsPath = Settings.SETTINGS_DIR + "/" + CommonSettings.FILE_NAME;
            try
            {
                // A missing file and any read or parse error both end with a new CommonSettings
                // holding its defaults.
                if (File.Exists(commonSettingsPath))
                {
                    var contents = File.ReadAllText(commonSettingsPath);
                    this._commonSettings = JsonConvert.DeserializeObject<CommonSettings>(contents);
                }
                else
                {
                    this._commonSettings = new CommonSettings();
                }
            }
            catch (Exception e)
            {
                this._commonSettings = new CommonSettings();
            }

            // 读取自定义属性栏设置
            var propertyPaletteSettingsPath = Settings.SETTINGS_DIR + "/" + PropertyPaletteSettings.FILE_NAME;

            try
            {
                // The file is read before the existence check. A missing file therefore raises
                // here and is handled by the catch, which again yields default palette settings.
                var contents = File.ReadAllText(propertyPaletteSettingsPath);
                if (File.Exists(propertyPaletteSettingsPath))
                {
                    this._propertyPaletteSettings = JsonConvert.DeserializeObject<PropertyPaletteSettings>(contents);
                }
                else
                {
                    this._propertyPaletteSettings = new PropertyPaletteSettings();
                }
            }
            catch (Exception e)
            {
                this._propertyPaletteSettings = new PropertyPaletteSettings();
            }

            // Applied only after both settings objects exist, because the method reads
            // _propertyPaletteSettings.
            this.SetPaintToolbarItemsVisibleBySettings();
        }

        /// <summary>
        /// 保存公共配置
        /// </summary>
        private void SaveCommonSettings()
        {
            // The whole object is written as JSON and overwrites any earlier file. Write failures
            // are ignored, so the on-disk copy can fall behind the in-memory settings.
            var commonSettingsPath = Settings.SETTINGS_DIR + "/" + CommonSettings.FILE_NAME;
            try
            {
                // 将对象序列化为JSON格式的字符串
                var jsonString = JsonConvert.SerializeObject(this._commonSettings);
                File.WriteAllText(commonSettingsPath, jsonString);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 保存自定义属性栏配置
        /// </summary>
        private void SavePropertyPaletteSettings()
        {
            // Called after every palette toggle, so each click writes the file at once. Errors are
            // ignored in the same way as for the common settings.
            var paletteSettingsPath = Settings.SETTINGS_DIR + "/" + PropertyPaletteSettings.FILE_NAME;
            try
            {
                // 将对象序列化为JSON格式的字符串
                var jsonString = JsonConvert.SerializeObject(this._propertyPaletteSettings);
                File.WriteAllText(paletteSettingsPath, jsonString);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Shows the splash screen on top of everything for about one second. A one-shot WinForms
        /// timer then hides it and clears _showSplash. The timer stops and disposes itself inside
        /// its own Tick, so it fires only once. The stop and dispose calls sit in separate try
        /// blocks, so a failure in one still lets the other run.
        /// </summary>
        private void SetSplashScreen()
        {
            this._showSplash = true;
            this._splashScreen = new SplashScreen();
            this.ResizeSplash();
            this._splashScreen.Visible = true;
            this._splashScreen.TopMost = true;

            var _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 1000;
            _timer.Tick += (sender, e) =>
            {
                try
                {
                    // The splash may already have been disposed by the time the timer fires, so it
                    // is checked before being hidden.
                    if (this._splashScreen != null && !this._splashScreen.IsDisposed)
                    {
                        this._splashScreen.Visible = false;
                    }
                    // Clearing this flag stops ResizeSplash from moving a hidden splash on later
                    // resizes.
                    this._showSplash = false;
                }
                finally
                {
                    try
                    {
                        _timer.Stop();
                    }
                    catch { }
                    try
                    {
                        _timer.Dispose();
                    }
                    catch { }
                }
            };
            _timer.Start();
        }

        /// <summary>
        /// Repositions the splash only while _showSplash is set. The centre is worked out as
        /// (Location + size) / 2 on each axis. For example, X 100 and width 800 give 450; a
        /// 300-wide splash then starts at 450 - 150 = 300. Results below zero are clamped to 0, so
        /// the splash never starts off the left or top edge.
        /// </summary>
        private void ResizeSplash()
        {
            if (this._showSplash)
            {
                var x = (this.Location.X + this.Width) / 2.0;
                var x1 = Math.Max(0, x - this._splashScreen.Width / 2.0);
                var y = (this.Location.Y + this.Height) / 2.0;
                var y1 = Math.Max(0, y - this._splashScreen.Height / 2.0);
                this._splashScreen.Location = new Point((int)Math.Round(x1), (int)Math.Round(y1));
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker's thread. InitSqlLite has an empty body, so the work
        /// finishes at once.
        /// </summary>
        private void bgwInitalize_DoWork(object sender, DoWorkEventArgs e)
        {
            InitSqlLite();
        }

        /// <summary>
        /// Closes the progress dialog once the background work has finished, whatever its outcome.
        /// </summary>
        private void bgwInitalize_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this._progressDialog.Close();
        }

        /// <summary>
        /// If ppTsmText already belongs to the context menu, the items were moved there earlier and
        /// are not added again. Otherwise every palette item is moved out of the View menu into the
        /// context menu, and the placeholder is hidden so that menu does not look empty.
        /// </summary>
        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (contextMenuStripPropertyPalette.Equals(ppTsmText.GetCurrentParent())) return;

            this.tsmPlaceholder.Visible = false;
            foreach (ToolStripItem item in this._propertyPaletteMenuStripList)
            {
                this.contextMenuStripPropertyPalette.Items.Add(item);
            }
        }

        /// <summary>
        /// Checks are refreshed after opening, once the items are sure to be in the context menu.
        /// </summary>
        private void ContextMenuStrip_Opened(object sender, EventArgs e)
        {
            this.SetPropertyPaletteMenuCheckedStates();
        }

        /// <summary>
        /// Mirrors ContextMenuStrip_Opening in reverse: the palette items are moved back under
        /// tsmPropertyPalette unless they are already there. The checks are then refreshed.
        /// </summary>
        private void menuItemView_DropDownOpening(object sender, EventArgs e)
        {
            if (tsmPropertyPalette.Equals(ppTsmText.GetCurrentParent())) return;

            foreach (ToolStripItem item in this._propertyPaletteMenuStripList)
            {
                this.tsmPropertyPalette.DropDownItems.Add(item);
            }

            // The placeholder is shown again alongside the returned items.
            this.tsmPlaceholder.Visible = true;
            this.SetPropertyPaletteMenuCheckedStates();
        }

        private void toolBar_ButtonClick(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        /// <summary>
        /// The Lock Layout check shows as ticked when end-user docking is disabled.
        /// </summary>
        private void menuItemTools_Popup(object sender, EventArgs e)
        {
            menuItemLockLayout.Checked = !dockPanel.AllowEndUserDocking;
        }

        /// <summary>
        /// Each click flips whether the user may drag and re-dock panes, and the check mark follows
        /// on the next popup.
        /// </summary>
        private void menuItemLockLayout_Click(object sender, EventArgs e)
        {
            dockPanel.AllowEndUserDocking = !dockPanel.AllowEndUserDocking;
        }

        /// <summary>
        /// The left and right tool forms made here are the instances that
        /// GetContentFromPersistString returns during layout restore. They must exist before any
        /// layout is loaded.
        /// </summary>
        private void CreateStandardControls()
        {
            m_leftsideToolForm = new LeftSideToolForm();
            m_rightsideToolForm = new RightSideToolForm();
            m_excelForm = new ExcelForm();
        }

        /// <summary>
        /// Menu items added with empty text are hidden, so blank entries never show in the main
        /// menu.
        /// </summary>
        void mainMenu_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            if (e.Item.Text.Length == 0)
            {
                e.Item.Visible = false;
            }
        }

        /// <summary>
        /// The language switch is only published on MainBus; the UI itself is changed by whatever
        /// handles SwitchLanguageEvent.
        /// </summary>
        private void ToolStripMenuItemLanguageZh_Click(object sender, EventArgs e)
        {
            MainBus.Publish(new SwitchLanguageEvent("zh"));
        }

        private void ToolStripMenuItemLanguageEn_Click(object sender, EventArgs e)
        {
            MainBus.Publish(new SwitchLanguageEvent("en"));
        }

        /// <summary>
        /// Sets the UI culture of the current thread, then reapplies the form's resources to each
        /// top-level menu and each control directly inside panelToolbar, matched by control name.
        /// Sub-items and nested controls are reached only as far as ApplyResources itself goes. The
        /// image dialog's filter is localized, but both dialog titles are set to the fixed text
        /// "Open".
        /// </summary>
        private void Localize(string language)
        {
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(language);
            ComponentResourceManager resources = new ComponentResourceManager(this.GetType());

            foreach (ToolStripMenuItem menu in this.mainMenu.Items)
            {
                resources.ApplyResources(menu, menu.Name);
            }

            foreach (Control control in this.panelToolbar.Controls)
            {
                resources.ApplyResources(control, control.Name);
            }

            ofdChooseImage.Filter = resources.GetString("ofdChooseImage.Filter");
            ofdChooseImage.Title = "Open";
            this.openFileDialog1.Title = "Open";
        }

        private void menuItemNewWindow_Click(object sender, EventArgs e)
        {
            // Opens a second, separate main form with an empty path argument and false. It gets "
            // - New" added to its title so the two windows can be told apart.
            MainForm mW = new MainForm("", false);
            mW.Text = mW.Text + " - New";
            mW.Show();
        }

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
        /// 根据编辑器设置中的属性栏显示，显示自定义属性栏Items
        /// </summary>
        private void SetPaintToolbarItemsVisibleBySettings()
        {
            this.paintToolbarGroupPage.Visible = this._propertyPaletteSettings.PpPageVisible;
            this.paintToolbarGroupText.Visible = this._propertyPaletteSettings.PpTextVisible;
            this.paintToolbarGroupLayout.Visible = this._propertyPaletteSettings.PpLayoutVisible;
            this.paintToolbarGroupTable.Visible = this._propertyPaletteSettings.PpTableVisible;
            if (this._currentPrinter == PrinterSeries.Pt240m)
            {
                this.paintToolbarGroupShearBox.Visible = this._propertyPaletteSettings.PpShearBoxVisible;
                this.paintToolbarGroupColor.Visible = this._propertyPaletteSettings.PpColorVisible;
                this.paintToolbarGroupDraw.Visible = this._propertyPaletteSettings.PpDrawVisible;
                this.tsbgridline.Visible = true;
            }
            else
            {
                this.paintToolbarGroupShearBox.Visible = false;
                this.paintToolbarGroupColor.Visible = false;
                this.paintToolbarGroupDraw.Visible = false;
                this.tsbgridline.Visible = false;
            }
        }

        /// <summary>
        /// Each palette toggle follows the same three steps: flip the flag, reapply visibility,
        /// save to disk. On a printer other than Pt240m, toggling draw, color or shear box changes
        /// only the saved flag until that printer is selected.
        /// </summary>
        private void ppTsmPage_Click(object sender, EventArgs e)
        {
            this._propertyPaletteSettings.PpPageVisible = !this._propertyPaletteSettings.PpPageVisible;
            this.SetPaintToolbarItemsVisibleBySettings();
            this.SavePropertyPaletteSettings();
        }

        private void ppTsmText_Click(object sender, EventArgs e)
        {
            this._propertyPaletteSettings.PpTextVisible = !this._propertyPaletteSettings.PpTextVisible;
            this.SetPaintToolbarItemsVisibleBySettings();
            this.SavePropertyPaletteSettings();
        }

        private void ppTsmLayout_Click(object sender, EventArgs e)
        {
            this._propertyPaletteSettings.PpLayoutVisible = !this._propertyPaletteSettings.PpLayoutVisible;
            this.SetPaintToolbarItemsVisibleBySettings();
            this.SavePropertyPaletteSettings();
        }

        private void ppTsmDraw_Click(object sender, EventArgs e)
        {
            this._propertyPaletteSettings.PpDrawVisible = !this._propertyPaletteSettings.PpDrawVisible;
            this.SetPaintToolbarItemsVisibleBySettings();
            this.SavePropertyPaletteSettings();
        }

        private void ppTsmTable_Click(object sender, EventArgs e)
        {
            this._propertyPaletteSettings.PpTableVisible = !this._propertyPaletteSettings.PpTableVisible;
            this.SetPaintToolbarItemsVisibleBySettings();
            this.SavePropertyPaletteSettings();
        }

        private void ppTsmColor_Click(object sender, EventArgs e)
        {
            this._propertyPaletteSettings.PpColorVisible = !this._propertyPaletteSettings.PpColorVisible;
            this.SetPaintToolbarItemsVisibleBySettings();
            this.SavePropertyPaletteSettings();
        }

        private void ppTsmShearBox_Click(object sender, EventArgs e)
        {
            this._propertyPaletteSettings.PpShearBoxVisible = !this._propertyPaletteSettings.PpShearBoxVisible;
            this.SetPaintToolbarItemsVisibleBySettings();
            this.SavePropertyPaletteSettings();
        }

        /// <summary>
        /// After the shortcut dialog is accepted, the active document rebuilds its custom tools. If
        /// no document is active, nothing is rebuilt.
        /// </summary>
        private void ppTsmCustom_Click(object sender, EventArgs e)
        {
            frmCustomShortcutBar cDlg = new frmCustomShortcutBar();
            if (cDlg.ShowDialog() == DialogResult.OK)
            {
                if (_currentActivatedPaintDocument == null) return;
                _currentActivatedPaintDocument.UndateCustomeTools();
            }
            cDlg.Dispose();
        }

        /// <summary>
        /// The handler needs an active document with a DrawArea, otherwise it does nothing.
        /// </summary>
        private void tsbgridline_Click(object sender, EventArgs e)
        {
            if (CurrentActivatedPaintDocument == null || CurrentActivatedPaintDocument.PaintBoard.DrawArea == null)
                return;

            tsbgridline.Checked = !tsbgridline.Checked;

            int gridLinesWidthValue = 0;
            if (tsbgridline.Checked)
            {
                gridLinesWidth.Enabled = true;
                foreach (ToolStripMenuItem tsmi in gridLinesWidth.DropDownItems)
                {
                    // The target entry is the one whose text equals the integer part of 5 * DPI.
                    // For example, with DPI 8 the entry "40" is checked and its value is used.
                    if (tsmi.Text.Equals(((int)(5 * CurrentActivatedPaintDocument.PaintBoard.DrawArea.DPI)).ToString())) /* 定义为5mm*/
                    {
                        tsmi.Checked = true;
                        gridLinesWidthValue = ValidationUtil.IntParse(tsmi.Text);
                        break;
                    }
                }
            }
            else
            {
                gridLinesWidth.Enabled = false;
            }
            if (CurrentActivatedPaintDocument == null)
                return;

            DrawArea drawArea = CurrentActivatedPaintDocument.PaintBoard.DrawArea;
            drawArea.SetGridLineVisible(tsbgridline.Checked);
            // If no entry matched, or the grid was just turned off, the width falls back to
            // (int)(5 * DPI). The area is then repainted so the change shows at once.
            drawArea.GridLinesWidth = (gridLinesWidthValue == 0) ? (int)(5 * drawArea.DPI) : gridLinesWidthValue;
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
        /// Runs when a show-rule change arrives with CommonSettings in ev.Tag. It syncs the menu
        /// check, saves the settings, and pushes ShowRule to the paint board of each MDI child.
        /// Each child is expected to be a PaintDocument.
        /// </summary>
        private void OnShowRuleChanged(CommonEvent ev)
        {
            // 设置所有窗口显示标尺
            var commonSettings = ev.Tag as CommonSettings;
            this.tsmShowLabelSize.Checked = commonSettings.ShowRule;
            if (this._commonSettings != null) this.SaveCommonSettings();
            foreach (var content in this.MdiChildren)
            {
                var paintDocument = content as PaintDocument;
                paintDocument.PaintBoard.ShowRule = commonSettings.ShowRule;
            }
        }

        /// <summary>
        /// Only the in-memory flag is flipped here. Saving and updating the documents happen in
        /// OnShowRuleChanged.
        /// </summary>
        private void tsmShowLabelSize_Click(object sender, EventArgs e)
        {
            this._commonSettings.ShowRule = !this._commonSettings.ShowRule;
        }

        private void tsmwindowone_Click(object sender, EventArgs e)
        {
        }

        private void tsmwindowtwo_Click(object sender, EventArgs e)
        {
        }

        private void tsmwindowfour_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The null-conditional calls below make each manager button do nothing when there is no
        /// right tool form or no active document.
        /// </summary>
        private void tsbmanagerfavrite_Click(object sender, EventArgs e)
        {
            this.m_rightsideToolForm?.AddDrawObject2Favorite();
        }

        private void tsbmanagerlock_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.Lock();
        }

        private void tsbmanagerunlock_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.Unlock();
        }

        private void tsbmanagerPropery_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.ShowDrawObjectProperty();
        }

        private void tsbmanagerdelete_Click(object sender, EventArgs e)
        {
            var drawArea = this._currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandDelete();
        }

        private void tsbmanagerrename_Click(object sender, EventArgs e)
        {
            this.m_rightsideToolForm?.ReName();
        }

        private void tsbmanagercopy_Click(object sender, EventArgs e)
        {
            var drawArea = this._currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandCopy();
        }

        private void tsbmanagerpaster_Click(object sender, EventArgs e)
        {
            var drawArea = this._currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandPaste(false);
        }

        #region fastmode

        /// <summary>
        /// Professional and name-bitmap modes are exclusive toggles. The active document's Model is
        /// set to 0 for professional and 1 for name-bitmap, and without an active document only the
        /// buttons change.
        /// </summary>
        private void tsbmodeprofessional_Click(object sender, EventArgs e)
        {
            this.tsbmodeprofessional.Checked = true;
            this.tsbmodenamebitmap.Checked = false;
            if (this.CurrentActivatedPaintDocument != null) this.CurrentActivatedPaintDocument.Model = 0;
        }

        /// <summary>
        /// Fast mode hides the whole main form and shows snapForm in its place.
        /// </summary>
        private void tsbmodefast_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.snapForm.Show();
        }

        private void tsbmodenamebitmap_Click(object sender, EventArgs e)
        {
            this.tsbmodeprofessional.Checked = false;
            this.tsbmodenamebitmap.Checked = true;
            if (this.CurrentActivatedPaintDocument != null) this.CurrentActivatedPaintDocument.Model = 1;
        }

        #endregion

        /// <summary>
        /// 绘图时插入文本
        /// </summary>
        internal void TsmInsertText_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;

            DrawArea drawArea = CurrentActivatedPaintDocument.DrawArea;
            drawArea.ToolText.IsVertical = false;
            drawArea.ActiveTool = drawArea.ToolText;
        }

        /// <summary>
        /// 绘图时插入队列文字
        /// </summary>
        internal void TsmInsertArrangeText_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;

            DrawArea da = _currentActivatedPaintDocument.DrawArea;
            ArrangeTextForm dlg = new ArrangeTextForm();
            // The object is added only if the dialog returns OK. Its path display is turned off
            // first, and the dialog is disposed in either case.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                dlg.DrawArrangeText.ShowPath = false;
                DrawArrangeText drawChinaText = dlg.DrawArrangeText;
                da.AddNewObject(drawChinaText, false, true);
                da.Invalidate();
            }
            dlg.Dispose();
        }

        /// <summary>
        /// 绘图时插入条码
        /// </summary>
        internal void TsmInsertBarcode_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;

            BarCodeFormEx bForm = new BarCodeFormEx();

            if (bForm.ShowDialog(this) == DialogResult.OK)
            {
                DrawArea da = _currentActivatedPaintDocument.DrawArea;
                DrawBarCode drawBarCode = bForm.DrawBarCode;
                // The bar code bitmap is built before the object is added, and the document is
                // shown so the new code is visible.
                drawBarCode.InitBitmap();
                da.AddNewObject(drawBarCode, false, true);
                da.Invalidate();
                _currentActivatedPaintDocument.Show();
            }
            bForm.Dispose();
        }

        /// <summary>
        /// 绘图时插入GS1条码
        /// </summary>
        internal void GS1Code_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;

            GS1CodeForm codeForm = new GS1CodeForm();

            if (codeForm.ShowDialog(this) == DialogResult.OK)
            {
                DrawArea da = _currentActivatedPaintDocument.DrawArea;
                DrawBarCode drawBarCode = codeForm.DrawBarCode;
                // Same flow as the plain bar code insert, but the object comes from the GS1
                // dialog.
                drawBarCode.InitBitmap();
                da.AddNewObject(drawBarCode, false, true);
                da.Invalidate();
                _currentActivatedPaintDocument.Show();
            }
            codeForm.Dispose();
        }

        private void menuItemInsert_DropDownOpened(object sender, EventArgs e)
        {
            // The cable insert entry is offered only for the V08 and V10 printer series and is
            // hidden for all others each time the Insert menu opens.
            if (_currentPrinter == PrinterSeries.V08 || _currentPrinter == PrinterSeries.V10)
            {
                tsmInsertCable.Visible = true;
            }
            else
            {
                tsmInsertCable.Visible = false;
            }
        }
    }
}
