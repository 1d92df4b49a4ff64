/*
 * Toolbar handlers on a docked drawing document switch the page between one and two vertical
 * channels, set mirror modes on selected text, flip selections, open the array dialog and preview
 * serial numbers; the remaining methods persist the document. BuildCurrentPageVO snapshots the
 * active layer into the current page record as type-tagged JSON, and every save path calls it,
 * directly or through SaveProjectFile, before serializing ProjectVO to a local file or posting it
 * to a web API. SaveProjectFile and SaveProjectFileAs hand off to each other through
 * CurrentOpenedFileName and _isUpdateText: an empty name sends the save to the dialog, which sets
 * the name and calls back. SaveFileExport and ImportFileExport write and read a binary printer
 * file made of a fixed header, a common block, 8-byte entry records and a raw data buffer, with
 * 16-bit values stored low byte first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Newtonsoft.Json;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

using Vellevia.LibCore.DrawObjects;
using VelnoTix.Utils;
using VelnoTix.Global;
using Vellevia.LibCore.Properties;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using VelnoTix.DialogForms;

namespace VelnoTix
{
    public partial class PaintDocument : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Puts the page into two-channel mode with a spacing of 5, writing the values both to the
        /// live background model and to the page model's JSON so the rendered background and the
        /// saved model agree. The two channel buttons are kept mutually exclusive by unchecking the
        /// other first. Any exception is caught and discarded.
        /// </summary>
        private void tsbDualChannel_Click(object sender, EventArgs e)
        {
            try
            {
                tsbSingleChannel.Checked = false;
                DrawArea.PageBackground.Model.VCount = 2;
                DrawArea.PageBackground.Model.VSpace = 5;
                // The page model keeps its settings as a JSON string, so it is deserialized into a
                // GeneralModel, edited and serialized back.
                GeneralModel pageModel = JsonConvert.DeserializeObject<GeneralModel>(DrawArea.PageModel.ModelJson.Clone().ToString());
                pageModel.VCount = 2;
                pageModel.VSpace = 5;
                DrawArea.PageModel.ModelJson = JsonConvert.SerializeObject(pageModel);
                tsbDualChannel.Checked = true;
                // The background is rebuilt from the updated model before Invalidate queues the
                // repaint that shows it.
                DrawArea.RefreshPageBackground();
                DrawArea.Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns to one channel. Only VCount is changed on the live background model, while the
        /// stored JSON also resets VSpace to 0.
        /// </summary>
        private void tsbSingleChannel_Click(object sender, EventArgs e)
        {
            try
            {
                tsbDualChannel.Checked = false;
                DrawArea.PageBackground.Model.VCount = 1;
                GeneralModel pageModel = JsonConvert.DeserializeObject<GeneralModel>(DrawArea.PageModel.ModelJson);
                pageModel.VCount = 1;
                pageModel.VSpace = 0;
                DrawArea.PageModel.ModelJson = JsonConvert.SerializeObject(pageModel);
                tsbSingleChannel.Checked = true;
                DrawArea.RefreshPageBackground();
                DrawArea.Invalidate();
            }
            catch
            {
            }
        }

 
 
        /// <summary>
        /// Only DrawText objects in the selection are changed; other kinds are skipped. The four
        /// mirror handlers differ only in the MirrorImage value they write: 0 here, then 1, 2 and
        /// 3. Nothing happens with an empty selection.
        /// </summary>
        private void tsbMirrorNone_Click(object sender, EventArgs e)
        {
            if (DrawArea.SelectionObjects.Count > 0)
            {
                foreach (DrawObject dotemp in DrawArea.SelectionObjects)
                {
                    if (dotemp is DrawText)
                    {
                        dotemp.MirrorImage = 0;
                        DrawArea.Invalidate();
                    }
                }
            }
        }
 
 
        private void tsbItemHMirror_Click(object sender, EventArgs e)
        {
            if (DrawArea.SelectionObjects.Count > 0)
            {
                foreach (DrawObject dotemp in DrawArea.SelectionObjects)
                {
                    if (dotemp is DrawText)
                    {
                        dotemp.MirrorImage = 1;
                        DrawArea.Invalidate();
                    }
                }
            }
        }
 
 
        private void tsbItemVMirror_Click(object sender, EventArgs e)
        {
            if (DrawArea.SelectionObjects.Count > 0)
            {
                foreach (DrawObject dotemp in DrawArea.SelectionObjects)
                {
                    if (dotemp is DrawText)
                    {
                        dotemp.MirrorImage = 2;
                        DrawArea.Invalidate();
                    }
                }
            }
        }
 
 
        private void tsbItemHVMirror_Click(object sender, EventArgs e)
        {
            if (DrawArea.SelectionObjects.Count > 0)
            {
                foreach (DrawObject dotemp in DrawArea.SelectionObjects)
                {
                    if (dotemp is DrawText)
                    {
                        dotemp.MirrorImage = 3;
                        DrawArea.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// DrawArrangeText and DrawDecorativeFrame as the first selected object block the flip; for
        /// anything else, including no selection, CommandOverturn(0, true) is called.
        /// </summary>
        private void tsbOverturn_Click(object sender, EventArgs e)
        {
            if (DrawArea.FirstSelectionObject is DrawArrangeText || DrawArea.FirstSelectionObject is DrawDecorativeFrame)
                return;
            DrawArea.CommandOverturn(0, true);
        }

        private void tsbUseDeviceFont_Click(object sender, EventArgs e)
        {
            //使用设备默认字体
            tsbUseDeviceFont.Checked = !ShareMemery.UseDeviceFont;
            // The button state is taken from the inverse of the shared flag and then written back,
            // so button and flag end up equal even if they differed before the click.
            ShareMemery.UseDeviceFont = tsbUseDeviceFont.Checked;
        }

        private void tsbArrayConfig_Click(object sender, EventArgs e)
        {
            // The array dialog opens only when exactly one object is selected; it is modal and
            // receives the DrawArea itself.
            if (DrawArea == null || DrawArea.SelectionObjects.Count != 1)
                return;

            frmArraySettings frm = new frmArraySettings(DrawArea);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);
        }
 
        /// <summary>
        /// Preview opens only when the active layer holds at least one DrawSerialNumber; break
        /// stops after the first match so a single preview window opens.
        /// </summary>
        private void tsbPreviewNum_Click(object sender, EventArgs e)
        {
            if (DrawArea.ActiveLayer.Graphics.Items.Count() <= 0)
                return;


            for (int i = 0; i < DrawArea.ActiveLayer.Graphics.Items.Count(); i++)
            {
                DrawObject dot = DrawArea.ActiveLayer.Graphics.Items.ElementAt(i);

                if (dot is DrawSerialNumber)
                {
                    // The current page record is rebuilt first so the preview, which receives
                    // ProjectVO, shows the canvas as it is now.
                    BuildCurrentPageVO();
                    PrintPreviewForm frmPreview = new PrintPreviewForm(ProjectVO);
                    frmPreview.ShowDialog(this);
                    break;
                }
            }
        }

        /// <summary>
        /// In minimal mode the page record is CurrentPageVO; otherwise it is the PageVO stored in
        /// the selected sub-page tab's Tag, and null is returned when no tab is selected. While
        /// _bIsOpening is set, the record is returned without touching its items. Otherwise the
        /// items are cleared and rebuilt from the active layer, walking from the last index down to
        /// 0, so they are stored in reverse of layer order. Each item keeps the runtime type name
        /// and the object's JSON.
        /// </summary>
        public PageVO BuildCurrentPageVO()
        {
            try
            {
                if (MultiLanguage.IsMinimal)
                {
                    PageVO pageVO = CurrentPageVO;
                    if (!_bIsOpening)
                    {
                        pageVO.Items.Clear();
                        for (int i = DrawArea.ActiveLayer.Graphics.Count - 1; i >= 0; i--)
                        {
                            DrawObject dot = DrawArea.ActiveLayer.Graphics[i];

                            string className = dot.GetType().FullName;
                            JsonSerializerSettings jsetting = new JsonSerializerSettings();
                            // TypeNameHandling.All embeds type names in the JSON, which is what
                            // lets later code deserialize an item back to its concrete DrawObject
                            // subclass.
                            jsetting.TypeNameHandling = TypeNameHandling.All;
                            string json = JsonConvert.SerializeObject(dot, jsetting);
                            DrawItemVO item = new DrawItemVO
                            {
                                ClassName = className,
                                Json = json
                            };
                            pageVO.Items.Add(item);
                        }
                    }

                    return pageVO;
                }
                else
                {
                    if (tabSubPages.SelectedTab == null)
                        return null;

                    TabPage tabPage = tabSubPages.SelectedTab;
                    PageVO pageVO = tabPage.Tag as PageVO;

                    if (!_bIsOpening)
                    {
                        pageVO.Items.Clear();
                        for (int i = DrawArea.ActiveLayer.Graphics.Count - 1; i >= 0; i--)
                        {
                            DrawObject dot = DrawArea.ActiveLayer.Graphics[i];

                            string className = dot.GetType().FullName;
                            JsonSerializerSettings jsetting = new JsonSerializerSettings();
                            jsetting.TypeNameHandling = TypeNameHandling.All;
                            string json = JsonConvert.SerializeObject(dot, jsetting);
                            // Any Excel-bound DrawText marks the page as multi-stage. The flag is
                            // only ever set here; SaveProjectFile clears it when a page no longer
                            // has bound items.
                            if (dot is DrawText && dot.IsBdExcel && !pageVO.IsMultiStage)
                            {
                                pageVO.IsMultiStage = true;
                            }
                            DrawItemVO item = new DrawItemVO
                            {
                                ClassName = className,
                                Json = json
                            };
                            pageVO.Items.Add(item);
                        }
                    }

                    return pageVO;
                }
            }
            catch (Exception) { throw; }
            return null;
        }

        /// <summary>
        /// The dialog title depends on _isUpdateText, which SaveProjectFile sets when it has no
        /// file name, so a first save shows the plain save title rather than the save-as title. The
        /// flag is reset whatever the dialog result, and a cancel leaves CurrentOpenedFileName
        /// unchanged.
        /// </summary>
        internal void SaveProjectFileAs()
        {
            SaveFileDialog sfDialog = new SaveFileDialog();
            sfDialog.Filter = MultiLanguage.GetContorlText("布局文件") + "(*.sef)|*.sef|" + MultiLanguage.GetContorlText("所有文件") + "(*.*)|*.*";
            sfDialog.RestoreDirectory = true;

            if(_isUpdateText)
                sfDialog.Title = MultiLanguage.GetContorlText("保存");
            else
                sfDialog.Title = MultiLanguage.GetContorlText("另存为");

            if (sfDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The name is set before calling back, so SaveProjectFile now finds a non-empty
                // name and writes the file instead of reopening this dialog.
                CurrentOpenedFileName = sfDialog.FileName;

                SaveProjectFile();
            }
            _isUpdateText = false;
        }

        //导出本机
        internal void SaveFileExport(List<byte> FileBuf, FileCom_Struct FileCom, List<FileInf_Struct> FileInf,int page_index)
        {
            SaveFileDialog sFileDialog = new SaveFileDialog();
            sFileDialog.Filter = "TP File(*.tpf)|*.tpf";
            sFileDialog.Title = MultiLanguage.GetContorlText("导出本机");
            sFileDialog.FileName = "Vellevia";

            if (sFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Layout: the header text in GB2312 (29 single-byte characters), 3 zero bytes to
                // make 32, a 10-byte common block, page_index records of 8 bytes, then FileBuf.
                // FileInf must hold at least page_index entries.
                FileStream fs = new FileStream(sFileDialog.FileName, FileMode.Create, FileAccess.ReadWrite);
                string strHead_file = "Tp series printer files v1.00";
                byte[] HeadByte = Encoding.GetEncoding("gb2312").GetBytes(strHead_file);
                fs.Write(HeadByte, 0, HeadByte.Length);
                byte[] strReverse = new byte[3];
                Array.Clear(strReverse, 0, 3);
                fs.Write(strReverse, 0, 3);
                byte[] Construction = new byte[10];
                Construction[0] = FileCom.Mat;
                Construction[1] = FileCom.Cut;
                Construction[2] = FileCom.Palie;
                Construction[3] = FileCom.Ziju;
                Construction[4] = FileCom.pitchnum;
                Construction[5] = FileCom.indexsn;
                Construction[6] = FileCom.buchanint;
                Construction[7] = FileCom.buchandec;
                // totallen is split low byte first, and only its low 16 bits are kept; for 0x1234,
                // byte 8 is 0x34 and byte 9 is 0x12.
                Construction[8] = (byte)(FileCom.totallen & 0xff);
                Construction[9] = (byte)((FileCom.totallen & 0xff00) >> 8);
                fs.Write(Construction, 0, Construction.Length);
                for (int i = 0; i < page_index; i++)
                {
                    // The 10-byte buffer is reused and cleared for each record, but only its first
                    // 8 bytes are written.
                    Array.Clear(Construction, 0, 10);
                    Construction[0] = (byte)(FileInf[i].stadr & 0xff);
                    Construction[1] = (byte)((FileInf[i].stadr & 0xff00) >> 8);
                    Construction[2] = FileInf[i].hao;
                    Construction[3] = FileInf[i].width;
                    Construction[4] = (byte)(FileInf[i].desreg & 0xff);
                    Construction[5] = (byte)((FileInf[i].desreg & 0xff00) >> 8);
                    Construction[6] = FileInf[i].repet;
                    Construction[7] = FileInf[i].bytelen;
                    fs.Write(Construction, 0, 8);
                }
                // The byte list is copied into an array because FileStream.Write takes an array.
                byte[] zibuf = new byte[FileBuf.Count];
                for (int i = 0; i < zibuf.Length; i++)
                {
                    zibuf[i] = FileBuf[i];
                }
                fs.Write(zibuf, 0, zibuf.Length);
                fs.Close();
            }
        }

        //导入本机
        internal void ImportFileExport(ref List<byte> FileBuf, ref FileCom_Struct FileCom, ref List<FileInf_Struct> FileInf)
        {
            // Reads the layout SaveFileExport writes. The caller's variables change only when a
            // file is chosen, because the parameters are ref. A cancel leaves them unchanged.
            OpenFileDialog sFileDialog = new OpenFileDialog();
            sFileDialog.Filter = "TP File(*.tpf)|*.tpf";
            sFileDialog.Title = MultiLanguage.GetContorlText("导入本机");

            if (sFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                FileStream fs = new FileStream(sFileDialog.FileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite);
                string strHead_file = "Tp series printer files v1.00";
                byte[] HeadByte = Encoding.GetEncoding("gb2312").GetBytes(strHead_file);
                // Header and padding are read only to move past them; their contents are not
                // checked.
                fs.Read(HeadByte, 0, HeadByte.Length);
                byte[] strReverse = new byte[3];
                Array.Clear(strReverse, 0, 3);
                fs.Read(strReverse, 0, 3);
                byte[] Construction = new byte[10];
                fs.Read(Construction, 0, 10);
                FileCom.Mat = Construction[0];
                FileCom.Cut = Construction[1];
                FileCom.Palie = Construction[2];
                FileCom.Ziju = Construction[3];
                FileCom.pitchnum = Construction[4];
                FileCom.indexsn = Construction[5];
                FileCom.buchanint = Construction[6];
                FileCom.buchandec = Construction[7];
                // Rebuilds the 16-bit length from its two bytes: 0x34 + (0x12 << 8) = 0x1234.
                FileCom.totallen = Construction[8] + (Construction[9] << 8);

                // The record count comes from pitchnum in the common block, so a file round-trips
                // only when the exporter's page_index equalled that value.
                int t_pitchnum = FileCom.pitchnum;

                // A new list replaces the caller's FileInf rather than appending to it.
                FileInf = new List<FileInf_Struct>();
                int stadr_distance = 0;
                for (int i = 0; i < t_pitchnum; i++)
                {
                    Array.Clear(Construction, 0, 10);
                    fs.Read(Construction, 0, 8);
                    FileInf_Struct fileInf = new FileInf_Struct();
                    fileInf.stadr = Construction[0] + (Construction[1] << 8);
                    fileInf.hao = Construction[2];
                    fileInf.width = Construction[3];
                    fileInf.desreg = Construction[4] + (Construction[5] << 8);
                    fileInf.repet = Construction[6];
                    fileInf.bytelen = Construction[7];
                    FileInf.Add(fileInf);
                    stadr_distance += fileInf.bytelen;
                }
                // The data buffer is sized from totallen, not from the remaining length of the
                // file.
                byte[] zibuf = new byte[FileCom.totallen];
                fs.Read(zibuf, 0, zibuf.Length);
                FileBuf = zibuf.ToList<byte>();
                fs.Close();
            }
        }

        //保存最近打开的文件
        internal void SaveRecentFile()
        {
            try
            {
                // Recent files are kept per printer, in a folder named after the current printer
                // under the templates directory, which is created on demand.
                string folderName = Application.StartupPath + @"\templates\RecentFiles\" + MainForm.Instance._currentPrinter.ToString();
                if (!Directory.Exists(folderName))
                {
                    Directory.CreateDirectory(folderName);
                }
                CurrentOpenedFileName = Application.StartupPath + @"\templates\RecentFiles\" + MainForm.Instance._currentPrinter.ToString() + @"\" + MultiLanguage.GetContorlText("最近文件") + ".sef";

                PageVO pageVO = CurrentPageVO;

                Rectangle rect = new Rectangle(0, 0, 200, 100);
                rect.Inflate(-3, -3);

                // The thumbnail size in pixels is page length times DPI by tape width times DPI,
                // using TapeLength when the page has no length of its own. For a length of 40, a
                // width of 12 and a DPI of 10, that is 400 by 120; vertical pages swap the two.
                int w = (int)((pageVO.PageLength == 0 ? DrawArea.PageBackground.Model.TapeLength : pageVO.PageLength) * DrawArea.DPI);
                int h = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                if (DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.vertical)
                {
                    h = (int)((pageVO.PageLength == 0 ? DrawArea.PageBackground.Model.TapeLength : pageVO.PageLength) * DrawArea.DPI);
                    w = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                }
                // With more than one channel in either direction, the full paper bounds are used
                // instead, since they cover all channels.
                if (DrawArea.PageBackground.Model.VCount > 1 || DrawArea.PageBackground.Model.HCount > 1)
                {
                    h = DrawArea.PageBackground.PaperBounds.Height;
                    w = DrawArea.PageBackground.PaperBounds.Width;
                }
                // A zero width or height ends the method before a bitmap is created.
                if (w * h == 0) return;
                Bitmap bmp = new Bitmap(w, h);
                Graphics g = Graphics.FromImage(bmp);

                g.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Width, bmp.Height));
                

                for (int i = 0; i < pageVO.Items.Count; i++)
                {
                    DrawItemVO item = pageVO.Items[i];
                    // Items are deserialized back to their concrete types from the JSON stored in
                    // the page record. Excel-bound barcodes first load the value for the page's
                    // RowIndex, then build their bitmap before drawing.
                    DrawObject dot = (DrawObject)JsonConvert.DeserializeObject(item.Json, jsonSerializerSettings);
                    if (dot is DrawBarCode)
                    {
                        if ((dot as DrawBarCode).IsBdExcel)
                            (dot as DrawBarCode).UpdateExcelBarCode(pageVO.RowIndex, (dot as DrawBarCode).IsMerge, (dot as DrawBarCode).IsIncludeTitle);
                        (dot as DrawBarCode).InitBitmap();
                    }

                    dot.ApplyChanged();
                    dot.DrawPreview(g);
                }
                if (DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.vertical)
                {
                    // Vertical pages are drawn lying down and rotated into their display
                    // orientation here.
                    bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    
                }
                // The preview is scaled to a fixed 200 by 100 and saved as a PNG next to the
                // recent-file .sef.
                Bitmap bmp2 = new Bitmap(bmp, 200, 100);
                bmp2.Save(Application.StartupPath + @"\templates\RecentFiles\" + MainForm.Instance._currentPrinter.ToString() + @"\" + MultiLanguage.GetContorlText("最近文件") + ".png");


                bmp.Dispose();
                bmp2.Dispose();

                // IsRecentFile is cleared around the call so SaveProjectFile's recent-path check
                // does not empty the name. The name is then cleared so the next ordinary save asks
                // for a file name. Errors in this method are discarded.
                IsRecentFile = false;

                SaveProjectFile();
                IsRecentFile = true;
                CurrentOpenedFileName = "";
            }
            catch (Exception) { }
        }

        internal void SaveProjectFile()
        {
            try
            {
                // When the current name is the recent-file path and IsRecentFile is set, the name
                // is dropped, so an ordinary save cannot write over the recent-file slot and goes
                // to the save dialog instead.
                if (!string.IsNullOrEmpty(CurrentOpenedFileName) && (Application.StartupPath + @"\templates\RecentFiles\" + MainForm.Instance._currentPrinter.ToString() + @"\" + MultiLanguage.GetContorlText("最近文件") + ".sef").Equals(CurrentOpenedFileName) && IsRecentFile)
                {
                    CurrentOpenedFileName = "";
                }
                // With no name, the save dialog runs and calls this method again once a name is
                // chosen; this call then ends.
                if (string.IsNullOrEmpty(CurrentOpenedFileName))
                {
                    _isUpdateText = true;
                    SaveProjectFileAs();
                    return;
                }
                string filePath = CurrentOpenedFileName;

                BuildCurrentPageVO();

                // The page model is cloned, then given the DrawArea's current model JSON. The
                // label kind name is null when no label kind is set.
                ProjectVO.PageModel = DrawArea.PageModel.Clone();

                ProjectVO.PageModel.ModelJson = DrawArea.GetModelJson();

                ProjectVO.LabelKindName = DrawArea.LabelKind?.KindName;

                // When the database window is visible and carries a source path, that file is
                // copied into DataFile under a time-stamp name that keeps the extension, and the
                // copy is recorded in the project. For C:\data\list.xlsx, the extension taken is
                // .xlsx.
                if (!MultiLanguage.IsMinimal && MainForm.Instance.m_databaseWindow.Visible)
                {
                    if (MainForm.Instance.m_databaseWindow.Tag != null)
                    {
                        string type = MainForm.Instance.m_databaseWindow.Tag.ToString().Trim('\\').Substring(MainForm.Instance.m_databaseWindow.Tag.ToString().LastIndexOf('.'));
                        if (!Directory.Exists(Application.StartupPath + "\\DataFile"))
                            Directory.CreateDirectory(Application.StartupPath + "\\DataFile");
                        string sourcePath = Application.StartupPath + "\\DataFile\\" + DateTime.Now.ToString("yyyyMMddhhmmss") + type;

                        File.Copy(MainForm.Instance.m_databaseWindow.Tag.ToString(), sourcePath, true);
                        DataBaseMessage dataBaseMessage = new DataBaseMessage(true, sourcePath, GlobalParam.TableName, GlobalParam.FirstIsTitle, null, null);
                        ProjectVO.DataBaseMessage = dataBaseMessage;
                    }
                }
                // Each multi-stage page has its items deserialized to count Excel-bound objects.
                // The first page with any such object records the Excel connection file name (the
                // part after the last backslash), the column names when there are any, and the
                // data table, replacing any database record set above; break means later pages are
                // not checked. Pages with none have their flag cleared.
                for (int i = 0; i < ProjectVO.Pages.Count; i++)
                {
                    if (ProjectVO.Pages[i].IsMultiStage)
                    {
                        int count = 0;
                        for (int j = 0; j < ProjectVO.Pages[i].Items.Count; j++)
                        {
                            DrawObject dot = JsonConvert.DeserializeObject<DrawObject>(ProjectVO.Pages[i].Items[j].Json, jsonSerializerSettings);
                            if (dot.IsBdExcel)
                            {
                                count++;
                            }
                        }
                        if (count > 0)
                        {
                            string vs = GlobalParam.ConnectionString.Substring(GlobalParam.ConnectionString.LastIndexOf('\\') + 1);

                            DataBaseMessage dataBaseMessage = new DataBaseMessage(true, vs, GlobalParam.TableName, GlobalParam.FirstIsTitle, (ShareMemery.PrintExcel.ColumnName != null && ShareMemery.PrintExcel.ColumnName.Count > 0) ? ShareMemery.PrintExcel.ColumnName : null, MainForm.Instance.m_excelForm.mainDataTable);
                            ProjectVO.DataBaseMessage = dataBaseMessage;
                            break;
                        }
                        else
                        {
                            ProjectVO.Pages[i].IsMultiStage = false;
                        }
                    }
                }
                // The project is serialized as is; item type names are already inside each item's
                // own JSON string.
                string jsonText = JsonConvert.SerializeObject(ProjectVO);

                try
                {
                    // History, title and ModifyFlag are updated only after the write succeeds. A
                    // write error is shown in a save-failure message, and the outer catch reports
                    // errors from the steps before the write the same way.
                    File.WriteAllText(filePath, jsonText, Encoding.UTF8);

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
                MessageBox.Show(this, ex.Message, MultiLanguage.GetContorlText("保存失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Without a name, a rename dialog asks for one, and the entered text is used as the cloud
        /// template name rather than a path; cancelling ends the save. The snapshot matches
        /// SaveProjectFile's but sets no label kind name and adds no database record.
        /// </summary>
        internal void SaveProjectFileCloud()
        {
            try
            {
                if (string.IsNullOrEmpty(CurrentOpenedFileName))
                {
                    CommonRenameDialog crDialog = new CommonRenameDialog("");
                    crDialog.Text = MultiLanguage.GetContorlText("文件名");
                    if (crDialog.ShowDialog(MainForm.Instance) == DialogResult.OK)
                    {
                        CurrentOpenedFileName = crDialog.NewName;
                    }
                    else
                    {
                        return;
                    }
                }
                string filePath = CurrentOpenedFileName;

                BuildCurrentPageVO();

                ProjectVO.PageModel = DrawArea.PageModel.Clone();

                ProjectVO.PageModel.ModelJson = DrawArea.GetModelJson();

                string jsonText = JsonConvert.SerializeObject(ProjectVO);

                try
                {
                    PersonalTemplate ps = new PersonalTemplate();
                    ps.Content = jsonText;
                    ps.TerminalType = 3;
                    ps.Name = filePath;
                    ps.BackgroundImageUrl = "";
                    ps.ClassName = "";
                    int TerminalSubType = -1;
                    // The device type is read from the part of the printer label after the
                    // full-width colon and matched, ignoring case, as a substring of each
                    // DeviceType name in enum order; the first match wins. A label without that
                    // colon throws, and the inner catch reports it as a save failure.
                    if (MainForm.Instance.tsblblPrintName.Text.Length > 4)
                    {
                        string model = MainForm.Instance.tsblblPrintName.Text.Split('：')[1];  //获取机型
                        foreach (DeviceType dt in Enum.GetValues(typeof(DeviceType)))
                        {
                            if (dt.ToString().ToUpperInvariant().Contains(model.ToUpperInvariant()))
                            {
                                TerminalSubType = (int)dt;
                                break;
                            }
                        }
                    }
                    // With no match, the printer series picks a default device type, and 0 is used
                    // for any series not listed.
                    if (TerminalSubType == -1)
                    {
                        switch ((int)ProjectVO.PrinterSerie.PrinterSerie)
                        {
                            case (int)PrinterSerieEnum.P:
                                TerminalSubType = (int)DeviceType.P10;
                                break;
                            case (int)PrinterSerieEnum.EL:
                                TerminalSubType = (int)DeviceType.EL;
                                break;
                            case (int)PrinterSerieEnum.D69:
                                TerminalSubType = (int)DeviceType.D69;
                                break;
                            case (int)PrinterSerieEnum.M:
                                TerminalSubType = (int)DeviceType.M;
                                break;
                            case (int)PrinterSerieEnum.HX:
                                TerminalSubType = (int)DeviceType.HX;
                                break;
                            case (int)PrinterSerieEnum.B:
                                TerminalSubType = (int)DeviceType.B1;
                                break;
                            default:
                                TerminalSubType = 0;
                                break;
                        }
                    }
                    ps.DeviceType = TerminalSubType;
                    GeneralModel gm = JsonConvert.DeserializeObject<GeneralModel>(ProjectVO.PageModel.ModelJson);
                    int paperTypeValue = 0;
                    // Paper type 1 is used for one named size and three image keys; every other
                    // model gets 3.
                    if (ProjectVO.PageModel.Name.Equals("40x10mm") || ProjectVO.PageModel.ImageKey.Equals("旗形标签.png") || ProjectVO.PageModel.ImageKey.Equals("标牌1.png") || ProjectVO.PageModel.ImageKey.Equals("标牌2.png"))
                    {
                        paperTypeValue = 1;
                    }
                    else
                    {
                        paperTypeValue = 3;
                    }
                    // Tape width becomes the template height and tape length its width, both
                    // truncated to whole numbers.
                    ps.Height = (int)gm.TapeWidth;
                    ps.Width = (int)gm.TapeLength;
                    ps.ID = gm.ID;
                    ps.IsTemplate = false;
                    // Material type mapping: TP_AL gives 3, FP_AL 2, TP_CW 4, and any other paper
                    // type 1.
                    ps.MaterialType = gm.PaperType == PaperType.TP_AL ? 3 : gm.PaperType == PaperType.FP_AL ? 2 : gm.PaperType == PaperType.TP_CW ? 4 : 1;
                    ps.PaperType = paperTypeValue;
                    ps.ThumbnailUrl = "";
                    ps.UserId = ShareMemery.ID;
                    string result = WebApiUtils.HttpPost("https://api.templatecloud.example:8788/api/upload/SavePersonalTemplate", JsonConvert.SerializeObject(ps));
                    Result rs = JsonConvert.DeserializeObject<Result>(result);
                    // A result code of 0 counts as success; any other code shows the server's
                    // error message and leaves ModifyFlag set. Errors before the upload are caught
                    // by the outer catch and discarded.
                    if (rs.ResultCode == 0)
                    {
                        UpdateFormTitle();

                        ModifyFlag = false;
                        MessageBox.Show(this, MultiLanguage.GetContorlText("保存成功"), MultiLanguage.GetContorlText("保存云端"), MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show(this, rs.ErrorMsg, MultiLanguage.GetContorlText("保存云端"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, MultiLanguage.GetContorlText("保存失败"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception) { }
        }
    }
}
