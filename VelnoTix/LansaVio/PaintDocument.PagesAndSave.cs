/*
 * Manages the label designer's page tabs and the saving of its project. Selecting, adding and
 * deleting pages keep ProjectVO.Pages, the tabSubPages tabs and the lvPageList preview in step.
 * The Merge methods turn DataGridView cells or column headers into text or QR code objects on the
 * drawing area. Saving starts in BuildCurrentPageVO, which serializes the active layer's objects
 * into the current PageVO. The project is then written as JSON to a .sef file, to the startup
 * templates\Personal folder with a PNG thumbnail, or posted to a web API as a personal template.
 * SaveFileExport writes a separate binary .tpf file from buffers its caller has built.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Newtonsoft.Json;

using VelnoTix.DialogForms;
using VelnoTix.Events;
using VelnoTix.Global;
using VelnoTix.Utils;
using Vellevia.EventBus;
using Vellevia.Forms;
using Vellevia.LibCore;
using LibCore = Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;


using static Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using Vellevia.LibCore.Utils;
using ZXing.Common;
using VelnoTix.LansaVio;

#endregion

namespace VelnoTix.LansaVio
{
    public partial class PaintDocument : UserControl
    {
        private void tabSubPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no tab is selected, for example once every tab has been
            // removed. Nothing is rebuilt in that case.
            if (tabSubPages.SelectedIndex == -1)
                return;
            InitPaintboardByPageVO();
            this.ProjectVO.OpenedPageIndex = tabSubPages.SelectedIndex;
            // _projectPageChangedIgnoreFlag lets code that changes the selection itself suppress
            // ProjectPageChangedEvent. The paint board is still rebuilt and the opened index still
            // stored.
            if (_projectPageChangedIgnoreFlag == false)
                Buses.MainBus.Publish(new ProjectPageChangedEvent(CurrentPageVO));
        }

        /// <summary>
        /// Unlike the tab handler, this sets SelectVO, always publishes the page-changed event, and
        /// rebuilds the draw area directly from CurrentPageVO.
        /// </summary>
        internal void SelectTabPage(PageVO pageVO)
        {
            //初始化绘图页面
            this.SelectVO = pageVO;
            // The event is published before DrawArea is rebuilt, so subscribers run while the
            // canvas still holds the previous page's layout.
            Buses.MainBus.Publish(new ProjectPageChangedEvent(CurrentPageVO));
            DrawArea.InitByPageVO(this.CurrentPageVO);
            // Loading a page is not an edit, so the change flag is reset after InitByPageVO.
            _isChange = false;
            // The background is built first and its orientation set afterwards. The orientation
            // comes from the main form's isHorizontal, not from the page.
            DrawArea.BuildPageBackground(false);

            if (QuavitixMainFrom.Instance.isHorizontal)
            { 
                DrawArea.PageBackground.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Horizontal; 
            }
            else
            {
                DrawArea.PageBackground.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Vertical;  
            }
            // Both the canvas and the background are refreshed after the orientation has been
            // assigned.
            this.DrawArea.Invalidate();
            DrawArea.RefreshPageBackground();
        }

        // 移除选择的左侧打印页面
        private void RemoveSubPage(Vellevia.LibCore.Utils.PageVO page)
        {
            // The page leaves the project first, and then the tab whose Tag is that same PageVO is
            // removed.
            ProjectVO.RemovePageVO(page);
            foreach (TabPage tabPage in tabSubPages.TabPages)
            {
                if (tabPage.Tag.Equals(page))
                {
                    tabSubPages.TabPages.Remove(tabPage);
                    // break is needed because removing from TabPages while the foreach continues
                    // would invalidate its enumeration.
                    break;
                }
            }
            // The preview list is rebuilt only when _isChange is set. Otherwise lvPageList keeps
            // its old entries.
            if (_isChange)
            {
                InitPagesPreview();
            }
        }

        private void tsmPagesAdd_Click(object sender, EventArgs e)
        {
            CreateNewSubPage();
        }

        public void tsmPagesDelete_Click(object sender, EventArgs e)
        {
            DeleteCurrentSubPage();
            // ModifyFlag marks unsaved edits. It is set after deletion and cleared by a successful
            // save.
            this.ModifyFlag = true;
        }

        public void tsmDeleteAfterPages_Click(object sender, EventArgs e)
        {
            // Confirmation is asked because every page after the selected one is removed with no
            // undo.
            DialogResult result = MessageBox.Show(this, "删除标签页无法恢复，确定要删除吗",
                   "警告",
                   MessageBoxButtons.OKCancel,
                   MessageBoxIcon.Warning);
            if (result == DialogResult.OK)
            {
                DeleteAfterSubPages();
                this.ModifyFlag = true;
            }
        }

        internal void DeleteCurrentSubPage()
        {
            var listKV = this.lvPageList.DataSource;
            
            // The first preview entry is deserialized to a PageVO only to read its PageOrderIndex.
            // listKV[0] requires the preview list to hold at least one entry.
            string byPageVO = listKV[0].Value;
            PageVO bypageVO = JsonConvert.DeserializeObject<PageVO>(byPageVO);
            // singleStagePageCount drops only when the deleted page comes before the first listed
            // page. For example, current index 0 and first entry index 2 give a decrement.
            if (CurrentPageVO.PageOrderIndex < bypageVO.PageOrderIndex)
            {
                singleStagePageCount--;
            }

            ProjectVO.RemovePageVO(CurrentPageVO);
            // The active layer is cleared so the deleted page's objects do not stay on the canvas.
            DrawArea.ActiveLayer.Graphics.Clear();
            // Deleting the last page creates a new page in its place, so the loop and preview
            // below have something to show.
            if (ProjectVO.Pages.Count == 0)
            {
                CreateNewSubPage();
                this.DrawArea.Invalidate();
            }
            // Pages are renumbered from 0 and renamed to the localized default label plus a
            // 1-based number. After deleting the second of three pages, the rest get indexes 0 and
            // 1 and names ending in 1 and 2, and any custom names are replaced.
            for (int i = 0; i < ProjectVO.Pages.Count; i++)
            {
                ProjectVO.Pages[i].PageOrderIndex = i;
                ProjectVO.Pages[i].Name = MultiLanguage.GetContorlText("新建标签") + (i + 1).ToString();
            }
            InitPagesPreview();
            // After the preview is rebuilt, the selection moves to the first preview entry.
            this.lvPageList.SelectedItem.DataSource = lvPageList.DataSource[0];
            this.DrawArea.Invalidate();
        }

        internal void DeleteAfterSubPages()
        {
            // The loop walks from the last tab down to just after the selected one, so removals
            // never shift indexes still to be visited. With 5 tabs and index 1 selected, tabs 4, 3
            // and 2 go. With no selection (-1), every tab is removed.
            for (int i = tabSubPages.TabPages.Count - 1; i > tabSubPages.SelectedIndex; i--)
            {
                // Each tab's Tag carries its PageVO, which is removed from the project before the
                // tab itself.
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

        // 合并数据至模板
        internal void MergeDataToLayoutByText(DataGridView dbView, int rowIndex, List<int> columnIndexList)
        {
            // Any exception is swallowed, so a failed merge adds nothing and shows no message.
            try
            {
                var model = JsonConvert.DeserializeObject<GeneralModel>(DrawArea.PageModel.ModelJson);
                int left = PaperAvailableBounds.X;
                int top = PaperAvailableBounds.Y;
                int width = PaperAvailableBounds.Width;
                int height = PaperAvailableBounds.Height;

                // The box spans the available paper area but is at least 1.5 default font sizes
                // tall. For example, font size 10 with an available height of 8 gives height 15.
                var textSymbol = new DrawText(left, top, width, Math.Max(height, (int)((double?)DrawArea.DefaultFontFormat.FontSize * 1.5)))
                {
                    FitFontSize = true,
                    FitBounds = false
                };

                // Font and colour formats are cloned, so later edits to this object leave the draw
                // area's defaults unchanged.
                textSymbol.FontFormat = this.DrawArea.DefaultFontFormat.Clone();
                textSymbol.FillFormat = new FillFormat
                {
                    LineStyle = LineStyle.None
                }; ;
                textSymbol.ColorFormat = DrawArea.DefaultColorFormat.Clone();
                // The object keeps only the grid row index and column indexes, and
                // BindDbData(false) fills its content from them.
                textSymbol.DataGridViewRowIndex = rowIndex;
                textSymbol.DataGridViewColumnIndexList = columnIndexList;
                textSymbol.BindDbData(false);
                textSymbol.Text.Trim();
               
                DrawArea.AddNewObject(textSymbol, false, true);

                this.DrawArea.Invalidate();
            }
            catch (Exception) { }

        }


        internal void MergeDataToLayoutByBarcode(DataGridView dbView, int rowIndex, List<int> columnIndexList)
        {
            DrawBarCode barCode = new DrawBarCode();
            // The QR code uses 60 by 60 encoding options and a fixed 200 by 200 box at (100,100),
            // whatever the paper bounds are.
            EncodingOptions Options = new EncodingOptions { Width = 60, Height = 60 };
            barCode.BarcodeOptions = Options;
            barCode.BarcodeFormat = ZXing.BarcodeFormat.QR_CODE;
            barCode.Bounds = new RectangleF(100, 100, 200, 200);
            barCode.DataGridViewRowIndex = rowIndex;
            barCode.DataGridViewColumnIndexList = columnIndexList;

            barCode.BindDbData(false);
            DrawArea.AddNewObject(barCode, false, true);
            this.DrawArea.Invalidate();
        }


        internal void MergeDataToLayoutByTitle(DataGridView dbView, List<int> columnIndexList)
        {
            // A null grid or column list adds nothing.
            if (dbView == null || columnIndexList == null)
                return;


            string msg = "";
            for (int i = 0; i < columnIndexList.Count; i++)
            {
                // Indexes are read one column to the right, so list index 0 maps to grid column 1.
                // Header texts are joined with no separator; for example, headers Name and Code
                // give NameCode.
                var value = dbView.Columns[columnIndexList[i]+1];
                msg = msg + value.HeaderText;
            }

            DrawText textSymbol;
            int left = PaperAvailableBounds.X;
            int top = PaperAvailableBounds.Y;
            int width = PaperAvailableBounds.Width;

            // This default box, spanning the available width and 1.5 font sizes tall, is kept for
            // series not matched below.
            textSymbol = new DrawText(left, top, width, (int)((double?)DrawArea.DefaultFontFormat.FontSize * 1.5));

            // For the M0, 0 and 0H series, the box spans the width. Auto-sized pages fit the font,
            // and fixed pages fit the bounds.
            if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.SDK_M0 || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.SDK_0 ||
				DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.SDK_0H)
            {
                int left1 = PaperAvailableBounds.X;
                int top1 = PaperAvailableBounds.Y;
                int width1 = PaperAvailableBounds.Width;

                textSymbol = new DrawText(left1, top1, width1, (int)((double?)DrawArea.DefaultFontFormat.FontSize * 1.5));
                if (DrawArea.PageAutoSize)
                {
                    textSymbol.FitFontSize = true;
                    textSymbol.FitBounds = false;
                }
                else
                {
                    textSymbol.FitFontSize = false;
                    textSymbol.FitBounds = true;
                }
            }
            else if (DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.SDK_M || DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.SDK_V ||
                DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.SDK_H)//取消V1、V2机型竖排字体适应加入打印页面
            {
                int left1 = PaperAvailableBounds.X;
                int top1 = PaperAvailableBounds.Y;
                textSymbol = new DrawText(left1, top1, (int)((double?)DrawArea.DefaultFontFormat.FontSize * 1.5), (int)((double?)DrawArea.DefaultFontFormat.FontSize * 1.5));
                textSymbol.FitFontSize = true;
                textSymbol.FitBounds = false;
            }
            
            textSymbol.FontFormat = this.DrawArea.DefaultFontFormat.Clone();
            textSymbol.FillFormat = new FillFormat
            {
                LineStyle = LineStyle.None
            }; ;

            // FitFontSize ends true for every series, whichever branch ran above; only FitBounds
            // keeps the branch's value.
            textSymbol.FitFontSize = true;

            textSymbol.ColorFormat = DrawArea.DefaultColorFormat.Clone();

            // The joined header text is set and its character attributes built before the object
            // is added to the draw area.
            textSymbol.InitText(msg);
            textSymbol.BuildCharacterAttributes(true);
            DrawArea.AddNewObject(textSymbol);
            
        }

        private void tsmProperty_Click(object sender, EventArgs e)
        {
        }

        public void ShowDrawObjectProperty()
        {


        }

        private void tsbReverse_Click(object sender, EventArgs e)
        {
            this.ReverseColor();
        }

        public void ReverseColor()
        {
            try
            {
                var drawArea = this.DrawArea;
                // With nothing selected, a 100 by 100 reverse-colour object is placed at the
                // top-left corner of the available paper area.
                if (!(drawArea.SelectionObjects.Count > 0))
                {
                    var drawObject = new DrawReverseColor();
                    drawObject.Bounds = new RectangleF(drawArea.PageBackground.PaperAvailableBounds.Location, new Size(100, 100));
                    drawArea.AddNewObject(drawObject);
                }
                else
                {
                    // With a selection, the selected objects' graphics paths are gathered into one
                    // GraphicsPath.
                    var path = new GraphicsPath();
                    //添加路径
                    foreach (var drawObject in drawArea.SelectionObjects)
                    {
                        var p = drawObject.GetGraphicsPath();

                        if (p != null)
                        {
                            // AddPath with connect set to true joins each figure to the previous
                            // one. Objects that return no path are skipped.
                            path.AddPath(p, true);
                        }
                    }

                    var drawObjectNew = new DrawReverseColor();
                    // The new object's bounds come from the first selected object only, with width
                    // and height truncated to whole units.
                    drawObjectNew.Bounds = new RectangleF(new PointF(drawArea.SelectionObjects[0].Bounds.X, drawArea.SelectionObjects[0].Bounds.Y),
                     new Size((int)drawArea.SelectionObjects[0].Bounds.Width, (int)drawArea.SelectionObjects[0].Bounds.Height));
                    drawArea.AddNewObject(drawObjectNew);

                }
                this.DrawArea.Invalidate();
            }
            catch (Exception)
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


        private void tsbPurchase_Click(object sender, EventArgs e)
        {
            try
            {
                // Launch errors are swallowed. The usage counter is incremented only when starting
                // the process does not throw.
                System.Diagnostics.Process.Start("iexplore.exe", "http://www.labelshop.example/");
                ShareMemery.PCUserAction.LinkUseCount++;
            }
            catch { };
        }

        /// <summary>
        /// Serializes every object of the active layer into CurrentPageVO.Items and returns that
        /// same page object. If serialization throws, it shows the error and returns null.
        /// </summary>
        public PageVO BuildCurrentPageVO()
        {
            try
            {
                PageVO page = CurrentPageVO;
                // While _bIsOpening is set, the page is returned with its existing Items
                // untouched.
                if (_bIsOpening == false)
                {
                    page.Items.Clear();
                    // Objects are walked from last to first, so Items holds them in reverse layer
                    // order: layer [A, B, C] becomes items [C, B, A].
                    for (int i = DrawArea.ActiveLayer.Graphics.Count - 1; i >= 0; i--)
                    {
                        var obj = DrawArea.ActiveLayer.Graphics[i];
                        string className = obj.GetType().FullName;
                        var settings = new JsonSerializerSettings();
                        // TypeNameHandling.All embeds type names in the JSON so each derived draw
                        // object can be read back as its own class. ClassName stores the full type
                        // name alongside it.
                        settings.TypeNameHandling = TypeNameHandling.All;
                        string json = JsonConvert.SerializeObject(obj, settings);

                        var vo = new DrawItemVO()
                        {
                            ClassName = className,
                            Json = json,
                        };
                        page.Items.Add(vo);
                    }
                }
                return page;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// This is true only while SaveProjectFileAs runs SaveProjectFile, so the latter skips its
        /// own dialog and uses the path just chosen.
        /// </summary>
        private bool _saveAsFileChosen = false;

        internal void SaveProjectFileAs(int saveMode)
        {
		    SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "布局文件(*.sef)|*.sef|所有文件(*.*)|*.*";
            dlg.RestoreDirectory = true;
            // _isUpdateText only changes the dialog title. It is reset after the dialog, whether
            // the dialog was accepted or cancelled.
            if (_isUpdateText)
                dlg.Title = "保存";
            else
                dlg.Title = "另存为";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen path becomes the current file before saving, so it stays current even
                // if the save fails. The finally block clears the flag even when the save throws.
                CurrentOpenedFileName = dlg.FileName;
                _saveAsFileChosen = true;
                try
                {
                    SaveProjectFile(saveMode);
                }
                finally
                {
                    _saveAsFileChosen = false;
                }
            }
            _isUpdateText = false;
        }
        //导出本机
        internal void SaveFileExport(List<Byte> FileBuf, FileCom_Struct FileCom, List<FileInf_Struct> FileInf, int page_index)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "TP File(*.tpf)|*.tpf";
            dlg.Title = "导出本机";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The .tpf layout is a gb2312 header string, three zero bytes, a 10-byte common
                // block, one 8-byte record per page, and then the raw FileBuf bytes.
                FileStream fs = new FileStream(dlg.FileName, FileMode.Create, FileAccess.ReadWrite);
                string s = "Tp series printer files v1.00";
                byte[] szHead = Encoding.GetEncoding("gb2312").GetBytes(s);
                fs.Write(szHead, 0, szHead.Length);

                byte[] fileattr = new byte[3];
                System.Array.Clear(fileattr, 0, 3);
                fs.Write(fileattr, 0, 3);

                byte[] pFileCom = new byte[10];
                pFileCom[0] = FileCom.Mat;
                pFileCom[1] = FileCom.Cut;
                pFileCom[2] = FileCom.Palie;
                pFileCom[3] = FileCom.Ziju;
                pFileCom[4] = FileCom.pitchnum;
                pFileCom[5] = FileCom.indexsn;
                pFileCom[6] = FileCom.buchanint;
                pFileCom[7] = FileCom.buchandec;
                // 16-bit values are written little-endian, low byte first, and only their low 16
                // bits are kept. For example, totallen 0x0123 gives bytes 0x23, 0x01.
                pFileCom[8] = (byte)(FileCom.totallen & 0xFF);
                pFileCom[9] = (byte)((FileCom.totallen & 0xFF00) >> 8);
                fs.Write(pFileCom, 0, 10);


                // page_index is the number of page records written and must not exceed
                // FileInf.Count. The 10-byte buffer is cleared and reused, and only its first 8
                // bytes are written.
                for (int i = 0; i < page_index; i++)
                {
                    System.Array.Clear(pFileCom, 0, 10);
                    pFileCom[0] = (byte)(FileInf[i].stadr & 0xFF);
                    pFileCom[1] = (byte)((FileInf[i].stadr & 0xFF00) >> 8);
                    pFileCom[2] = FileInf[i].hao;
                    pFileCom[3] = FileInf[i].width;
                    pFileCom[4] = (byte)(FileInf[i].desreg & 0xFF);
                    pFileCom[5] = (byte)((FileInf[i].desreg & 0xFF00) >> 8);
                    pFileCom[6] = FileInf[i].repet;
                    pFileCom[7] = FileInf[i].bytelen;
                    fs.Write(pFileCom, 0, 8);
                }


                // FileBuf is copied byte by byte into an array so it can be written with a single
                // Write call.
                byte[] SendBuf = new byte[FileBuf.Count];
                for (int i = 0; i < SendBuf.Length; i++)
                {
                    SendBuf[i] = FileBuf[i];
                }
                fs.Write(SendBuf, 0, SendBuf.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// saveMode 0 saves only the page selected in lvPageList. saveMode 1 saves that page plus a
        /// PNG thumbnail. Any other value saves the whole project. Modes 0 and 1 fall back to the
        /// whole project when no page value is selected.
        /// </summary>
        internal void SaveProjectFile(int saveMode = 0, string saveName = "")
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "布局文件(*.sef)|*.sef|所有文件(*.*)|*.*";
                // With saveMode 1 and a name, the path is fixed under the startup folder's
                // templates\Personal directory and no dialog is shown.
                if (saveMode == 1 && !string.IsNullOrEmpty(saveName))
                {
                    // 暂存布局的时候，将布局及图片保存到物流管理布局图片路径
                    CurrentOpenedFileName = Application.StartupPath + @"\templates\Personal\" + saveName + ".sef";
                }
                else
                {
                    // Only the dialog's starting folder is set here. The dialog is shown below
                    // unless saveMode is 1 or SaveProjectFileAs has already chosen a path.
                    dlg.InitialDirectory = "C:";
                }
                // saveMode 1 without a saveName skips the dialog and reuses whatever
                // CurrentOpenedFileName already holds.
                if (saveMode != 1 && !_saveAsFileChosen)
                {
                    dlg.RestoreDirectory = true;
                    if (_isUpdateText)
                        dlg.Title = "保存";
                    else
                        dlg.Title = "另存为";
                    // A cancelled dialog ends the save, so no earlier file is overwritten.
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        CurrentOpenedFileName = dlg.FileName;
                        //保存文件
                    }
                    else
                    {
                        return;
                    }
                }

                // An empty path, such as mode 1 with no file opened yet, ends the save silently.
                if (string.IsNullOrEmpty(CurrentOpenedFileName))
                {
                    return;
                }
                string fileName = CurrentOpenedFileName;
                // BuildCurrentPageVO refreshes the current page's items from the canvas. Null
                // means it has already shown an error.
                var pageVO = BuildCurrentPageVO();
                if (pageVO == null)
                    return;
                // The draw area's page model is cloned into the project and its ModelJson
                // refreshed, so the paper settings are saved with the pages.
                this.ProjectVO.PageModel = this.DrawArea.PageModel.Clone();
                ProjectVO.PageModel.ModelJson = DrawArea.GetModelJson();

                //计算当前文件中需要打印excel列数以及其映射
                foreach (var pages in ProjectVO.Pages)
                {
                    // The first multi-stage page found attaches the current data source
                    // description to the project: the file name, table, header flag, column names
                    // and data. The loop then stops.
                    if (pages.IsMultiStage)
                    {
                        // The part after the last backslash is kept, so a connection string ending
                        // in \data\list.xlsx gives list.xlsx. Without a backslash, LastIndexOf
                        // returns -1 and the whole string is kept.
                        string fileSaveName = GlobalParam.ConnectionString.Substring(GlobalParam.ConnectionString.LastIndexOf('\\') + 1);
                        Vellevia.LibCore.Utils.DataBaseMessage dataBaseMessage = new Vellevia.LibCore.Utils.DataBaseMessage(true, fileSaveName
                                                                                                                        , GlobalParam.TableName
                                                                                                                        , GlobalParam.FirstIsTitle
                                                                                                                        , PrintExcel.ColumnName != null && PrintExcel.ColumnName.Count > 0 ? PrintExcel.ColumnName : null
                                                                                                                        , PrintExcel.ExcelData);
                        this.ProjectVO.DataBaseMessage = dataBaseMessage;
                        break;
                    }
                }

                // The full project JSON is the default content. Modes 0 and 1 replace it with a
                // single-page copy when a page is selected.
                string jsonString = JsonConvert.SerializeObject(this.ProjectVO);
                // With saveMode 0, only the selected page is written to the file, not the whole
                // project.
                if (saveMode == 0)
                {
                    var dic = this.lvPageList.SelectedItem.DataSource;
                    if (dic.Value != null)
                    {
                        PageVO pageModel = JsonConvert.DeserializeObject<PageVO>(dic.Value);
                        // Serializing and then deserializing ProjectVO makes a deep copy, so
                        // clearing its Pages leaves the live project untouched.
                        ProjectVO pVO = JsonConvert.DeserializeObject<ProjectVO>(JsonConvert.SerializeObject(this.ProjectVO));
                        pVO.Pages.Clear();
                        // Pages are matched by Name and the first match wins. With no match, the
                        // first project page is used.
                        PageVO pvo = ProjectVO.Pages.Where(x => x.Name.Equals(pageModel.Name)).FirstOrDefault();
                        if (pvo == null)
                        {
                            pvo = ProjectVO.Pages[0];
                        }
                        pVO.Pages.Add(pvo);
                        jsonString = JsonConvert.SerializeObject(pVO);
                    }
                }
                else if (saveMode == 1)//后台保存物流
                {
                    var selectDic = this.lvPageList.SelectedItem.DataSource;
                    if (selectDic.Value != null)
                    {
                        PageVO pageModel = JsonConvert.DeserializeObject<PageVO>(selectDic.Value);
                        ProjectVO pVO = JsonConvert.DeserializeObject<ProjectVO>(JsonConvert.SerializeObject(this.ProjectVO));
                        pVO.Pages.Clear();
                        PageVO pvo = ProjectVO.Pages.Where(x => x.Name.Equals(pageModel.Name)).FirstOrDefault();
                        if (pvo == null)
                        {
                            pvo = ProjectVO.Pages[0];
                        }
                        pVO.Pages.Add(pvo);

                        // The print preview renders the single-page copy. If
                        // BuildPrintImageTemplateList reports labelSingle as false, the save stops
                        // without writing anything.
                        PrintPreviewForm printPreviewForm = new PrintPreviewForm(pVO);
                        bool labelSingle;
                        List<Image> printImageList = printPreviewForm.BuildPrintImageTemplateList(out labelSingle);
                        if (!labelSingle)
                        {
                            return;
                        }
                        // imgpath is the name between the last backslash and .sef, so
                        // Personal\Box.sef gives Box. A name without .sef makes the length
                        // negative, and Substring throws into the outer catch.
                        string imgpath = fileName.Substring(fileName.LastIndexOf("\\") + 1
                       , fileName.LastIndexOf(".sef") - fileName.LastIndexOf("\\") - 1);
                        // The thumbnail always goes to the startup templates\Personal folder,
                        // whatever folder the .sef file is in.
                        printImageList[0].Save(Application.StartupPath + @"\templates\Personal\" + imgpath + ".png");
                        // ImageKey stores the thumbnail's file name in the saved page model.
                        pVO.PageModel.ImageKey = imgpath + ".png";
                        jsonString = JsonConvert.SerializeObject(pVO);
                        try
                        {
                            // On success, mode 1 returns here. On a write error it shows the
                            // message and then falls through to the shared write below, which
                            // tries the same file again.
                            File.WriteAllText(fileName, jsonString, Encoding.UTF8);

                            // 记录正在编辑的文件
                            HistoryManager.Push(this.CurrentOpenedFileName);
                            UpdateFormTitle();
                            this.ModifyFlag = false;
                            return;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, ex.Message, "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                try
                {
                    // The recent-file history, title and ModifyFlag are updated only after the
                    // write succeeds.
                    File.WriteAllText(fileName, jsonString, Encoding.UTF8);

                    // 记录正在编辑的文件
                    HistoryManager.Push(this.CurrentOpenedFileName);
                    UpdateFormTitle();
                    this.ModifyFlag = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


            }
            catch (Exception ex)
            {
                // Errors from the dialog, serialization, thumbnail rendering or Substring all end
                // up here with one message.
                MessageBox.Show(this, ex.Message, "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// 在没有保存的情况下保存修改的数据
        /// </summary>
        internal void SaveProjectFileCloud()
        {
            // The outer catch swallows errors raised before the upload block, such as failures of
            // the name dialog.
            try
            {
                // With no current file, the user is asked for a name, and cancelling ends the
                // save.
                if (string.IsNullOrEmpty(CurrentOpenedFileName))
                {
                    CommonRenameDialog commonRenameDialog = new CommonRenameDialog("");
                    commonRenameDialog.Text = "文件名";
                    if (commonRenameDialog.ShowDialog(MainForm.Instance) == DialogResult.OK)
                    {
                        //保存用户保存的文件名
                        CurrentOpenedFileName = commonRenameDialog.NewName;
                    }
                    else
                    {
                        return;
                    }
                }
                string fileName = CurrentOpenedFileName;
                // A local .sef path is reduced to its bare file name for the template name, so
                // D:\labels\Box.sef gives Box. Names typed without that extension are used as they
                // stand.
                if (fileName.EndsWith(".sef", StringComparison.OrdinalIgnoreCase))
                {
                    fileName = Path.GetFileNameWithoutExtension(fileName);
                }
                var pageVO = BuildCurrentPageVO();
                if (pageVO == null)
                    return;
                this.ProjectVO.PageModel = this.DrawArea.PageModel.Clone();
                ProjectVO.PageModel.ModelJson = DrawArea.GetModelJson();
                // Unlike SaveProjectFile, the whole project is always uploaded, with no per-page
                // filtering.
                string jsonString = JsonConvert.SerializeObject(this.ProjectVO);
                try
                {
                    PersonalTemplate pt = new PersonalTemplate();
                    pt.Content = jsonString;
                    pt.TerminalType = 3;
                    pt.Name = fileName;
                    pt.BackgroundImageUrl = "";
                    pt.ClassName = "";

                    int id = -1;
                    //将标签名称转换为设备ID
                    if (MainForm.Instance.tsblblPrintName.Text.Length > 4)
                    {
                        string printName = MainForm.Instance.tsblblPrintName.Text.Split('：')[1];
                        foreach (DeviceType item in Enum.GetValues(typeof(DeviceType)))
                        {
                            //由ToUpperInvariant()修改掉警告
                            if (item.ToString().ToUpperInvariant().Contains(printName.ToUpperInvariant()))
                            {
                                id = (int)item;
                                break;
                            }
                        }
                    }
                    // If no device name matched, the printer series picks a fixed DeviceType, and
                    // any other series gives 0.
                    if (id == -1)
                    {
                        switch (this.ProjectVO.PrinterSerie.PrinterSerie)
                        {
                            case PrinterSeries.SDK_V:
                                id = (int)DeviceType.SDK_VSeries7_24;
                                break;
                            case PrinterSeries.SDK_0:
                                id = (int)DeviceType.SDK_0Series7_24;
                                break;
                            case PrinterSeries.SDK_H:
                                id = (int)DeviceType.SDK_HSeries7_24;
                                break;
                            case PrinterSeries.SDK_M:
                                id = (int)DeviceType.SDK_MSeries7_24;
                                break;
                            case PrinterSeries.SDK_M0:
                                id = (int)DeviceType.SDK_M0Series7_24;
                                break;
                            case PrinterSeries.SDK_0H:
                                id = (int)DeviceType.SDK_0HSeries7_24;
                                break;
                            default:
                                id = 0;
                                break;
                        }
                    }
                    pt.DeviceType = id;
                    var config = JsonConvert.DeserializeObject<GeneralModel>(ProjectVO.PageModel.ModelJson);

                    int materialType = 0;
                    // PaperType is 1 for the 40x10mm model or any of the three named image keys,
                    // and 3 otherwise.
                    if (ProjectVO.PageModel.Name.Equals("40x10mm") ||
                        ProjectVO.PageModel.ImageKey.Equals("旗形标签.png") ||
                        ProjectVO.PageModel.ImageKey.Equals("标牌1.png")||
                        ProjectVO.PageModel.ImageKey.Equals("标牌2.png"))
                    {
                        materialType = 1;
                    }
                    else
                    {
                        materialType = 3;
                    }
                    // Tape width becomes the template height and tape length the width, both
                    // truncated to whole numbers.
                    pt.Height = (int)config.TapeWidth;
                    pt.Width = (int)config.TapeLength;
                    pt.ID = config.ID;
                    pt.IsTemplate = false;
                    // MaterialType is derived from config.PaperType independently of PaperType
                    // above: flag tape 3, washable tape 2, hard tape 4, and anything else 1.
                    pt.MaterialType = config.PaperType == PaperType.PTouchFlagTape ? 3 //旗形标签 
                                   : config.PaperType == PaperType.PTouchWashableTape ? 2 //水洗标签
                                   : config.PaperType == PaperType.SdkHardTape ? 4 //硬胶带
                                   : 1; //标牌                   

                    pt.PaperType = materialType;
                    pt.ThumbnailUrl = "";
                    pt.UserId = ID;
                    // The template JSON is posted to the web API. A ResultCode of 0 counts as
                    // success; any other value shows the returned ErrorMsg.
                    string result = LibCore.Utils.WebApiUtils.HttpPost("http://203.0.113.10:8888/api/upload/SavePersonalTemplate", JsonConvert.SerializeObject(pt));
                    var res = JsonConvert.DeserializeObject<Result>(result);
                    if (res.ResultCode == 0)
                    {
                        // Unlike the file save, a cloud save clears ModifyFlag but does not push
                        // the file onto the recent-file history.
                        UpdateFormTitle();
                        this.ModifyFlag = false;
                        MessageBox.Show(this, "保存成功", "保存云端", MessageBoxButtons.OK);
                        
                    }
                    else 
                    {
                        MessageBox.Show(this, res.ErrorMsg, "保存云端", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception)
            {
            }
        }
    }
}
