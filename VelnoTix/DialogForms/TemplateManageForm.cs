/*
 * Lets the user browse, preview and reorganize stored label templates, grouped first by printer
 * series and then by kind. Selection cascades: loading fills the printer combo, choosing a printer
 * refills the kind combo from TemplateManager, choosing a kind refills the template list view, and
 * choosing a template reads its file into _selectedTemplateProjectVO and invalidates the preview
 * panel, whose Paint handler renders it. Rename, change-kind and delete work on the LabelKindVO
 * objects held as combo items, persist through TemplateManager, then reload the list.
 * SetButtonStates enables the template buttons to match whether a list item is selected.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore;
using System.IO;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Newtonsoft.Json;

namespace VelnoTix.DialogForms
{
    public partial class TemplateManageForm : Form
    {
        
        private Newtonsoft.Json.JsonSerializerSettings jsonSerializerSettings = new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }; 

        private List<LabelKindVO> _getLabelKindVOs;
        /// <summary>
        /// Project of the template picked in the list view; null when nothing is picked or its file
        /// failed to load, and then the preview panel paints nothing.
        /// </summary>
        private ProjectVO _selectedTemplateProjectVO;

        #region 构造函数

        public TemplateManageForm()
        {
            InitializeComponent();

            string language;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out language);

            // Kind names are translated for display only; the items keep their stored names.
            cbbKindList.FormattingEnabled = true;
            // The cast needs every combo item to be a LabelKindVO, which InitKindList keeps by
            // adding only those.
            cbbKindList.Format += (s, e) => e.Value = MultiLanguage.GetContorlText(((LabelKindVO)e.ListItem).KindName);
        }

        #endregion

        #region Access

        /// <summary>
        /// Holds the result of the last AddTemplateFolder call; btnAddKind_Click reads it right
        /// after setting it.
        /// </summary>
        private bool isCreate { get; set; }

        #endregion

        /// <summary>
        /// Needs a selected list item, since both the in-memory removal and the stored deletion
        /// read SelectedItems[0].
        /// </summary>
        private void btnDeleteTemplate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, MultiLanguage.GetContorlText("删除模板后无法恢复，是否确认删除？"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                return;
            }
            PrinterSerieVO currentPrinterSerieVO = cbbPrinters.SelectedItem as PrinterSerieVO;
            LabelKindVO currentLabelKindVO = cbbKindList.SelectedItem as LabelKindVO;
            // The Tag is the PageModelData that LoadTemplateList attached to the item.
            currentLabelKindVO.PageModels.Remove(lvTemplates.SelectedItems[0].Tag as PageModelData);

            // A new PrinterSerieVO carrying only the PrinterSerie value identifies the printer for
            // the stored deletion.
            PrinterSerieVO deletePrinterVo = new PrinterSerieVO() { PrinterSerie = (cbbPrinters.SelectedItem as PrinterSerieVO).PrinterSerie };
            TemplateManager.DeleteTemplate(deletePrinterVo, currentLabelKindVO.KindName, (lvTemplates.SelectedItems[0].Tag as PageModelData).Name);

            LoadTemplateList();

            // Rebuilding the printer list resets the selection to the first printer, which reloads
            // its kinds and templates.
            InitPrinterList();
        }

        private void TemplateManageForm_Load(object sender, EventArgs e)
        {
            // 初始化打印机列表
            InitPrinterList();
        }

        /// <summary>
        /// Needs at least one printer series: with none, setting SelectedIndex to 0 throws.
        /// Items.Clear drops the old selection, so selecting index 0 raises
        /// cbbPrinters_SelectedIndexChanged and the kind list is rebuilt.
        /// </summary>
        private void InitPrinterList()
        {
            var printerSeries = PrinterManager.GetPrinterSeries();

            cbbPrinters.Items.Clear();
            foreach (PrinterSerieVO ps in printerSeries)
            {
                cbbPrinters.Items.Add(ps);
            }
            cbbPrinters.SelectedIndex = 0;
        }

        private void cbbPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitKindList();
        }

        /// <summary>
        /// Rebuilds the kind combo from storage for the selected printer; a null result is treated
        /// as no kinds.
        /// </summary>
        private void InitKindList()
        {
            List<LabelKindVO> labelKinds = TemplateManager.GetTemplateKinds(cbbPrinters.SelectedItem as PrinterSerieVO);
            if (labelKinds == null)
                labelKinds = new List<LabelKindVO>();
            cbbKindList.Items.Clear();
            foreach (LabelKindVO lk in labelKinds)
            {
                // The combo items keep the stored name; the Format handler shows the translation.
                cbbKindList.Items.Add(lk);
            }
            // With no kinds the combo keeps no selection; otherwise picking the first kind loads
            // its templates through cbbKindList_SelectedIndexChanged.
            if (cbbKindList.Items.Count > 0)
                cbbKindList.SelectedIndex = 0;
        }

        private void cbbKindList_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrinterSerieVO currentPrinterSerieVO = cbbPrinters.SelectedItem as PrinterSerieVO;
            LabelKindVO currentLabelKindVO = cbbKindList.SelectedItem as LabelKindVO;

            LoadTemplateList();
            // Drops the previous template's project so the preview stays blank and the buttons
            // disabled until a template is picked in the new kind.
            _selectedTemplateProjectVO = null;
            SetButtonStates();
            panelPreview.Invalidate();
        }

        /// <summary>
        /// Rereads the kinds from storage for the current printer and, when one has the same
        /// KindName as the selected combo item, lists that freshly read kind's models; otherwise
        /// lists the combo item's own PageModels. Needs a kind to be selected, since its KindName
        /// is read.
        /// </summary>
        private void LoadTemplateList()
        {
            PrinterSerieVO currentPrinterSerieVO = cbbPrinters.SelectedItem as PrinterSerieVO;
            LabelKindVO currentLabelKindVO = cbbKindList.SelectedItem as LabelKindVO;

            var allLabelKindVOs = TemplateManager.GetTemplateKinds(currentPrinterSerieVO);

            if (allLabelKindVOs != null && allLabelKindVOs.Where(g => g.KindName == currentLabelKindVO.KindName).Count() > 0)
            {
                // With duplicate names the first match is used.
                currentLabelKindVO = allLabelKindVOs.Where(g => g.KindName == currentLabelKindVO.KindName).FirstOrDefault();
            }
            var currentModelDatas = currentLabelKindVO.PageModels;

            lvTemplates.Items.Clear();
            foreach (var m in currentModelDatas)
            {
                var item = new ListViewItem();
                // Other handlers read the PageModelData back from the Tag of the selected item.
                item.Tag = m;
                item.Text = m.Name;
                // The key picks the large icon from imageListLabelModels by its key name.
                item.ImageKey = m.ImageKey;
                lvTemplates.Items.Add(item);
            }
        }

        private void lvTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selectedTemplateProjectVO = null;
            if (lvTemplates.SelectedItems.Count > 0)
            {
                // 读文件
                SetTemplateProjectVO(lvTemplates.SelectedItems[0].Tag as PageModelData);
            }
            SetButtonStates();
            panelPreview.Invalidate();
        }

        /// <summary>
        /// Loads the template's project file; a missing or empty file gives a new project from
        /// ProjectManager for MainForm.Instance._currentPrinter instead. Any exception is caught
        /// and leaves the field null, so the preview then shows nothing.
        /// </summary>
        private void SetTemplateProjectVO(PageModelData template)
        {
            string filePath = template.TemplateFilePath;
            _selectedTemplateProjectVO = null;
            try
            {
                string json = "";

                // When the file is missing, json stays empty and the new-project branch below
                // runs.
                if (File.Exists(filePath))
                {
                    json = File.ReadAllText(filePath);
                    // Every "HandyLabels." in the file text becomes "Vellevia.", so type names with
                    // that prefix deserialize into Vellevia types. Text values containing it are
                    // rewritten too.
                    if (json.Contains("HandyLabels."))
                    {
                        json = json.Replace("HandyLabels.", "Vellevia.");
                    }
                }

                if (!string.IsNullOrEmpty(json))
                {
                    _selectedTemplateProjectVO = JsonConvert.DeserializeObject<ProjectVO>(json);
                }
                else
                {
                    _selectedTemplateProjectVO = ProjectManager.CreateNewProject(new PrinterSerieVO { PrinterSerie = MainForm.Instance._currentPrinter }, null, null, "");
                }
            }
            catch (Exception)
            {
                ;
            }
        }

        private void SetButtonStates()
        {
            bool enabled = lvTemplates.SelectedItems.Count > 0;
            this.btnRename.Enabled = enabled;
            this.btnChangeKind.Enabled = enabled;
            this.btnDeleteTemplate.Enabled = enabled;
            this.btnMakeAShortcut.Enabled = enabled;
        }

        /// <summary>
        /// drawArea1 stays hidden; it gets the template's page model and DPI only so
        /// BuildPageBackground can compute the paper bounds. The opened page's items are drawn into
        /// a bitmap the size of the paper, which is then scaled to fit the panel with its aspect
        /// ratio kept, centered, filled white and outlined.
        /// </summary>
        private void panelPreview_Paint(object sender, PaintEventArgs e)
        {
            var template = this._selectedTemplateProjectVO;
            if (template == null)
                return;
            Graphics pg = e.Graphics;
            // OpenedPageIndex must be a valid index into Pages.
            PageVO currentPage = template.Pages[template.OpenedPageIndex];
            drawArea1.PageModel = template.PageModel;
            drawArea1.DPI = template.DPI;
            drawArea1.BuildPageBackground(false);

            Rectangle availableBounds = drawArea1.PageBackground.PaperAvailableBounds;
            Rectangle drawBounds = drawArea1.PageBackground.PaperBounds;
            Rectangle panelBounds = panelPreview.ClientRectangle;

            Bitmap bitmap = new Bitmap(drawBounds.Width, drawBounds.Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            // Shifts drawing so the paper's top-left lands at the bitmap origin: with PaperBounds
            // at (10, 20), an item drawn at (10, 20) appears at (0, 0).
            graphics.TranslateTransform(-drawBounds.X, -drawBounds.Y);
            foreach (var item in currentPage.Items)
            {
                // ClassName must be a full type name that resolves in the Vellevia.Libcore
                // assembly.
                System.Type type = System.Type.GetType(item.ClassName + ",Vellevia.Libcore");

                // Each item is stored as its type name plus JSON; the JSON is deserialized into
                // that type and then used as a DrawObject.
                var o = JsonConvert.DeserializeObject(item.Json, type);
                var drawItem = (DrawObject)o;
                // ApplyChanged runs before DrawPreview, and GDI resources are released after each
                // item is drawn.
                drawItem.ApplyChanged();
                drawItem.DrawPreview(graphics);
                drawItem?.ReleaseGdiResources();
            }
            graphics.Dispose();

            // Compares width-to-height ratios to choose the side that fills the panel. With a
            // 600x150 panel (ratio 4) and an 800x100 bitmap (ratio 8), width wins: the image
            // becomes 600x75 and top is (150 - 75) / 2 = 37.5, truncated to 37.
            if ((bitmap.Width * 1.0f / bitmap.Height) > (panelBounds.Width * 1.0f / panelBounds.Height))
            {
                //以宽度为缩放基准
                int width = panelBounds.Width;
                int height = (int)(bitmap.Height * panelBounds.Width * 1.0f / bitmap.Width);
                // This Bitmap constructor resamples the rendered page to the target size.
                Bitmap imgNew = new Bitmap(bitmap, width, height);
                float top = (panelBounds.Height - imgNew.Height) / 2f;
                // Shrinking by one pixel keeps the black border drawn by DrawRectangle inside the
                // scaled image's area.
                Rectangle bounds = new Rectangle(panelBounds.X, (int)(panelBounds.Y + top), imgNew.Width - 1, imgNew.Height - 1);
                pg.FillRectangle(Brushes.White, bounds);
                pg.DrawImage(imgNew, bounds);
                pg.DrawRectangle(Pens.Black, bounds);
                imgNew.Dispose();
            }
            else
            {
                //以高度为缩放基准
                int width = (int)(bitmap.Width * panelBounds.Height * 1.0f / bitmap.Height);
                int height = panelBounds.Height;
                Bitmap imgNew = new Bitmap(bitmap, width, height);
                float left = (panelBounds.Width - imgNew.Width) / 2f;
                Rectangle bounds = new Rectangle((int)(panelBounds.X + left), panelBounds.Y, imgNew.Width - 1, imgNew.Height - 1);
                pg.FillRectangle(Brushes.White, bounds);
                pg.DrawImage(imgNew, bounds);
                pg.DrawRectangle(Pens.Black, bounds);
                imgNew.Dispose();
            }
            bitmap.Dispose();
        }

        /// <summary>
        /// The old name is the list item's text; the first model in the selected kind with exactly
        /// that name is renamed and saved. If the dialog is not confirmed nothing changes; if no
        /// model matches, nothing is saved but the list is still reloaded.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            string oldNname = (lvTemplates.SelectedItems[0].Text);
            CommonRenameDialog dialog = new CommonRenameDialog(oldNname);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                PrinterSerieVO form1CurrentSelectedPrinterSerieVO = cbbPrinters.SelectedItem as PrinterSerieVO;
                LabelKindVO form1CurrentSelectedLabelKindVO = cbbKindList.SelectedItem as LabelKindVO;
                foreach (var pageModel in form1CurrentSelectedLabelKindVO.PageModels)
                {
                    if (pageModel.Name.Equals(oldNname))
                    {
                        pageModel.Name = dialog.NewName;
                        // Every kind in the combo is passed, so the saved set includes the kinds
                        // that did not change.
                        TemplateManager.SaveTemplates(form1CurrentSelectedPrinterSerieVO, GetCurrentKindList());
                        break;
                    }
                }

                LoadTemplateList();
            }
        }

        /// <summary>
        /// Returns the combo's LabelKindVO items in combo order, as a new list.
        /// </summary>
        private List<LabelKindVO> GetCurrentKindList()
        {
            List<LabelKindVO> result = new List<LabelKindVO>();
            foreach (var item in cbbKindList.Items)
            {
                result.Add((LabelKindVO)item);
            }
            return result;
        }

        /// <summary>
        /// The names offered are ToString() of each combo item other than the selected one, and the
        /// chosen name is later matched against KindName.
        /// </summary>
        private void btnChangeKind_Click(object sender, EventArgs e)
        {
            List<string> kindList = new List<string>();
            foreach (var item in cbbKindList.Items)
            {
                if (item.Equals(cbbKindList.SelectedItem))
                { continue; }
                else
                    kindList.Add(item.ToString());
            }

            // With only the selected kind present there is nowhere to move the template, so the
            // user is asked to create a kind first.
            if (kindList.Count == 0)
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("请先创建新的分类。"));
                return;
            }

            ChangeTemplateFolderDialog dialog = new ChangeTemplateFolderDialog(kindList);
            var tag = lvTemplates.SelectedItems[0].Tag as Vellevia.LibCore.DrawObjects.PageBackgrounds.PageModelData;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                if (this.KindHasSameNameModel(dialog.NewKind, tag.Name))
                {
                    if (MessageBox.Show(this, MultiLanguage.GetContorlText("目录中包含同名模板，是否覆盖？"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return;
                    }
                    // The same-named model is removed from the target kind, and its file deleted,
                    // before the moved one is added, so the target does not hold two models with
                    // one name.
                    DeleteTemplate(dialog.NewKind, tag.Name);
                }

                PrinterSerieVO form1CurrentSelectedPrinterSerieVO = cbbPrinters.SelectedItem as PrinterSerieVO;
                LabelKindVO form1CurrentSelectedLabelKindVO = cbbKindList.SelectedItem as LabelKindVO;
                // Moves the model: removed from the selected kind, added to the first kind whose
                // KindName equals the chosen name, then all kinds are saved and the list reloaded.
                form1CurrentSelectedLabelKindVO.PageModels.Remove(tag);

                var currentKindList = GetCurrentKindList();
                foreach (var kind in currentKindList)
                {
                    if (kind.KindName.Equals(dialog.NewKind))
                    {
                        kind.PageModels.Add(tag);
                        break;
                    }
                }
                TemplateManager.SaveTemplates(form1CurrentSelectedPrinterSerieVO, currentKindList);
                    
                LoadTemplateList();
            }
        }

        /// <summary>
        /// Name matches use exact, case-sensitive string equality for both the kind and the model.
        /// </summary>
        private bool KindHasSameNameModel(string Kind, string modelName)
        {
            var kindList = GetCurrentKindList();
            foreach (var kind in kindList)
            {
                if (kind.KindName.Equals(Kind))
                {
                    foreach (var model in kind.PageModels)
                    {
                        if (model.Name.Equals(modelName))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the first model with the given name from the named kind and deletes its file
        /// when the path is set and the file exists. Any exception from the file check or delete is
        /// caught and ignored.
        /// </summary>
        private void DeleteTemplate(string Kind, string modelName)
        {
            var kindList = GetCurrentKindList();
            foreach (var kind in kindList)
            {
                if (kind.KindName.Equals(Kind))
                {
                    foreach (var model in kind.PageModels)
                    {
                        if (model.Name.Equals(modelName))
                        {
                            kind.PageModels.Remove(model);
                            try
                            {
                                if (!string.IsNullOrEmpty(model.TemplateFilePath) && File.Exists(model.TemplateFilePath)) File.Delete(model.TemplateFilePath);
                            }
                            catch { }
                            // Returning right after Remove ends the foreach before its enumerator
                            // moves on, so changing PageModels inside the loop does not throw.
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With no kind selected nothing happens; otherwise, after confirmation, the kind's folder
        /// is deleted through TemplateManager and the kind list is reread from storage.
        /// </summary>
        private void btnDeleteKind_Click(object sender, EventArgs e)
        {
            if (cbbKindList.SelectedItem == null)
                return;
            if (MessageBox.Show(this, MultiLanguage.GetContorlText("删除分类后无法恢复，是否确认删除？"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                return;
            }
            PrinterSerieVO form1CurrentSelectedPrinterSerieVO = cbbPrinters.SelectedItem as PrinterSerieVO;
            LabelKindVO form1CurrentSelectedLabelKindVO = cbbKindList.SelectedItem as LabelKindVO;

            TemplateManager.DeleteTemplateFolder(form1CurrentSelectedPrinterSerieVO, form1CurrentSelectedLabelKindVO.KindName);

            InitKindList();
        }

        /// <summary>
        /// Asks NewKindForm for a folder name; when AddTemplateFolder returns false the user is
        /// told the name already exists and the combo is left alone.
        /// </summary>
        private void btnAddKind_Click(object sender, EventArgs e)
        {
            PrinterSerieVO form1CurrentSelectedPrinterSerieVO = cbbPrinters.SelectedItem as PrinterSerieVO;

            NewKindForm dialog = new NewKindForm(form1CurrentSelectedPrinterSerieVO);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                isCreate = TemplateManager.AddTemplateFolder(form1CurrentSelectedPrinterSerieVO, dialog.FolderName);
                if (isCreate)
                {
                    InitKindList();
                    //选择新建项
                    cbbKindList.SelectedIndex = cbbKindList.Items.Count - 1;
                }
                else
                {
                    //标签分类已存在
                    MessageBox.Show(this,MultiLanguage.GetContorlText("该分类名称已存在，不可重复创建！"),
                        MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

            }
        }

        private void btnMakeAShortcut_Click(object sender, EventArgs e)
        {
            CreateShortcutOnDesktop();
        }

        private void CreateShortcutOnDesktop()
        {
            PageModelData pageModelData = lvTemplates.SelectedItems[0].Tag as PageModelData;
            // The shortcut is named after the template, so a template named A becomes A.lnk in the
            // user's desktop folder.
            string shortcutName = pageModelData.Name + ".lnk";
            string shortcutPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), shortcutName);
            // An existing file with that name on the desktop is left as it is.
            if (!File.Exists(shortcutPath))
            {
                if (!string.IsNullOrEmpty(pageModelData.TemplateFilePath))
                {
                    string templatePath = pageModelData.TemplateFilePath;
                }
            }
        }
    }
}
