/*
 * Handlers for the main form's manage, mode and insert commands, all acting on the currently
 * activated paint document and its DrawArea. Most insert handlers share one path: return when no
 * document is active, show a modal dialog, and on OK take the draw object the dialog built. They
 * may then size or place it against the page's available paper bounds, pass it to
 * AddNewObject(obj, false, true), repaint and dispose the dialog. The decorative-frame handler is
 * the most involved: it repeats the frame per flag sub-area or per page channel, may split it in
 * two for some printers and page models, then issues a z-order command. The Gongyema handler syncs
 * named canvas items with a template picked in a dialog, deleting, adding or refreshing text and
 * barcode items. Calls share the form's state: _currentActivatedPaintDocument,
 * m_rightsideToolForm, _currentPrinter, SceneTemplate and SceneTemplatePropertys.
 */
using AsNum.Aliexpress.Interface;
using VelnoTix.DialogForms;
using VelnoTix.DrawObjectPropertyForms;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        private void tsmwindowtwo_Click(object sender, EventArgs e)
        {
        }

        private void tsmwindowfour_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 收藏元素
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbmanagerfavrite_Click(object sender, EventArgs e)
        {
            // Adding to favorites goes through the right-side tool form rather than the document,
            // so the click does nothing while that form is absent.
            if (m_rightsideToolForm != null)
            {
                m_rightsideToolForm.AddDrawObject2Favorite();
            }
        }

        /// <summary>
        /// 锁定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbmanagerlock_Click(object sender, EventArgs e)
        {
            // Locking applies to the active document as a whole; with no active document the click
            // is a no-op.
            if (_currentActivatedPaintDocument != null)
            {
                _currentActivatedPaintDocument.Lock();
            }
        }

        /// <summary>
        /// 解锁
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbmanagerunlock_Click(object sender, EventArgs e)
        {
            // Mirrors the lock handler and calls Unlock on the same active document.
            if (_currentActivatedPaintDocument != null)
            {
                _currentActivatedPaintDocument.Unlock();
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbmanagerPropery_Click(object sender, EventArgs e)
        {
            // Opens the property view through the document itself, which decides what to show for
            // its current selection.
            if (_currentActivatedPaintDocument != null)
            {
                _currentActivatedPaintDocument.ShowDrawObjectProperty();
            }
        }

        /// <summary>
        /// 删除元素
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbmanagerdelete_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument != null)
            {
                // The draw area is null-checked separately from the document, so a document
                // without a draw area skips the delete instead of throwing.
                DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
                drawArea?.CommandDelete();
            }
        }

        /// <summary>
        /// 重命名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbmanagerrename_Click(object sender, EventArgs e)
        {
            if (m_rightsideToolForm != null)
            {
                // Renaming goes through the right-side tool form, like favorites, so it needs that
                // form and not an active document.
                m_rightsideToolForm.ReName();
            }
        }

        private void tsbmanagercopy_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument != null)
            {
                // Copy and paste act on the draw area's own clipboard commands, with the same
                // double null guard as delete.
                DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
                drawArea?.CommandCopy();
            }
        }

        private void tsbmanagerpaster_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument != null)
            {
                DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
                drawArea?.CommandPaste();
            }
        }

        /// <summary>
        /// 专业制作标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbmodeprofessional_Click(object sender, EventArgs e)
        {
            // The two mode buttons are kept exclusive by hand. This handler writes Model = 0 to
            // the active document, and the bitmap-mode handler writes 1. With no document open
            // only the buttons change.
            tsbmodeprofessional.Checked = true;
            tsbmodenamebitmap.Checked = false;
            if (CurrentActivatedPaintDocument != null) CurrentActivatedPaintDocument.Model = 0;
        }

        /// <summary>
        /// 快速截屏制作标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbmodefast_Click(object sender, EventArgs e)
        {
            // The main form is hidden before the snap form is shown. Nothing in this handler shows
            // the main form again.
            this.Hide();
            snapForm.Show();
        }

        /// <summary>
        /// 纯图片制作模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbmodenamebitmap_Click(object sender, EventArgs e)
        {
            tsbmodeprofessional.Checked = false;
            tsbmodenamebitmap.Checked = true;
            // Same exclusive toggle as the professional handler, with the buttons reversed and
            // Model set to 1.
            if (CurrentActivatedPaintDocument != null) CurrentActivatedPaintDocument.Model = 1;
        }

        /// <summary>
        /// 显示出线端子插入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemInsert_DropDownOpened(object sender, EventArgs e)
        {
            // Visibility of the cable insert item is recomputed each time the Insert menu opens.
            // It therefore follows the current printer, shown only for two printer series and
            // hidden for every other value.
            if (_currentPrinter == PrinterSeries.SK210 || _currentPrinter == PrinterSeries.SK220)
            {
                tsmInsertCable.Visible = true;
            }
            else
            {
                tsmInsertCable.Visible = false;
            }
        }

        #region 插入按钮

        /// <summary>
        /// 插入文本框
        /// </summary>
        internal void TsmInsertText_Click(object sender = null, EventArgs e = null)
        {
            // Unlike the other insert handlers, no dialog is shown and nothing is added here. The
            // text tool is made the active tool, so the user's next action on the canvas creates
            // the text.
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            DrawArea drawArea = CurrentActivatedPaintDocument.DrawArea;
            // IsVertical is reset so the tool makes horizontal text even if it was last left in
            // vertical mode.
            drawArea.ToolText.IsVertical = false;
            drawArea.ActiveTool = drawArea.ToolText;
        }

        /// <summary>
        /// 插入弧形文本
        /// </summary>
        internal void TsmInsertArrangeText_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            // The draw area is read before the dialog opens. The object added is the one the
            // dialog built.
            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            ArrangeTextForm frm = new ArrangeTextForm();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // ShowPath is cleared on the dialog's object before it is handed to the draw area.
                frm.DrawArrangeText.ShowPath = false;
                DrawArrangeText drawArrangeText = frm.DrawArrangeText;
                drawArea.AddNewObject(drawArrangeText, false, true);
                drawArea.Invalidate();
            }
            frm.Dispose();
        }

        /// <summary>
        /// 插入条码
        /// </summary>
        internal void TsmInsertBarcode_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            // The barcode dialog is created even before the draw area is read. A cancelled dialog
            // only leads to disposal.
            BarCodeForm frm = new BarCodeForm();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
                DrawBarCode drawBarCode = frm.DrawBarCode;
                // The barcode's bitmap is built before the object is added and the area repainted.
                drawBarCode.InitBitmap();
                drawArea.AddNewObject(drawBarCode, false, true);
                drawArea.Invalidate();
                // Show is called on the document after the insert, as the serial number, tag mark
                // and datetime handlers also do.
                _currentActivatedPaintDocument.Show();
            }
            frm.Dispose();
        }

        /// <summary>
        /// 插入装饰框
        /// </summary>
        internal void TsmInsertDF_Click(object sender = null, EventArgs e = null)
        {
            // One null-conditional read covers both a missing document and a missing draw area.
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            if (drawArea == null)
            {
                return;
            }
            DecorativeFrameForm frm = new DecorativeFrameForm();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                DrawDecorativeFrame drawDecorativeFrame;
                // In sudoku mode the frame is built empty and filled from the dialog's SudokuData:
                // its path datas, its gap, and the runtime class name of that data object as
                // SudokuType. The line weight is fixed at 2. In the other mode the frame comes
                // straight from the dialog's PathData.
                if (frm.IsSudoku)
                {
                    drawDecorativeFrame = new DrawDecorativeFrame();
                    drawDecorativeFrame.ColorFormat = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
                    drawDecorativeFrame.IsSudokuMode = true;
                    drawDecorativeFrame.SudokuPathDatas = frm.SudokuData.SudokuPathDatas;
                    drawDecorativeFrame.SudokuGap = frm.SudokuData.Gap;
                    drawDecorativeFrame.SudokuType = frm.SudokuData.GetType().Name;
                    drawDecorativeFrame.FillFormat.LineWeight = 2f;
                }
                else
                {
                    drawDecorativeFrame = new DrawDecorativeFrame(frm.PathData);
                    drawDecorativeFrame.ColorFormat = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
                }
                // This is the paper's available area shrunk by one pixel on each side, so (0, 0,
                // 100, 50) becomes (1, 1, 98, 48). The single-channel case uses it, and so does
                // the two-part split further down.
                Rectangle bounds = drawArea.PageBackground.PaperAvailableBounds;
                bounds.Inflate(-1, -1);
                // A flag-shaped page uses sub-bounds 0 and 1. The original frame fills the first,
                // a clone of it fills the second, and the last item added, the clone, is left
                // selected.
                if (drawArea.PageBackground is FlagShape)
                {
                    FlagShape fs = (drawArea.PageBackground as FlagShape);
                    drawDecorativeFrame.ChangeBounds(fs.PaperAvailableSubBounds[0]);
                    drawArea.AddNewObject(drawDecorativeFrame, false, true);
                    DrawDecorativeFrame drawDecorativeFrame2 = (DrawDecorativeFrame)drawDecorativeFrame.Clone();
                    drawDecorativeFrame2.ChangeBounds(fs.PaperAvailableSubBounds[1]);
                    drawArea.AddNewObject(drawDecorativeFrame2, false, true);
                    drawArea.items[drawArea.items.Count - 1].Selected = true;
                }
                else
                {
                    // A page with more than one channel in either direction gets one frame per
                    // channel. In this branch the shrunk bounds are not used, and each frame spans
                    // a full single channel.
                    if (drawArea.PageBackground.Model.HCount > 1 ||
                        drawArea.PageBackground.Model.VCount > 1)
                    {
                        try
                        {
                            // VCount takes priority when it is above 1; otherwise HCount sets the
                            // count. Rows are stacked along Y, the columns of one row along X.
                            var nCount = drawArea.PageBackground.Model.VCount > 1 ? drawArea.PageBackground.Model.VCount : drawArea.PageBackground.Model.HCount;
                            for (int i = 0; i < nCount; i++)
                            {
                                // Each channel is offset by one channel height plus the top
                                // padding, bottom padding and vertical gap scaled by DPI. With a
                                // channel height of 200, padding 1 + 1, VSpace 2 and DPI 8, the
                                // step is 232, so channel 2 starts at y = 464 below the paper top.
                                // A column steps right by the width, side padding and HSpace.
                                var y = drawArea.PageBackground.Model.VCount > 1 ? i * (drawArea.PageBackground.GetPaperSingleChannelHeight() + (drawArea.PageBackground.Model.Padding.Top + drawArea.PageBackground.Model.Padding.Bottom + drawArea.PageBackground.Model.VSpace) * drawArea.DPI) : 0;
                                var x = drawArea.PageBackground.Model.VCount > 1 ? 0 : i * (drawArea.PageBackground.GetPaperSingleChannelWidth() + (drawArea.PageBackground.Model.Padding.Left + drawArea.PageBackground.Model.Padding.Right + drawArea.PageBackground.Model.HSpace) * drawArea.DPI);
                                RectangleF newRectangle = new RectangleF(x + drawArea.PaperAvailableBounds.X, y + drawArea.PaperAvailableBounds.Y,
                                    drawArea.PageBackground.GetPaperSingleChannelWidth(), drawArea.PageBackground.GetPaperSingleChannelHeight());
                                // The first channel reuses the original frame, and every later one
                                // is a clone of it. With nCount = 3 the canvas gains the original
                                // plus two clones. Each clone is taken after the original has been
                                // moved to channel 0, and is then moved to its own rectangle.
                                if (i > 0)
                                {
                                    DrawDecorativeFrame drawDecorativeFrame2 = (DrawDecorativeFrame)drawDecorativeFrame.Clone();
                                    drawDecorativeFrame2.ChangeBounds(newRectangle);
                                    drawArea.AddNewObject(drawDecorativeFrame2, false, true);
                                }
                                else
                                {
                                    drawDecorativeFrame.ChangeBounds(newRectangle);
                                    drawArea.AddNewObject(drawDecorativeFrame, false, true);
                                }
                            }
                            // The frame added last is selected. With multiple channels that is the
                            // one in the final channel.
                            drawArea.items[drawArea.items.Count - 1].Selected = true;
                        }
                        catch { }
                    }
                    else
                    {
                        // A single-channel page gets one frame filling the one-pixel-shrunk
                        // available area.
                        drawDecorativeFrame.ChangeBounds(bounds);
                        drawArea.AddNewObject(drawDecorativeFrame, false, true);
                    }
                }

                //插入线式端子如果纸张型号是 D30-80-35-7、016 D30-80-35-9、016 D20-50-35-9、016 D20-50-35-7 就在生成D131-35-80-光纤
                if (_currentPrinter == PrinterSeries.D1152 || _currentPrinter == PrinterSeries.D1153 || _currentPrinter == PrinterSeries.SK230 || _currentPrinter == PrinterSeries.D1151)
                {
                    // Only these page model IDs get the extra two-part split. It runs after the
                    // frame placement above: that frame moves to the first half and a clone fills
                    // the second.
                    string[] paperNos = { "118032", "118036", "118114", "118034", "118035", "118033", "118115", "7152", "7153" };
                    // The split applies only to four printer series and a fixed list of page model
                    // IDs. It always works on the shrunk full-paper bounds. The first frame object
                    // is moved rather than added again, and one clone is added. On a multi-channel
                    // page the other channel clones keep their places, so the count rises by one.
                    if (paperNos.Contains(drawArea.PageModel.ID))
                    {
                        try
                        {
                            // Copying the bounds into ints makes the halving below integer
                            // division.
                            Int32 iWidth = bounds.Width;
                            Int32 iHeight = bounds.Height;
                            Int32 iX = bounds.X;
                            Int32 iy = bounds.Y;

                            if (CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                            {
                                // The right padding is converted to pixels by DPI and cut from
                                // each half's width. This leaves that gap at the right end of each
                                // half.
                                float paddingRight = drawArea.PageBackground.Model.Padding.Right * drawArea.DPI;
                                for (int i = 0; i < 2; i++)
                                {
                                    // For the second half the offset is half the width. With iX
                                    // = 10 and iWidth = 200, the frames start at X = 10 and X =
                                    // 110, and each is 100 - paddingRight wide. iWidth / 2 is
                                    // integer division, so a width of 201 also gives 100.
                                    var x = i * (iWidth / 2);
                                    RectangleF newRectangle = new RectangleF(iX + x, iy,
                                        iWidth / 2 - paddingRight, iHeight);
                                    if (i > 0)
                                    {
                                        DrawDecorativeFrame drawDecorativeFrame2 = (DrawDecorativeFrame)drawDecorativeFrame.Clone();
                                        drawDecorativeFrame2.ChangeBounds(newRectangle);
                                        drawArea.AddNewObject(drawDecorativeFrame2, false, true);
                                    }
                                    else
                                    {
                                        // The frame is already on the canvas; it is only moved.
                                        drawDecorativeFrame.ChangeBounds(newRectangle);
                                    }
                                }
                                // The clone in the second half is the last item added, so it ends
                                // up selected.
                                drawArea.items[drawArea.items.Count - 1].Selected = true;
                            }
                            else if (CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                            {
                                // The bottom padding in pixels is cut from each half's height, in
                                // the same way as the right padding in the horizontal split.
                                float paddingBottom = drawArea.PageBackground.Model.Padding.Bottom * drawArea.DPI;
                                for (int i = 0; i < 2; i++)
                                {
                                    // This mirrors the horizontal split on the Y axis. With iy =
                                    // 10 and iHeight = 100, the frames start at Y = 10 and Y = 60,
                                    // and each is 50 - paddingBottom tall.
                                    int y = i * (iHeight / 2);
                                    RectangleF newRectangle = new RectangleF(iX, iy + y,
                                        iWidth, iHeight / 2 - paddingBottom);
                                    if (i > 0)
                                    {
                                        DrawDecorativeFrame drawDecorativeFrame2 = (DrawDecorativeFrame)drawDecorativeFrame.Clone();
                                        drawDecorativeFrame2.ChangeBounds(newRectangle);
                                        drawArea.AddNewObject(drawDecorativeFrame2, false, true);
                                    }
                                    else
                                    {
                                        // The frame is already on the canvas; it is only moved.
                                        drawDecorativeFrame.ChangeBounds(newRectangle);
                                    }
                                }
                                // As in the horizontal split, the second-half clone is left
                                // selected.
                                drawArea.items[drawArea.items.Count - 1].Selected = true;
                            }
                        }
                        catch { }
                    }
                }

                // After all placement the area is repainted. CommandZIndexBottom then runs on the
                // same draw area while the last added frame is selected, and a second repaint
                // follows.
                drawArea.Invalidate();
                CurrentActivatedPaintDocument.DrawArea.CommandZIndexBottom();
                CurrentActivatedPaintDocument.DrawArea.Invalidate();
            }
            frm.Dispose();
        }

        /// <summary>
        ///插入表格
        /// </summary>
        internal void TsmInsertTable_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            // Table insertion is handed to the document's own table toolbar handler, with null
            // sender and args, and the document is then shown.
            _currentActivatedPaintDocument.TsbTable_Click(null, null);
            _currentActivatedPaintDocument.Show();
        }

        /// <summary>
        ///插入符号
        /// </summary>
        internal void TsmInsertSymbol_Click(object sender = null, EventArgs e = null)
        {
            // The symbol dialog is shown only when a document is active.
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            DialogResult result = new SymbolForm().ShowDialog(this);
        }

        /// <summary>
        /// 插入三角标
        /// </summary>
        internal void TsmInsertTagMark_Click(object sender = null, EventArgs e = null)
        {
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            if (drawArea == null)
            {
                return;
            }
            TagMarkForm frm = new TagMarkForm();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // The dialog's object is cast to DrawTagMark, so the dialog is expected to hand
                // back that type.
                DrawTagMark drawObject = (DrawTagMark)frm.DrawObject;
                drawObject.ColorFormat = drawArea.DefaultColorFormat.Clone();

                // The tag mark starts at the top-left of the page's available paper area and keeps
                // its own aspect ratio.
                var rect = (RectangleF)drawArea.PageBackground.PaperAvailableBounds;
                // The scale fits the mark's height to the paper height, clamped to [0.1, 1]. With
                // a paper height of 100, a mark 400 tall gives 0.25. A mark 50 tall gives 2,
                // clamped to 1, so it is never enlarged. A mark 2000 tall gives 0.05, clamped to
                // 0.1, so it is 200 tall and overruns the paper.
                float ratio = Math.Max(Math.Min(rect.Height / drawObject.Bounds.Height, 1), 0.1f);
                rect.Width = drawObject.Bounds.Width * ratio;
                rect.Height = drawObject.Bounds.Height * ratio;
                drawObject.ChangeBounds(rect);

                drawArea.AddNewObject(drawObject, false, true);
                drawArea.Invalidate();
                _currentActivatedPaintDocument.Show();
            }
            frm.Dispose();
        }

        /// <summary>
        /// 插入序列号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertSerialNumber_Click(object sender = null, EventArgs e = null)
        {
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            if (drawArea == null)
            {
                return;
            }
            SerialNumberForm frm = new SerialNumberForm();
            string info;
            // Language text is loaded onto the dialog before it is shown, so its controls use the
            // default language. The info output is not read.
            MultiLanguage.LoadLanguage(frm, MultiLanguage.DefaultLanguage, out info);

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                DrawSerialNumber drawSerialNumber = frm.DrawSerialNumber;
                drawArea.AddNewObject(drawSerialNumber, false, true);
                drawArea.Invalidate();
                _currentActivatedPaintDocument.Show();
                // Once a serial number is on the canvas, the document's preview-number button is
                // made visible and the document repaints.
                CurrentActivatedPaintDocument.tsbPreviewNum.Visible = true;
                CurrentActivatedPaintDocument.Invalidate();
            }
            frm.Dispose();
        }

        /// <summary>
        /// 插入Ole对象
        /// </summary>
        internal void TsmInsertOleObject_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            OleObjectDialog frm = new OleObjectDialog();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // An OK result with no metafile inserts nothing.
                if (frm.Metafile == null)
                {
                    return;
                }
                // The metafile is stored as bytes together with the dialog's file type. When the
                // dialog still holds a file stream, that stream's bytes are also kept as
                // SourceFileData.
                byte[] bytes = CommonUtil.ConvertMetaFileToByteArray(frm.Metafile);
                DrawOleObject newObject = new DrawOleObject(bytes, frm.FileType);
                if (frm.FileStream != null)
                {
                    newObject.SourceFileData = CommonUtil.StreamToBytes(frm.FileStream);
                }
                drawArea.AddNewObject(newObject, false, true);
                drawArea.Invalidate();
            }
            frm.Dispose();
        }

        /// <summary>
        /// 插入日期时间
        /// </summary>
        internal void TsmInsertDatetime_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            DateTimeForm frm = new DateTimeForm();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // The dialog's object is cast to DrawDatetime and added as is, with no resizing or
                // positioning here.
                DrawDatetime newDatetime = (DrawDatetime)frm.DrawObject;

                drawArea.AddNewObject(newDatetime, false, true);
                drawArea.Invalidate();
                _currentActivatedPaintDocument.Show();
            }
            frm.Dispose();
        }

        /// <summary>
        ///插入出线端子
        /// </summary>
        internal void TsmInsertTerminalStrips_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            // The dialog is constructed with null before the selection is cleared and before it is
            // shown.
            CablePortForm dialog = new CablePortForm(null);

            //先清除已经选中的图元，把出线端子当成整体操作
            drawArea.UnselectAll();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // The toolbar group's auto-size box is checked before any cable port is placed.
                paintToolbarGroupPage.cbAutoSize.Checked = true;
                // CopyNum controls how many ports are inserted. Zero inserts none, but the area is
                // still repainted.
                var copyNum = dialog.CopyNum;
                for (var i = 0; i < copyNum; i++)
                {
                    // The draw area's default font alignment is set to centre on every pass, so
                    // later text uses centre alignment too.
                    drawArea.DefaultFontFormat.HorizontalAlignment = HorizontalAlignment.Center;
                    // Each pass clones the dialog's object, so each copy is a separate object with
                    // its own bounds.
                    DrawCablePort drawObject = (DrawCablePort)dialog.DrawObject.Clone();

                    //先获取出线端子的边框
                    float oldPadding = ValidationUtil.FloatParse(drawObject.OutlineWidth) * drawArea.DPI;
                    Rectangle paperAvailableBounds = Instance.CurrentActivatedPaintDocument.DrawArea.PaperAvailableBounds;

                    // A zero width is taken to mean no cable port is on the canvas yet. The port
                    // then stays at the paper origin and is centred further down. Otherwise the
                    // new port is chained after the existing ports.
                    RectangleF oldRect = drawArea.GetCablePortBounds(); //不考虑边框
                    drawObject.Bounds = new RectangleF(
                        paperAvailableBounds.X + oldPadding / 2,
                        paperAvailableBounds.Y + oldPadding / 2,
                        paperAvailableBounds.Width, paperAvailableBounds.Height);

                    if (oldRect.Width > 0)
                    {
                        //在第一个基础上，顺着20mm高度一致对齐
                        if (drawArea.PageBackground.Orientation == Orientation.Vertical)
                        {
                            // In vertical orientation the next port starts half an outline above
                            // the previous bottom, so the outlines overlap instead of doubling.
                            // With Bottom = 300 and an outline of 4 px, the stored area Y is 298
                            // and the port's Y is 300, in line with the earlier port's X.
                            paperAvailableBounds.Y = (Int32)(oldRect.Bottom - oldPadding / 2);
                            drawObject.Bounds = new RectangleF(
                                oldRect.X, paperAvailableBounds.Y + oldPadding / 2, paperAvailableBounds.Width, paperAvailableBounds.Height);
                        }
                        else
                        {
                            // Horizontal orientation mirrors this on X: the next port starts at
                            // the previous right edge and keeps the previous port's Y.
                            paperAvailableBounds.X = (Int32)(oldRect.Right - oldPadding / 2);
                            drawObject.Bounds = new RectangleF(
                                paperAvailableBounds.X + oldPadding / 2, oldRect.Y, paperAvailableBounds.Width, paperAvailableBounds.Height);
                        }
                    }

                    //按照可用图元边框重新计算
                    drawObject.PaperAvailableBounds = paperAvailableBounds;
                    // ComputeBounds runs with the available area just assigned. For a chained copy
                    // that area starts where the earlier ports end, not at the paper origin.
                    drawObject.ComputeBounds();

                    if (oldRect.Width == 0)
                    {
                        if (drawArea.PageBackground.Orientation == Orientation.Vertical)
                        {
                            // Only the first port is centred. In vertical orientation it is
                            // centred across the width and nudged 2 px down, with the offset cast
                            // to int first. With a paper width of 200 and a port width of 150 it
                            // moves 25 right. Horizontal orientation instead nudges it 2 px right
                            // and centres it vertically.
                            drawObject.Bounds = new RectangleF(drawObject.Bounds.X + (int)(paperAvailableBounds.Width - drawObject.Bounds.Width) / 2, drawObject.Bounds.Y + 2, drawObject.Bounds.Width, drawObject.Bounds.Height);
                        }
                        else
                        {
                            drawObject.Bounds = new RectangleF(drawObject.Bounds.X + 2, drawObject.Bounds.Y + (int)(paperAvailableBounds.Height - drawObject.Bounds.Height) / 2, drawObject.Bounds.Width, drawObject.Bounds.Height);
                        }
                    }

                    drawArea.AddNewObject(drawObject, false, true);
                    // The port is added first and then filled through the draw area. Clearing the
                    // selection afterwards leaves no port selected for the next pass.
                    drawArea.FillDrawCablePort(drawObject);
                    drawArea.UnselectAll();
                }
                drawArea.Invalidate();
            }
            dialog.Dispose();
        }

        /// <summary>
        ///插入路径文本
        /// </summary>
        internal void TsmInsertPathText_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            PathTextForm pathTextForm = new PathTextForm(null);
            if (pathTextForm.ShowDialog(this) == DialogResult.OK)
            {
                DrawPathText drawPathText = pathTextForm.DrawObject;
                drawArea.AddNewObject(drawPathText, false, true);
                drawArea.Invalidate();
            }
            pathTextForm.Dispose();
        }

        /// <summary>
        /// 插入共益码
        /// </summary>
        internal void TsmInsertGongyema_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            // Item names are captured before the dialog opens. Later they decide whether a
            // selected template column gets a new object or an update to the existing one.
            List<string> existNames = drawArea.items.Where(g => !string.IsNullOrEmpty(g.Name)).Select(g => g.Name).ToList();

            // The property list is rebuilt from the current item names and passed in with the
            // previous SceneTemplate, so the dialog opens from what is already on the canvas.
            SceneTemplatePropertys = new List<string>();
            SceneTemplatePropertys.AddRange(existNames.ToArray());
            frmGonyema frm = new frmGonyema(SceneTemplate, SceneTemplatePropertys);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                SceneTemplate = frm.SceneTemplate;
                SceneTemplatePropertys = frm.PropertyNames;
                // Every data column in the chosen template is collected. Items named after a
                // template column that the user did not select are removed.
                List<string> allCols = SceneTemplate.Page.Objects.Select(g => g.DataColumn).ToList();
                for (int i = 0; i < drawArea.items.Count; i++)
                {
                    var dataObject = drawArea.items[i];
                    //属于公益码模板的范围内，但是用户没选中插入模式
                    if (allCols.Contains(drawArea.items[i].Name) && !SceneTemplatePropertys.Contains(drawArea.items[i].Name))
                    {
                        drawArea.DeleteDrawObject(dataObject);
                        // The index steps back after a delete, so the item that moved into this
                        // slot is still checked. Deleting at index 2 of 5 puts the old index 3 at
                        // index 2. A removed name can stay in existNames without harm, because
                        // only unselected columns are deleted and the loop below skips those.
                        i--;
                    }
                }

                //用户选中的在当前的元素集合中不存在的就重新添加，存在则在参数中传递即可
                foreach (SceneTemplatePageObject sceneTemplatePageObject in SceneTemplate.Page.Objects)
                {
                    if (!SceneTemplatePropertys.Contains(sceneTemplatePageObject.DataColumn))
                    {
                        continue;
                    }
                    // A TEXT column gets a new text item at the template's coordinates, scaled by
                    // DPI and offset by the paper origin. X = 5 at DPI 8 with paper X = 20 gives
                    // 60. If an item with that name already exists, only its text is replaced, and
                    // only when it is a DrawText. A same-named item of another type is left as is.
                    if (!string.IsNullOrEmpty(sceneTemplatePageObject.Format) && "TEXT".Equals(sceneTemplatePageObject.Format))
                    {
                        if (!existNames.Contains(sceneTemplatePageObject.DataColumn))
                        {
                            Rectangle rectangle = new Rectangle((int)(sceneTemplatePageObject.X * drawArea.DPI) + drawArea.PaperAvailableBounds.X, (int)(sceneTemplatePageObject.Y * drawArea.DPI) + drawArea.PaperAvailableBounds.Y,
                                           (int)(sceneTemplatePageObject.Width * drawArea.DPI), (int)(sceneTemplatePageObject.Height * drawArea.DPI));
                            drawArea.AddNewDrawText(rectangle, sceneTemplatePageObject.Content, sceneTemplatePageObject.DataColumn);
                        }
                        else
                        {
                            DrawObject dataObject = drawArea.GetDrawObject(sceneTemplatePageObject.DataColumn);
                            if (dataObject != null && dataObject is DrawText)
                            {
                                ((DrawText)dataObject).InitText(sceneTemplatePageObject.Content);
                                ((DrawText)dataObject).BuildCharacterAttributes();
                            }
                        }
                    }
                    else if ("CODE_128".Equals(sceneTemplatePageObject.Format) || "EAN_13".Equals(sceneTemplatePageObject.Format) || "QR_CODE".Equals(sceneTemplatePageObject.Format))
                    {
                        // A barcode column that is new gets a DrawBarCode named after the column
                        // and sized like text items. Its format is set after InitBarCode: QR_CODE,
                        // EAN_13, or otherwise CODE_128. The bitmap is built after content and
                        // bounds are set. An existing barcode item only gets new content and a
                        // rebuilt bitmap.
                        if (!existNames.Contains(sceneTemplatePageObject.DataColumn))
                        {
                            DrawBarCode drawBarCode = new DrawBarCode { Name = sceneTemplatePageObject.DataColumn };
                            drawBarCode.InitBarCode(ZXing.BarcodeFormat.QR_CODE);
                            drawBarCode.BarcodeFormat = "QR_CODE".Equals(sceneTemplatePageObject.Format) ? ZXing.BarcodeFormat.QR_CODE :
                                "EAN_13".Equals(sceneTemplatePageObject.Format) ? ZXing.BarcodeFormat.EAN_13 : ZXing.BarcodeFormat.CODE_128;
                            drawBarCode.Content = sceneTemplatePageObject.Content;

                            Rectangle rectangle = new Rectangle((int)(sceneTemplatePageObject.X * drawArea.DPI) + drawArea.PaperAvailableBounds.X, (int)(sceneTemplatePageObject.Y * drawArea.DPI) + drawArea.PaperAvailableBounds.Y,
                                           (int)(sceneTemplatePageObject.Width * drawArea.DPI), (int)(sceneTemplatePageObject.Height * drawArea.DPI));
                            drawBarCode.Bounds = rectangle;
                            drawBarCode.InitBitmap();
                            drawArea.AddNewObject(drawBarCode, false, true);
                        }
                        else
                        {
                            DrawObject dataObject = drawArea.GetDrawObject(sceneTemplatePageObject.DataColumn);
                            // An existing item with this name is refreshed only when it is a
                            // DrawBarCode. An item of another type keeps its content.
                            if (dataObject != null && dataObject is DrawBarCode)
                            {
                                ((DrawBarCode)dataObject).Content = sceneTemplatePageObject.Content;
                                ((DrawBarCode)dataObject).InitBitmap();
                            }
                        }
                    }
                }
                drawArea.Invalidate();
            }
            frm.Dispose();
        }

        /// <summary>
        /// 插入电源标识
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmInsertDldxbz_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }

            PowerIdentificationForm powerIdentificationForm = new PowerIdentificationForm();
            if (powerIdentificationForm.ShowDialog(this) == DialogResult.OK)
            {
                DrawArea drawArea = CurrentActivatedPaintDocument.DrawArea;
                DrawPowerIdentification newObject = powerIdentificationForm.DrawPowerIdentification;
                // The power identification object gets its own clone of the area's default colour
                // format.
                newObject.ColorFormat = drawArea.DefaultColorFormat.Clone();

                //设置默认位置大小为整个打印纸
                RectangleF rect = (RectangleF)drawArea.PageBackground.PaperAvailableBounds;
                // The object is moved to the paper's top-left corner, but its width and height are
                // kept from its own bounds rather than stretched to the paper.
                rect.Width = newObject.Bounds.Width;
                rect.Height = newObject.Bounds.Height;
                newObject.ChangeBounds(rect);
                drawArea.AddNewObject(newObject, false, true);
                drawArea.Invalidate();
            }
            powerIdentificationForm.Dispose();
        }

        /// <summary>
        /// 插入剪贴画
        /// </summary>
        internal void TsmInsertClipPicture_Click(object sender = null, EventArgs e = null)
        {
            // Clip pictures are inserted exactly like images, through the same file dialog.
            TsmInsertImage_Click(null, null);
        }

        /// <summary>
        /// 插入图片
        /// </summary>
        internal void TsmInsertImage_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            ofdChooseImage.Title = MultiLanguage.GetContorlText("打开");
            // Each time, the dialog opens on the desktop with an empty file name.
            ofdChooseImage.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            ofdChooseImage.FileName = "";
            if (ofdChooseImage.ShowDialog() == DialogResult.OK)
            {
                GC.Collect();
                string fileName = ofdChooseImage.FileName;
                FileInfo fileInfo = new FileInfo(fileName);
                long length = fileInfo.Length;
                //文件大小不能超过10M
                if (length > 10 * 1024 * 1024L)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("文件大小不能超过10M"));
                    return;
                }
                using (FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Read))
                {
                    // The buffer is sized from the length read earlier, and the whole file is read
                    // into it in one call. The image object is built from those bytes and marked
                    // as not a custom symbol.
                    byte[] buffer = new byte[length];
                    fs.Read(buffer, 0, buffer.Length);
                    DrawImage drawImage = new DrawImage(buffer);
                    drawImage.IsCustomeSymbol = false;
                    drawArea.AddNewObject(drawImage, false, true);
                    drawArea.Invalidate();
                }
            }
            ofdChooseImage.Dispose();
        }
        #endregion
    }
}
