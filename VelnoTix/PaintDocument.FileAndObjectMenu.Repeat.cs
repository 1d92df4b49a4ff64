/*
 * Saves, loads and spreads label projects for a document tab, and handles its object context menu.
 * SaveRecentFile draws a thumbnail of the current page into a per-printer recent-files folder,
 * then reuses SaveProjectFile to write the project next to it. SaveProjectFile and
 * SaveProjectFileCloud both call BuildCurrentPageVO and refresh the page model in ProjectVO before
 * turning it into JSON; the first writes it to disk and the second posts it to a web API.
 * OpenProject reads the JSON, patches it, rebuilds the view through InitProject and copies any
 * Excel data-source settings into shared global state. The copy and apply methods push serialized
 * selections or styles from the current page into other pages and then refresh the preview pane.
 */
using Aspose.Words;
using ESBasic.CloneSimulator;
using Newtonsoft.Json;
using VelnoTix.Global;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
    using VelnoTix.Properties;
    using System.Drawing.Drawing2D;

    public partial class PaintDocument : DockContent
    {
        #region private methods

        /// <summary>
        /// Writes the current page as the per-printer recent file: a .sef project plus a PNG
        /// thumbnail with the same base name in the same folder. Any exception from any step is
        /// caught and discarded, so callers get no signal that the save failed.
        /// </summary>
        internal void SaveRecentFile()
        {
            try
            {
                // The folder is templates\RecentFiles\<current printer> under the startup
                // directory, so each printer value keeps its own recent file.
                string strPath = System.Windows.Forms.Application.StartupPath + "\\templates\\RecentFiles\\" + MainForm.Instance._currentPrinter.ToString();
                if (!Directory.Exists(strPath))
                    Directory.CreateDirectory(strPath);

                // CurrentOpenedFileName is pointed at the fixed recent path so that
                // SaveProjectFile below writes there. It is cleared again at the end.
                CurrentOpenedFileName = strPath + "\\" +MultiLanguage.GetContorlText("最近文件") + ".sef";
                PageVO pageVO = this.CurrentPageVO;
                // Drawing box inside the 200x100 bitmap, with a 3-pixel margin on every side (3 +
                // 194 + 3 = 200 and 3 + 94 + 3 = 100).
                RectangleF outerRect = new RectangleF(3, 3, 194, 94);

                // Page size in pixels. A PageLength of 0 falls back to the model's tape length.
                // For example, a length of 40 with DPI 8 gives pixelW 320, and a tape width of 10
                // gives pixelH 80.
                int pixelW = (int)((pageVO.PageLength == 0 ? DrawArea.PageBackground.Model.TapeLength : pageVO.PageLength) * DrawArea.DPI);
                int pixelH = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);

                // In vertical orientation the two values swap: pixelH holds the length and pixelW
                // the tape width.
                if (DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical)
                {
                    pixelH = (int)((pageVO.PageLength == 0 ? DrawArea.PageBackground.Model.TapeLength : pageVO.PageLength) * DrawArea.DPI);
                    pixelW = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                }

                // Layouts with more than one label across or down use the paper bounds instead,
                // which span the whole sheet.
                if (DrawArea.PageBackground.Model.VCount > 1 || DrawArea.PageBackground.Model.HCount > 1)
                {
                    pixelH = DrawArea.PageBackground.PaperBounds.Height;
                    pixelW = DrawArea.PageBackground.PaperBounds.Width;
                }

                // Returns before either file is written when a dimension is zero. This also keeps
                // the scale divisions below from dividing by zero.
                if (pixelW * pixelH == 0)
                    return;

                using (Bitmap bmp = new Bitmap(200, 100))
                {
                    using (Graphics gBmp = Graphics.FromImage(bmp))
                    {
                        gBmp.Clear(Color.White);

                        // The transform set up below is undone in the finally block, whether or
                        // not an item fails to draw.
                        GraphicsState state = gBmp.Save();
                        try
                        {
                            if (DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical)
                            {
                                // The vertical branch fits pixelH against the box width and pixelW
                                // against its height. It takes the smaller ratio so the whole page
                                // fits, then centres the scaled box.
                                float mustScale = Math.Min(outerRect.Width / pixelH, outerRect.Height / pixelW);
                                float w = pixelH * mustScale;
                                float h = pixelW * mustScale;
                                float mustLeft = outerRect.Left + (outerRect.Width - w) / 2;
                                float mustTop = outerRect.Top + (outerRect.Height - h) / 2;
                                // The origin moves to the bottom-left corner of the centred box.
                                // The -90° rotation then makes the drawing's x axis run up the
                                // thumbnail.
                                gBmp.TranslateTransform(mustLeft, mustTop + h);
                                gBmp.ScaleTransform(mustScale, mustScale);
                                gBmp.RotateTransform(-90);
                            }
                            else
                            {
                                // Fit for horizontal pages, worked with the 320x80 page: scale =
                                // min(194/320, 94/80) = 0.60625. That gives a 194x48.5 box, left
                                // 3, top 3 + (94 - 48.5)/2 = 25.75.
                                float mustScale = Math.Min(outerRect.Width / pixelW, outerRect.Height / pixelH);
                                float w = pixelW * mustScale;
                                float h = pixelH * mustScale;
                                float mustLeft = outerRect.Left + (outerRect.Width - w) / 2;
                                float mustTop = outerRect.Top + (outerRect.Height - h) / 2;
                                gBmp.TranslateTransform(mustLeft, mustTop);
                                gBmp.ScaleTransform(mustScale, mustScale);
                            }
                            // Items are rebuilt from the JSON stored in the PageVO, not taken from
                            // the live canvas objects. If any item fails, the loop ends at the
                            // catch below, later items are left out, and the PNG is still saved.
                            for (int i = 0; i < pageVO.Items.Count; i++)
                            {
                                DrawItemVO item = pageVO.Items[i];
                                DrawObject drawObj = JsonConvert.DeserializeObject(item.Json, jsonSerializerSettings) as DrawObject;
                                if (drawObj is DrawBarCode)
                                {
                                    DrawBarCode barCode = (DrawBarCode)drawObj;

                                    // Excel-bound barcodes are refreshed for the page's RowIndex
                                    // using their own merge and title flags. InitBitmap follows so
                                    // the bitmap matches the refreshed value before it is drawn.
                                    if (barCode.IsBdExcel)
                                    {
                                        barCode.UpdateExcelBarCode(pageVO.RowIndex, barCode.IsMerge, barCode.IsIncludeTitle);
                                    }
                                    barCode.InitBitmap();
                                }
                                drawObj.ApplyChanged();
                                drawObj.DrawPreview(gBmp);
                            }
                        }
                        catch
                        {

                        }
                        finally
                        {
                            gBmp.Restore(state);
                        }
                    }
                    // Saved after the Graphics is disposed, under the same localized base name as
                    // the .sef file.
                    bmp.Save(strPath + "\\" + MultiLanguage.GetContorlText("最近文件") + ".png");
                }
                // IsRecentFile is switched off around the call. Otherwise SaveProjectFile would
                // see the recent path with the flag on, blank the name and open Save As instead of
                // writing.
                IsRecentFile = false;
                SaveProjectFile();
                IsRecentFile = true;
                // Cleared so the document does not stay bound to the recent-file path.
                CurrentOpenedFileName = "";
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 存为本地文件
        /// </summary>
        internal void SaveProjectFile()
        {
            // When the name is empty, or gets blanked by the checks below, the method hands off to
            // Save As. Otherwise it writes the project JSON to the current path. Errors from both
            // the preparation and the write show the same error box.
            try
            {
                if (!string.IsNullOrEmpty(CurrentOpenedFileName))
                {
                    // The recent-file path counts as no name while IsRecentFile is true, so a
                    // normal save never overwrites the recent slot.
                    if ((System.Windows.Forms.Application.StartupPath + "\\templates\\RecentFiles\\" + MainForm.Instance._currentPrinter.ToString() + "\\" +MultiLanguage.GetContorlText("最近文件") + ".sef").Equals(CurrentOpenedFileName) && IsRecentFile)
                    {
                        CurrentOpenedFileName = "";
                    }
                }

                //如果是内置文档先置为空,强制另存为
                if (!string.IsNullOrEmpty(CurrentOpenedFileName))
                {
                    // Paths inside templates\RecentFiles are excluded from this test, which is
                    // what lets SaveRecentFile write there. The test is a plain prefix and
                    // substring comparison on the path strings.
                    if (CurrentOpenedFileName.StartsWith(System.Windows.Forms.Application.StartupPath) && !CurrentOpenedFileName.Contains(System.Windows.Forms.Application.StartupPath + "\\templates\\RecentFiles\\"))
                    {
                        CurrentOpenedFileName = "";
                    }
                }

                if (string.IsNullOrEmpty(CurrentOpenedFileName))
                {
                    //另存为
                    this._isUpdateText = true;
                    // _isUpdateText is set before Save As takes over. This method then returns
                    // without writing anything itself.
                    this.SaveProjectFileAs();
                    return;
                }

                string fileName = CurrentOpenedFileName;
                // BuildCurrentPageVO must run first so canvas edits reach ProjectVO.Pages before
                // serialization. The page model, its JSON and the label kind name are then
                // refreshed from DrawArea.
                this.BuildCurrentPageVO();
                this.ProjectVO.PageModel = this.DrawArea.PageModel.Clone();
                this.ProjectVO.PageModel.ModelJson = this.DrawArea.GetModelJson();
                this.ProjectVO.LabelKindName = this.DrawArea.LabelKind?.KindName;

                // Each multi-stage page's items are deserialized only to count Excel-bound ones.
                // The first page with any such item attaches a DataBaseMessage and stops the loop,
                // so pages after it keep their IsMultiStage flag. Earlier multi-stage pages with
                // none have the flag cleared.
                for (int i = 0; i < this.ProjectVO.Pages.Count; i++)
                {
                    if (this.ProjectVO.Pages[i].IsMultiStage)
                    {
                        int count = 0;
                        for (int j = 0; j < this.ProjectVO.Pages[i].Items.Count; j++)
                        {
                            DrawObject drawObj = JsonConvert.DeserializeObject<DrawObject>(this.ProjectVO.Pages[i].Items[j].Json, jsonSerializerSettings);
                            if (drawObj.IsBdExcel)
                            {
                                count++;
                            }
                        }
                        if (count > 0)
                        {
                            // The database name is the text after the last backslash of the
                            // connection string, e.g. "C:\data\list.xlsx" gives "list.xlsx". With
                            // no backslash, LastIndexOf returns -1 and the whole string is kept.
                            string database = GlobalParam.ConnectionString.Substring(GlobalParam.ConnectionString.LastIndexOf('\\') + 1);
                            // A null or empty column list is stored as null. The main Excel form's
                            // current data table goes in with the other global settings.
                            DataBaseMessage dataBaseMessage = new DataBaseMessage(true, database, GlobalParam.TableName, GlobalParam.FirstIsTitle
                                , ShareMemery.PrintExcel.ColumnName == null || ShareMemery.PrintExcel.ColumnName.Count <= 0 ? null : ShareMemery.PrintExcel.ColumnName, MainForm.Instance.m_excelForm.mainDataTable);
                            this.ProjectVO.DataBaseMessage = dataBaseMessage;
                            break;
                        }
                        else
                        {
                            //标记设置成false
                            this.ProjectVO.Pages[i].IsMultiStage = false;
                        }
                    }
                }
                // The project object itself is serialized with default settings, while item JSON
                // inside it was produced earlier with jsonSerializerSettings.
                var json = JsonConvert.SerializeObject(this.ProjectVO);
                try
                {
                    // Only after a successful UTF-8 write does the path go onto history, the title
                    // update and ModifyFlag clear.
                    System.IO.File.WriteAllText(fileName, json, System.Text.Encoding.UTF8);
                    Utils.HistoryManager.Push(CurrentOpenedFileName);
                    this.UpdateFormTitle();
                    this.ModifyFlag = false;

                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, MultiLanguage.GetContorlText("保存失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, MultiLanguage.GetContorlText("保存失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uploads the project as a personal template instead of writing a file. A missing name is
        /// asked for through a rename dialog, and cancelling returns without saving. Exceptions
        /// outside the inner try are swallowed without a message.
        /// </summary>
        internal void SaveProjectFileCloud()
        {
            try
            {
                if (string.IsNullOrEmpty(CurrentOpenedFileName))
                {
                    DialogForms.CommonRenameDialog dialog = new DialogForms.CommonRenameDialog(string.Empty);
                    dialog.Text = MultiLanguage.GetContorlText("文件名");
                    if (dialog.ShowDialog(MainForm.Instance) == System.Windows.Forms.DialogResult.OK)
                    {
                        CurrentOpenedFileName = dialog.NewName;
                    }
                    else
                    {
                        return;
                    }
                }

                string fileName = CurrentOpenedFileName;
                // A .sef ending, matched case-insensitively, is removed.
                // Path.GetFileNameWithoutExtension also drops any folder part, so a full path
                // becomes a bare name. Other names are sent as they are.
                if (fileName.EndsWith(".sef", StringComparison.OrdinalIgnoreCase))
                {
                    fileName = Path.GetFileNameWithoutExtension(fileName);
                }
                // As in SaveProjectFile, the current page is built into ProjectVO before
                // serializing, but the label kind and multi-stage data are not refreshed here.
                this.BuildCurrentPageVO();
                this.ProjectVO.PageModel = this.DrawArea.PageModel.Clone();
                this.ProjectVO.PageModel.ModelJson = this.DrawArea.GetModelJson();
                var json = JsonConvert.SerializeObject(this.ProjectVO);
                try
                {
                    PersonalTemplate model = new PersonalTemplate();
                    model.Content = json;
                    model.TerminalType = 3;
                    model.Name = fileName;
                    model.BackgroundImageUrl = "";
                    model.ClassName = "";
                    int printType = -1;
                    // When the status-bar label is longer than 4 characters, the text after its
                    // full-width colon '：' is taken as the printer name. The first DeviceType
                    // whose name contains it, ignoring case, wins. If there is no such colon,
                    // index 1 throws and the inner catch shows the error.
                    if (MainForm.Instance.tsblblPrintName.Text.Length > 4)
                    {
                        string printerName = MainForm.Instance.tsblblPrintName.Text.Split(new char[] { '：' })[1];
                        foreach (DeviceType deviceType in Enum.GetValues(typeof(DeviceType)))
                        {
                            if (deviceType.ToString().ToUpperInvariant().Contains(printerName.ToUpperInvariant()))
                            {
                                printType = (int)deviceType;
                                break;
                            }
                        }
                    }
                    // If no DeviceType matched, the project's printer series picks one. Any series
                    // not listed gives 0.
                    if (printType == -1)
                    {
                        switch (this.ProjectVO.PrinterSerie.PrinterSerie)
                        {
                            case PrinterSerie.J16:
                                printType = (int)DeviceType.Vellevia_J16;
                                break;
                            case PrinterSerie.T50M:
                                printType = (int)DeviceType.Vellevia_T50;
                                break;
                            case PrinterSerie.T50P:
                                printType = (int)DeviceType.Vellevia_T50Pro;
                                break;
                            case PrinterSerie.T11:
                                printType = (int)DeviceType.Vellevia_T11;
                                break;
                            case PrinterSerie.J50Pro:
                                printType = (int)DeviceType.Vellevia_J50Pro;
                                break;
                            case PrinterSerie.J18:
                                printType = (int)DeviceType.Vellevia_J18;
                                break;
                            default:
                                printType = 0;
                                break;
                        }
                    }
                    model.DeviceType = printType;
                    // The page model's JSON is parsed as a GeneralModel to supply the size, id and
                    // paper type below.
                    var pageModel = JsonConvert.DeserializeObject<GeneralModel>(this.ProjectVO.PageModel.ModelJson);

                    int paperType = 0;
                    // paperType is 1 for the 40x10mm model or any of the three listed image keys,
                    // and 3 for everything else.
                    if (this.ProjectVO.PageModel.Name.Equals("40x10mm") || this.ProjectVO.PageModel.ImageKey.Equals("旗形标签.png") || this.ProjectVO.PageModel.ImageKey.Equals("标牌1.png") || this.ProjectVO.PageModel.ImageKey.Equals("标牌2.png"))
                    {
                        paperType = 1;
                    }
                    else
                    {
                        paperType = 3;
                    }

                    // Height comes from tape width and Width from tape length, truncated to whole
                    // numbers (12.7 becomes 12).
                    model.Height = (int)pageModel.TapeWidth;
                    model.Width = (int)pageModel.TapeLength;
                    model.ID = pageModel.ID;
                    model.IsTemplate = false;
                    // Material code: double-layer translucent gives 3, translucent 2, tag 4, and
                    // any other paper type 1.
                    model.MaterialType = pageModel.PaperType == PaperType.DoubleLayerTranslucent ? 3 : pageModel.PaperType == PaperType.Translucent ? 2 : pageModel.PaperType == PaperType.Tag ? 4 : 1;
                    model.PaperType = paperType;
                    model.ThumbnailUrl = "";
                    model.UserId = ShareMemery.ID;
                    // The template is posted as JSON and the reply is parsed as a Result.
                    var result = WebApiUtils.HttpPost("https://api.labelcloud.example:8788/api/upload/SavePersonalTemplate", JsonConvert.SerializeObject(model));
                    var FrameResult = JsonConvert.DeserializeObject<Result>(result);
                    // A ResultCode of 0 is success and clears ModifyFlag. Any other code leaves
                    // the document marked modified and shows the server's ErrorMsg.
                    if (FrameResult.ResultCode == 0)
                    {
                        this.UpdateFormTitle();
                        this.ModifyFlag = false;
						MessageBox.Show(this, MultiLanguage.GetContorlText("保存成功"), MultiLanguage.GetContorlText("保存云端"), MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show(this, FrameResult.ErrorMsg, MultiLanguage.GetContorlText("保存云端"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, MultiLanguage.GetContorlText("保存失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 公开方法

        /// <summary>
        /// File content takes priority. The projectVO argument is used only when the file is
        /// missing or empty. Returns false when neither gives a project. An IOException shows an
        /// error, closes this form and returns false; other exception types propagate to the
        /// caller.
        /// </summary>
        public bool OpenProject(string fileName = "", ProjectVO projectVO = null)
        {

            //是否正在打开
            this._bIsOpening = true;
            try
            {
                string json = "";
                if (File.Exists(fileName))
                {
                    json = File.ReadAllText(fileName);
                    if (json.Contains("HandyLabels."))
                    {
                        //包含旧的命名空间
                        json = json.Replace("HandyLabels.", "Vellevia.");
                    }

                    // Inside the project file, item JSON is stored as string values, so keys
                    // appear with escaped quotes. These replacements turn exactly
                    // \"MirrorImage\":false and :true, with no spaces, into 0 and 1.
                    if (json.Contains("MirrorImage"))
                    {
                        try
                        {
                            json = json.Replace("\\\"MirrorImage\\\":false", "\\\"MirrorImage\\\":0");
                            json = json.Replace("\\\"MirrorImage\\\":true", "\\\"MirrorImage\\\":1");
                        }
                        catch (Exception ex)
                        {
                            
                        }
                    }
                }
                // With no readable file and a null projectVO, ProjectVO becomes null. InitProject
                // then does nothing and false is returned below.
                this.ProjectVO = !string.IsNullOrEmpty(json) ? JsonConvert.DeserializeObject<ProjectVO>(json) : projectVO;
                // Projects of either custom label kind that came from a .sef file go to
                // SaveDIYFile before the view is built.
                if (this.ProjectVO != null && ("自定义".Equals(this.ProjectVO.LabelKindName) || "DIY".Equals(this.ProjectVO.LabelKindName)) && ".sef".Equals(System.IO.Path.GetExtension(fileName)))
                {
                    SaveDIYFile(this.ProjectVO);
                }
                this.InitProject();
                // Only .sef files become the current file name and enter history. An empty
                // fileName has an empty extension, so the title is left alone.
                if(".sef".Equals(System.IO.Path.GetExtension(fileName)))
                {
                    CurrentOpenedFileName = fileName;
                    Utils.HistoryManager.Push(CurrentOpenedFileName);
                    this.UpdateFormTitle();
                }

                //打开完成
                this._bIsOpening = false;
                if (this.ProjectVO == null)
                    return false;
                if (this.ProjectVO.DataBaseMessage != null)
                {
                    // For a connected Excel source, the saved path, sheet, title flag and columns
                    // are copied into global state. The workbook is reloaded only if its file
                    // still exists. The project's stored table fills in only when the Excel form
                    // has none.
                    if(this.ProjectVO.DataBaseMessage.IsCnnect)
                    {
                        GlobalParam.ConnectionString = this.ProjectVO.DataBaseMessage.DataPath;
                        GlobalParam.TableName = this.ProjectVO.DataBaseMessage.Sheet;

                        if (File.Exists(this.ProjectVO.DataBaseMessage.DataPath))
                        {
                            MainForm.Instance.m_excelForm.ExcelForm_Load(null, null);
                        }
                        MainForm.Instance._isOpen = true;
                        GlobalParam.Category = DBCategory.Excel;
                        GlobalParam.FirstIsTitle = this.ProjectVO.DataBaseMessage.FirstIsTitle;
                        ShareMemery.PrintExcel = new PrintExcelModel();
                        ShareMemery.PrintExcel.ColumnName = new List<string>();
                        ShareMemery.PrintExcel.ColumnName = this.ProjectVO.DataBaseMessage.ColumnName;
                        if (MainForm.Instance.m_excelForm.mainDataTable == null)
                        {
                            MainForm.Instance.m_excelForm.mainDataTable = this.ProjectVO.DataBaseMessage.Data;
                            MainForm.Instance.m_excelForm.IsSaveExcel = true;
                        }
                        if(ShareMemery.PrintExcel.ExcelData == null)
                        {
                            ShareMemery.PrintExcel.ExcelData = MainForm.Instance.m_excelForm.mainDataTable;
                        }

                        // Any page flagged IsRatate180 turns on rotation for Excel printing.
                        // Nothing here turns it off, so a true value left from earlier stays.
                        foreach (var item in this.ProjectVO.Pages)
                        {
                            if(item!=null && item.IsRatate180)
                            {
                                ShareMemery.PrintExcel.IsRotate180 = true;
                            }
                        }
                    }
                }

                return true;
            }
            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, MultiLanguage.GetContorlText("打开失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return false;
            }
        }
        /// <summary>
        /// The tab caption is the bare file name. The template id is that name with every ".sef"
        /// removed, so "C:\x\tag.sef" gives caption "tag.sef" and id "tag".
        /// </summary>
        void UpdateFormTitle()
        {
            Text = Path.GetFileName(CurrentOpenedFileName);
            MainForm.Instance.CurrentTemplateId = this.Text.Replace(".sef", "");
        }
        #endregion

        #region 控件响应方法

        private void drawObjectMenu_Opening(object sender, CancelEventArgs e)
        {
            this.SetDrawObjectMenuState();
        }

        private void drawObjectMenu_Opened(object sender, EventArgs e)
        {
            // Outside Chinese, each top-level item and the direct sub-items of menu items are
            // passed through the translator on every opening. Deeper levels are not touched.
            if (MultiLanguage.DefaultLanguage != "Chinese")
            {
                for (int i = 0; i < this.drawObjectMenu.Items.Count; i++)
                {
                    this.drawObjectMenu.Items[i].Text = MultiLanguage.GetContorlText(this.drawObjectMenu.Items[i].Text);
                    var item = this.drawObjectMenu.Items[i] as ToolStripMenuItem;
                    if (item == null)
                        continue;
                    if (item.DropDown.Items.Count > 0)
                    {
                        for (int j = 0; j < (this.drawObjectMenu.Items[i] as ToolStripMenuItem).DropDown.Items.Count; j++)
                        {
                            (this.drawObjectMenu.Items[i] as ToolStripMenuItem).DropDown.Items[j].Text = MultiLanguage.GetContorlText((this.drawObjectMenu.Items[i] as ToolStripMenuItem).DropDown.Items[j].Text);
                        }
                    }
                }
            }
            this.SetDrawObjectMenuState();
        }

        /// <summary>
        /// Clear starts disabled and is enabled only for a single selected table. Properties ends
        /// up enabled exactly when the first selected object is a rectangle, line or guide line,
        /// whatever the count. Lock is set only for a single selection. Switch is hidden and
        /// emptied every time.
        /// </summary>
        private void SetDrawObjectMenuState()
        {
            this.tsmClear.Enabled = false;
            this.tsmProperty.Enabled = this.DrawArea.SelectionObjects.Count == 1;
            if (this.DrawArea.SelectionObjects.Count > 0 &&
                (this.DrawArea.SelectionObjects[0] is DrawRectangle
                || this.DrawArea.SelectionObjects[0] is DrawLine
                || this.DrawArea.SelectionObjects[0] is DrawGuideLine))
            {
                this.tsmProperty.Enabled = true;
            }
            else
            {
                this.tsmProperty.Enabled = false;
            }
            this.tsmSwitch.Visible = false;
            this.tsmSwitch.DropDownItems.Clear();
            if (this.DrawArea.SelectionObjects.Count == 1)
            {
                DrawObject obj = this.DrawArea.SelectionObjects[0];
                this.tsmLock.Enabled = !obj.Locked;
                if (this.DrawArea.SelectionObjects[0] is DrawTable)
                {
                    this.tsmClear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Delegates to the side tool form, which decides what gets added to favourites.
        /// </summary>
        public void tsmAdd2Favorite_Click(object sender, EventArgs e)
        {
            RightSideToolForm.Instance.AddDrawObject2Favorite();
        }

        /// <summary>
        /// Z-order commands go to the main form's handlers with this menu's sender and arguments.
        /// </summary>
        private void tsmZIndexTop_Click(object sender, EventArgs e)
        {
            MainForm.Instance.tsmZIndexTop_Click(sender, e);
        }

        private void tsmZIndexFront_Click(object sender, EventArgs e)
        {
            MainForm.Instance.tsmZIndexFront_Click(sender, e);
        }

        private void tsmZIndexBottom_Click(object sender, EventArgs e)
        {
            MainForm.Instance.tsmZIndexBottom_Click(sender, e);
        }

        private void tsmZIndexBack_Click(object sender, EventArgs e)
        {
            MainForm.Instance.tsmZIndexBack_Click(sender, e);
        }

        private void tsmCut_Click(object sender, EventArgs e)
        {
            this.DrawArea.CommandCut();
        }

        private void tsmCopy_Click(object sender, EventArgs e)
        {
            this.DrawArea.CommandCopy();
        }

        private void tsmPaste_Click(object sender, EventArgs e)
        {
            // Paste passes true to CommandPaste; cut, copy and delete take no arguments.
            this.DrawArea.CommandPaste(true);
        }

        private void tsmDelete_Click(object sender, EventArgs e)
        {
            this.DrawArea.CommandDelete();
        }

        /// <summary>
        /// The toolbar property button reuses the menu handler, so both behave the same.
        /// </summary>
        private void tsbProperty_Click(object sender, EventArgs e)
        {
            this.tsmProperty_Click(sender, e);
        }

        private void tsmLock_Click(object sender, EventArgs e)
        {
            this.Lock();
        }

        private void tsmUnlock_Click(object sender, EventArgs e)
        {
            this.Unlock();
        }

        private void tsmOtherPages_Click(object sender, EventArgs e)
        {
            this.CopyToOtherPages();
        }

        private void tsmFllowPages_Click(object sender, EventArgs e)
        {
            this.CopyToFllowPages();
        }

        private void tsmUnGroup_Click(object sender, EventArgs e)
        {
            this.DrawArea.CommandUnGroup();
        }

        private void tsmGroup_Click(object sender, EventArgs e)
        {
            this.DrawArea.CommandGroup();
        }
        /// <summary>
        /// 获取选中项
        /// </summary>
        /// <returns></returns>
        List<DrawItemVO> GetSelectionDrawItemVOs()
        {
            // Each selected object is serialized with jsonSerializerSettings and tagged with its
            // runtime type's full name. On any exception the partial list is dropped and an empty
            // list returned, which callers treat as nothing to copy.
            try
            {
                List<DrawObject> curr_items = this.DrawArea.SelectionObjects;
                List<DrawItemVO> list = new List<DrawItemVO>();
                foreach (DrawObject each in curr_items)
                {
                    string clsName = each.GetType().FullName;
                    string json = JsonConvert.SerializeObject(each, jsonSerializerSettings);

                    DrawItemVO item = new DrawItemVO() { ClassName = clsName, Json = json };
                    list.Add(item);
                }
                return list;
            }
            catch (Exception ex)
            {
            }

            return new List<DrawItemVO>();
        }

        private void tsmApplyOther_Click(object sender, EventArgs e)
        {
            ApplyToOtherPages();
        }

        private void tsmApplyFllow_Click(object sender, EventArgs e)
        {
            ApplyToFllowPages();
        }
        #endregion

        #region 公开方法
        /// <summary>
        /// 初始化工程
        /// </summary>
        public void InitProject()
        {
            // The order matters: background first, then the sub-page tabs must exist before the
            // saved OpenedPageIndex is selected, and then the canvas is painted from the selected
            // page.
            if (this.ProjectVO == null)
                return;
            //全局初始化
            this.InitPageBackground();
            this.InitSubPages();
            this.tabSubPages.SelectedIndex = this.ProjectVO.OpenedPageIndex;
            this.InitPaintboardByPageVO();
        }

        public void RefereshProject()
        {
        }
        public PageVO GetCurrentPage()
        {
            // The selected tab's Tag holds its PageVO. With no tab selected, SelectedTab is null
            // and this throws.
            return (PageVO)this.tabSubPages.SelectedTab.Tag;
        }
        /// <summary>
        /// Appends the selection to every page except the current one, comparing with Equals. The
        /// same DrawItemVO objects go into each target page. With AutoSizeFlag on, each target
        /// takes the current page's length.
        /// </summary>
        public void CopyToOtherPages()
        {
            List<DrawItemVO> list = this.GetSelectionDrawItemVOs();
            if (list.Count == 0)
                return;
            foreach (PageVO page in this.ProjectVO.Pages)
            {
                if (this.CurrentPageVO.Equals(page))
                {
                    continue;
                }
                else
                {
                    page.Items.AddRange(list);
                    if (MainForm.Instance.paintToolbarGroupPage.AutoSizeFlag)
                    {
                        page.PageLength = this.CurrentPageVO.PageLength;
                    }
                }
            }
            // IsUpdate is set before InitPagesPreview so the preview pane redraws with the changed
            // pages.
            RightSideToolForm.Instance.IsUpdate = true;
            RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
        }

        /// <summary>
        /// Copies every canvas object, not only the selection, into a newly added page and switches
        /// to its tab. An empty canvas creates a blank page instead, and ModifyFlag is not set on
        /// that path.
        /// </summary>
        public void CopyToNewPages()
        {
            List<DrawObject> drawObjects = this.DrawArea.items;
            if (drawObjects.Count == 0)
            {
                //显示一个空白页
                this.CreateNewSubPage();
                return;
            }
            List<DrawItemVO> list = new List<DrawItemVO>();
            foreach (DrawObject each in drawObjects)
            {
                string clsName = each.GetType().FullName;
                string json = JsonConvert.SerializeObject(each, jsonSerializerSettings);

                DrawItemVO item = new DrawItemVO() { ClassName = clsName, Json = json };
                list.Add(item);
            }
            if (list.Count == 0)
                return;
            this.ModifyFlag = true;
            PageVO currPage = this.ProjectVO.AddNewPageVO();
            TabPage newTab = this.AddSubPage(currPage);

            // The new page is found again by Equals, and the items are appended to it before its
            // tab is selected.
            foreach (PageVO page in this.ProjectVO.Pages)
            {
                if (currPage.Equals(page))
                    page.Items.AddRange(list);
            }
            this.tabSubPages.SelectedTab = newTab;
            RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
        }

        /// <summary>
        /// Only pages after the current one, in list order, receive the selection. The flag is set
        /// after the check, so the current page is skipped: with pages A, B, C, D and B current, C
        /// and D are updated.
        /// </summary>
        public void CopyToFllowPages()
        {
            List<DrawItemVO> list = this.GetSelectionDrawItemVOs();
            if (list.Count == 0)
                return;
            bool isFllow = false;
            foreach (PageVO page in this.ProjectVO.Pages)
            {
                if (isFllow)
                {
                    page.Items.AddRange(list);

                    if (MainForm.Instance.paintToolbarGroupPage.AutoSizeFlag)
                    {
                        page.PageLength = this.CurrentPageVO.PageLength;
                    }
                }
                if (this.CurrentPageVO.Equals(page))
                    isFllow = true;
            }

            RightSideToolForm.Instance.IsUpdate = true;
            RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
        }
        /// <summary>
        /// 复制样式到其他页
        /// </summary>
        public void ApplyToOtherPages()
        {
            // Returns when the selected tab's page is empty. Otherwise every other page goes
            // through ApplyToPage, which does the per-page work.
            if (this.GetCurrentPage().Items.Count == 0)
                return;
            foreach (PageVO page in this.ProjectVO.Pages)
            {
                if (this.CurrentPageVO.Equals(page))
                {
                    continue;
                }
                else
                {
                    this.ApplyToPage(page);
                }
            }
            RightSideToolForm.Instance.IsUpdate = true;
            RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
        }

        /// <summary>
        /// Same loop as ApplyToOtherPages, but each other page goes through TextSameToPage.
        /// </summary>
        public void TextSameToOtherPages()
        {
            if (this.GetCurrentPage().Items.Count == 0)
                return;
            foreach (PageVO page in this.ProjectVO.Pages)
            {
                if (this.CurrentPageVO.Equals(page))
                {
                    continue;
                }
                else
                {
                    this.TextSameToPage(page);
                }
            }
            RightSideToolForm.Instance.IsUpdate = true;
            RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
        }
        /// <summary>
        /// 复制样式到后续页
        /// </summary>
        public void ApplyToFllowPages()
        {
            // Walks the pages with the same ordering as CopyToFllowPages, applying the current
            // page's styles through ApplyToPage.
            if (this.GetCurrentPage().Items.Count == 0)
                return;
            bool isFllow = false;
            foreach (PageVO page in this.ProjectVO.Pages)
            {
                if (isFllow)
                {
                    this.ApplyToPage(page);
                }
                if (this.CurrentPageVO.Equals(page))
                    isFllow = true;
            }
            RightSideToolForm.Instance.IsUpdate = true;
            RightSideToolForm.Instance.InitPagesPreview(this.ProjectVO);
        }

        #endregion
    }
}
