/*
 * Toolbar handlers and property dialogs for a label design document. ShowDrawObjectProperty picks
 * an editing dialog by the type of the first selected drawing object. Several types are edited on
 * a clone, and only chosen fields are copied back when the dialog returns OK. Column-layout,
 * print-flag, mirror and flip handlers change the DrawArea's page model or selected objects, then
 * refresh or repaint it. BuildCurrentPageVO rewrites the selected sub-page's item list from the
 * active layer as JSON per object. The tpf export and import pair write and read one fixed byte
 * layout through file dialogs.
 */
using Newtonsoft.Json;
using VelnoTix.DialogForms;
using VelnoTix.DrawObjectPropertyForms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using ZXing;

namespace VelnoTix
{
    public partial class PaintDocument : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Only the first selected object is edited, even when several are selected, and an empty
        /// selection does nothing. The first three checks compare exact runtime types, not is, so a
        /// subclass of DrawText, DrawPathText or DrawBarCode skips those branches and is matched by
        /// the later is-checks or by the RectangleForm default.
        /// </summary>
        public void ShowDrawObjectProperty()
        {
            if (this.DrawArea.SelectionObjects.Count == 0)
                return;


            var drawObj = this.DrawArea.SelectionObjects[0];

            Type objectType = drawObj.GetType();

            if (objectType == typeof(Vellevia.LibCore.DrawObjects.DrawText))//主要是处理文本的属性问题.
            {

                // TextForm gets the live object rather than a clone, and the dialog result is not
                // looked at here.
                using (TextForm txtForm = new TextForm(drawObj))
                {
                    txtForm.ShowDialog(this);
                }
            }
            else if (objectType == typeof(Vellevia.LibCore.DrawObjects.DrawPathText))//主要是处理弧形文本属性问题
            {
                // The dialog edits a clone, so Cancel leaves the original untouched. On OK only
                // Text, Direction, FreeScale and the bounds are copied back to the real object.
                using (PathTextForm pathTextForm = new PathTextForm((DrawPathText)drawObj.Clone()))
                {
                    if (pathTextForm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (pathTextForm.DrawObject != null)
                        {
                            (drawObj as DrawPathText).Text = pathTextForm.DrawObject.Text;
                            (drawObj as DrawPathText).Direction = pathTextForm.DrawObject.Direction;
                            (drawObj as DrawPathText).FreeScale = pathTextForm.DrawObject.FreeScale;
                            // Bounds are applied through ChangeBounds after the text properties
                            // are set, not by a field copy.
                            drawObj.ChangeBounds(pathTextForm.DrawObject.Bounds);
                        }
                    }
                }
            }
            else if (objectType == typeof(Vellevia.LibCore.DrawObjects.DrawBarCode))//主要是处理一维码、二维码等属性问题
            {

                string content = (drawObj as DrawBarCode).Content;
                BarcodeFormat barcodetype = (drawObj as DrawBarCode).BarcodeFormat;
                // GS1-128 barcodes get their own dialog; every other barcode format goes to
                // BarCodeFormEx.
                if ((drawObj as DrawBarCode).BarcodeFormatEx == BarcodeFormatEx.GS1_128)
                {
                    
                    using (GS1CodeForm frm = new GS1CodeForm(drawObj))
                    {
                        // The dialog result is ignored. Afterwards the cached _tmpImage is dropped
                        // and InitBitmap is called, so the canvas shows the barcode as the dialog
                        // left it, even if nothing changed.
                        frm.ShowDialog(this);

                        (drawObj as DrawBarCode)._tmpImage = null;
                        (drawObj as DrawBarCode).InitBitmap();
                        
                    }
                }
                else
                {
                    using (BarCodeFormEx frm = new BarCodeFormEx(drawObj))
                    {
                        // Same refresh as the GS1 branch: the cache is cleared and the bitmap is
                        // rebuilt whatever the dialog returned.
                        frm.ShowDialog(this);

                        (drawObj as DrawBarCode)._tmpImage = null;
                        (drawObj as DrawBarCode).InitBitmap();
                    }
                }
            }
            else if (drawObj is DrawCable)
            {
                using (CableForm frm = new CableForm(drawObj))
                {
                    frm.ShowDialog(this);
                }
            }
            else if (drawObj is DrawDecorativeFrame)//主要是处理装饰框的属性问题
            {
                // RectangleForm is shared by decorative frames, tag marks, power identification
                // objects and the default branch below.
                using (RectangleForm frm = new RectangleForm(drawObj))
                {
                    frm.ShowDialog(this);
                }
            }
            else if (drawObj is DrawDatetime)//主要是处理时间的属性问题
            {
                using (DateTimeForm frm = new DateTimeForm(drawObj))
                {
                    frm.ShowDialog(this);
                }
            }
            else if (drawObj is DrawTagMark)
            {
                using (RectangleForm frm = new RectangleForm(drawObj))
                {
                    frm.ShowDialog(this);
                }
            }
            else if (drawObj is DrawSerialNumber)//主要是处理序列号的属性问题
            {
                using (SerialNumberForm frm = new SerialNumberForm(drawObj))
                {
                    frm.ShowDialog(this);
                }
            }
            else if (drawObj is DrawTable)//主要是处理table的属性问题
            {
                using (TableForm frm = new TableForm(drawObj))
                {
                    frm.ShowDialog(this);
                }
            }
            else if (drawObj is DrawOleObject)//主要查看并打开插入的OLE对象
            {
                using (OleObjectDialog frm = new OleObjectDialog(drawObj as DrawOleObject))
                {
                    frm.ShowDialog(this);
                }
            }
            else if (drawObj is DrawRfid)
            {
                using (RfidForm frm = new RfidForm(drawObj))
                {
                    frm.ShowDialog(this);
                }
            }
            else if (drawObj is DrawImage)
            {
                using (ImageForm frm = new ImageForm(drawObj))
                {
                    frm.ShowDialog(this);
                }
            }
            else if (drawObj is DrawArrangeText)
            {
                using (ArrangeTextForm frm = new ArrangeTextForm(drawObj as DrawArrangeText))
                {
                    frm.ShowDialog(this);
                }
            }
            else if (drawObj is DrawPowerIdentification)
            {
                using (RectangleForm frm = new RectangleForm(drawObj))
                {
                    frm.ShowDialog(this);
                }
            }
            else if (drawObj is DrawTerminalStrip)
            {
                (drawObj as DrawTerminalStrip).BlockWidthA = (int)(this.DrawArea.PageBackground.Model.TapeWidth * this.DrawArea.DPI);
                // Before the dialog opens, BlockWidthA on the live object is overwritten with tape
                // width times DPI, truncated to int, so the clone starts from the page width in
                // pixels. For example, TapeWidth 12.5 and DPI 8 give 100.
                using (TerminalStripForm frm = new TerminalStripForm((DrawTerminalStrip)drawObj.Clone()))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // Values are copied back only on OK, and only when the returned object has
                        // both BlockWidthB and Contents non-empty. The product of the two counts
                        // is zero if either count is zero.
                        if (frm.DrawObject != null && frm.DrawObject.BlockWidthB.Count * frm.DrawObject.Contents.Count != 0)
                        {
                            (drawObj as DrawTerminalStrip).BlockWidthA = frm.DrawObject.BlockWidthA;
                            (drawObj as DrawTerminalStrip).BlockWidthB = frm.DrawObject.BlockWidthB;
                            (drawObj as DrawTerminalStrip).BlockWidthAContent = frm.DrawObject.BlockWidthAContent;
                            (drawObj as DrawTerminalStrip).BlockWidthBContent = frm.DrawObject.BlockWidthBContent;
                            (drawObj as DrawTerminalStrip).BolerLineStyle = frm.DrawObject.BolerLineStyle;
                            (drawObj as DrawTerminalStrip).Contents = frm.DrawObject.Contents;
                            (drawObj as DrawTerminalStrip).SplitStyle = frm.DrawObject.SplitStyle;
                            (drawObj as DrawTerminalStrip).Orientation = frm.DrawObject.Orientation;

                            // For the P310 series the page follows the strip. Tape width is set
                            // back to BlockWidthA divided by DPI, the inverse of the step above.
                            // Page width is then set to match, ModelJson is re-serialized so the
                            // stored model agrees with the live one, and the background is
                            // rebuilt.
                            if (this.DrawArea.PrinterSerie.PrinterSerie == PrinterSeries.P310)
                            {
                                this.DrawArea.PageBackground.Model.TapeWidth = (drawObj as DrawTerminalStrip).BlockWidthA / this.DrawArea.DPI;
                                this.DrawArea.CurrentPageVO.PageWidth = this.DrawArea.PageBackground.Model.TapeWidth;
                                this.DrawArea.PageModel.ModelJson = JsonConvert.SerializeObject(this.DrawArea.PageBackground.Model);
                                this.DrawArea.RefreshPageBackground();
                            }
                        }
                    }
                }
            }
            else if (drawObj is DrawCablePort)
            {
                // The cell keys are captured before the dialog can change the layout, so
                // FillDrawCablePort receives the tags as they were.
                List<String> tmpTags = ((DrawCablePort)drawObj).CableCells.Select(g => g.Key).ToList();
                using (CablePortForm frm = new CablePortForm((DrawCablePort)drawObj.Clone()))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        var setDrawCablePort = frm.DrawObject;
                        (drawObj as DrawCablePort).RowNum = frm.DrawObject.RowNum;
                        (drawObj as DrawCablePort).ColumnNum = frm.DrawObject.ColumnNum;
                        (drawObj as DrawCablePort).MinColumnWidth = frm.DrawObject.MinColumnWidth;
                        (drawObj as DrawCablePort).Orientation = frm.DrawObject.Orientation;
                        (drawObj as DrawCablePort).OutlineStyle = frm.DrawObject.OutlineStyle;
                        (drawObj as DrawCablePort).OutlineWidth = frm.DrawObject.OutlineWidth;
                        (drawObj as DrawCablePort).InlineStyle = frm.DrawObject.InlineStyle;
                        (drawObj as DrawCablePort).InlineWidth = frm.DrawObject.InlineWidth;
                        (drawObj as DrawCablePort).SpaceStyle = frm.DrawObject.SpaceStyle;
                        (drawObj as DrawCablePort).SpaceWidth = frm.DrawObject.SpaceWidth;
                        (drawObj as DrawCablePort).TotalRowHeight = frm.DrawObject.TotalRowHeight;
                        (drawObj as DrawCablePort).OrderStyle = frm.DrawObject.OrderStyle;

                        // After the layout fields are copied back, the cells are refilled using
                        // the earlier tag list, and the selection is cleared.
                        this.DrawArea.FillDrawCablePort((DrawCablePort)drawObj, tmpTags);
                        this.DrawArea.UnselectAll();
                    }

                    // 显示属性后,当前item不能处于被选中状态
                    drawObj.Selected = false;
                }
            }
            else if (drawObj is DrawGroup)
            {
                // Groups have no property dialog. This return also skips the final Invalidate.
                return;
            }
            else//对于绘图元素的默认处理是显示矩形框属性
            {
                // Any type not matched above is edited as a plain rectangle.
                using (RectangleForm frm = new RectangleForm(drawObj))
                {
                    frm.ShowDialog(this);
                }
            }

            // One repaint covers every branch that reaches here, including cancelled dialogs.
            this.DrawArea.Invalidate();
        }

        /// <summary>
        /// Uses the same first-selection rule as ShowDrawObjectProperty but acts only on tables.
        /// Other types do nothing, and no repaint follows.
        /// </summary>
        public void ShowDrawTableProperty()
        {
            if (this.DrawArea.SelectionObjects.Count == 0)
                return;


            var drawObj = this.DrawArea.SelectionObjects[0];

            Type objectType = drawObj.GetType();

            if (drawObj is DrawTable)//主要是处理table的属性问题
            {
                using (TableForm frm = new TableForm(drawObj))
                {
                    frm.ShowDialog(this);
                }
            }
        }

        //反色
        private void tsbReverse_Click(object sender, EventArgs e)
        {
            // The toolbar button and the public ReverseColor method both call the same DrawArea
            // command, so either path behaves identically.
            this.DrawArea.CommandReverseColor();
        }

        public void ReverseColor()
        {
            this.DrawArea.CommandReverseColor();
        }

        /// <summary>
        /// 快速保存
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // 模拟MainForm中的flatButtonSaveCLick按钮
            MainForm.Instance.flatButtonSave.PerformClick();
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        private void tsbPreview_Click(object sender, EventArgs e)
        {
            // Save, preview and print defer to the main window's buttons through PerformClick, so
            // these toolbar buttons run exactly the main form's handlers.
            MainForm.Instance.flatButtonPrintPreview.PerformClick();
        }

        /// <summary>
        /// 快速打印
        /// </summary>
        private void tsbprint_Click(object sender, EventArgs e)
        {
            MainForm.Instance.flatButtonPrint.PerformClick();
        }

        /// <summary>
        /// 购买
        /// </summary>
        private void tsbPurchase_Click(object sender, EventArgs e)
        {
            // A shop page opens only if the connectivity check passes. The page depends on which
            // package constant ShareMemery.PackageName equals, and two packages share one page. An
            // unmatched package name opens nothing.
            if (IsInternetAvailable())
            {
                if(ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://www.shop-one.example/");
                }
                else if (ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://www.vendor.example/");
                }
                else if (ShareMemery.PackageName_VelleviaMEditor.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://www.vendor.example/indexen");
                }
                else if (ShareMemery.PackageName_HangulEditor.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://www.vendor.example/indexen");
                }
            }
        }

        /// <summary>
        /// A successful DNS resolution of one fixed public host counts as internet access. Any
        /// exception gives false. The lookup is synchronous, so the click handler waits until it
        /// returns or fails.
        /// </summary>
        private bool IsInternetAvailable()
        {
            try
            {
                System.Net.Dns.GetHostEntry("www.baidu.com");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 双列打印
        /// </summary>
        private void tsbDualChannel_Click(object sender, EventArgs e)
        {
            // Any exception is swallowed. Steps already done stay done: if ModelJson fails to
            // parse, the live model already has VCount 2 and VSpace 7, but the stored JSON and the
            // buttons are not updated.
            try
            {
                //G309标签切换标签打印不能双列的问题
                string[] PageModuleIDs = new string[] { "11037", "11038", "11039" };
                // Page models with these IDs keep their layout; the click returns before anything
                // changes.
                if (PageModuleIDs.Contains(DrawArea.PageModel.ID))
                    return;

                this.tsbSingleChannel.Checked = false;
                // The live background model and the serialized ModelJson both get the same values
                // (two columns, spacing 7), so they stay in agreement.
                this.DrawArea.PageBackground.Model.VCount = 2;
                this.DrawArea.PageBackground.Model.VSpace = 7;

                // The JSON is parsed into a GeneralModel, two fields are changed, and it is
                // serialized back. The other fields in the stored string keep the values they
                // already had.
                GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(this.DrawArea.PageModel.ModelJson.Clone().ToString());
                generalModel.VCount = 2;
                generalModel.VSpace = 7;
                this.DrawArea.PageModel.ModelJson = JsonConvert.SerializeObject(generalModel);
                // The two buttons act as a pair: after a click that gets this far, exactly one of
                // them is checked.
                this.tsbDualChannel.Checked = true;
                
                // The background is rebuilt from the updated model before Invalidate repaints it.
                this.DrawArea.RefreshPageBackground();
                this.DrawArea.Invalidate();
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// 单列打印
        /// </summary>
        private void tsbSingleChannel_Click(object sender, EventArgs e)
        {
            try
            {
                this.tsbDualChannel.Checked = false;
                // Only VCount is reset on the live model. The stored JSON also gets VSpace 0, so
                // the live VSpace keeps its earlier value, for example 7 after a dual-column
                // click.
                this.DrawArea.PageBackground.Model.VCount = 1;

                GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(this.DrawArea.PageModel.ModelJson);
                generalModel.VCount = 1;
                generalModel.VSpace = 0;
                this.DrawArea.PageModel.ModelJson = JsonConvert.SerializeObject(generalModel);
                this.tsbSingleChannel.Checked = true;

                this.DrawArea.RefreshPageBackground();
                this.DrawArea.Invalidate();
                
            }
            catch
            {
            }
        }


        private void tsbNoElementPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the print flag on every selected object, with no filter on type.
                foreach (var item in this.DrawArea.SelectionObjects)
                {
                    item.IsElementPrint = false;
                }
                this.DrawArea.Invalidate();
            }
            catch
            {
            }
        }

        private void tsbElementPrint_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (var item in this.DrawArea.SelectionObjects)
                {
                    // Only text, barcode and table objects, plus objects whose Title is one of the
                    // three fixed names for rectangle, circle and line, can be flagged for
                    // printing. Other selected objects keep their current flag.
                    if (item is DrawText || item is DrawBarCode || item is DrawTable || item.Title == "矩形" || item.Title == "圆形" || item.Title == "直线")
                    {
                        item.IsElementPrint = true;
                    }
                }
                this.DrawArea.Invalidate();
            }
            catch
            {
            }
        }

        private void tsbMirrorNone_Click(object sender, EventArgs e)
        {
            // Each mirror button passes its own mode code to CommandMirror; 3 is the combined
            // horizontal-and-vertical mode named in the comment above its handler.
            this.DrawArea.CommandMirror(0);
        }

        private void tsbItemHMirror_Click(object sender, EventArgs e)
        {
            this.DrawArea.CommandMirror(1);
        }

        private void tsbItemVMirror_Click(object sender, EventArgs e)
        {
            this.DrawArea.CommandMirror(2);
        }

        //新增镜像类型 水平垂直镜像
        private void tsbItemHVMirror_Click(object sender, EventArgs e)
        {
            this.DrawArea.CommandMirror(3);
        }

        private void tsbOverturn_Click(object sender, EventArgs e)
        {
            // Only the first selected object is checked. A selection led by some other type still
            // flips, even if an excluded type is selected after it.
            if (this.DrawArea.FirstSelectionObject is DrawArrangeText || this.DrawArea.FirstSelectionObject is DrawDecorativeFrame)//梯形表格禁止在线翻转
                return;
            this.DrawArea.CommandOverturn(0, true);
        }

        private void tsbUseDeviceFont_Click(object sender, EventArgs e)
        {
            // The new state is computed from the global flag, not from the button's own Checked
            // value, then written back. The button and ShareMemery.UseDeviceFont therefore end
            // equal even if they disagreed before.
            this.tsbUseDeviceFont.Checked = !ShareMemery.UseDeviceFont;
            ShareMemery.UseDeviceFont = this.tsbUseDeviceFont.Checked;
        }

        private void tsbArrayConfig_Click(object sender, EventArgs e)
        {
            // The array dialog needs a DrawArea with exactly one selected object. It receives the
            // whole DrawArea rather than the object itself.
            if (this.DrawArea == null || this.DrawArea.SelectionObjects.Count != 1)
            {
                return;
            }
            else
            {
                frmArraySettings frm = new frmArraySettings(this.DrawArea);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this);
            }
        }

        private void tsbPreviewNum_Click(object sender, EventArgs e)
        {
            // Preview opens at most once, and only when the active layer holds a serial-number
            // object; the loop breaks at the first one. BuildCurrentPageVO runs first so the
            // selected sub-page's VO holds the current canvas items when ProjectVO is passed to
            // the preview.
            if (this.DrawArea.ActiveLayer.Graphics.Items.Count() > 0)
            {
                for (int i = 0; i < this.DrawArea.ActiveLayer.Graphics.Items.Count(); i++)
                {
                    DrawObject obj = this.DrawArea.ActiveLayer.Graphics.Items.ElementAt(i);
                    if (obj is DrawSerialNumber)
                    {
                        BuildCurrentPageVO();
                        PrintPreviewForm frm = new PrintPreviewForm(ProjectVO);
                        frm.ShowDialog(this);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 从DrawArea中将子页取出，构造成页面VO并返回
        /// </summary>
        /// <returns></returns>
        public PageVO BuildCurrentPageVO()
        {
            // Returns null when no sub-page tab is selected or when any exception occurs. The
            // selected tab's Tag carries its PageVO. While _bIsOpening is set, that VO is returned
            // unchanged rather than overwritten from the canvas.
            try
            {
                if (this.tabSubPages.SelectedTab == null)
                    return null;

                TabPage selectPage = this.tabSubPages.SelectedTab;
                PageVO currentPageVO = selectPage.Tag as PageVO;

                //非初始化打开文件时上页数据保存
                if (!_bIsOpening)
                {
                    // Clearing first makes the VO match the active layer exactly. Three objects on
                    // the canvas give three DrawItemVOs, in layer order.
                    currentPageVO.Items.Clear();//清空原有页面对象信息，重新再将DrawArea中现有元素加入VO
                    for (int i = 0; i < this.DrawArea.ActiveLayer.Graphics.Count; i++)
                    {
                        var drawObject = this.DrawArea.ActiveLayer.Graphics[i];
                        // The full type name is kept beside the JSON, because the JSON alone does
                        // not record which concrete class produced it.
                        var cls = drawObject.GetType().FullName;
                        var json = JsonConvert.SerializeObject(drawObject, this.jsonSerializerSettings);

                        // This method only ever sets IsMultiStage and never clears it. Once any
                        // text item bound to Excel is seen, the flag stays set here even after
                        // that item is gone.
                        if (drawObject is DrawText && drawObject.IsBdExcel && !currentPageVO.IsMultiStage)
                        {
                            currentPageVO.IsMultiStage = true;
                        }

                        var drawItemVo = new DrawItemVO()
                        {
                            ClassName = cls,
                            Json = json
                        };
                        currentPageVO.Items.Add(drawItemVo);
                    }
                }
                return currentPageVO;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// The dialog title reads Save when _isUpdateText is set and Save As otherwise, and the
        /// flag is cleared whatever the user chooses. On OK the chosen path becomes
        /// CurrentOpenedFileName before SaveProjectFile runs, so the save goes to that path.
        /// </summary>
        internal void SaveProjectFileAs()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = MultiLanguage.GetContorlText("布局文件") + "(*.sef)|*.sef|" + MultiLanguage.GetContorlText("所有文件") + "(*.*)|*.*";
            dlg.RestoreDirectory = true;
            if (_isUpdateText)
                dlg.Title = MultiLanguage.GetContorlText("保存");
            else
                dlg.Title = MultiLanguage.GetContorlText("另存为");
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                CurrentOpenedFileName = dlg.FileName;
                SaveProjectFile();//保存文件
            }
            _isUpdateText = false;
        }

        /// <summary>
        /// Writes the tpf layout in this order: the header text encoded as gb2312, three zero
        /// bytes, a 10-byte common block, page_index 8-byte records taken from FileInf, and then
        /// the raw FileBuf. page_index must not exceed FileInf.Count, or indexing throws.
        /// </summary>
        internal void SaveFileExport(List<byte> FileBuf, FileCom_Struct FileCom, List<FileInf_Struct> FileInf, int page_index)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "TP File(*.tpf)|*.tpf";
            dlg.Title = MultiLanguage.GetContorlText("导出本机");
            dlg.FileName = "Vellevia";

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                FileStream fs1 = new FileStream(dlg.FileName, FileMode.Create, FileAccess.ReadWrite);

                string str1 = "Tp series printer files v1.00";
                byte[] strbyte = Encoding.GetEncoding("gb2312").GetBytes(str1);

                fs1.Write(strbyte, 0, strbyte.Length);

                byte[] buf = new byte[3];
                Array.Clear(buf, 0, 3);
                fs1.Write(buf, 0, 3);

                //写入公共参数信息
                byte[] DataBuf = new byte[10];
                DataBuf[0] = FileCom.Mat;
                DataBuf[1] = FileCom.Cut;
                DataBuf[2] = FileCom.Palie;
                DataBuf[3] = FileCom.Ziju;
                DataBuf[4] = FileCom.pitchnum;
                DataBuf[5] = FileCom.indexsn;
                DataBuf[6] = FileCom.buchanint;
                DataBuf[7] = FileCom.buchandec;
                // 16-bit values are written low byte first. A totallen of 0x1234 becomes 0x34 then
                // 0x12, and any bits above 16 are dropped.
                DataBuf[8] = (byte)(FileCom.totallen & 0x00FF);
                DataBuf[9] = (byte)((FileCom.totallen & 0xFF00) >> 8);
                fs1.Write(DataBuf, 0, 10);


                for (int i = 0; i < page_index; i++)
                {
                    // One buffer is reused for each record. It is cleared every pass and only its
                    // first 8 bytes are written.
                    Array.Clear(DataBuf, 0, 10);
                    DataBuf[0] = (byte)(FileInf[i].stadr & 0x00FF);
                    DataBuf[1] = (byte)((FileInf[i].stadr & 0xFF00) >> 8);
                    DataBuf[2] = FileInf[i].hao;
                    DataBuf[3] = FileInf[i].width;

                    DataBuf[4] = (byte)(FileInf[i].desreg & 0x00FF);
                    DataBuf[5] = (byte)((FileInf[i].desreg & 0xFF00) >> 8);

                    DataBuf[6] = FileInf[i].repet;
                    DataBuf[7] = FileInf[i].bytelen;
                    fs1.Write(DataBuf, 0, 8);
                }

                // The byte list is copied into an array so the whole data block goes out in a
                // single Write call.
                byte[] DataBuf1 = new byte[FileBuf.Count];
                for (int i = 0; i < DataBuf1.Length; i++)
                {
                    DataBuf1[i] = FileBuf[i];
                }
                fs1.Write(DataBuf1, 0, DataBuf1.Length);

                fs1.Close();
            }
        }

        /// <summary>
        /// Reads back the layout that SaveFileExport writes. FileInf and FileBuf are replaced with
        /// new lists through ref, and FileCom is filled field by field. If the dialog is cancelled,
        /// all three keep the values the caller passed in.
        /// </summary>
        internal void ImportFileExport(ref List<byte> FileBuf, ref FileCom_Struct FileCom, ref List<FileInf_Struct> FileInf)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "TP File(*.tpf)|*.tpf";
            dlg.Title = MultiLanguage.GetContorlText("导入本机");

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                FileStream fs1 = new FileStream(dlg.FileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite);

                string str_Head = "Tp series printer files v1.00";
                byte[] strbyte = Encoding.GetEncoding("gb2312").GetBytes(str_Head);
                // The header and the three padding bytes are read only to move past them; their
                // content is not compared.
                fs1.Read(strbyte, 0, strbyte.Length);

                byte[] buf = new byte[3];
                Array.Clear(buf, 0, 3);
                fs1.Read(buf, 0, 3);

                byte[] DataBuf = new byte[10];
                fs1.Read(DataBuf, 0, 10);
                FileCom.Mat = DataBuf[0];
                FileCom.Cut = DataBuf[1];
                FileCom.Palie = DataBuf[2];
                FileCom.Ziju = DataBuf[3];
                FileCom.pitchnum = DataBuf[4];
                FileCom.indexsn = DataBuf[5];
                FileCom.buchanint = DataBuf[6];
                FileCom.buchandec = DataBuf[7];
                FileCom.totallen = DataBuf[8] + (DataBuf[9] << 8);
                // The record count comes from pitchnum, the byte the export writes at offset 4 of
                // the common block. The export writes as many records as its page_index argument,
                // so the data block starts in the right place only if that file's pitchnum
                // equalled its page_index.
                int page_index = FileCom.pitchnum;

                FileInf = new List<FileInf_Struct>();
                int offset = 0;
                for (int i = 0; i < page_index; i++)
                {
                    Array.Clear(DataBuf, 0, 10);
                    fs1.Read(DataBuf, 0, 8);

                    FileInf_Struct fileinf = new FileInf_Struct();
                    // Reassembles 16-bit values low byte first: bytes 0x34 and 0x12 give 0x1234.
                    fileinf.stadr = (int)(DataBuf[0] + (DataBuf[1] << 8));
                    fileinf.hao = DataBuf[2];
                    fileinf.width = DataBuf[3];

                    fileinf.desreg = (int)(DataBuf[4] + (DataBuf[5] << 8));

                    fileinf.repet = DataBuf[6];
                    fileinf.bytelen = DataBuf[7];
                    FileInf.Add(fileinf);
                    offset += fileinf.bytelen;
                }

                // The data block is totallen bytes long, so it holds at most 65535 bytes. Any
                // bytes after it in the file are not read.
                byte[] DataBuf1 = new byte[FileCom.totallen];
                fs1.Read(DataBuf1, 0, DataBuf1.Length);
                FileBuf = DataBuf1.ToList();
                fs1.Close();
            }
        }
    }
}
