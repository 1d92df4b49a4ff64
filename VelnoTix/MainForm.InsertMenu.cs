/*
 * Handles the Insert menu commands of the main window. Each handler first checks that a paint
 * document is active, then opens a dialog. When the dialog returns OK, the handler builds draw
 * objects and adds them to that document's DrawArea through AddNewObject, then repaints. The
 * decorative-frame handler does the most work: it places a frame, clones it across folded paper,
 * multi-channel pages or two halves, based on the page background, page ID and the current printer
 * series held in _currentPrinter. Other handlers split a selected text into a serial number, or
 * sync canvas objects with a scene template kept in SceneTemplate and SceneTemplatePropertys. A
 * static _lastImageFolder remembers where images were last picked.
 */
using AsNum.Aliexpress.Interface;
using VelnoTix.DialogForms;
using VelnoTix.DrawObjectPropertyForms;
using VelnoTix.Materials;
using VelnoTix.UserControls;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        /// <summary>
        /// 装饰框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertDF_Click(object sender = null, EventArgs e = null)
        {
            // The draw area is read through _currentActivatedPaintDocument with a
            // null-conditional, so a missing document or a missing area both end the command
            // before any dialog opens.
            DrawArea currentDrawArea = _currentActivatedPaintDocument?.DrawArea;
            if (currentDrawArea == null) return;

            // The using block disposes the dialog on every path, including when the user cancels.
            using (DecorativeFrameForm dialog = new DecorativeFrameForm())
            {

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    DrawDecorativeFrame draw;
                    // In sudoku mode the frame is built empty and takes its cells from the
                    // dialog's SudokuData: path data, gap, and the runtime type name of the data
                    // object as SudokuType. Its line weight is fixed at 4. The plain path below
                    // passes the dialog's PathData to the constructor instead.
                    if (dialog.IsSudoku)
                    {
                        draw = new DrawDecorativeFrame();
                        // The frame gets a clone of the area's default color format, not the
                        // default object itself.
                        draw.ColorFormat = Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
                        draw.IsSudokuMode = true;
                        draw.SudokuPathDatas = dialog.SudokuData.SudokuPathDatas;
                        draw.SudokuGap = dialog.SudokuData.Gap;
                        draw.SudokuType = dialog.SudokuData.GetType().Name;
                        draw.FillFormat.LineWeight = Convert.ToInt32(4);
                    }
                    else
                    {
                        draw = new DrawDecorativeFrame(dialog.PathData);
                        draw.ColorFormat = Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
                    }
                    // Rectangle is a struct, so the Inflate calls below change only this local
                    // copy and leave the page background's bounds as they are.
                    Rectangle area = currentDrawArea.PageBackground.PaperAvailableBounds;
                    // When the printable area starts at the page edge (X or Y is 0), it is shrunk
                    // by 2 × DPI on every side. For example, DPI 8 moves X and Y in by 16 and
                    // reduces width and height by 32.
                    if (area.X == 0 || area.Y == 0)
                    {
                        area.Inflate((int)(-currentDrawArea.DPI * 2), (int)(-currentDrawArea.DPI * 2));
                    }

                    // A further 1-pixel inset on every side follows in all cases, so area ends up
                    // strictly inside the printable bounds.
                    area.Inflate(-1, -1);
                    //处理折叠纸的情况
                    if (currentDrawArea.PageBackground is FlagShape)
                    {
                        FlagShape currentPaper = currentDrawArea.PageBackground as FlagShape;

                        draw.ChangeBounds(currentPaper.PaperAvailableSubBounds[0]);
                        currentDrawArea.AddNewObject(draw, false, true);
                        DrawDecorativeFrame copy = (DrawDecorativeFrame)draw.Clone();

                        copy.ChangeBounds(currentPaper.PaperAvailableSubBounds[1]);
                        currentDrawArea.AddNewObject(copy, false, true);

                        // The last entry of items is marked selected after both frames are added.
                        currentDrawArea.items[currentDrawArea.items.Count - 1].Selected = true;
                    }
                    else
                    {
                        // The multi-channel layout applies only when the page model has more than
                        // one channel horizontally or vertically and the printer is not the
                        // p_series. Every other page gets a single frame filling the inset area.
                        if ((currentDrawArea.PageBackground.Model.HCount > 1 || currentDrawArea.PageBackground.Model.VCount > 1)
                            && _currentPrinter != PrinterSeries.p_series)
                        {
                            // The empty catch stops placing copies on any exception. Frames added
                            // before the failure stay on the canvas, and no message is shown.
                            try
                            {
                                // The copy count is VCount when it is above 1, otherwise HCount.
                                // Rows step along Y, and the columns of a single row along X, as
                                // the page background places its channel prompts.
                                int copyCount = currentDrawArea.PageBackground.Model.VCount > 1 ? currentDrawArea.PageBackground.Model.VCount : currentDrawArea.PageBackground.Model.HCount;
                                // Pass i = 0 moves the original frame. Every later pass adds a
                                // clone of it, so copyCount frames end up on the canvas in total.
                                for (int i = 0; i < copyCount; i++)
                                {
                                    // Each row copy is stepped down by one channel height plus
                                    // the top and bottom padding and VSpace scaled by DPI. For
                                    // example, height 100, padding 1 + 1, VSpace 2 and DPI 8 give
                                    // a step of 132, so i = 2 starts 264 below the area top. A
                                    // column copy steps right by the width, side padding and HSpace.
                                    var margin = currentDrawArea.PageBackground.Model.VCount > 1 ? i * (currentDrawArea.PageBackground.GetPaperSingleChannelHeight() + (currentDrawArea.PageBackground.Model.Padding.Top + currentDrawArea.PageBackground.Model.Padding.Bottom + currentDrawArea.PageBackground.Model.VSpace) * currentDrawArea.DPI) : 0;
                                    var marginX = currentDrawArea.PageBackground.Model.VCount > 1 ? 0 : i * (currentDrawArea.PageBackground.GetPaperSingleChannelWidth() + (currentDrawArea.PageBackground.Model.Padding.Left + currentDrawArea.PageBackground.Model.Padding.Right + currentDrawArea.PageBackground.Model.HSpace) * currentDrawArea.DPI);
                                    // Channel rectangles are measured from the draw area's
                                    // PaperAvailableBounds, not from the inset area. Each has the
                                    // size of one channel.
                                    RectangleF bounds = new RectangleF(marginX + currentDrawArea.PaperAvailableBounds.X, margin + currentDrawArea.PaperAvailableBounds.Y, currentDrawArea.PageBackground.GetPaperSingleChannelWidth(), currentDrawArea.PageBackground.GetPaperSingleChannelHeight());
                                    if (i > 0)
                                    {
                                        DrawDecorativeFrame copy = (DrawDecorativeFrame)draw.Clone();
                                        copy.ChangeBounds(bounds);
                                        currentDrawArea.AddNewObject(copy, false, true);
                                        continue;
                                    }

                                    draw.ChangeBounds(bounds);
                                    currentDrawArea.AddNewObject(draw, false, true);
                                }

                                // As in the folded-paper case, the last item in the list is left
                                // selected.
                                currentDrawArea.items[currentDrawArea.items.Count - 1].Selected = true;
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // The single-frame case uses the area computed above, inset by 1 pixel
                            // and, at the page edge, by 2 × DPI.
                            draw.ChangeBounds(area);
                            currentDrawArea.AddNewObject(draw, false, true);
                        }
                    }

                    // This runs after the branches above: for the listed pages the frame placed
                    // above moves to the first half and a clone fills the second. The p_series printer
                    // never takes the multi-channel branch above, so for it only the single frame
                    // and the halves apply.
                    if (_currentPrinter == PrinterSeries.Allimark_image_gap2 ||
                        _currentPrinter == PrinterSeries.Allimark_image_gap_puncher ||
                        _currentPrinter == PrinterSeries.Allimark_image_gap ||
                        _currentPrinter == PrinterSeries.p_series)
                    {
                        //上下圆孔 左右折标贴
                        //像这样9020上插入装饰框 变为所有内容按2寸高度打印后 以2寸区域居中
                        string[] offsetLeftRight = { "118032", "118033", "118034", "118035", "118036", "118114", "118115", "7152", "7153" };
                        // The split applies only when the page model ID matches one of these
                        // strings exactly. Other pages on these printers keep the layout chosen
                        // above.
                        if (offsetLeftRight.Contains(currentDrawArea.PageModel.ID))
                        {
                            try
                            {
                                // The split works from the inset area computed above, not from the
                                // bounds that the earlier branches gave the frame.
                                int whole_label_width = area.Width;
                                int whole_label_height = area.Height;
                                int whole_label_X = area.X;
                                int whole_label_Y = area.Y;

                                if (CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Horizontal)
                                {
                                    // The right padding, converted to pixels, is taken off the
                                    // width of each half. For example, width 400, right padding 1
                                    // and DPI 8 give halves 200 − 8 = 192 wide.
                                    float r_margin = currentDrawArea.PageBackground.Model.Padding.Right * currentDrawArea.DPI;

                                    for (int i = 0; i < 2; i++) //一共2段表签，每段面积为区域的一半
                                    {
                                        // Each frame takes half the area. For i = 1 the offset is
                                        // width / 2, so the second half starts at X + width / 2
                                        // (integer division). For example, X 10 and width 400
                                        // put the first frame at 10 and the second at 208, after
                                        // the 2-pixel pull-back.
                                        float margin = i * (whole_label_width / 2);
                                        // whole_label_width / 2 is integer division before
                                        // conversion to float, so an odd width loses half a pixel
                                        // in each half.
                                        RectangleF tempArea = new RectangleF(whole_label_X + margin, whole_label_Y, whole_label_width / 2 - r_margin, whole_label_height);

                                        if (i > 0)
                                        {
                                            //偏移2个像素 不然底部对齐
                                            tempArea = new RectangleF(whole_label_X + margin - (i * 2), whole_label_Y, whole_label_width / 2 - r_margin, whole_label_height);

                                            DrawDecorativeFrame copy = (DrawDecorativeFrame)draw.Clone();
                                            copy.ChangeBounds(tempArea);
                                            currentDrawArea.AddNewObject(copy, false, true);
                                            continue;
                                        }

                                        // The frame is already on the canvas; it is only moved.
                                        draw.ChangeBounds(tempArea);
                                    }

                                    // The clone of the second half ends as the last item and is
                                    // selected.
                                    currentDrawArea.items[currentDrawArea.items.Count - 1].Selected = true;
                                }
                                else if (CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical)
                                {
                                    // In the vertical case the bottom padding in pixels is taken
                                    // off each half's height instead.
                                    float b_margin = currentDrawArea.PageBackground.Model.Padding.Bottom * currentDrawArea.DPI;

                                    for (int i = 0; i < 2; i++) //一共2段表签，每段面积为区域的一半
                                    {
                                        // This is the vertical counterpart of the split: the
                                        // offset for i = 1 is height / 2, bottom padding is
                                        // subtracted from each half, and no 2-pixel shift is
                                        // applied.
                                        float margin = i * (whole_label_height / 2);
                                        // For example, Y 20, height 300, bottom padding 1 and DPI
                                        // 8 give halves at Y 20 and Y 170, each 150 − 8 = 142
                                        // high.
                                        RectangleF tempArea = new RectangleF(whole_label_X, whole_label_Y + margin, whole_label_width, whole_label_height / 2 - b_margin);

                                        if (i > 0)
                                        {
                                            DrawDecorativeFrame copy = (DrawDecorativeFrame)draw.Clone();
                                            copy.ChangeBounds(tempArea);
                                            currentDrawArea.AddNewObject(copy, false, true);
                                            continue;
                                        }

                                        // The frame is already on the canvas; it is only moved.
                                        draw.ChangeBounds(tempArea);
                                    }

                                    // A background orientation that is neither horizontal nor
                                    // vertical skips the split and keeps the frame placed earlier.
                                    currentDrawArea.items[currentDrawArea.items.Count - 1].Selected = true;
                                }
                            }
                            catch
                            {
                            }


                        }
                    }

                    // CommandZIndexBottom runs only after all frames are added and the selection
                    // is set, and the area is repainted again afterwards so the new z-order shows.
                    currentDrawArea.Invalidate();
                    CurrentActivatedPaintDocument.DrawArea.CommandZIndexBottom();
                    CurrentActivatedPaintDocument.DrawArea.Invalidate();
                }
            }
        }


        /// <summary>
        /// 表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertTable_Click(object sender = null, EventArgs e = null)
        {
            // Table insertion is handed to the document's own toolbar handler. The document is
            // then shown so it takes focus again.
            if (_currentActivatedPaintDocument == null) return;

            _currentActivatedPaintDocument.TsbTable_Click(null, null);
            _currentActivatedPaintDocument.Show();
        }


        /// <summary>
        /// 符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertSymbol_Click(object sender = null, EventArgs e = null)
        {
            // The symbol dialog is shown modally, and its result is not read here. The document
            // check only blocks the dialog when no canvas is open.
            if (_currentActivatedPaintDocument == null) return;

            using (SymbolForm dialog = new SymbolForm())
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// 标识牌
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertTagMark_Click(object sender = null, EventArgs e = null)
        {
            // The area is read only to require an open canvas. The picker is centered on this
            // window, and its result is not used here.
            DrawArea currentDrawArea = _currentActivatedPaintDocument?.DrawArea;
            if (currentDrawArea == null) return;

            using (SymbolPickerForm dialog = new SymbolPickerForm())
            {
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// 电力标识牌
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertPowerIdentificationTagMark_Click(object sender = null, EventArgs e = null)
        {
            // The power tag form is one long-lived field instance shown modeless. It is not
            // created or disposed here.
            DrawArea currentDrawArea = _currentActivatedPaintDocument?.DrawArea;
            if (currentDrawArea == null) return;

            // A form that is already visible is only brought to the front, keeping its position
            // and state.
            if (powerIdentificationTagMarkForm.Visible)
            {
                powerIdentificationTagMarkForm.Activate();
            }
            else
            {
                powerIdentificationTagMarkForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                // The form is centered over the main window. For example, Left 100, Width 1000 and
                // a form width of 400 put it at X = 100 + 300 = 400.
                powerIdentificationTagMarkForm.Location = new System.Drawing.Point(this.Left + (this.Width - powerIdentificationTagMarkForm.Width) / 2, this.Top + (this.Height - powerIdentificationTagMarkForm.Height) / 2);
                // firstInsert is set each time the form is opened from hidden, but not when an
                // open form is only activated.
                powerIdentificationTagMarkForm.firstInsert = true;
                powerIdentificationTagMarkForm.Show(this);
            }
        }

        /// <summary>
        /// 插入行业模板：弹出 <see cref="IndustryTemplateForm"/> 选模板；选中后调
        /// <see cref="TemplateContentLoader.ApplyToDrawArea"/> 把模板内容加载到当前画布，
        /// 加载失败时提示，成功后 <see cref="PaintDocument.ModifyFlag"/> 置 true。
        /// 当前画布为 null 时跳过。
        /// </summary>
        internal void TsmInsertIndustryTemplate_Click(object sender = null, EventArgs e = null)
        {
            var document = _currentActivatedPaintDocument;
            if (document?.DrawArea == null) return;

            // The template dialog receives the area's printer series, and the chosen template is
            // loaded into this document's area and ProjectVO.
            using (var dialog = new IndustryTemplateForm(document.DrawArea.PrinterSerie))
            {
                dialog.StartPosition = FormStartPosition.CenterParent;
                if (dialog.ShowDialog(this) != DialogResult.OK) return;

                string error;
                int orIn = Materials.TemplateContentLoader.ApplyToDrawArea(
                    dialog.SelectedTemplatePath, document.DrawArea, document.ProjectVO, out error);
                // A result of zero or below counts as failure. The loader's error text is shown,
                // or a localized "empty template" message when the error is empty, and the
                // document is not marked modified.
                if (orIn <= 0)
                {
                    MessageBox.Show(this, string.IsNullOrEmpty(error) ? Vellevia.LibCore.MultiLanguage.GetContorlText("模板内容为空") : error, Vellevia.LibCore.MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                document.ModifyFlag = true;
            }
        }

        /// <summary>
        /// 流水号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertSerialNumber_Click(object sender = null, EventArgs e = null)
        {
            // The serial-number dialog is not wrapped in using. It is disposed explicitly after
            // the modal dialog finishes.
            DrawArea currentDrawArea = _currentActivatedPaintDocument?.DrawArea;
            if (currentDrawArea == null) return;

            SerialNumberForm dialog = new SerialNumberForm();
            // Replacement mode needs exactly one selected object whose Title equals "文本" ignoring
            // case and which is a DrawText.
            if (currentDrawArea.SelectionObjects.Count == 1 && string.Equals(currentDrawArea.SelectionObjects[0].Title, "文本", StringComparison.OrdinalIgnoreCase) && currentDrawArea.SelectionObjects[0] is DrawText)
            {
                //选中了将文本对象替换流水号，按照选中范围替换
                dialog.CreateNewSerialNumber();
                // CreateNewSerialNumber runs before this line, so dialog.DrawSerialNumber exists
                // when its fields are filled below.
                DrawText dt = currentDrawArea.SelectionObjects[0] as DrawText;
                if (dt == null)
                    return;

                string text = dt.Text ?? string.Empty;
                // The selection indexes are clamped into the text. The start is raised to 0 and
                // the end lowered to the last index. Empty text makes end −1, so the range test
                // below fails and the defaults stay.
                int start = Math.Max(0, dt.TextSelectStart);
                int end = Math.Min(text.Length - 1, dt.TextSelectEnd);

                // These defaults apply when there is no usable range: the whole text becomes the
                // prefix, the suffix is empty, and counting starts at "1".
                dialog.DrawSerialNumber.PrefixContent = text;
                dialog.DrawSerialNumber.SuffixContent = string.Empty;
                dialog.DrawSerialNumber.StartValue = "1";

                // The range is inclusive at both ends. For example, "AB123C" with start 2 and end
                // 4 gives prefix "AB", start value "123" and suffix "C".
                if (end >= start && start < text.Length)
                {
                    dialog.DrawSerialNumber.PrefixContent = text.Substring(0, start);

                    if (end + 1 < text.Length)
                    {
                        // Null characters are stripped from the suffix only. The prefix and start
                        // value keep them.
                        dialog.DrawSerialNumber.SuffixContent =
                            text.Substring(end + 1, text.Length - end - 1)
                                .Replace("\0", "");
                    }
                    else
                    {
                        dialog.DrawSerialNumber.SuffixContent = string.Empty;
                    }

                    dialog.DrawSerialNumber.StartValue =
                        text.Substring(start, end - start + 1);
                }
            }

            string cmdName;
            // The dialog's controls are localized to the default language before showing. The
            // command name returned through out is not used.
            Vellevia.LibCore.MultiLanguage.LoadLanguage(dialog, Vellevia.LibCore.MultiLanguage.DefaultLanguage, out cmdName);

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                DrawSerialNumber drawSerialNumber = dialog.DrawSerialNumber;

                // The selection test runs again after the dialog closes, so replacement happens
                // only if the same kind of text object is still the only selection.
                if (currentDrawArea.SelectionObjects.Count == 1 && string.Equals(currentDrawArea.SelectionObjects[0].Title, "文本", StringComparison.OrdinalIgnoreCase) && currentDrawArea.SelectionObjects[0] is DrawText)
                {
                    // The serial number takes the text's top-left corner but keeps its own width
                    // and height. CommandDelete then runs while the text is still selected, before
                    // the serial number is added.
                    drawSerialNumber.Bounds = new System.Drawing.RectangleF(((DrawText)currentDrawArea.SelectionObjects[0]).Bounds.Location.X, ((DrawText)currentDrawArea.SelectionObjects[0]).Bounds.Y, drawSerialNumber.Bounds.Width, drawSerialNumber.Bounds.Height);

                    drawSerialNumber.BuildCharacterAttributes(false);
                    currentDrawArea.CommandDelete();
                }

                currentDrawArea.AddNewObject(drawSerialNumber, false, true);
                currentDrawArea.Invalidate();
                _currentActivatedPaintDocument.Show();
                // The toolbar's number-preview button is shown once a serial number has been
                // inserted.
                CurrentActivatedPaintDocument.tsbPreviewNum.Visible = true;
                CurrentActivatedPaintDocument.Invalidate();
            }
            dialog.Dispose();
        }

        /// <summary>
        /// 插入Ole对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertOleObject_Click(object sender = null, EventArgs e = null)
        {
            // The OLE dialog is disposed at the end only when the method runs through. A missing
            // metafile returns from inside the OK branch.
            if (_currentActivatedPaintDocument == null) return;
            var currentDrawArea = _currentActivatedPaintDocument.DrawArea;
            OleObjectDialog dialog = new OleObjectDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                if (dialog.Metafile == null) return;
                // The metafile preview is stored as bytes together with the file type. The source
                // file's bytes are kept as well, but only when the dialog supplies a stream.
                byte[] fileData = CommonUtil.ConvertMetaFileToByteArray(dialog.Metafile);
                DrawOleObject ole = new DrawOleObject(fileData, dialog.FileType);
                if (dialog.FileStream != null)
                    ole.SourceFileData = CommonUtil.StreamToBytes(dialog.FileStream);
                currentDrawArea.AddNewObject(ole, false, true);
                currentDrawArea.Invalidate();
            }
            dialog.Dispose();
        }

        /// <summary>
        /// 插入日期控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertDatetime_Click(object sender = null, EventArgs e = null)
        {
            // The dialog's DrawObject is cast directly, so it must be a DrawDatetime or the cast
            // throws.
            if (_currentActivatedPaintDocument == null) return;
            DrawArea currentDrawArea = _currentActivatedPaintDocument.DrawArea;
            DateTimeForm dialog = new DateTimeForm();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                DrawDatetime drawObject = (DrawDatetime)dialog.DrawObject;
                currentDrawArea.AddNewObject(drawObject, false, true);
                currentDrawArea.Invalidate();
                _currentActivatedPaintDocument.Show();
            }
            dialog.Dispose();
        }

        /// <summary>
        /// 端子排标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertTerminalStrips_Click(object sender = null, EventArgs e = null)
        {
            // The selection is cleared before the dialog opens, and again after each port is
            // added.
            if (_currentActivatedPaintDocument == null) return;
            DrawArea currentDrawArea = _currentActivatedPaintDocument.DrawArea;
            CablePortForm cablePortForm = new CablePortForm(null);
            currentDrawArea.UnselectAll();

            if (cablePortForm.ShowDialog(this) == DialogResult.OK)
            {
                // Inserting ports switches on the toolbar's auto-size option.
                paintToolbarGroupPage.cbAutoSize.Checked = true;
                // CopyNum ports are added, each one a fresh clone of the dialog's object. A count
                // of zero or below adds none but still repaints.
                int count = cablePortForm.CopyNum;
                for (int i = 0; i < count; i++)
                {
                    // This sets the area's default horizontal alignment to centered, not just the
                    // port's.
                    currentDrawArea.DefaultFontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                    DrawCablePort drawCablePort = (DrawCablePort)cablePortForm.DrawObject.Clone();
                    // The outline width is parsed from text and converted to pixels, and half of
                    // it insets the port. For example, "0.5" at DPI 8 gives 4 pixels and an inset
                    // of 2.
                    float outLineWidth = ValidationUtil.FloatParse(drawCablePort.OutlineWidth) * currentDrawArea.DPI;
                    Rectangle AvailableBounds = Instance.CurrentActivatedPaintDocument.DrawArea.PaperAvailableBounds;
                    RectangleF bBounds = currentDrawArea.GetCablePortBounds();
                    drawCablePort.Bounds = new RectangleF(AvailableBounds.X + outLineWidth / 2, AvailableBounds.Y + outLineWidth / 2, AvailableBounds.Width, AvailableBounds.Height);
                    // A non-zero width from GetCablePortBounds means ports already sit on the
                    // area. The new one then starts where they end: at their bottom on vertical
                    // paper, or at their right edge on horizontal paper. The shifted available
                    // bounds are truncated to int.
                    if (bBounds.Width > 0)
                    {
                        if (currentDrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical)
                        {
                            AvailableBounds.Y = (int)(bBounds.Bottom - outLineWidth / 2);
                            drawCablePort.Bounds = new RectangleF(bBounds.X, AvailableBounds.Y + outLineWidth / 2, AvailableBounds.Width, AvailableBounds.Height);

                        }
                        else
                        {
                            AvailableBounds.X = (int)(bBounds.Right - outLineWidth / 2);
                            drawCablePort.Bounds = new RectangleF(AvailableBounds.X + outLineWidth / 2, bBounds.Y, AvailableBounds.Width, AvailableBounds.Height);
                        }


                    }
                    // The port receives the available bounds, possibly shifted, before
                    // ComputeBounds sizes it, so the computed bounds depend on this order.
                    drawCablePort.PaperAvailableBounds = AvailableBounds;
                    drawCablePort.ComputeBounds();
                    // With no existing ports, the first one is centered across the paper and moved
                    // 2 pixels along it. For example, available width 400 and port width 300 move
                    // it right by 50 on vertical paper.
                    if (bBounds.Width == 0)
                    {
                        if (currentDrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical)
                        {
                            drawCablePort.Bounds = new RectangleF(drawCablePort.Bounds.X + (int)(AvailableBounds.Width - drawCablePort.Bounds.Width) / 2, drawCablePort.Bounds.Y + 2, drawCablePort.Bounds.Width, drawCablePort.Bounds.Height);
                        }
                        else
                        {
                            drawCablePort.Bounds = new RectangleF(drawCablePort.Bounds.X + 2, drawCablePort.Bounds.Y + (int)(AvailableBounds.Height - drawCablePort.Bounds.Height) / 2, drawCablePort.Bounds.Width, drawCablePort.Bounds.Height);
                        }

                    }
                    currentDrawArea.AddNewObject(drawCablePort, false, true);
                    // FillDrawCablePort runs only after the port is on the canvas.
                    currentDrawArea.FillDrawCablePort(drawCablePort, null);
                    currentDrawArea.UnselectAll();
                }
                currentDrawArea.Invalidate();
            }
            cablePortForm.Dispose();
        }

        /// <summary>
        /// 路径文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertPathText_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;
            DrawArea currentDrawArea = _currentActivatedPaintDocument.DrawArea;
            // The path-text dialog starts from null, which gives it no existing object to edit.
            // Its result is added as a new object.
            PathTextForm pathTextForm = new PathTextForm(null);
            if (pathTextForm.ShowDialog(this) == DialogResult.OK)
            {
                DrawPathText drawPathText = pathTextForm.DrawObject;
                currentDrawArea.AddNewObject(drawPathText, false, true);
                currentDrawArea.Invalidate();
            }
            pathTextForm.Dispose();
        }

        /// <summary>
        /// 插入贡云码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertGongyema_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;
            DrawArea currentDrawArea = _currentActivatedPaintDocument.DrawArea;

            // propertyNames is a snapshot of every named object on the canvas before the dialog.
            // Later checks use it to decide between creating and updating.
            List<string> propertyNames = currentDrawArea.items.Where(g => !string.IsNullOrEmpty(g.Name)).Select(g => g.Name).ToList();
            SceneTemplatePropertys = new List<string>();
            SceneTemplatePropertys.AddRange(propertyNames.ToArray());

            // The dialog gets the current scene template and the canvas names. On OK both fields
            // are replaced by the dialog's template and its chosen property names.
            frmGonyema dialog = new frmGonyema(SceneTemplate, SceneTemplatePropertys);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.SceneTemplate = dialog.SceneTemplate;
                this.SceneTemplatePropertys = dialog.PropertyNames;

                List<string> temp = SceneTemplate.Page.Objects.Select(g => g.DataColumn).ToList();
                // Canvas objects named after a template data column that was not chosen are
                // deleted. The index is stepped back after each deletion, matching a list that
                // shrinks by one.
                for (int i = 0; i < currentDrawArea.items.Count; i++)
                {
                    DrawObject drawObject = currentDrawArea.items[i];
                    if (temp.Contains(currentDrawArea.items[i].Name) && !SceneTemplatePropertys.Contains(currentDrawArea.items[i].Name))
                    {
                        currentDrawArea.DeleteDrawObject(drawObject);
                        i--;
                    }
                }

                //根据返回的控件创建
                foreach (var temItem in SceneTemplate.Page.Objects)
                {
                    // Only the chosen data columns are created or updated. Template objects in any
                    // other format than the four handled below are skipped.
                    if (!SceneTemplatePropertys.Contains(temItem.DataColumn)) continue;

                    if (!string.IsNullOrEmpty(temItem.Format) && "TEXT".Equals(temItem.Format))
                    {
                        // A name missing from the snapshot gets a new text object. Template
                        // coordinates are multiplied by DPI and offset by the paper origin. For
                        // example, X 5 at DPI 8 with paper X 20 gives 60.
                        if (!propertyNames.Contains(temItem.DataColumn))
                        {
                            //文本控件
                            Rectangle bound = new Rectangle((int)((float)temItem.X * currentDrawArea.DPI) + currentDrawArea.PaperAvailableBounds.X,
                                (int)((float)temItem.Y * currentDrawArea.DPI) + currentDrawArea.PaperAvailableBounds.Y,
                                (int)((float)temItem.Width * currentDrawArea.DPI),
                                (int)((float)temItem.Height * currentDrawArea.DPI));

                            currentDrawArea.AddNewDrawText(bound, temItem.Content, temItem.DataColumn, false);
                        }
                        else
                        {
                            // An existing object is updated only if it is a DrawText. Its text is
                            // reset and its character attributes rebuilt.
                            var tempDraw = currentDrawArea.GetDrawObject(temItem.DataColumn);
                            if(tempDraw != null  && tempDraw is DrawText)
                            {
                                ((DrawText)tempDraw).InitText(temItem.Content);
                                ((DrawText)tempDraw).BuildCharacterAttributes(false);
                            }

                        }


                    }

                    else if ("CODE_128".Equals(temItem.Format) || "EAN_13".Equals(temItem.Format) || "QR_CODE".Equals(temItem.Format))
                    {
                        if (!propertyNames.Contains(temItem.DataColumn))
                        {
                            //条码二维码控件
                            DrawBarCode drawCode = new DrawBarCode();
                            drawCode.Name = temItem.DataColumn;
                            // QR_CODE and EAN_13 map to the matching ZXing formats, and every
                            // other accepted format becomes CODE_128.
                            drawCode.BarcodeFormat = "QR_CODE".Equals(temItem.Format) ? ZXing.BarcodeFormat.QR_CODE : ("EAN_13".Equals(temItem.Format) ? ZXing.BarcodeFormat.EAN_13 : ZXing.BarcodeFormat.CODE_128);

                            drawCode.Content = temItem.Content;

                            Rectangle bound = new Rectangle((int)((float)temItem.X * currentDrawArea.DPI) + currentDrawArea.PaperAvailableBounds.X,
                            (int)((float)temItem.Y * currentDrawArea.DPI) + currentDrawArea.PaperAvailableBounds.Y,
                            (int)((float)temItem.Width * currentDrawArea.DPI),
                            (int)((float)temItem.Height * currentDrawArea.DPI));
                            drawCode.Bounds = bound;
                            // The bitmap is built after content and bounds are set. The update
                            // path rebuilds it in the same way after changing the content.
                            drawCode.InitBitmap();
                            currentDrawArea.AddNewObject(drawCode, false, true);
                        }
                        else
                        {
                            var tempDraw = currentDrawArea.GetDrawObject(temItem.DataColumn);
                            if (tempDraw != null && tempDraw is DrawBarCode)
                            {
                                ((DrawBarCode)tempDraw).Content = temItem.Content;
                                ((DrawBarCode)tempDraw).InitBitmap();
                            }

                        }
                    }

                }

                currentDrawArea.Invalidate();
            }
            dialog.Dispose();
        }

        private void tsmInsertDldxbz_Click(object sender, EventArgs e)
        {
            // The chosen power identification object is placed through
            // InsertPowerIdentificationObject, which the dialog path shares with other callers of
            // that internal method.
            if (_currentActivatedPaintDocument == null) return;
            PowerIdentificationForm dialog = new PowerIdentificationForm();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                DrawPowerIdentification drawPowerIdentification = dialog.DrawPowerIdentification;
                InsertPowerIdentificationObject(drawPowerIdentification);
            }
            dialog.Dispose();
        }

        internal void InsertPowerIdentificationObject(DrawPowerIdentification item)
        {
            // A null item, no active document or no draw area leaves the canvas unchanged.
            if (item == null || CurrentActivatedPaintDocument == null) return;
            var drawArea = CurrentActivatedPaintDocument.DrawArea;
            if (drawArea == null) return;
            item.ColorFormat = drawArea.DefaultColorFormat.Clone();

            // The item is placed at the top-left of the page background's printable bounds, with
            // no inset, and keeps its own width and height.
            RectangleF bounds = drawArea.PageBackground.PaperAvailableBounds;
            bounds.Width = item.Bounds.Width;
            bounds.Height = item.Bounds.Height;
            item.ChangeBounds(bounds);
            drawArea.AddNewObject(item, false, true);
            drawArea.Invalidate();
        }

        internal void TsmInsertClipPicture_Click(object sender = null, EventArgs e = null)
        {
            // Clip pictures use the same path as ordinary image insertion.
            TsmInsertImage_Click(null, null);
        }

        private static string GetLastImageFolder()
        {
            // The remembered folder is used only while it still exists. Otherwise the user's
            // desktop is offered.
            if (!string.IsNullOrEmpty(_lastImageFolder) && Directory.Exists(_lastImageFolder))
                return _lastImageFolder;
            return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        }

        private static void RememberImageFolder(string filePath)
        {
            // GetDirectoryName yields no directory for a bare root or for a name with no folder.
            // The previous folder is then kept, and because the field is static it is shared
            // across all forms.
            string dir = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(dir))
                _lastImageFolder = dir;
        }
    }
}
