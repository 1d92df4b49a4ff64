/*
 * Manages the document's sub-pages and saves its project. It handles switching, selecting and
 * deleting tab pages, drops data-bound text, barcode, title and reverse-colour objects onto the
 * draw area, and writes the project out in one of three ways: a local .sef JSON file, a binary
 * export file, or a personal template uploaded to a web API. A page switch re-initializes the draw
 * area from the current PageVO and publishes ProjectPageChangedEvent on the main bus. Both JSON
 * save paths first call BuildCurrentPageVO, which serializes the active layer into the current
 * page. They then copy the draw area's page model and model JSON into ProjectVO before serializing
 * it. SaveProjectFileAs raises _saveAsFileChosen around its call to SaveProjectFile so that
 * SaveProjectFile does not show a second file dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using VelnoTix.DialogForms;
using VelnoTix.Events;
using VelnoTix.Utils;
using Vellevia.LibCore;
using Vellevia.LibCore.Algorithms;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Controls;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.EventBus;
using Newtonsoft.Json;
using ExcelDataReader;
using Newtonsoft.Json.Linq;
using VelnoTix.Config;
using VelnoTix.Global;
using Vellevia.LibCore.Lansavio;

namespace VelnoTix.LansaVio
{
    public partial class PaintDocument : UserControl
    {
        /// <summary>
        /// Runs whenever the selected tab changes. It reloads the draw area for the new page,
        /// records that index in ProjectVO.OpenedPageIndex and usually announces the change.
        /// </summary>
        private void tabSubPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no tab is selected, for example once every tab is gone.
            // Returning here skips re-initializing the draw area with no page.
            if (tabSubPages.SelectedIndex == -1) return;

            InitPaintboardByPageVO();
            ProjectVO.OpenedPageIndex = tabSubPages.SelectedIndex;
            // While _projectPageChangedIgnoreFlag is set, the page still loads but no
            // ProjectPageChangedEvent is published.
            if (!_projectPageChangedIgnoreFlag)
            {
                Buses.MainBus.Publish(new ProjectPageChangedEvent(CurrentPageVO));
            }           
        }

        /// <summary>
        /// Selects a page without going through the tab control. The event is published before the
        /// draw area is initialized from CurrentPageVO, and the background is then rebuilt and
        /// redrawn.
        /// </summary>
        internal void SelectTabPage(PageVO pageVO)
        {
            SelectVO = pageVO;     
            Buses.MainBus.Publish(new ProjectPageChangedEvent(CurrentPageVO));
            DrawArea.InitByPageVO(CurrentPageVO);

            // Clearing _isChange means a later RemoveSubPage or DeleteAfterSubPages skips
            // rebuilding the preview until something sets the flag again.
            _isChange = false;
            DrawArea.BuildPageBackground(false);
            // Orientation follows the main form's isHorizontal flag each time a page is selected,
            // so it is set after the background has been rebuilt.
            if (QuavitixMainFrom.Instance.isHorizontal)
                DrawArea.PageBackground.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Horizontal;
            else
                DrawArea.PageBackground.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Vertical;
            DrawArea.Invalidate();
            DrawArea.RefreshPageBackground();
        }

        /// <summary>
        /// Removes the page from the project model and then removes the first tab whose Tag equals
        /// it. Every tab is expected to carry a non-null Tag, because Tag.Equals is called on each
        /// one.
        /// </summary>
        private void RemoveSubPage(PageVO page)
        {
            ProjectVO.RemovePageVO(page);
            foreach (TabPage tabPage in tabSubPages.TabPages)
            {
                if (tabPage.Tag.Equals(page))
                {
                    tabSubPages.TabPages.Remove(tabPage);
                    break;
                }
            }
            // The page preview is rebuilt only while _isChange is set.
            if(_isChange)
            {
                InitPagesPreview();
            }
        }

        private void tsmPagesAdd_Click(object sender, EventArgs e)
        {
            CreateNewSubPage();
        }

        /// <summary>
        /// Deletes the current page and then marks the document as modified.
        /// </summary>
        public void tsmPagesDelete_Click(object sender, EventArgs e)
        {
            DeleteCurrentSubPage();
            ModifyFlag = true;
        }

        public void tsmDeleteAfterPages_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "删除标签页无法恢复，确定要删除吗", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            // Only OK proceeds. Cancel leaves every tab and page as it was.
            if (result == DialogResult.OK)
            {
                DeleteAfterSubPages();
                ModifyFlag = true;
            }
        }

        /// <summary>
        /// Deletes the current page, renumbers and renames the pages that remain, rebuilds the
        /// preview and selects the first entry of lvPageList. lvPageList.DataSource must hold at
        /// least one entry, because index 0 is read both here and at the end.
        /// </summary>
        internal void DeleteCurrentSubPage() {
            // The first list entry's value is a PageVO in JSON form. Its PageOrderIndex is
            // compared with the current page before the current page is removed.
            string json1 = lvPageList.DataSource[0].Value;
            PageVO firstpage = JsonConvert.DeserializeObject<PageVO>(json1);
            if (CurrentPageVO.PageOrderIndex<firstpage.PageOrderIndex)
            {
                count--;
            }
            ProjectVO.RemovePageVO(CurrentPageVO);
            // Clears the objects shown on the active layer, so the deleted page's drawing is not
            // left on screen.
            DrawArea.ActiveLayer.Graphics.Clear();
            // A project is never left without pages: deleting the last one creates a fresh page.
            if (ProjectVO.Pages.Count == 0)
            {
                CreateNewSubPage();
                DrawArea.Invalidate();
            }
            // Renumbering makes PageOrderIndex run from 0 to n-1 again, and every name is
            // rewritten from the localized base name plus a position. For example, three remaining
            // pages get indexes 0, 1, 2 and suffixes 1, 2, 3, and any earlier names are replaced.
            for (int i = 0; i < ProjectVO.Pages.Count; i++)
            {
                ProjectVO.Pages[i].PageOrderIndex = i;
                ProjectVO.Pages[i].Name = MultiLanguage.GetContorlText("新建标签") + (i + 1).ToString();
                
            }
            InitPagesPreview();
            lvPageList.SelectedItem.DataSource = lvPageList.DataSource[0];
            DrawArea.Invalidate();
        }

        internal void DeleteAfterSubPages() {
          // The loop walks backwards from the last tab down to the one just after the selection,
          // so removing a tab never shifts the indexes still to be visited. With 5 tabs and index
          // 1 selected, it removes tabs 4, 3 and 2. When SelectedIndex is -1, every tab is
          // removed.
          for (int i = tabSubPages.TabPages.Count - 1; i > tabSubPages.SelectedIndex; i--)
                {
                    PageVO page = tabSubPages.TabPages[i].Tag as PageVO;
                    ProjectVO.RemovePageVO(page);

                    tabSubPages.TabPages.Remove(tabSubPages.TabPages[i]);
                }
            if (_isChange)
            {
                InitPagesPreview();
            }
        }

        private void tsbDatabase_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Adds a text object bound to the given grid row and columns. The object fills the paper's
        /// available area, and its content is filled in from the bound data by BindDbData.
        /// </summary>
        internal void MergeDataToLayoutByText(DataGridView dbView,int rowIndex,List<int> columnIndexList)
        {
            try
            {
                var draw = (GeneralModel)JsonConvert.DeserializeObject<GeneralModel>(this.DrawArea.PageModel.ModelJson);
                int x = this.PaperAvailableBounds.X;
                int y = this.PaperAvailableBounds.Y;
                int width = this.PaperAvailableBounds.Width;
                int height = this.PaperAvailableBounds.Height;
                DrawText drawText;
                    // The height is at least 1.5 times the default font size. With font size 10
                    // and an available height of 8, the box is 15 high. Fitting the font rather
                    // than the bounds keeps the box size and scales the text into it.
                    drawText = new DrawText(x, y, width, Math.Max(height, (int)(this.DrawArea.DefaultFontFormat.FontSize * 1.5)));
                    drawText.FitFontSize = true;
                    drawText.FitBounds = false;

                // Font and colour are cloned from the draw area defaults, and the border is a
                // dashed line.
                drawText.FontFormat = this.DrawArea.DefaultFontFormat.Clone();
                drawText.FillFormat = new FillFormat();
                drawText.FillFormat.LineStyle = LineStyle.SysDash;
                drawText.ColorFormat = this.DrawArea.DefaultColorFormat.Clone();
                // The row index and column list must be set before BindDbData, which reads them to
                // produce the text.
                drawText.DataGridViewRowIndex = rowIndex;
                drawText.DataGridViewColumnIndexList = columnIndexList;
                drawText.BindDbData();
                string text = drawText.Text.Trim();
                // Any exception in this method is caught and ends it without a message.
                this.DrawArea.AddNewObject(drawText, false, true);
                this.DrawArea.Invalidate();
            }
            catch (Exception er)
            {
            }
        }
     
        /// <summary>
        /// Adds a QR code object bound to the given grid row and columns. Unlike the text merge it
        /// has no try/catch, so exceptions reach the caller.
        /// </summary>
        internal void MergeDataToLayoutByBarcode(DataGridView dbView, int rowIndex, List<int> columnIndexList)
        {
            var draw = new DrawBarCode();
            // The encoder is given 60×60 options.
            draw.BarcodeOptions = new ZXing.Common.EncodingOptions{ Width = 60, Height = 60 };
            draw.BarcodeFormat = ZXing.BarcodeFormat.QR_CODE;
            // The barcode is placed at a fixed 100,100 with a 200×200 size, whatever the paper's
            // available bounds are.
            draw.Bounds = new System.Drawing.RectangleF(100, 100, 200, 200);
            draw.DataGridViewRowIndex = rowIndex;
            draw.DataGridViewColumnIndexList = columnIndexList;
            draw.BindDbData();
            this.DrawArea.AddNewObject(draw, false, true);
            this.DrawArea.Invalidate();
        }

        /// <summary>
        /// Adds a text object whose content is the header texts of the chosen grid columns. It
        /// returns at once when the grid or the column list is null.
        /// </summary>
        internal void MergeDataToLayoutByTitle(DataGridView dbView,List<int> columnIndexList)
        {
            if (dbView == null || columnIndexList == null) return;
            string text = "";
            // Headers are joined with no separator. Each entry in columnIndexList is offset by
            // one, so the list [0, 2] reads Columns[1] and Columns[3].
            for (int i = 0; i < columnIndexList.Count; i++)
            {
                text += dbView.Columns[columnIndexList[i]+1].HeaderText;
            }
            DrawText drawText;

                int x = this.PaperAvailableBounds.X;
                int y = this.PaperAvailableBounds.Y;
                int width = this.PaperAvailableBounds.Width;
                // This default box, at the paper origin with the paper width and a height of 1.5
                // times the font size, is used for any printer series not matched below.
                drawText = new DrawText(x, y, width, (int)(this.DrawArea.DefaultFontFormat.FontSize * 1.5));

            // For these three series the same box is rebuilt. PageAutoSize decides between scaling
            // the font into the box and letting the box grow to fit the text.
            if ((this.DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.Serie_quavitixSensor) || (this.DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.Serie46) || (this.DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.Serie112))
            {
                int x1 = this.PaperAvailableBounds.X;
                int y1 = this.PaperAvailableBounds.Y;
                int width1 = this.PaperAvailableBounds.Width;
                drawText = new DrawText(x1, y1, width1, (int)(this.DrawArea.DefaultFontFormat.FontSize * 1.5));
                if(this.DrawArea.PageAutoSize){
                    drawText.FitFontSize = true;
                    drawText.FitBounds = false;
                }else{
                    drawText.FitFontSize = false;
                    drawText.FitBounds = true;
                }
            }else if ((this.DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.Serie80plus) || (this.DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.Serie34plus) || (this.DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.Serie60PLUS))
            {
                // For these three series the width is also 1.5 times the font size, giving a
                // square box. Font size 12 gives an 18×18 box.
                int x1 = this.PaperAvailableBounds.X;
                int y1 = this.PaperAvailableBounds.Y;
                int width1 = (int)(this.DrawArea.DefaultFontFormat.FontSize * 1.5);
                drawText = new DrawText(x1, y1, width1, (int)(this.DrawArea.DefaultFontFormat.FontSize * 1.5));
                drawText.FitFontSize = true;
                drawText.FitBounds = false;
            }
   
                    drawText.FontFormat = this.DrawArea.DefaultFontFormat.Clone();
       
                drawText.FillFormat = new FillFormat();
                // FitFontSize is forced to true here for every branch. In the non-auto-size branch
                // FitBounds also remains true.
                drawText.FitFontSize = true;
                drawText.FillFormat.LineStyle = LineStyle.SysDash;
                drawText.ColorFormat = this.DrawArea.DefaultColorFormat.Clone();
                // The text is set first, and the character attributes are then built from it
                // before the object is added to the page.
                drawText.InitText(text);
                drawText.BuildCharacterAttributes(true);
                this.DrawArea.AddNewObject(drawText, false, true);
        }

        private void tsmProperty_Click(object sender, EventArgs e)
        {
        }
        public void ShowDrawObjectProperty()
        {
        }
        private void tsbReverse_Click(object sender, EventArgs e)
        {
            ReverseColor();
        }

        /// <summary>
        /// Adds a reverse-colour region. With nothing selected it is a 100×100 square at the
        /// paper's available origin. Otherwise it takes the first selected object's bounds. Any
        /// exception is swallowed.
        /// </summary>
        public void ReverseColor()
        {
            try
            {
                DrawArea drawArea = DrawArea;
                if (drawArea.SelectionObjects.Count <= 0)
                {
                    DrawReverseColor drawReverseColor = new DrawReverseColor();
                    drawReverseColor.Bounds = new RectangleF(drawArea.PageBackground.PaperAvailableBounds.Location, new Size(100, 100));
                    drawArea.AddNewObject(drawReverseColor, false, true);
                }
                else
                {
                    GraphicsPath graphicsPath = new GraphicsPath();
                    foreach (DrawObject selectionObject in drawArea.SelectionObjects)
                    {
                        graphicsPath.AddPath(selectionObject.GetGraphicsPath(), true);
                    }
                    DrawReverseColor drawReverseColor = new DrawReverseColor();
                    // The location is copied exactly, while width and height are truncated to
                    // whole numbers. A width of 12.7 becomes 12.
                    drawReverseColor.Bounds = new RectangleF(new PointF(drawArea.SelectionObjects[0].Bounds.X, drawArea.SelectionObjects[0].Bounds.Y), new Size((int)drawArea.SelectionObjects[0].Bounds.Width, (int)drawArea.SelectionObjects[0].Bounds.Height));
                    drawArea.AddNewObject(drawReverseColor, false, true);
                }
                drawArea.Invalidate();
            }
            catch (Exception ex)
            {
            }
        }
        private void tsbSave_Click(object sender, EventArgs e)
        {
           
        }
        private void tsbPreview_Click(object sender, EventArgs e)
        {
           
        }

        private void tsbprint_Click(object sender, EventArgs e)
        {
    
        }

        /// <summary>
        /// Starts iexplore.exe with a web address. LinkUseCount rises only when Process.Start does
        /// not throw, and failures are ignored.
        /// </summary>
        private void tsbPurchase_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("iexplore.exe", 
                    "http://www.labelvendor.example/");
                ShareMemery.PCUserAction.LinkUseCount += 1;
            }
            catch
            { }
        }
       
        /// <summary>
        /// Refreshes the current page's Items from the active layer and returns that same PageVO,
        /// changed in place. A message is shown on failure.
        /// </summary>
        public PageVO BuildCurrentPageVO()
        {
            try
            {
                var page = CurrentPageVO;
                // While _bIsOpening is set, the page's items are returned unchanged instead of
                // being rebuilt from the layer.
                if (!_bIsOpening)
                {
                    page.Items.Clear();
                    // The loop goes from the last graphic to the first, so the stored order is
                    // reversed: layer objects [A, B, C] are stored as [C, B, A].
                    for (int i = DrawArea.ActiveLayer.Graphics.Count - 1; i >= 0; i--)
                    {
                        DrawObject drawObject = DrawArea.ActiveLayer.Graphics[i];
                        string className = drawObject.GetType().FullName;
                        // TypeNameHandling.All writes the concrete type into the JSON, so each
                        // item can later be read back as its own DrawObject subclass. ClassName
                        // keeps the full type name next to it.
                        string json = JsonConvert.SerializeObject(drawObject, new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.All });
                        DrawItemVO baseItem = new DrawItemVO()
                        {
                            ClassName = className,
                            Json = json
                        };
                        page.Items.Add(baseItem);
                    }
                }
                return page;
            }
            catch (Exception err)
            {
                MessageBox.Show(this, err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Any exception yields null, and the save methods here then save nothing.
            return null;
        }

        /// <summary>
        /// Set only while SaveProjectFileAs is inside SaveProjectFile, so that SaveProjectFile
        /// skips its own dialog. It is reset in a finally block even if the save throws.
        /// </summary>
        private bool _saveAsFileChosen = false;

        /// <summary>
        /// Asks for a target path, stores it in CurrentOpenedFileName and saves with the given
        /// flag. The dialog title depends on _isUpdateText.
        /// </summary>
        internal void SaveProjectFileAs(int flag) //文件另存为
        {
            SaveFileDialog fdialog = new SaveFileDialog();
            fdialog.Filter = "布局文件(*.sef)|*.sef|所有文件(*.*)|*.*";
            fdialog.RestoreDirectory = true;
            if (_isUpdateText)
                fdialog.Title = "保存";
            else
                fdialog.Title = "另存为";
            if (fdialog.ShowDialog(this) == DialogResult.OK)
            {
                CurrentOpenedFileName = fdialog.FileName;
                _saveAsFileChosen = true;
                try
                {
                    SaveProjectFile(flag);
                }
                finally
                {
                    _saveAsFileChosen = false;
                }
            }
            // _isUpdateText is cleared whether the dialog was confirmed or cancelled.
            _isUpdateText = false;
        }

        /// <summary>
        /// Writes a binary export file. The layout is a text header, 3 zero bytes, a 10-byte common
        /// block, one 8-byte entry per page for the first page_index pages, and then the raw
        /// FileBuf bytes. FileInf must hold at least page_index entries.
        /// </summary>
        internal void SaveFileExport(List<byte> FileBuf, FileCom_Struct FileCom, List<FileInf_Struct> FileInf, int page_index) //导出
        {
            SaveFileDialog fdialog = new SaveFileDialog();
            fdialog.Filter = "TP File(*.tpf)|tpf.tpf";
            fdialog.Title = "导出本机";
            if (fdialog.ShowDialog(this) == DialogResult.OK)
            {
                FileStream fs = new FileStream(fdialog.FileName, FileMode.Create, FileAccess.ReadWrite);
                // This header is 29 ASCII characters, so in GB2312 it is 29 bytes. With the 3 zero
                // bytes that follow, the common block starts at offset 32.
                string heard = "Tp series printer files v1.00";
                byte[] by = Encoding.GetEncoding("gb2312").GetBytes(heard);
                fs.Write(by, 0, by.Length);
                byte[] fill = new byte[3];
                Array.Clear(fill, 0, 3);
                fs.Write(fill, 0, 3);
                byte[] fileBuff = new byte[10];
                fileBuff[0] = FileCom.Mat;
                fileBuff[1] = FileCom.Cut;
                fileBuff[2] = FileCom.Palie;
                fileBuff[3] = FileCom.Ziju;
                fileBuff[4] = FileCom.pitchnum;
                fileBuff[5] = FileCom.indexsn;
                fileBuff[6] = FileCom.buchanint;
                fileBuff[7] = FileCom.buchandec;
                // 16-bit values are stored low byte first and only their low 16 bits are kept. A
                // totallen of 0x1234 is written as 0x34, then 0x12.
                fileBuff[8] = (byte)(FileCom.totallen & 0xff);
                fileBuff[9] = (byte)((FileCom.totallen & 0xff00) >> 8);
                fs.Write(fileBuff, 0, 10);
                // Page entries begin at offset 42 and take 8 bytes each. With 2 pages, the payload
                // starts at 42 + 16 = 58.
                for (int i = 0; i < page_index; i++)
                {
                    Array.Clear(fileBuff, 0, 10);
                    fileBuff[0] = (byte)(FileInf[i].stadr & 0xff);
                    fileBuff[1] = (byte)((FileInf[i].stadr & 0xff00) >> 8);
                    fileBuff[2] = FileInf[i].hao;
                    fileBuff[3] = FileInf[i].width;
                    fileBuff[4] = (byte)(FileInf[i].desreg & 0xff);
                    fileBuff[5] = (byte)((FileInf[i].desreg & 0xff00) >> 8);
                    fileBuff[6] = FileInf[i].repet;
                    fileBuff[7] = FileInf[i].bytelen;
                    fs.Write(fileBuff, 0, 8);
                }

                byte[] fileByte = new byte[FileBuf.Count];
                for (int i = 0; i < fileByte.Length; i++)
                {
                    fileByte[i] = FileBuf[i];
                }
                fs.Write(fileByte, 0, fileByte.Length);
                fs.Close();
            }

        }
        /// <summary>
        /// Saves the project as UTF-8 JSON. flag 0 saves only the page selected in lvPageList. flag
        /// 1 saves a personal template with a PNG preview. Any other flag saves the whole project.
        /// A successful write pushes the path to the history, updates the title and clears
        /// ModifyFlag.
        /// </summary>
        internal void SaveProjectFile(int flag = 0,string saveName="")
        {
            try
            {
               
                SaveFileDialog fdialog = new SaveFileDialog();
                fdialog.Filter = "布局文件(*.sef)|*.sef|所有文件(*.*)|*.*";
               
                    // flag 1 with a name points the save at templates\Personal under the startup
                    // path, using the name plus .sef. In every other case the dialog's initial
                    // directory is set instead.
                    if (flag == 1 && !String.IsNullOrEmpty(saveName))
                    {
                        CurrentOpenedFileName = Application.StartupPath + "\\templates\\Personal\\" + saveName + ".sef";
                    }
                    else
                    {
                        fdialog.InitialDirectory = "C:";
                    }
                    // The dialog appears only when not saving a template and not called from Save
                    // As. Cancelling it ends the save without writing anything.
                    if (flag != 1 && !_saveAsFileChosen)
                    {
                        fdialog.RestoreDirectory = true;
                        if (_isUpdateText)
                            fdialog.Title = "保存";
                        else
                            fdialog.Title = "另存为";
                        if (fdialog.ShowDialog(this) == DialogResult.OK)
                        {
                            CurrentOpenedFileName = fdialog.FileName;
                        }
                        else
                        {
                            return;
                        }
                    }
                    // A cancelled dialog ends the save above. An empty name ends it here.
                    if (String.IsNullOrEmpty(CurrentOpenedFileName))
                    {
                        return;
                    }                   
                
            
               string FilePath = CurrentOpenedFileName;//文件路径
                // 保存当前页面的绘制对象到向量数组VO
                if (BuildCurrentPageVO() == null)
                    return;

                // The draw area's page model is cloned into ProjectVO and its ModelJson refreshed,
                // so the saved file reflects the current label settings.
                ProjectVO. PageModel = DrawArea.PageModel.Clone();//标签对象VO数组
           
                ProjectVO.PageModel.ModelJson = DrawArea.GetModelJson();//标签对象VO数组，更新上次保存数据
  
                // The first multi-stage page found attaches one DataBaseMessage to the whole
                // project, and the loop then stops.
                for (int i = 0; i < ProjectVO.Pages.Count;i++)
                {
                    if (ProjectVO.Pages[i].IsMultiStage)
                    {
                        // The database name is the text after the last backslash of the connection
                        // string, so a path ending in \data\labels.xlsx yields labels.xlsx.
                        string dbname = GlobalParam.ConnectionString.Substring(GlobalParam.ConnectionString.LastIndexOf('\\') + 1);
                        // Excel column names are passed only when the list exists and is
                        // non-empty. Otherwise null is passed.
                        DataBaseMessage dataBaseMessage = new DataBaseMessage(true, dbname, GlobalParam.TableName, GlobalParam.FirstIsTitle, ShareMemery.PrintExcel.ColumnName != null && ShareMemery.PrintExcel.ColumnName.Count > 0 ? ShareMemery.PrintExcel.ColumnName : null, ShareMemery.PrintExcel.ExcelData);
                        ProjectVO.DataBaseMessage = dataBaseMessage;
                        break;
                    }
                }
                // This full-project JSON is what gets written for flags other than 0 and 1, and
                // also when the selected list item has no value.
                string json = JsonConvert.SerializeObject(ProjectVO);
                if (flag == 0)
                {
                    //添加保存的标签布局json
                    var kv = lvPageList.SelectedItem.DataSource;
                    if (kv.Value != null)
                    {
                        PageVO page = JsonConvert.DeserializeObject<PageVO>(kv.Value);
                        // Round-tripping ProjectVO through JSON makes an independent copy, so
                        // clearing its Pages leaves ProjectVO.Pages untouched. The page then added
                        // is the instance taken from ProjectVO.
                        ProjectVO projectVO = JsonConvert.DeserializeObject<ProjectVO>(JsonConvert.SerializeObject(ProjectVO));
                        projectVO.Pages.Clear();
                        // The selected page is matched by Name. When no name matches, the first
                        // page of the project is used instead.
                        PageVO pageVO = ProjectVO.Pages.Where(x => x.Name.Equals(page.Name)).FirstOrDefault();
                        if (pageVO == null)
                        {
                            pageVO = ProjectVO.Pages[0];
                        }
                        projectVO.Pages.Add(pageVO);
                        json = JsonConvert.SerializeObject(projectVO);
                    }

                }
                else if (flag == 1)
                {//flag =1 代表模板库完善json字段 
                    // Builds the same single-page copy as flag 0, then renders it with
                    // PrintPreviewForm so its first image can be stored next to the template.
                    var kv = lvPageList.SelectedItem.DataSource;
                    if (kv.Value != null )
                    {
                        PageVO page = JsonConvert.DeserializeObject<PageVO>(kv.Value);
                        ProjectVO projectVO= JsonConvert.DeserializeObject<ProjectVO>(JsonConvert.SerializeObject(ProjectVO));
                        projectVO.Pages.Clear();
                        PageVO pageVO= ProjectVO.Pages.Where(x => x.Name.Equals(page.Name)).FirstOrDefault();
                        if (pageVO==null)
                        {
                            pageVO = ProjectVO.Pages[0];
                        }
                        projectVO.Pages.Add(pageVO);
                        DialogForms.PrintPreviewForm print = new DialogForms.PrintPreviewForm(projectVO);
                        bool loadRight;
                        List<Image> imageBufList = print.BuildPrintImageTemplateList(out loadRight);
                        // When rendering reports a load failure, nothing is written.
                        if (!loadRight)//加载失败时，不进行保存
                        {
                            return;
                        }
                        //产生本次保存的图片      
                      string savename=  FilePath.Substring(FilePath.LastIndexOf("\\")+1, FilePath.LastIndexOf(".sef") - FilePath.LastIndexOf("\\") - 1);
                    
                            // The PNG is named after the file: the text between the last backslash
                            // and ".sef", so C:\a\Shop.sef gives Shop.png. A path without ".sef"
                            // throws here and is reported by the outer catch.
                            imageBufList[0].Save(Application.StartupPath + "\\templates\\Personal\\" + savename + ".png");
                        projectVO.PageModel.ImageKey = savename + ".png";
                        json = JsonConvert.SerializeObject(projectVO);
                        // On success this write returns directly. If it throws, the message is
                        // shown and execution falls through to the common write below, which tries
                        // the same JSON again.
                        try
                        {
                            File.WriteAllText(FilePath, json, Encoding.UTF8);   // 写入文件
                            HistoryManager.Push(CurrentOpenedFileName);
                            UpdateFormTitle();
                            ModifyFlag = false;
                            return;
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(this, err.Message, "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                try
                {
                    File.WriteAllText(FilePath, json, Encoding.UTF8);   // 写入文件
                    HistoryManager.Push(CurrentOpenedFileName);
                    UpdateFormTitle();
                    ModifyFlag = false;
                }
                catch (Exception err)
                {
                    MessageBox.Show(this, err.Message, "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
              
            }
            catch (Exception er)
            {
                MessageBox.Show(this, er.Message, "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uploads the project as a personal template to a web API. It asks for a name when none is
        /// set, then serializes ProjectVO the same way as the local save. Exceptions outside the
        /// upload block are caught without a message.
        /// </summary>
        internal void SaveProjectFileCloud()
        {

            try
            {
                if (String.IsNullOrEmpty(CurrentOpenedFileName))
                {
                    CommonRenameDialog dlg = new CommonRenameDialog("");
                    dlg.Text = "文件名";
                    if (dlg.ShowDialog(MainForm.Instance) == DialogResult.OK)
                    {
                        CurrentOpenedFileName = dlg.NewName;
                    }
                    else
                    {
                        return;
                    }                 
                }
                // 保存向量数组到json对象
                string fileName = CurrentOpenedFileName;
                // 保存当前页面的绘制对象到向量数组VO
                if (BuildCurrentPageVO() == null)
                    return;

                ProjectVO.PageModel = DrawArea.PageModel.Clone();//标签对象VO数组
     
                ProjectVO.PageModel.ModelJson = DrawArea.GetModelJson();//标签对象VO数组，更新上次保存数据

                string json = JsonConvert.SerializeObject(ProjectVO);
                try
                {
                    PersonalTemplate pto = new PersonalTemplate();
                    pto.Content = json;
                    // DeviceType is first looked for in the printer name label and then, failing
                    // that, derived from the printer series.
                    pto.TerminalType = 3;
                    pto.Name = fileName;
                    pto.BackgroundImageUrl = "";//图片的location url
                    pto.ClassName = "";
                    int clientModel = -1;
                    
                    // The text after the full-width colon in the label is matched
                    // case-insensitively against DeviceType names, and the first name containing
                    // it wins. A label of "Name：x1" matches any DeviceType name containing X1. A
                    // label with no such colon throws and is reported below.
                    if (MainForm.Instance.tsblblPrintName.Text.Length > 4)
                    {
                        string pwjw = MainForm.Instance.tsblblPrintName.Text.Split('：')[1];
                        foreach (DeviceType v in (DeviceType[])Enum.GetValues(typeof(DeviceType)))
                        {
                            if (v.ToString().ToUpperInvariant().Contains(pwjw.ToUpperInvariant()))
                            {
                                clientModel = (int)v;
                                break;
                            }
                        }
                    }
                    // No enum name matched, so each known printer series maps to a fixed model
                    // code, and any other series gets 0.
                    if (clientModel == -1)//说明是 打印机固件中机型没有，如T11，M31之类
                    {
                        switch (ProjectVO.PrinterSerie.PrinterSerie)
                        {
                            case PrinterSeries.Serie34plus:
                                clientModel = 8241;
                                break;
                            case PrinterSeries.Serie46:
                                clientModel = 8257;
                                break;
                            case PrinterSeries.Serie60PLUS:
                                clientModel = 8246;
                                break;
                            case PrinterSeries.Serie80plus:
                                clientModel = 8243;
                                break;
                            case PrinterSeries.Serie_quavitixSensor:
                                clientModel = 8235;
                                break;
                            case PrinterSeries.Serie112:
                                clientModel = 8248;
                                break;
                            default:
                                clientModel = 0;
                                break;
                        }
                    }
                    pto.DeviceType = clientModel;

                    //填完善后的 宽高
                    var draw = (GeneralModel)JsonConvert.DeserializeObject<GeneralModel>(this.ProjectVO.PageModel.ModelJson);
                    // paperType is 1 for the 40x10mm model or one of three named images, and 3 for
                    // everything else.
                    int paperType = 0;
               
                    if (ProjectVO.PageModel.Name.Equals("40x10mm") || 
                        ProjectVO.PageModel.ImageKey.Equals("旗形标签.png") ||
                        ProjectVO.PageModel.ImageKey.Equals("标牌1.png") ||
                        ProjectVO.PageModel.ImageKey.Equals("标牌2.png"))
	                {
                        paperType = 1;
	                } else {
                        paperType = 3;
    	            }

                    // Height is taken from TapeWidth and Width from TapeLength.
                    pto.Height = (int)draw.TapeWidth;
                    pto.Width = (int)draw.TapeLength;
                    pto.ID = draw.ID;
                    pto.IsTemplate = false;
                    // The material maps CircleStar to 3, Washing to 2, HangTag to 4 and any other
                    // paper type to 1.
                    pto.MaterialType = draw.PaperType == PaperType.CircleStar? 3 : (draw.PaperType == PaperType.Washing ? 2 : (draw.PaperType == PaperType.HangTag ? 4 : 1));
                    
                    pto.PaperType = paperType;
                    pto.ThumbnailUrl = "";

                    pto.UserId = ShareMemery.ID;                                                           
                    // The template is posted as JSON, and the reply is read as a Result. A
                    // ResultCode of 0 counts as success; any other code shows ErrorMsg.
                    string msg = WebApiUtils.HttpPost(@"http://203.0.113.16:8888/api/upload/SavePersonalTemplate", JsonConvert.SerializeObject(pto));
                    Result result = JsonConvert.DeserializeObject<Result>(msg);
                    // Only a successful upload updates the title and clears ModifyFlag.
                    // CurrentOpenedFileName keeps the chosen name either way.
                    if (result.ResultCode == 0)//保存成功
                    {
                        UpdateFormTitle();
                        ModifyFlag = false;
                        MessageBox.Show(this, "保存成功", "保存云端", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show(this, result.ErrorMsg, "保存云端", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                }
                catch (Exception err)
                {
                    MessageBox.Show(this, err.Message, "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception er) { }

        }
    }
}
