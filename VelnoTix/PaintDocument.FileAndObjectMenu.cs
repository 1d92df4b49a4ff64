/*
 * Saves the open label project in three ways: to a per-printer recent-file slot with a 200x100 PNG
 * thumbnail, to a chosen .sef file, or to a cloud template service. It also opens a .sef file or
 * an in-memory ProjectVO and restores the project's Excel binding into shared global state, and it
 * drives the canvas context menu, including a "bind variable" submenu that is rebuilt each time it
 * opens. SaveRecentFile points CurrentOpenedFileName at the recent slot and clears IsRecentFile
 * around a call to SaveProjectFile, so that call writes there instead of prompting. Both save
 * paths call BuildCurrentPageVO and copy the DrawArea page model into ProjectVO before serialising
 * with Json.NET. Most menu handlers forward directly to DrawArea or MainForm commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.Utils;
using WeifenLuo.WinFormsUI.Docking;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.IO;

using VelnoTix.Utils;
using Font = System.Drawing.Font;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;
using VelnoTix.Global;
using VelnoTix.DialogForms;
using PrinterSerie = Vellevia.LibCore.Utils.PrinterSeries;

namespace VelnoTix
{
    public partial class PaintDocument : DockContent
    {
        /// <summary>
        /// Renders a thumbnail of the current page, then saves the project into the recent-file
        /// slot through SaveProjectFile. Any exception in the method is caught and ignored, so a
        /// failed recent save gives no message.
        /// </summary>
        internal void SaveRecentFile()
        {
            try
            {
                // The slot folder sits under the application folder and is keyed by the current
                // printer, so each printer has its own recent file. The folder is created on first
                // use.
                var strFloder = Application.StartupPath+ "\\templates\\RecentFiles\\" + MainForm.Instance._currentPrinter.ToString();
                if (!Directory.Exists(strFloder))
                {
                    Directory.CreateDirectory(strFloder);
                }
                // The file name is the localized text for the recent-file key, so the slot's name
                // depends on the UI language. The PNG saved later uses the same base name.
                CurrentOpenedFileName = strFloder + "\\" + MultiLanguage.GetContorlText("最近文件") + ".sef";
                var vo = CurrentPageVO;
                // The drawing area is the 200x100 bitmap inset by 3 pixels on each side, giving a
                // 194x94 rectangle.
                var bound = new RectangleF(3, 3, 194, 94);
                // A PageLength of 0 means the page uses the model's TapeLength. Example:
                // TapeLength 50, TapeWidth 25, DPI 8 gives width 400 and height 200.
                var width = (int)((vo.PageLength == 0 ? DrawArea.PageBackground.Model.TapeLength : vo.PageLength) * DrawArea.DPI);
                var height = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                // For vertical pages the two dimensions are swapped. In the example above, height
                // becomes 400 and width 200.
                if (DrawArea.PageBackground.Orientation == Orientation.Vertical)
                {
                    height = (int)((vo.PageLength == 0 ? DrawArea.PageBackground.Model.TapeLength : vo.PageLength) * DrawArea.DPI);
                    width = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                }
                // Pages holding more than one label across or down use the full paper bounds
                // instead of a single tape size.
                if(DrawArea.PageBackground.Model.VCount > 1 || DrawArea.PageBackground.Model.HCount > 1)
                {
                    height = DrawArea.PageBackground.PaperBounds.Height;
                    width = DrawArea.PageBackground.PaperBounds.Width;
                }

                // A zero dimension would give an infinite scale below. In that case the method
                // returns before any thumbnail or project file is written.
                if (height * width == 0) return;
                using (Bitmap map = new Bitmap(200, 100))
                {
                    using (Graphics g = Graphics.FromImage(map))
                    {
                        g.Clear(Color.White);
                        // The graphics state is saved so the finally block can undo the translate,
                        // scale and rotate steps.
                        var savedState = g.Save();

                        try
                        {
                            if (DrawArea.PageBackground.Orientation == Orientation.Vertical)
                            {
                                // The vertical page is drawn in its unrotated layout, then turned
                                // by -90 degrees, so its height maps to the thumbnail's width.
                                // Example: height 400, width 200 gives scalex = min(194/400,
                                // 94/200) = 0.47, w = 188, h = 94, tx = 6, ty = 3.
                                float scalex = Math.Min(bound.Width / (float)height, bound.Height / (float)width);
                                float w = height * scalex;
                                float h = width * scalex;
                                float tx = (bound.Left + (bound.Width - w) / 2);
                                float ty = (bound.Top + (bound.Height - h) / 2);
                                // The origin moves to the bottom-left corner of the fitted box (ty
                                // + h), because after a -90 degree rotation the drawing's x axis
                                // points upward from there.
                                g.TranslateTransform(tx, ty + h);
                                g.ScaleTransform(scalex, scalex);
                                g.RotateTransform(-90);
                            }
                            else
                            {
                                // The page is fitted by a uniform scale and centred in the box.
                                // Example: width 400, height 200 gives scale 0.47, a 188x94 image,
                                // and an origin at (6, 3).
                                float scale = Math.Min(bound.Width / (float)width, bound.Height / (float)height);
                                float w = width * scale;
                                float h = height * scale;
                                float tx = (bound.Left + (bound.Width - w) / 2);
                                float ty = (bound.Top + (bound.Height - h) / 2);

                                g.TranslateTransform(tx, ty);

                                g.ScaleTransform(scale, scale);
                            }
                            // Each item is deserialized fresh from the page's stored JSON with
                            // jsonSerializerSettings, so the thumbnail is drawn from copies and
                            // not from the live canvas objects.
                            for (int j = 0; j < vo.Items.Count; j++)
                            {
                                DrawItemVO itemVo = vo.Items[j];
                                DrawObject item = (DrawObject)JsonConvert.DeserializeObject(itemVo.Json, jsonSerializerSettings);
                                if (item is Vellevia.LibCore.DrawObjects.DrawBarCode)
                                {
                                    DrawBarCode bar = (DrawBarCode)item;
                                    // Excel-bound barcodes first load the value for the page's
                                    // RowIndex, so the preview shows that row's data. InitBitmap
                                    // then builds the barcode image.
                                    if(bar.IsBdExcel)
                                    {
                                        bar.UpdateExcelBarCode(vo.RowIndex, bar.IsMerge, bar.IsIncludeTitle);
                                    }
                                    bar.InitBitmap();
                                }
                                // ApplyChanged runs before DrawPreview for every item type, not
                                // only for barcodes.
                                item.ApplyChanged();

                                item.DrawPreview(g);
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            // If drawing fails part way, the empty catch lets execution reach the
                            // restore step. The thumbnail is then saved with whatever was drawn so
                            // far.
                            g.Restore(savedState);
                        }
                    }
                    // The thumbnail is written next to the .sef file with the same localized base
                    // name.
                    map.Save(strFloder + "\\" + MultiLanguage.GetContorlText("最近文件") + ".png");
                }

                // With IsRecentFile false, SaveProjectFile's first check keeps the recent-slot
                // path, and its second check keeps it too, because that path contains the
                // RecentFiles folder. Afterwards the flag is set back and the name is cleared, so
                // the document does not stay bound to the recent slot.
                IsRecentFile = false;
                SaveProjectFile();
                IsRecentFile = true;
                CurrentOpenedFileName = "";
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Chooses where to save. An empty name, a recent-slot name while IsRecentFile is true, or
        /// any other path inside the application folder outside RecentFiles all lead to Save As.
        /// Otherwise the method updates ProjectVO and writes its JSON to the current file.
        /// </summary>
        internal void SaveProjectFile()
        {
            try
            {
                // The recent-slot path is rebuilt the same way SaveRecentFile builds it. It is
                // cleared only when IsRecentFile is true, so that a document opened from the slot
                // is saved under a new name.
                if (!string.IsNullOrEmpty(CurrentOpenedFileName) &&
                    (Application.StartupPath + "\\templates\\RecentFiles\\" + MainForm.Instance._currentPrinter.ToString() + "\\" + MultiLanguage.GetContorlText("最近文件") + ".sef").Equals(CurrentOpenedFileName))
                {
                    if(IsRecentFile)
                    CurrentOpenedFileName = "";
                }

                // Files under the application folder but outside RecentFiles, such as templates
                // shipped with the program, are not overwritten. Their name is cleared, which
                // forces Save As.
                if (!string.IsNullOrEmpty(CurrentOpenedFileName) && CurrentOpenedFileName.StartsWith(Application.StartupPath)&&!CurrentOpenedFileName.Contains(Application.StartupPath + "\\templates\\RecentFiles\\"))
                {
                    CurrentOpenedFileName = "";
                }
                if (string.IsNullOrEmpty(CurrentOpenedFileName))
                {
                    // _isUpdateText is set just before SaveProjectFileAs runs. This method returns
                    // right after, so none of the steps below run on this path.
                    _isUpdateText = true;
                    SaveProjectFileAs();
                    return;
                }
                // The target path is captured here, before ProjectVO is rebuilt.
                var template = CurrentOpenedFileName;

                // The edited page is written back into ProjectVO before serialising, so unsaved
                // canvas changes are included.
                BuildCurrentPageVO();

                // The page model is cloned along with its JSON. LabelKindName becomes null when
                // DrawArea has no LabelKind.
                ProjectVO.PageModel = DrawArea.PageModel.Clone();
                ProjectVO.PageModel.ModelJson = DrawArea.GetModelJson();
                ProjectVO.LabelKindName = DrawArea.LabelKind?.KindName;
                //复合：是否多阶试印
                for (int i = 0; i < ProjectVO.Pages.Count; i++)
                {
                    // Only multi-stage pages are checked for Excel binding. Each of their items is
                    // deserialized just to read IsBdExcel.
                    if (ProjectVO.Pages[i].IsMultiStage == true)
                    {
                        int iNumBindExcel = 0;
                        for (int j = 0; j < ProjectVO.Pages[i].Items.Count; j++)
                        {
                            DrawObject item = JsonConvert.DeserializeObject<DrawObject>(ProjectVO.Pages[i].Items[j].Json, jsonSerializerSettings);
                            if (item.IsBdExcel == true)
                            {
                                iNumBindExcel++;
                            }
                        }
                        //复合：包含有绑定的Excel源数据
                        if (iNumBindExcel > 0)
                        {
                            //连接字符串与数据表名
                            string connString = GlobalParam.ConnectionString != null? GlobalParam.ConnectionString : "";
                            // Only the part after the last backslash is stored, so the saved
                            // message holds the data file's name and not its full path. Example: a
                            // path ending in "\book.xlsx" gives "book.xlsx".
                            string firstPart = connString.Contains(@"\") ? connString.Substring(connString.LastIndexOf('\\') + 1) : connString;
                            // The table comes from the Excel window when that window exists, is
                            // not disposed and has data. Otherwise it comes from the shared print
                            // data.
                            DataTable saveDT = (MainForm.Instance.m_excelForm != null && !MainForm.Instance.m_excelForm.IsDisposed && MainForm.Instance.m_excelForm.mainDataTable != null)?
                                               MainForm.Instance.m_excelForm.mainDataTable : ShareMemery.PrintExcel.ExcelData;
                            // Column names are stored only when the shared list is non-empty;
                            // otherwise null is passed.
                            DataBaseMessage dbMsg = new DataBaseMessage(true, firstPart, GlobalParam.TableName, GlobalParam.FirstIsTitle,
                                                                        (ShareMemery.PrintExcel.ColumnName != null && ShareMemery.PrintExcel.ColumnName.Count > 0)? ShareMemery.PrintExcel.ColumnName : null,
                                                                        saveDT);
                            // ProjectVO.DataBaseMessage is assigned only here. When no multi-stage
                            // page has an Excel binding, it keeps whatever value it had before.
                            ProjectVO.DataBaseMessage = dbMsg;
                            // The loop stops at the first multi-stage page that has a binding.
                            // Pages after it keep their IsMultiStage flag unchanged.
                            break;
                        }
                        else
                        {
                            // A multi-stage page with no Excel-bound item is cleared to
                            // single-stage before saving.
                            ProjectVO.Pages[i].IsMultiStage = false;
                        }
                    }
                }

                // The project is serialised without the jsonSerializerSettings used for individual
                // items.
                var data = JsonConvert.SerializeObject(ProjectVO);
                try
                {
                    // The file is written as UTF-8. Only after a successful write is the path
                    // pushed to history, the title updated and ModifyFlag cleared; on failure the
                    // flags stay as they were.
                    File.WriteAllText(template, data, Encoding.UTF8);
                    HistoryManager.Push(CurrentOpenedFileName);
                    UpdateFormTitle();

                    ModifyFlag = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, MultiLanguage.GetContorlText("保存失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Errors from the steps before the write, such as rebuilding the page or
                // deserializing items, show the same save-failed message.
                MessageBox.Show(this, ex.Message, MultiLanguage.GetContorlText("保存失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uploads the project as a personal template. It prompts for a name when none is set, and
        /// cancelling the prompt ends the save. Exceptions outside the upload block are caught and
        /// ignored.
        /// </summary>
        internal void SaveProjectFileCloud()
        {
            try
            {


                if (string.IsNullOrEmpty(CurrentOpenedFileName))
                {

                    CommonRenameDialog form = new CommonRenameDialog("");
                    form.Text = MultiLanguage.GetContorlText("文件名");
                    if (form.ShowDialog(MainForm.Instance) == DialogResult.OK)
                    {
                        CurrentOpenedFileName = form.NewName;
                    }
                    else
                    {
                        return;
                    }
                }

                string template = CurrentOpenedFileName;
                // A name ending in .sef, in any letter case, is reduced to its bare file name,
                // which drops both the folder and the extension. Other names are sent unchanged.
                if (template.EndsWith(".sef", StringComparison.OrdinalIgnoreCase))
                {
                    template = Path.GetFileNameWithoutExtension(template);
                }

                // This follows the same rebuild as the local save, but it does not set
                // LabelKindName and skips the multi-stage Excel step.
                BuildCurrentPageVO();

                ProjectVO.PageModel = DrawArea.PageModel.Clone();
                ProjectVO.PageModel.ModelJson = DrawArea.GetModelJson();

                var data = JsonConvert.SerializeObject(ProjectVO);
                try
                {
                    PersonalTemplate personalTemplate = new PersonalTemplate();
                    personalTemplate.Content = data;
                    personalTemplate.TerminalType = 3;//根据画布类型传值：1-CE；2-精灵；3-桌面软件
                    personalTemplate.Name = template;
                    personalTemplate.BackgroundImageUrl = "";
                    personalTemplate.ClassName = "";
                    int iDeviceType = -1;
                    // The printer label text is expected to hold a full-width colon before the
                    // printer name. The name is matched case-insensitively as a substring of
                    // DeviceType enum names, and the first enum value in declaration order that
                    // matches is used.
                    if (MainForm.Instance.tsblblPrintName.Text.Length > 4)
                    {
                        var currentPrinter = MainForm.Instance.tsblblPrintName.Text.Split('：')[1];
                        foreach (DeviceType deviceType in Enum.GetValues(typeof(DeviceType)))
                        {
                            if (deviceType.ToString().ToUpperInvariant().Contains(currentPrinter.ToUpperInvariant()))
                            {
                                iDeviceType = (int)deviceType;
                                break;
                            }
                        }
                    }
                    // When no enum name matches, the project's printer series picks a fixed device
                    // code. Any series not listed gives 0.
                    if (iDeviceType == -1)
                    {
                        switch (ProjectVO.PrinterSerie.PrinterSerie)
                        {
                            case PrinterSerie.Table:
                                iDeviceType = 8241;
                                break;
                            case PrinterSerie.Spirit:
                                iDeviceType = 8257;
                                break;
                            case PrinterSerie.Kitty:
                                iDeviceType = 8246;
                                break;
                            case PrinterSerie.Hercule:
                                iDeviceType = 8243;
                                break;
                            case PrinterSerie.Dinosaur:
                                iDeviceType = 8235;
                                break;
                            case PrinterSerie.Apollo:
                                iDeviceType = 8248;
                                break;
                            default:
                                iDeviceType = 0;
                                break;
                        }
                    }
                    personalTemplate.DeviceType = iDeviceType;
                    // The model JSON is read back as a GeneralModel to get the tape size, ID and
                    // paper type.
                    var pageModel = JsonConvert.DeserializeObject<GeneralModel>(ProjectVO.PageModel.ModelJson);
                    int iPaperType = 0;
                    // The specific model name and image keys listed here give paper type 1; every
                    // other model gives 3.
                    if (ProjectVO.PageModel.Name.Equals("40x10mm") || ProjectVO.PageModel.ImageKey.Equals("旗形标签.png") ||
                        ProjectVO.PageModel.ImageKey.Equals("标牌1.png") || ProjectVO.PageModel.ImageKey.Equals("标牌2.png"))
                    {
                        iPaperType = 1;
                    }
                    else
                    {
                        iPaperType = 3;
                    }

                    // Tape width becomes the template height and tape length its width; both are
                    // truncated to whole numbers.
                    personalTemplate.Height = (int)pageModel.TapeWidth;
                    personalTemplate.Width = (int)pageModel.TapeLength;
                    personalTemplate.ID = pageModel.ID;
                 
                    personalTemplate.IsTemplate = false;
                    // Nylon maps to 3, PI to 2, PET to 4, and any other paper type to 1.
                    personalTemplate.MaterialType = pageModel.PaperType == PaperType.IT64_Nylon ? 3 :
                        pageModel.PaperType == PaperType.IT63_PI ? 2 :
                        pageModel.PaperType == PaperType.IT61_PET ? 4 : 1;
                    personalTemplate.PaperType = iPaperType;
                    personalTemplate.ThumbnailUrl = "";
                    personalTemplate.UserId = ShareMemery.ID;

                    // The template is posted as JSON to the cloud save endpoint. A ResultCode of 0
                    // counts as success; any other code shows the server's ErrorMsg.
                    var postDataStr = WebApiUtils.HttpPost("https://api.labelcloud.example:8788/api/upload/SavePersonalTemplate", JsonConvert.SerializeObject(personalTemplate));
                    var result = JsonConvert.DeserializeObject<Result>(postDataStr);
                    if (result.ResultCode == 0)
                    {
                        UpdateFormTitle();
                        ModifyFlag = false;
                        MessageBox.Show(this, MultiLanguage.GetContorlText("保存成功"), MultiLanguage.GetContorlText("保存云端"), MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show(this, result.ErrorMsg, MultiLanguage.GetContorlText("保存云端"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {

                    // Network, parsing and printer-label errors inside the upload block end up
                    // here and are shown as a save failure.
                    MessageBox.Show(this, ex.Message, MultiLanguage.GetContorlText("保存失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {

            }
        }



        /// <summary>
        /// Loads a project from fileName when that file exists; otherwise it uses the projectVO
        /// argument. It returns false when neither gives a project. Only an IOException is caught
        /// here, and it closes the document.
        /// </summary>
        public bool OpenProject(string fileName = "", ProjectVO projectVO = null)
        {
            try
            {
                // _bIsOpening stays true while the project is being laid out and is reset after
                // the title is updated.
                _bIsOpening = true;
                var projectJson = "";

                if (File.Exists(fileName))
                {
                    projectJson = File.ReadAllText(fileName);
                    // Type names in the text are rewritten from the "HandyLabels." prefix to
                    // "Vellevia." before deserialising.
                    if (projectJson.Contains("HandyLabels."))
                    {
                        projectJson = projectJson.Replace("HandyLabels.", "Vellevia.");
                    }

                    // The search text includes escaped quotes, so only MirrorImage entries inside
                    // JSON strings nested in the project text, such as item Json, are changed.
                    // Their true/false values become 1/0.
                    if (projectJson.Contains("MirrorImage"))
                    {
                        try
                        {
                            projectJson = projectJson.Replace("\\\"MirrorImage\\\":false", "\\\"MirrorImage\\\":0");
                            projectJson = projectJson.Replace("\\\"MirrorImage\\\":true", "\\\"MirrorImage\\\":1");
                        }
                        catch { }
                    }
                }
                // The file's content takes priority over the argument. A missing or empty file
                // falls back to projectVO.
                ProjectVO = string.IsNullOrEmpty(projectJson) ? projectVO : JsonConvert.DeserializeObject<ProjectVO>(projectJson);

                if (ProjectVO == null) return false;
                // The font size compensation is the saved DPI basis divided by 96. Example: a
                // basis of 144 gives 1.5, and a basis of 96 gives 1.0.
                CommonUtil.FontSizeDpiCompensation = ProjectVO.FontSizeDpiBasis / 96f;

                // The project is switched to the current printer, when one is known, before InitProject lays it out.
                ProjectVO.ChangePrinter(MainForm.Instance._currentPrinter);

                // The DIY copy is saved before InitProject, and only for custom or DIY label kinds
                // loaded from a .sef file.
                if (("自定义".Equals(ProjectVO.LabelKindName) || "DIY".Equals(ProjectVO.LabelKindName)) && ".sef".Equals(Path.GetExtension(fileName)))
                {
                    SaveDIYFile(ProjectVO);
                }

                InitProject();
                // Only .sef files become the document's current file and enter history. Projects
                // passed in as objects keep their current name.
                if (".sef".Equals(Path.GetExtension(fileName)))
                {
                    CurrentOpenedFileName = fileName;
                    HistoryManager.Push(CurrentOpenedFileName);
                    UpdateFormTitle();
                }
                _bIsOpening = false;
                // Excel binding is restored only when the project carries a connected
                // DataBaseMessage.
                if (ProjectVO.DataBaseMessage != null && ProjectVO.DataBaseMessage.IsCnnect)
                {
                    GlobalParam.ConnectionString = ProjectVO.DataBaseMessage.DataPath;
                    GlobalParam.TableName = ProjectVO.DataBaseMessage.Sheet;
                    // An Excel window is created when none exists or the old one was disposed, so
                    // the code below always has one to fill.
                    if (MainForm.Instance.m_excelForm == null || MainForm.Instance.m_excelForm.IsDisposed)
                    {
                        MainForm.Instance.m_excelForm = new ExcelForm();
                    }
                    if (File.Exists(ProjectVO.DataBaseMessage.DataPath))
                    {
                        // The Excel window is loaded only when the data file still exists on
                        // disk.
                        MainForm.Instance.m_excelForm.ExcelForm_Load(null, null);
                    }
                    MainForm.Instance._isOpen = true;
                    GlobalParam.Category = DBCategory.Excel;
                    GlobalParam.FirstIsTitle = ProjectVO.DataBaseMessage.FirstIsTitle;
                    // The shared print data is replaced with a new model, and its column list is
                    // set to the saved column names.
                    ShareMemery.PrintExcel = new PrintExcelModel();
                    ShareMemery.PrintExcel.ColumnName = new List<string>();
                    ShareMemery.PrintExcel.ColumnName = ProjectVO.DataBaseMessage.ColumnName;
                    // The saved table is used only when the Excel window has no table yet, for
                    // example when the data file was missing and no load ran.
                    if (MainForm.Instance.m_excelForm.mainDataTable == null)
                    {
                        MainForm.Instance.m_excelForm.mainDataTable = ProjectVO.DataBaseMessage.Data;
                        MainForm.Instance.m_excelForm.originalDataTable = ProjectVO.DataBaseMessage.Data;
                        MainForm.Instance.m_excelForm.IsSaveExcel = true;

                        if (ExcelForm.CurrentInstance != null && !ExcelForm.CurrentInstance.IsDisposed)
                        {
                            ExcelForm.CurrentInstance.mainDataTable = ProjectVO.DataBaseMessage.Data;
                            ExcelForm.CurrentInstance.originalDataTable = ProjectVO.DataBaseMessage.Data;
                        }
                    }

                    // When the shared print data has no table, it takes the Excel window's table.
                    if (ShareMemery.PrintExcel.ExcelData == null)
                    {
                        ShareMemery.PrintExcel.ExcelData = MainForm.Instance.m_excelForm.mainDataTable;
                    }


                    // The shared rotate flag is set when any page is flagged IsRatate180; this
                    // loop never sets it back to false.
                    foreach (var item in ProjectVO.Pages)
                    {
                        if (item != null && item.IsRatate180)
                        {
                            ShareMemery.PrintExcel.IsRotate180 = true;
                        }
                    }

                 

                }
                return true;
            }
            catch (IOException ex)
            {
                // After reporting a read failure the document closes itself and returns false.
                MessageBox.Show(this, ex.Message, MultiLanguage.GetContorlText("打开失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return false;
            }
        }

        /// <summary>
        /// Shows the file name in the tab, and uses it with every ".sef" removed as the current
        /// template ID. Example: "label.sef" gives "label".
        /// </summary>
        private void UpdateFormTitle()
        {
            Text = Path.GetFileName(CurrentOpenedFileName);
            MainForm.Instance.CurrentTemplateId = this.Text.Replace(".sef", "");
        }

        #region "Event Handlers"

        #region "控件相关的操作"
        /// <summary>
        /// Enables and disables menu items for the current selection before the menu is shown.
        /// </summary>
        private void drawObjectMenu_Opening(object sender, CancelEventArgs e)
        {
            SetDrawObjectMenuState();
        }

        /// <summary>
        /// In languages other than Chinese, each top-level item and one level of its drop-down
        /// items is relabelled, using each item's current text as the lookup key. The state is
        /// refreshed again afterwards.
        /// </summary>
        private void drawObjectMenu_Opened(object sender, EventArgs e)
        {
            if (MultiLanguage.DefaultLanguage != "Chinese")
            {
                for (int i = 0; i < drawObjectMenu.Items.Count; i++)
                {
                    drawObjectMenu.Items[i].Text = MultiLanguage.GetContorlText(drawObjectMenu.Items[i].Text);
                    var option = drawObjectMenu.Items[i] as ToolStripMenuItem;
                    if (null != option)
                    {
                        if (option.DropDown.Items.Count > 0)
                        {
                            for (int j = 0; j < (drawObjectMenu.Items[i] as ToolStripMenuItem).DropDown.Items.Count; j++)
                            {
                                (drawObjectMenu.Items[i] as ToolStripMenuItem).DropDown.Items[j].Text = MultiLanguage.GetContorlText((drawObjectMenu.Items[i] as ToolStripMenuItem).DropDown.Items[j].Text);
                            }
                        }
                    }
                }
            }

            SetDrawObjectMenuState();
        }

        /// <summary>
        /// 设置画布右键菜单的状态
        /// </summary>
        private void SetDrawObjectMenuState()
        {
            // Clear is enabled only when a single table is selected, as set at the end of this
            // method.
            tsmClear.Enabled = false;
            tsmProperty.Enabled = DrawArea.SelectionObjects.Count == 1;
            // This overrides the count check just above. Property is enabled whenever the first
            // selected object is text, barcode, rectangle, line or guide line, whatever the
            // selection count.
            if ((DrawArea.SelectionObjects.Count > 0 && (DrawArea.SelectionObjects[0] is DrawText || DrawArea.SelectionObjects[0] is DrawBarCode || DrawArea.SelectionObjects[0] is DrawRectangle|| DrawArea.SelectionObjects[0] is DrawLine || DrawArea.SelectionObjects[0] is DrawGuideLine)))
            {
                tsmProperty.Enabled = true;
            }
            else
            {
                tsmProperty.Enabled = false;
            }
            // The switch submenu is hidden and emptied each time the menu opens.
            tsmSwitch.Visible = false;
            tsmSwitch.DropDownItems.Clear();

            //选择的对象有文本、条码或RFID时（日期、序列号除外）显示 [绑定变量] 菜单
            bool bShowBindVariable = false;
            foreach (var o in DrawArea.SelectionObjects)
            {
                // Date and serial-number objects are tested first, so they never enable the bind
                // menu on their own.
                if (o is DrawDatetime || o is DrawSerialNumber)
                    continue;
                if (o is DrawText || o is DrawBarCode || o is DrawRfid)
                {
                    bShowBindVariable = true;
                    break;
                }
            }
            _tsmBindVariable.Visible = bShowBindVariable;

            // Lock is updated only for a single selection and is enabled when that object is
            // unlocked. With any other count it keeps its previous state.
            if (DrawArea.SelectionObjects.Count == 1)
            {
                var o = DrawArea.SelectionObjects[0];
                tsmLock.Enabled = !o.Locked;
                if (DrawArea.SelectionObjects[0] is DrawTable)
                {
                    tsmClear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 新增「绑定变量」菜单（具名变量、对象变量、脚本变量）
        /// </summary>
        private void InitBindVariableMenu()
        {
            // 顶层菜单项
            _tsmBindNamedVar = new ToolStripMenuItem(MultiLanguage.GetContorlText("具名变量"));
            // These three items are the submenus under the bind-variable entry, one for each
            // binding kind.
            _tsmBindObjVar = new ToolStripMenuItem(MultiLanguage.GetContorlText("对象变量"));
            _tsmBindScriptVar = new ToolStripMenuItem(MultiLanguage.GetContorlText("脚本变量"));

            // 第一层菜单项
            _tsmBindVariable = new ToolStripMenuItem(MultiLanguage.GetContorlText("绑定变量"));
            _tsmBindVariable.DropDownItems.AddRange(new ToolStripItem[]
            {
                _tsmBindNamedVar,
                _tsmBindObjVar,
                _tsmBindScriptVar,
            });

            //初始化：给「具名变量」「对象变量」「脚本变量」加子菜单，在下拉事件中刷新
            _tsmBindNamedVar.DropDownItems.Add(new ToolStripMenuItem(""));
            // Each submenu gets a blank placeholder child so that it has a drop-down, which lets
            // DropDownOpening fire. The placeholder is replaced on the first opening.
            _tsmBindObjVar.DropDownItems.Add(new ToolStripMenuItem(""));
            _tsmBindScriptVar.DropDownItems.Add(new ToolStripMenuItem(""));

            //点击【子菜单】要动态生成目录："【上下文菜单】变量列表"
            _tsmBindNamedVar.DropDownOpening += (s, e) => RebuildBindVarLeafItems(_tsmBindNamedVar, BindVariableKind.NamedVariable);
            // Each opening rebuilds that submenu's leaf items for its own kind, so the lists
            // follow the current project and selection.
            _tsmBindObjVar.DropDownOpening += (s, e) => RebuildBindVarLeafItems(_tsmBindObjVar, BindVariableKind.ObjectValue);
            _tsmBindScriptVar.DropDownOpening += (s, e) => RebuildBindVarLeafItems(_tsmBindScriptVar, BindVariableKind.Variable);

            // 插入 ApplyProperty 之后立即插
            int i = drawObjectMenu.Items.IndexOf(tsmApply);
            // The entry is placed right after the apply item. If tsmApply is not in the menu,
            // IndexOf returns -1 and the entry goes at position 0.
            drawObjectMenu.Items.Insert(i + 1, _tsmBindVariable);
        }

        /// <summary>
        /// Replaces parent's items with one leaf per candidate name for kind. Each leaf's Tag holds
        /// kind, which BindVariableLeaf_Click reads.
        /// </summary>
        private void RebuildBindVarLeafItems(ToolStripMenuItem parent, BindVariableKind kind)
        {
            parent.DropDownItems.Clear();

            //1、收集名字列表：字典的key 或 场景对象名称【注意区分开】
            List<string> names = new List<string>();

            //1.1  收集——具名变量（字典的 key）value 为默认值
            if (kind == BindVariableKind.NamedVariable)
            {
                // Named variables list their dictionary keys in dictionary order. A null project
                // or dictionary gives no names.
                var dict = ProjectVO?.NamedVariables;
                if (dict != null) names.AddRange(dict.Keys);
            }

            //1.2 收集——对象变量（场景中的对象名称：过滤「选中该对象」 & 「当前选中对象中使用的场景对象」 & 「场景中的对象」）
            else if (kind == BindVariableKind.ObjectValue)
            {

                // Names of the selected objects are collected so that an object cannot be offered
                // as a reference to itself.
                HashSet<string> dtBindObjmin = new HashSet<string>();

                foreach (var o in DrawArea.SelectionObjects)
                {
                    if (!string.IsNullOrEmpty(o.Name))
                        dtBindObjmin.Add(o.Name);
                }

                if (DrawArea != null && DrawArea.items != null)
                {
                    for (int i = 0; i < DrawArea.items.Count; i++)
                    {
                        var o = DrawArea.items[i];
                        if (o == null || string.IsNullOrEmpty(o.Name))
                            continue;

                        // Only barcode, text and RFID objects can be referenced as object
                        // variables.
                        if (!(o is DrawBarCode) &&
                            !(o is DrawText) &&
                            !(o is DrawRfid))
                            continue;

                        //过滤【当前选中对象】
                        if (dtBindObjmin.Contains(o.Name))
                            continue;

                        // Duplicate object names on the canvas appear only once.
                        if (!names.Contains(o.Name))
                            names.Add(o.Name);
                    }
                }
            }

            //1.3  收集——脚本变量
            else
            {
                // Script variable options are added as they are, without duplicate filtering.
                names.AddRange(VelnoTix.DrawObjectPropertyForms.BasePropertyForm.VarElementOptions);
            }

            //2 生成动态菜单列表
            if (names.Count == 0)
            {
                //2.1 如果为空显示 <无>
                parent.DropDownItems.Add(new ToolStripMenuItem(MultiLanguage.GetContorlText("<无>")){ Enabled = false});
            }
            else
            {
                //2.2 创建（每一个列表视为一个菜单项：菜单项的Tag标签指向当前绑定对象类型【具名变量、对象变量、脚本变量】）
                foreach (var n in names)
                {
                    // A leaf's text is the variable name that the click handler binds.
                    var mi = new ToolStripMenuItem(n)
                    {
                        Tag = kind //2.2.1 标签标记绑定的类型
                    };
                    mi.Click += BindVariableLeaf_Click;
                    parent.DropDownItems.Add(mi);
                }
            }
        }

        /// <summary>
        /// Binds every selected text, barcode or RFID object to the clicked variable. Each kind
        /// sets its own data source type and clears the other reference fields and the Excel flag,
        /// so only one source stays active.
        /// </summary>
        private void BindVariableLeaf_Click(object sender, EventArgs e)
        {
            var mi = sender as ToolStripMenuItem;
            // Items without a BindVariableKind tag, such as the disabled placeholder, are ignored.
            if (mi == null || !(mi.Tag is BindVariableKind)) return;

            var kind = (BindVariableKind)mi.Tag;
            string varName = mi.Text;  // 叶子文本 = 变量名

            var targets = DrawArea.SelectionObjects.Where(o => o is DrawText || o is DrawBarCode || o is DrawRfid).ToList();
            if (targets.Count == 0) return;

            foreach (var obj in targets)
            {
                if (kind == BindVariableKind.NamedVariable)
                {
                    //具名变量：按变量名绑定
                    obj.DataSourceType = Vellevia.LibCore.Enums.DataSourceType.NamedVariable;
                    obj.ReferencedVariableName = varName;
                    obj.ReferencedObjectName = "";
                    obj.IsBdExcel = false;
                    obj.VarElement = "";    // 清空脚本字段（与其他菜单保持一致风格）
                }
                else if (kind == BindVariableKind.ObjectValue)
                {
                    //对象变量：按【控件名称】绑定：运行时解析到其文本
                    if(obj.Name== varName)
                    {
                        continue; //相同则不作任何修改
                    }
                    obj.DataSourceType = Vellevia.LibCore.Enums.DataSourceType.ObjectVariable;
                    obj.ReferencedObjectName = varName;
                    obj.ReferencedVariableName = "";
                    obj.IsBdExcel = false;
                    obj.VarElement = "";
                }
                else // ScriptVariable
                {
                    //脚本变量：VarElement
                    obj.DataSourceType = Vellevia.LibCore.Enums.DataSourceType.ScriptVariable;

                    obj.VarElement = varName;
                    obj.ReferencedObjectName = "";
                    obj.ReferencedVariableName = "";
                    obj.IsBdExcel = false;
                }

                // 统一事件，让属性面板/右侧树刷新到这次变更
                obj.DispatchModifiedEvent();
            }

            //在重新绑定数据源后刷新其他属性/对象的绑定
            ModifyFlag = true;
            // These refresh steps run after the loop even when every target was skipped.
            VelnoTix.DrawObjectPropertyForms.BasePropertyForm.PropagateNewDataSourceReferences();

            // 确保样式/布局用到最新值
            DrawArea.Invalidate();
            RightSideToolForm.RequestRefreshDataSourceTree();
        }


        /// <summary>
        /// 加入模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void tsmAdd2Favorite_Click(object sender, EventArgs e)
        {
            // Adds the current selection to the favourites list kept by the right-side tool
            // window.
            RightSideToolForm.Instance.AddDrawObject2Favorite();
        }

        #endregion

        private void tsmZIndexTop_Click(object sender, EventArgs e)
        {
            // Z-order changes are forwarded to MainForm's handlers with the same sender and
            // arguments.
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
            DrawArea.CommandCut();
        }

        private void tsmCopy_Click(object sender, EventArgs e)
        {
            DrawArea.CommandCopy();
        }

        private void tsmPaste_Click(object sender, EventArgs e)
        {
            DrawArea.CommandPaste(true);
        }

        private void tsmDelete_Click(object sender, EventArgs e)
        {
            DrawArea.CommandDelete();
        }

        private void tsbProperty_Click(object sender, EventArgs e)
        {
            // The toolbar button reuses the menu item's handler.
            tsmProperty_Click(sender, e);
        }

        private void tsmLock_Click(object sender, EventArgs e)
        {
            // Lock and Unlock act on the current selection through this class's own methods.
            Lock();
        }

        private void tsmUnlock_Click(object sender, EventArgs e)
        {
            Unlock();
        }

        private void tsmOtherPages_Click(object sender, EventArgs e)
        {
            // Copies the selection to the other pages; the handler below copies it to the
            // following pages.
            CopyToOtherPages();
        }

        private void tsmFllowPages_Click(object sender, EventArgs e)
        {
            CopyToFllowPages();
        }

        private void tsmUnGroup_Click(object sender, EventArgs e)
        {
            // Group and ungroup are carried out by the canvas.
            DrawArea.CommandUnGroup();
        }

        private void tsmGroup_Click(object sender, EventArgs e)
        {
            DrawArea.CommandGroup();
        }
        #endregion
    }
}
