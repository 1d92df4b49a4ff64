/*
 * Glue code for the main window: it manages the docking panel and its documents, the menus, the
 * splash screen, settings persistence, and the insert and AI recognition commands that act on the
 * active paint document. Layout is kept as XML beside the executable. Common and property-palette
 * settings are kept as JSON under Settings.SETTINGS_DIR, loaded once and rewritten after each
 * change. One set of property-palette menu items is moved between the View menu and a context
 * menu, depending on which one is opening. Long-running work runs on a thread-pool task while
 * RunWithProgress shows a modal marquee dialog that polls the task and can time out.
 */
using AsNum.Aliexpress.Interface;
using VelnoTix;
using VelnoTix.DialogForms;
using VelnoTix.DrawObjectPropertyForms;
using VelnoTix.Events;
using VelnoTix.Global;
using VelnoTix.Utils;
using Vellevia.EventBus;
using static Vellevia.EventBus.Buses;
using Vellevia.Forms;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using WeifenLuo.WinFormsUI.Docking;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawTools;
using VelnoTix.LayoutSettings;

#nullable disable

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        /// <summary>
        /// Looks up an open document by its caption and returns the first match, or null if none.
        /// In SystemMdi mode the documents are plain MDI children matched on Form.Text; otherwise
        /// the dock panel's documents are matched on their tab text.
        /// </summary>
        private IDockContent FindDocument(string text)
        {
            if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                foreach (Form form in base.MdiChildren)
                {
                    if (form.Text == text)
                    {
                        // An MDI child that does not implement IDockContent yields null here, even
                        // though its text matched.
                        return form as IDockContent;
                    }
                }
                return null;
            }
            foreach (IDockContent content in this.dockPanel.Documents)
            {
                if (content.DockHandler.TabText == text)
                {
                    return content;
                }
            }
            return null;
        }

        /// <summary>
        /// Empties the whole dock panel, so the asserts that follow can expect no panes, contents
        /// or float windows.
        /// </summary>
        private void CloseAllContents()
        {
            // Setting DockPanel to null detaches the two side tool forms from the panel without
            // disposing them, so they can be docked again later.
            this.m_leftsideToolForm.DockPanel = null;
            this.m_rightsideToolForm.DockPanel = null;
            this.CloseAllDocuments();
            // ToList takes a snapshot, so the loop never enumerates the live FloatWindows
            // collection while windows are being disposed.
            foreach (FloatWindow floatWindow in this.dockPanel.FloatWindows.ToList<FloatWindow>())
                floatWindow.Dispose();
            Debug.Assert(this.dockPanel.Panes.Count == 0);
            Debug.Assert(this.dockPanel.Contents.Count == 0);
            Debug.Assert(this.dockPanel.FloatWindows.Count == 0);
        }

        private void EnableVSRenderer(
          VisualStudioToolStripExtender.VsVersion version,
          ThemeBase theme)
        {
            this.vsToolStripExtender1.SetStyle(this.mainMenu, version, theme);
        }

        /// <summary>
        /// The target style is fixed at SystemMdi, so this handler can only switch the panel into
        /// SystemMdi mode, and it does nothing if the panel is already there.
        /// </summary>
        private void SetDocumentStyle(object sender, EventArgs e)
        {
            DocumentStyle oldStyle = this.dockPanel.DocumentStyle;
            DocumentStyle newStyle = DocumentStyle.SystemMdi;
            if (oldStyle == newStyle)
                return;
            // Open documents are closed before any switch into or out of SystemMdi. With the
            // target fixed at SystemMdi, this branch is always taken whenever the method gets this
            // far.
            if (oldStyle == DocumentStyle.SystemMdi || newStyle == DocumentStyle.SystemMdi)
                this.CloseAllDocuments();
            this.dockPanel.DocumentStyle = newStyle;
        }

        private void menuItemCloseAllButThisOne_Click(object sender, EventArgs e)
        {
            // In SystemMdi mode the active document is ActiveMdiChild. In the other modes it is
            // the document whose DockHandler reports IsActivated.
            if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                Form activeMdiChild = this.ActiveMdiChild;
                foreach (Form form in base.MdiChildren)
                {
                    if (form != activeMdiChild)
                        form.Close();
                }
            }
            else
            {
                // DocumentsToArray gives a snapshot, so documents can close during the loop
                // without disturbing the enumeration.
                foreach (IDockContent document in this.dockPanel.DocumentsToArray())
                {
                    if (!document.DockHandler.IsActivated)
                        document.DockHandler.Close();
                }
            }
        }

        private void InitSqlLite()
        {
        }

        private void LoadLayoutFormConfig()
        {
            // The layout file sits in the executable's own folder, and SaveLayoutConfig writes to
            // the same path.
            string configFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockPanel.config");
            // On a first run there is no file, and the panel keeps whatever layout the designer
            // code set up.
            if (!File.Exists(configFile))
                return;
            try
            {
                // m_deserializeDockContent is the callback that turns each persisted content
                // string back into a form instance. Any failure is only reported in a message box,
                // and startup continues.
                this.dockPanel.LoadFromXml(configFile, this.m_deserializeDockContent);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void SaveLayoutConfig()
        {
            try
            {
                // Write errors, such as a read-only program folder, are swallowed, so losing the
                // layout never blocks shutdown.
                this.dockPanel.SaveAsXml(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "DockPanel.config"));
            }
            catch
            {
            }
        }

        private void InitMainMenu()
        {
            //初始化各菜单项的高度，和“文件”菜单的项目保持一致
            int itemHigh = this.menuItemFile.DropDownItems[0].Height;
            // Every top-level menu except File gets the same item height as the File menu's first
            // entry.
            foreach(ToolStripMenuItem parentItem in this.mainMenu.Items)
            {
                if (parentItem.Name.Equals("menuItemFile"))
                {
                    continue;
                }

                foreach(ToolStripItem childItem in parentItem.DropDownItems)
                {
                    if(childItem is ToolStripSeparator)
                    {
                        continue;
                    }
                    // AutoSize is turned off so that the Height assigned next is kept and not
                    // recomputed from the item's text.
                    childItem.AutoSize = false;
                    childItem.Height = itemHigh;
                }
            }
        }


        /// <summary>
        /// Records the palette items that start under the View menu's palette submenu, so the two
        /// menu-opening handlers can move this one set of items between the submenu and the
        /// right-click menu of flowLayoutPanel1.
        /// </summary>
        private void InitPropertyPaletteMenuStrip()
        {
            // The items are copied into the list before anything is moved, because once they are
            // added to the context menu, the submenu's collection no longer holds them.
            foreach (ToolStripItem toolStripItem in this.tsmPropertyPalette.DropDownItems)
            {
                this._propertyPaletteMenuStripList.Add(toolStripItem);
            }
            this.flowLayoutPanel1.ContextMenuStrip = this.contextMenuStripPropertyPalette;
            this.flowLayoutPanel1.ContextMenuStrip.Opening += ContextMenuStrip_Opening;
            this.flowLayoutPanel1.ContextMenuStrip.Opened += ContextMenuStrip_Opened;
        }

        /// <summary>
        /// Check marks are read from the live visibility of each toolbar group, not from the saved
        /// settings. On printers other than the IP series, the Color, Draw and ShearBox groups are
        /// forced hidden, so they show unchecked whatever their saved flag is.
        /// </summary>
        private void SetPropertyPaletteMenuCheckedStates()
        {
            this.ppTsmMaterial.Checked = this.paintToolbarGroupPage.Visible;
            this.ppTsmText.Checked = this.paintToolbarGroupText.Visible;
            this.ppTsmLayout.Checked = this.paintToolbarGroupLayout.Visible;
            this.ppTsmDraw.Checked = this.paintToolbarGroupDraw.Visible;
            this.ppTsmTable.Checked = this.paintToolbarGroupTable.Visible;
            this.ppTsmColor.Checked = this.paintToolbarGroupColor.Visible;
            this.ppTsmShearBox.Checked = this.paintToolbarGroupShearBox.Visible;
        }

        /// <summary>
        /// Creates the template, settings and favorites folders if they are missing, so later reads
        /// and writes under them have a folder to work in.
        /// </summary>
        private void CreateFolders()
        {
            bool exist = Directory.Exists(Settings.TEMPLATE_DIR);
            if (!exist)
            {
                Directory.CreateDirectory(Settings.TEMPLATE_DIR);
            }

            exist = Directory.Exists(Settings.SETTINGS_DIR);
            if (!exist)
            {
                Directory.CreateDirectory(Settings.SETTINGS_DIR);
            }

            exist = Directory.Exists(Settings.FAVORITES_DIR);
            if (!exist)
            {
                Directory.CreateDirectory(Settings.FAVORITES_DIR);
            }
        }

        /// <summary>
        /// Loads both JSON settings files, falling back to default objects, and then applies the
        /// palette visibility to the toolbars.
        /// </summary>
        private void InitLayoutSettings()
        {
            this.InitDefaultZoom();
            // Settings paths are built by joining the folder and the file name with a forward
            // slash, for example SETTINGS_DIR plus "/" plus CommonSettings.FILE_NAME.
            string commonConfigFile = Settings.SETTINGS_DIR + "/" + CommonSettings.FILE_NAME;
            try
            {
                if (File.Exists(commonConfigFile))
                {
                    string settingsString = File.ReadAllText(commonConfigFile);
                    this._commonSettings = JsonConvert.DeserializeObject<CommonSettings>(settingsString);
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

            string propertyPaletteConfigFile = Settings.SETTINGS_DIR + "/" + PropertyPaletteSettings.FILE_NAME;
            try
            {
                string settingsString = File.ReadAllText(propertyPaletteConfigFile);
                if (File.Exists(propertyPaletteConfigFile))
                {
                    this._propertyPaletteSettings = JsonConvert.DeserializeObject<PropertyPaletteSettings>(settingsString);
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

            // This must run after _propertyPaletteSettings is assigned, because
            // SetPaintToolbarItemsVisibleBySettings reads it without a null check.
            SetPaintToolbarItemsVisibleBySettings();
        }

        /// <summary>
        /// Writes the whole _commonSettings object back as JSON, replacing the file. Write errors
        /// are ignored.
        /// </summary>
        private void SaveCommonSettings()
        {
            string commonConfigFile = Settings.SETTINGS_DIR + "/" + CommonSettings.FILE_NAME;
            try
            {
                File.WriteAllText(commonConfigFile, JsonConvert.SerializeObject(this._commonSettings));
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Called after every palette toggle, so the file always holds the latest visibility flags.
        /// Write errors are ignored.
        /// </summary>
        private void SavePropertyPaletteSettings()
        {
            string filePath = Settings.SETTINGS_DIR + "/" + PropertyPaletteSettings.FILE_NAME;
            try
            {
                File.WriteAllText(filePath, JsonConvert.SerializeObject(this._propertyPaletteSettings));
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Shows the splash screen on top and hides it after one second through a one-shot WinForms
        /// timer. The Tick handler clears _showSplash, which stops later ResizeSplash calls from
        /// moving it.
        /// </summary>
        private void SetSplashScreen()
        {
            _showSplash = true;
            _splashScreen = new SplashScreen();
            ResizeSplash();
            _splashScreen.Visible = true;
            _splashScreen.TopMost = true;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // The handler disables the timer on its first tick, so the splash is hidden exactly
            // once.
            timer.Tick += (object sender, EventArgs e) =>
            {
                _splashScreen.Visible = false;
                timer.Enabled = false;
                _showSplash = false;
            };

            timer.Interval = 1000;
            timer.Enabled = true;
        }

        /// <summary>
        /// Places the splash relative to the main window while it is showing. For example, with
        /// Location.X 100, Width 800 and a splash width of 300: (100+800)/2 is 450, and 450−150
        /// gives X = 300. Math.Max clamps negative results to 0.
        /// </summary>
        private void ResizeSplash()
        {
            if (this._showSplash)
            {
                double centerX = (double)(this.Location.X + this.Width) / 2;
                double locationX = Math.Max(0, centerX - (double)this._splashScreen.Width / 2);
                double centerY = (double)(this.Location.Y + this.Height) / 2;
                double locationY = Math.Max(0, centerY - (double)this._splashScreen.Height / 2);
                this._splashScreen.Location = new Point((int)Math.Round(locationX), (int)Math.Round(locationY));
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker's thread. The completed handler then runs back on the UI
        /// thread to close the progress dialog.
        /// </summary>
        private void bgwInitalize_DoWork(object sender, DoWorkEventArgs e)
        {
            this.InitSqlLite();
        }

        private void bgwInitalize_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this._progressDialog.Close();
        }

        /// <summary>
        /// A ToolStripItem has only one owner, so adding the palette items here takes them out of
        /// the View submenu. If ppTsmText already sits in this context menu, the items are already
        /// here and nothing is moved.
        /// </summary>
        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (this.contextMenuStripPropertyPalette.Equals(this.ppTsmText.GetCurrentParent()))
            {
                return;
            }

            // The placeholder item is hidden while the items live in the context menu and shown
            // again when they move back to the View submenu.
            this.tsmPlaceholder.Visible = false;
            foreach (var item in this._propertyPaletteMenuStripList)
            {
                this.contextMenuStripPropertyPalette.Items.Add(item);
            }
        }

        /// <summary>
        /// Check states are refreshed after opening, once the items are in place.
        /// </summary>
        private void ContextMenuStrip_Opened(object sender, EventArgs e)
        {
            this.SetPropertyPaletteMenuCheckedStates();
        }

        /// <summary>
        /// Mirror of ContextMenuStrip_Opening: it moves the shared palette items back under the
        /// View menu's palette submenu when that menu opens, unless they are already there.
        /// </summary>
        private void menuItemView_DropDownOpening(object sender, EventArgs e)
        {
            if (this.tsmPropertyPalette.Equals(this.ppTsmText.GetCurrentParent()))
            {
                return;
            }

            foreach (var item in this._propertyPaletteMenuStripList)
            {
                this.tsmPropertyPalette.DropDownItems.Add(item);
            }
            this.tsmPlaceholder.Visible = true;
            this.SetPropertyPaletteMenuCheckedStates();
        }

        private void toolBar_ButtonClick(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        /// <summary>
        /// A check on Lock Layout means end users cannot drag or re-dock panes. It is the inverse
        /// of AllowEndUserDocking.
        /// </summary>
        private void menuItemTools_Popup(object sender, EventArgs e)
        {
            this.menuItemLockLayout.Checked = !this.dockPanel.AllowEndUserDocking;
        }

        private void menuItemLockLayout_Click(object sender, EventArgs e)
        {
            this.dockPanel.AllowEndUserDocking = !this.dockPanel.AllowEndUserDocking;
        }

        /// <summary>
        /// Creates the side tool forms and the database and Excel windows. They must exist before
        /// CloseAllContents or layout loading touches m_leftsideToolForm and m_rightsideToolForm.
        /// </summary>
        private void CreateStandardControls()
        {
            this.m_leftsideToolForm = new LeftSideToolForm();
            this.m_rightsideToolForm = new RightSideToolForm();
            this.m_databaseWindow = new DatabaseForm();
            this.m_excelForm = new ExcelForm();
        }
        
        private void mainMenu_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            // Menu items with empty text are hidden when they are added.
            // Under Mono the MDI control items of a maximized child come with a null Text.
            if (string.IsNullOrEmpty(e.Item.Text))
            {
                e.Item.Visible = false;
            }
        }

        /// <summary>
        /// The language switch is published on MainBus, and subscribers elsewhere apply the new
        /// language code, here "zh" and below "en".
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
        /// Opens a further, independent MainForm with its own menus and documents, marked by a " -
        /// New" suffix on its caption.
        /// </summary>
        private void menuItemNewWindow_Click(object sender, EventArgs e)
        {
            MainForm newWindow = new MainForm("",false);
            newWindow.Text = newWindow.Text + " - New";
            newWindow.Show();
        }

        /// <summary>
        /// These four handlers only rearrange the MDI children's windows and do not change their
        /// contents.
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
        /// Page, Text, Layout and Table follow their saved flags on every printer. ShearBox, Color,
        /// Draw and the grid-line button are shown only for PrinterSeries.IP; on other series they
        /// are hidden without changing the saved flags, so they come back if the printer becomes
        /// IP.
        /// </summary>
        private void SetPaintToolbarItemsVisibleBySettings()
        {
            this.paintToolbarGroupPage.Visible = this._propertyPaletteSettings.PpPageVisible;
            this.paintToolbarGroupText.Visible = this._propertyPaletteSettings.PpTextVisible;
            this.paintToolbarGroupLayout.Visible = this._propertyPaletteSettings.PpLayoutVisible;
            this.paintToolbarGroupTable.Visible = this._propertyPaletteSettings.PpTableVisible;
            //判断机型，非该系列机型则隐藏工具栏
            if (this._currentPrinter == PrinterSeries.IP)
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
        /// Each palette toggle handler follows the same order: flip one saved flag, reapply
        /// visibility to the toolbars, then persist. A flag can be flipped on a non-IP printer even
        /// though its group stays hidden.
        /// </summary>
        private void ppTsmPage_Click(object sender, EventArgs e)
        {
            this._propertyPaletteSettings.PpPageVisible = !(this._propertyPaletteSettings.PpPageVisible);
            this.SetPaintToolbarItemsVisibleBySettings();
            this.SavePropertyPaletteSettings();
        }

        private void ppTsmText_Click(object sender, EventArgs e)
        {
            this._propertyPaletteSettings.PpTextVisible = !(this._propertyPaletteSettings.PpTextVisible);
            this.SetPaintToolbarItemsVisibleBySettings();
            this.SavePropertyPaletteSettings();
        }

        private void ppTsmLayout_Click(object sender, EventArgs e)
        {
            this._propertyPaletteSettings.PpLayoutVisible = !(this._propertyPaletteSettings.PpLayoutVisible);
            this.SetPaintToolbarItemsVisibleBySettings();
            this.SavePropertyPaletteSettings();
        }

        private void ppTsmDraw_Click(object sender, EventArgs e)
        {
            this._propertyPaletteSettings.PpDrawVisible = !(this._propertyPaletteSettings.PpDrawVisible);
            this.SetPaintToolbarItemsVisibleBySettings();
            this.SavePropertyPaletteSettings();
        }

        private void ppTsmTable_Click(object sender, EventArgs e)
        {
            this._propertyPaletteSettings.PpTableVisible = !(this._propertyPaletteSettings.PpTableVisible);
            this.SetPaintToolbarItemsVisibleBySettings();
            this.SavePropertyPaletteSettings();
        }

        private void ppTsmColor_Click(object sender, EventArgs e)
        {
            this._propertyPaletteSettings.PpColorVisible = !(this._propertyPaletteSettings.PpColorVisible);
            this.SetPaintToolbarItemsVisibleBySettings();
            this.SavePropertyPaletteSettings();
        }

        private void ppTsmShearBox_Click(object sender, EventArgs e)
        {
            this._propertyPaletteSettings.PpShearBoxVisible = !(this._propertyPaletteSettings.PpShearBoxVisible);
            this.SetPaintToolbarItemsVisibleBySettings();
            this.SavePropertyPaletteSettings();
        }

        /// <summary>
        /// After the custom shortcut bar dialog is confirmed, the active paint document is asked to
        /// rebuild its custom tools. Cancelling changes nothing.
        /// </summary>
        private void ppTsmCustom_Click(object sender, EventArgs e)
        {
            var customShortcutBarForm = new VelnoTix.DialogForms.frmCustomShortcutBar();
            var result = customShortcutBarForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (this._currentActivatedPaintDocument == null)
                    return;
                this._currentActivatedPaintDocument.UndateCustomeTools();
            }

            customShortcutBarForm.Dispose();
        }

        /// <summary>
        /// Toggles the grid on the active draw area. When it is turned on, the width submenu is
        /// enabled and the entry whose text equals (int)(5 × DPI) is checked. For example, DPI 8
        /// gives "40", and selectedSize becomes 40.
        /// </summary>
        private void tsbgridline_Click(object sender, EventArgs e)
        {
            if (this.CurrentActivatedPaintDocument == null ||
                this.CurrentActivatedPaintDocument.PaintBoard.DrawArea == null)
                return;
            this.tsbgridline.Checked = !this.tsbgridline.Checked;

            var selectedSize = 0;
            if (tsbgridline.Checked)
            {
                this.gridLinesWidth.Enabled = true;
                foreach (ToolStripMenuItem subItem in this.gridLinesWidth.DropDownItems)
                {
                    // Entries are matched by their displayed text, so a width is only preselected
                    // if a menu entry shows exactly that integer.
                    if (subItem.Text.Equals(((int)(5 * this.CurrentActivatedPaintDocument.PaintBoard.DrawArea.DPI)).ToString()))
                    {
                        subItem.Checked = true;
                        selectedSize = ValidationUtil.IntParse(subItem.Text);
                        break;
                    }
                }
            }
            else
            {
                this.gridLinesWidth.Enabled = false;
            }

            if (this.CurrentActivatedPaintDocument == null)
                return;
            var drawArea = this.CurrentActivatedPaintDocument.PaintBoard.DrawArea;
            drawArea.SetGridLineVisible(tsbgridline.Checked);
            // If no entry matched, or the grid was turned off, selectedSize stays 0 and the width
            // falls back to (int)(5 × DPI), the same value the match looked for.
            drawArea.GridLinesWidth = (selectedSize == 0 ? (int)(5 * drawArea.DPI) : selectedSize);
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
        /// Handler for the show-rule event: the event's Tag carries the CommonSettings. It syncs
        /// the menu check, saves the settings, and pushes the flag to every MDI child's paint
        /// board.
        /// </summary>
        private void OnShowRuleChanged(CommonEvent ev)
        {
            CommonSettings commonSettings = ev.Tag as CommonSettings;
            this.tsmShowLabelSize.Checked = commonSettings.ShowRule;
            if (_commonSettings != null)
                SaveCommonSettings();
            // Every MDI child is cast to PaintDocument here, so this loop assumes the MDI children
            // are all paint documents.
            foreach (PaintDocument doc in base.MdiChildren)
            {
                doc.PaintBoard.ShowRule = commonSettings.ShowRule;
            }
        }

        /// <summary>
        /// Only flips the in-memory flag. Menu check, saving and paint-board updates happen in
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
        /// The manager-toolbar handlers use null-conditional calls, so each one is a no-op when
        /// there is no active document or right-side tool form.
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
            // Delete, copy and paste go to the active document's draw area. Paste passes false as
            // its one argument.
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

        /// <summary>
        /// Professional and named-bitmap modes are mutually exclusive: each handler checks its own
        /// button, unchecks the other and sets the document's Model. Nothing happens without an
        /// active document.
        /// </summary>
        private void tsbmodeprofessional_Click(object sender, EventArgs e)
        {
            if (this.CurrentActivatedPaintDocument == null)
                return;
            this.tsbmodeprofessional.Checked = true;
            this.tsbmodenamebitmap.Checked = false;
            this.CurrentActivatedPaintDocument.Model = PaperModel.Model.Edit;
        }

        /// <summary>
        /// Fast mode hides the whole main window and shows snapForm instead.
        /// </summary>
        private void tsbmodefast_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.snapForm.Show();
        }

        private void tsbmodenamebitmap_Click(object sender, EventArgs e)
        {
            if (this.CurrentActivatedPaintDocument == null)
                return;
            this.tsbmodeprofessional.Checked = false;
            this.tsbmodenamebitmap.Checked = true;
            this.CurrentActivatedPaintDocument.Model = PaperModel.Model.Bitmap;
        }

        private void menuItemInsert_DropDownOpened(object sender, EventArgs e)
        {
            if (this._currentPrinter == PrinterSeries.I || this._currentPrinter == PrinterSeries.T)
            {
                this.tsmInsertCable.Visible = true;
            }
            else
            {
                this.tsmInsertCable.Visible = false;
            }
        }

        /// <summary>
        /// The optional parameters let code call the insert commands directly, without event
        /// arguments. This one makes the horizontal text tool the active tool of the draw area.
        /// </summary>
        internal void TsmInsertText_Click(object sender = null, EventArgs e = null)
        {
            if (this._currentActivatedPaintDocument == null)
                return;
            var drawArea = this.CurrentActivatedPaintDocument.DrawArea;
            drawArea.ToolText.IsVertical = false;
            drawArea.ActiveTool = drawArea.ToolText;
        }

        internal void TsmInsertArrangeText_Click(object sender = null, EventArgs e = null)
        {
            if (this._currentActivatedPaintDocument == null)
                return;
            var drawArea = this._currentActivatedPaintDocument.DrawArea;
            // The arrange-text dialog builds the object itself. It is added to the draw area and
            // repainted only on OK, and the form is disposed either way.
            var frm = new ArrangeTextForm();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                var drawArrangeText = frm.DrawArrangeText;
                drawArea.AddNewObject(drawArrangeText, false, true);
                drawArea.Invalidate();
            }

            frm.Dispose();
        }

        internal void TsmInsertBarcode_Click(object sender = null, EventArgs e = null)
        {
            if (this._currentActivatedPaintDocument == null)
                return;
            // The barcode built by the dialog has its bitmap initialised and its changes applied
            // before it is added, then the draw area is repainted and the document brought
            // forward.
            var barCodeSettingsForm = new BarCodeFormEx();
            if (barCodeSettingsForm.ShowDialog(this) == DialogResult.OK)
            {
                var drawArea = this._currentActivatedPaintDocument.DrawArea;
                var drawBarCode = barCodeSettingsForm.DrawBarCode;
                drawBarCode.InitBitmap();
                drawBarCode.ApplyChanged();
                drawArea.AddNewObject(drawBarCode, false, true);
                drawArea.Invalidate();
                this._currentActivatedPaintDocument.Show();
            }

            barCodeSettingsForm.Dispose();
        }

        internal void GS1Code_Click(object sender = null, EventArgs e = null)
        {
            if (this._currentActivatedPaintDocument == null)
                return;
            // Same flow as the plain barcode command, using the GS1 dialog.
            var barCodeSettingsForm = new GS1CodeForm();
            if (barCodeSettingsForm.ShowDialog(this) == DialogResult.OK)
            {
                var drawArea = this._currentActivatedPaintDocument.DrawArea;
                var drawBarCode = barCodeSettingsForm.DrawBarCode;
                drawBarCode.InitBitmap();
                drawBarCode.ApplyChanged();
                drawArea.AddNewObject(drawBarCode, false, true);
                drawArea.Invalidate();
                this._currentActivatedPaintDocument.Show();
            }

            barCodeSettingsForm.Dispose();
        }

        /// <summary>
        /// AI recognition pipeline: pick an image file, correct it under a 30-second progress
        /// dialog, let the user edit it, then run recognition with no time limit and apply the
        /// result to the active draw area. Cancelling at any step returns without changes.
        /// </summary>
        internal void AIRecoginze_Click(object sender = null, EventArgs e = null)
        {
            if (this._currentActivatedPaintDocument == null)
                return;

            var drawArea = this._currentActivatedPaintDocument.DrawArea;
            string imagePath;
            using (var openDialog = new OpenFileDialog())
            {
                openDialog.Title = MultiLanguage.GetContorlText("打开");
                openDialog.Filter = "图片文件|*.jpg;*.jpeg;*.png;*.bmp;*.tif;*.tiff|所有文件|*.*";
                openDialog.InitialDirectory = GetLastImageFolder();
                openDialog.FileName = "";
                if (openDialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // The chosen file's folder is remembered so the next open dialog starts there,
                // through GetLastImageFolder.
                RememberImageFolder(openDialog.FileName);
                imagePath = openDialog.FileName;
            }

            // Returns null if correction failed, threw or timed out. In that case the edit form is
            // opened from the original file path instead.
            var correctedBitmap = this.CorrectImageWithProgress(imagePath);
            System.Drawing.Bitmap correctPrintEditedBitmap = null;//存储编辑打印状态下校正之后的图片的Bitmap
            try
            {
                // using accepts a null bitmap. The corrected bitmap is disposed once the edit form
                // closes, while the edited ResultBitmap is held separately and outlives it.
                using (correctedBitmap)
                {
                    using (var editForm = correctedBitmap != null
                               ? new ImageEditForm(correctedBitmap)
                               : new ImageEditForm(imagePath))
                    {
                        // Cancelling the editor returns from inside the usings, so both the form
                        // and the corrected bitmap are still disposed.
                        if (editForm.ShowDialog(this) != DialogResult.OK)
                            return;
                        correctPrintEditedBitmap = editForm.ResultBitmap;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("图片预处理失败：") + ex.Message);
                return;
            }
            if (correctPrintEditedBitmap == null)
                return;

            // The wait cursor is set here and restored in finally, on the success path and on
            // every early return.
            var oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                AIRecognitionResult result = null;
                try
                {
                    bool timedOut;
                    // A timeout of 0 disables the time limit, so the dialog stays up until
                    // recognition finishes. An exception thrown inside the task is not rethrown by
                    // RunWithProgress: it ends up as a null result and the generic failure
                    // message.
                    result = this.RunWithProgress(() => AIRecognitionUtil.RecognizeCorrectedAndApply(drawArea, correctPrintEditedBitmap, null), MultiLanguage.GetContorlText("正在识别图文，请稍候..."), 0, out timedOut);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("AI 识别异常：") + ex.Message);
                    return;
                }
                if (result == null || !result.Success)
                {
                    // A failed result's own ErrorMessage is shown when present. A null result or a
                    // null message falls back to the localised failure text.
                    MessageBox.Show(this, (result != null ? result.ErrorMessage : null) ?? MultiLanguage.GetContorlText("AI 识别失败"));
                    return;
                }
                this._currentActivatedPaintDocument.Show();
            }
            finally
            {
                Cursor.Current = oldCursor;
                try
                {
                    // The edited bitmap belongs to this method once the editor returns it, so it
                    // is disposed whether recognition succeeded or failed.
                    correctPrintEditedBitmap.Dispose();//释放用于存储编辑打印状态下校正的图片的Bitmap
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Correction gets 30000 ms both as its own argument and as the dialog timeout. On timeout
        /// the default, null, is returned, and a bitmap that arrives late is disposed by
        /// RunWithProgress.
        /// </summary>
        private Bitmap CorrectImageWithProgress(string imagePath)
        {
            bool timedOut;
            return this.RunWithProgress(() => AIRecognitionUtil.CorrectImage(imagePath, 30000), MultiLanguage.GetContorlText("正在纠正图片，请稍候..."), 30000, out timedOut);
        }

        /// <summary>
        /// Runs action on a thread-pool task while a modal marquee dialog keeps the UI responsive.
        /// It returns the task's result; default(T) if the task faulted; or default(T) with
        /// timedOut set if timeoutMs &gt; 0 and that much time passed first.
        /// </summary>
        private T RunWithProgress<T>(Func<T> action, string message, int timeoutMs, out bool timedOut)
        {
            T result = default(T);
            bool didTimeOut = false;
            timedOut = false;
            // The task starts before the dialog exists, so very short actions may already be done
            // by the first timer tick.
            var task = Task.Factory.StartNew(action);
            using (Form waitForm = new Form())
            using (ProgressBar progressBar = new ProgressBar())
            using (Label messageLabel = new Label())
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                waitForm.Text = MultiLanguage.GetContorlText("提示");
                waitForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                waitForm.StartPosition = FormStartPosition.CenterParent;
                waitForm.ClientSize = new Size(330, 92);
                waitForm.ControlBox = false;
                waitForm.ShowInTaskbar = false;
                waitForm.UseWaitCursor = true;
                messageLabel.AutoSize = false;
                messageLabel.TextAlign = ContentAlignment.MiddleCenter;
                messageLabel.Text = message;
                messageLabel.SetBounds(15, 12, 300, 26);
                progressBar.Style = ProgressBarStyle.Marquee;
                progressBar.MarqueeAnimationSpeed = 25;
                progressBar.SetBounds(25, 51, 280, 18);
                waitForm.Controls.Add(messageLabel);
                waitForm.Controls.Add(progressBar);

                Stopwatch stopwatch = Stopwatch.StartNew();
                timer.Interval = 100;
                // Polls every 100 ms on the UI thread, because ShowDialog runs its own message
                // loop. Closing waitForm ends that loop and lets the method continue.
                timer.Tick += delegate(object s, EventArgs evt)
                {
                    if (task.IsCompleted)
                    {
                        if (task.Status == TaskStatus.RanToCompletion)
                            result = task.Result;
                        else
                        {
                            // Reading Exception marks the fault as observed, so it is not reported
                            // later as an unobserved task exception. The result stays default(T).
                            AggregateException ignored = task.Exception;
                        }

                        waitForm.Close();
                    }
                    else if (timeoutMs > 0 && stopwatch.ElapsedMilliseconds >= timeoutMs)
                    {
                        didTimeOut = true;
                        waitForm.Close();
                    }
                };
                // The timer starts only once the dialog is shown, so a Close from a tick never
                // reaches a form that has not opened yet. The stopwatch already runs from
                // construction.
                waitForm.Shown += delegate(object s, EventArgs evt)
                {
                    timer.Start();
                };
                waitForm.ShowDialog(this);
                timer.Stop();
                stopwatch.Stop();
            }

            // From here on, the timed-out path owns any result the task produces and must release
            // it, because the caller receives default(T).
            timedOut = didTimeOut;
            if (didTimeOut)
            {
                // The task may have finished between the timeout tick and this check. A completed
                // IDisposable result, such as a Bitmap, is disposed at once.
                if (task.IsCompleted)
                {
                    if (task.Status == TaskStatus.RanToCompletion)
                    {
                        IDisposable disposable = task.Result as IDisposable;
                        if (disposable != null)
                        {
                            try
                            {
                                disposable.Dispose();
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        AggregateException ignored = task.Exception;
                    }
                }
                else
                {
                    // A task still running is left to finish on its own. The continuation disposes
                    // its result, or observes its exception, whenever it completes.
                    task.ContinueWith(delegate(Task<T> completed)
                    {
                        if (completed.Status == TaskStatus.RanToCompletion)
                        {
                            IDisposable disposable = completed.Result as IDisposable;
                            if (disposable != null)
                            {
                                try
                                {
                                    disposable.Dispose();
                                }
                                catch
                                {
                                }
                            }
                        }
                        else
                        {
                            AggregateException ignored = completed.Exception;
                        }
                    });
                }

                return default(T);
            }

            // Holds the value captured by the tick handler, or default(T) if the task faulted.
            return result;
        }
    }
}
