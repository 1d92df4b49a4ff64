/*
 * Handles the insert menu commands of the main form. Each one works on the draw area of the
 * current paint document and returns at once when no document is active. Most handlers open a
 * modal dialog and, on OK, build a draw object from its result. They place it against the page
 * background's available paper bounds, add it with AddNewObject and invalidate the area so it
 * repaints. The frame handler can lay copies over lanes, flag shapes or split page models. The
 * industrial-code handler syncs page objects with a scene template kept in SceneTemplate and
 * SceneTemplatePropertys, and the shape handlers only switch the area's active tool.
 */
using AsNum.Aliexpress.Interface;
using VelnoTix.DialogForms;
using VelnoTix.DrawObjectPropertyForms;
using VelnoTix.UserControls;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.PrinterModels;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using Vellevia.LibCore.DrawObjects;
using System.IO;
using Vellevia.LibCore.DrawTools;
using AsNum.Aliexpress.Interface;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using VelnoTix.DialogForms;
using System.Data;
using Newtonsoft.Json;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
		#region 菜单点击事件
		/// <summary>
		/// 插入装饰框
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal void TsmInsertDF_Click(object sender = null, EventArgs e = null)
        {
            // The null-conditional gives null when no document is active, so the guard below
            // covers both a missing document and a missing area.
            DrawArea drawarea = _currentActivatedPaintDocument?.DrawArea;
            if (drawarea == null) return;
            DecorativeFrameForm dlg = new DecorativeFrameForm();
            // Nothing is built unless the dialog closes with OK; on any other result the method
            // goes straight to disposing the dialog.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                DrawDecorativeFrame drawFrame;
                // A grid-style frame is built from the dialog's sudoku data and takes no path
                // data; otherwise the frame is built from the single path the dialog returns.
                if (dlg.IsSudoku==true)
                {
                    //数独装饰框
                    drawFrame = new DrawDecorativeFrame();
                    // The frame gets a Clone of the area's default color format, not the shared
                    // instance itself.
                    drawFrame.ColorFormat = Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
                    drawFrame.IsSudokuMode = true;
                    drawFrame.SudokuPathDatas = dlg.SudokuData.SudokuPathDatas;
                    drawFrame.SudokuGap = dlg.SudokuData.Gap;
                    // Only the type name of the sudoku data object is stored, as a string, to
                    // record which kind of grid was chosen.
                    drawFrame.SudokuType = dlg.SudokuData.GetType().Name;
                    // A line weight of 2 is set for grid frames only; path frames keep whatever
                    // weight their constructor gives them.
                    drawFrame.FillFormat.LineWeight = 2;
                }
                else
                {
                    drawFrame = new DrawDecorativeFrame(dlg.PathData);
                    drawFrame.ColorFormat = Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
                }
                // Rectangle is a struct, so lr is a local copy and the Inflate calls below never
                // change the page background's own bounds.
                Rectangle lr = drawarea.PageBackground.PaperAvailableBounds;
                // When the available bounds start at the origin on either axis, they are shrunk by
                // 2 × DPI on each side. With DPI 8, X moves 16 right and the width drops by 32.
                if (lr.X == 0 || lr.Y == 0)
                {
                    lr.Inflate((int)(-drawarea.DPI * 2), (int)(-drawarea.DPI * 2));
                }
                // This extra inset of one unit on every side shrinks width and height by 2 more.
                // It applies to every page, not only those shrunk just above.
                lr.Inflate(-1, -1);//NOTE重要:会导致局部放大的时候右侧边框被遮掩一部分没有显示,造成图形操作方向键不能往左边移动,向左箭头键会增大装饰框尺寸

                // Flag-shaped backgrounds get two frames, one for each of the first two
                // sub-bounds, so PaperAvailableSubBounds must hold at least two entries or
                // indexing throws.
                if (drawarea.PageBackground is FlagShape)
                {
                    FlagShape fs = drawarea.PageBackground as FlagShape;
                    drawFrame.ChangeBounds(fs.PaperAvailableSubBounds[0]);
                    drawarea.AddNewObject(drawFrame);
                    // The clone is taken after the first frame is sized and added, then resized to
                    // the second sub-bounds so each half owns its own object.
                    DrawDecorativeFrame drawFrame2 = (DrawDecorativeFrame)drawFrame.Clone();
                    drawFrame2.ChangeBounds(fs.PaperAvailableSubBounds[1]);
                    drawarea.AddNewObject(drawFrame2);
                    // Only the last added object, the second frame, is marked selected.
                    drawarea.items[drawarea.items.Count - 1].Selected = true;
                }
                else if ((drawarea.PageBackground.Model.HCount > 1 || drawarea.PageBackground.Model.VCount > 1) && _currentPrinter != PrinterSeries.M7_V2)
                {
                    // Pages with more than one lane in either direction get one frame per lane,
                    // except for the printer series excluded in the condition, which falls to the
                    // single-frame branch. Any exception ends the loop silently, and frames added
                    // before it stay on the page.
                    try
                    {
                        // VCount takes precedence when it is above 1. Rows are offset
                        // vertically, and the columns of a single row horizontally.
                        int loopCount = drawarea.PageBackground.Model.VCount > 1 ? drawarea.PageBackground.Model.VCount : drawarea.PageBackground.Model.HCount;
                        for (int pi = 0; pi < loopCount; pi++)
                        {
                            // Each lane after the first is shifted down by one lane height plus
                            // the top padding, bottom padding and vertical gap, converted by DPI.
                            // With a lane height of 200, paddings of 1 and 1, a gap of 2 and DPI
                            // 8, lane 1 starts 200 + 4 × 8 = 232 below lane 0. A column lane
                            // steps right by the lane width, side padding and horizontal gap.
                            float offset = drawarea.PageBackground.Model.VCount > 1 ? pi * (drawarea.PageBackground.GetPaperSingleChannelHeight() + (drawarea.PageBackground.Model.Padding.Top + drawarea.PageBackground.Model.Padding.Bottom + drawarea.PageBackground.Model.VSpace) * drawarea.DPI) : 0;
                            float offsetX = drawarea.PageBackground.Model.VCount > 1 ? 0 : pi * (drawarea.PageBackground.GetPaperSingleChannelWidth() + (drawarea.PageBackground.Model.Padding.Left + drawarea.PageBackground.Model.Padding.Right + drawarea.PageBackground.Model.HSpace) * drawarea.DPI);
                            // Lanes are anchored at the draw area's PaperAvailableBounds rather
                            // than lr, so the insets applied above do not reach them. Every lane
                            // has the single-channel width and height.
                            RectangleF rf = new RectangleF(offsetX + drawarea.PaperAvailableBounds.X, offset + drawarea.PaperAvailableBounds.Y, drawarea.PageBackground.GetPaperSingleChannelWidth(), drawarea.PageBackground.GetPaperSingleChannelHeight());

                            // Lane 0 reuses the original frame, and later lanes get clones. Each
                            // lane therefore holds a separate object that can be moved on its own.
                            if (pi > 0)
                            {
                                DrawDecorativeFrame drawFrame2 = (DrawDecorativeFrame)drawFrame.Clone();
                                drawFrame2.ChangeBounds(rf);
                                drawarea.AddNewObject(drawFrame2);
                            }
                            else
                            {
                                drawFrame.ChangeBounds(rf);
                                drawarea.AddNewObject(drawFrame);
                            }
                        }
                        // After the loop, only the frame of the last lane is marked selected.
                        drawarea.items[drawarea.items.Count - 1].Selected = true;
                    }
                    catch { }

                }
                else
                {
                    // Single-lane pages get one frame that fills the inset rectangle lr.
                    drawFrame.ChangeBounds(lr);
                    drawarea.AddNewObject(drawFrame);
                }
                // The split below happens only when the current printer is one of these four
                // series.
                if (_currentPrinter == PrinterSeries.D11 ||
                    _currentPrinter == PrinterSeries.D11_H||
                    _currentPrinter == PrinterSeries.T50M_PRO||
                    _currentPrinter == PrinterSeries.E10)
                {
                    // These page model IDs are compared as strings against drawarea.PageModel.ID.
                    string[] array1 = { "118032", "118033", "118034", "118035", "118036" ,
						"118114","118115","7152","7153"};
                    // This runs after the layout branches above: the frame added there moves to
                    // the first half and a clone fills the second. It applies only to these
                    // printer series combined with one of these page model IDs.
                    if (array1.Contains(drawarea.PageModel.ID))
                    {
                        // Any exception in the split is swallowed, and the frames keep whatever
                        // bounds they had reached.
                        try
                        {
                            // The split always uses lr, the inset rectangle, whichever branch
                            // placed the frame earlier. A frame first put in lane 0 is moved here,
                            // while clones already in other lanes stay where they are.
                            int w = lr.Width;
                            int h = lr.Height;
                            int x = lr.X;
                            int y = lr.Y;

							// Orientation chooses the split axis. For any other orientation value,
							// the frames stay where the earlier branch put them.
							if (CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation == Orientation.Landscape)
							{
								// Right padding times DPI is trimmed from each half's width. With
								// a padding of 1 and DPI 8, each half loses 8.
								float vSpace = drawarea.PageBackground.Model.Padding.Right * drawarea.DPI;
								//水平排列
								for (int pi = 0; pi < 2; pi++)
								{
									// The integer w / 2 is used for both the offset and the width.
									// With x = 10 and w = 200, the first frame sits at X 10 and
									// the second at X 10 + 100 = 110. Each is 100 − vSpace
									// wide.
									float offset = pi * (w / 2);
									// Each half keeps the full height h and the top edge y of lr.
									var rf = new RectangleF(x + offset, y, w / 2 - vSpace, h);
									if (pi > 0)
									{
										DrawDecorativeFrame drawFrame2 = (DrawDecorativeFrame)drawFrame.Clone();
										drawFrame2.ChangeBounds(rf);
										drawarea.AddNewObject(drawFrame2);
									}
									else
									{
										// The frame is already on the page; it is only moved.
										drawFrame.ChangeBounds(rf);
									}
								}
								// The clone in the second half ends up as the selected object.
								drawarea.items[drawarea.items.Count - 1].Selected = true;
							}
							else if (CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation == Orientation.Portrait)
							{
								// Bottom padding times DPI is trimmed from each half's height, the
								// same way the right padding trims the width in landscape.
								float vSpace = drawarea.PageBackground.Model.Padding.Bottom * drawarea.DPI;
								//垂直排列
								for (int pi = 0; pi < 2; pi++)
								{
									// This mirrors the landscape case on the vertical axis. With y
									// = 10 and h = 200, the second frame starts at Y 110, and both
									// are 100 − vSpace high.
									float offset = pi * (h / 2);
									// Each half keeps the full width w and the left edge x of lr.
									var rf = new RectangleF(x, y + offset, w, h / 2 - vSpace);
									if (pi > 0)
									{
										DrawDecorativeFrame drawFrame2 = (DrawDecorativeFrame)drawFrame.Clone();
										drawFrame2.ChangeBounds(rf);
										drawarea.AddNewObject(drawFrame2);
									}
									else
									{
										// The frame is already on the page; it is only moved.
										drawFrame.ChangeBounds(rf);
									}
								}
								// The clone in the lower half ends up as the selected object.
								drawarea.items[drawarea.items.Count - 1].Selected = true;
							}
						}
                        catch { }
                    }
                }
                drawarea.Invalidate();
                // CommandZIndexBottom runs after every frame is added and, in several branches,
                // after the last one is marked selected. The area is then invalidated again.
                CurrentActivatedPaintDocument.DrawArea.CommandZIndexBottom();
                CurrentActivatedPaintDocument.DrawArea.Invalidate();
            }
            // Disposal runs on both OK and cancel, because it sits outside the OK branch.
            dlg.Dispose();
        }
        /// <summary>
        /// 插入表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertTable_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;
            // Table insertion is handed to the document's own table toolbar handler, called with a
            // null sender and null arguments. The document form is then shown.
            _currentActivatedPaintDocument.TsbTable_Click(null, null);
            _currentActivatedPaintDocument.Show();
        }
        /// <summary>
        /// 插入符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertSymbol_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;
            // The symbol dialog is shown modally with the main form as owner; nothing is added to
            // the area in this method.
            SymbolForm dlg = new SymbolForm();
            DialogResult result = dlg.ShowDialog(this);

        }
        /// <summary>
        /// 插入标签条幅
        /// </summary>
        internal void TsmInsertTagMark_Click(object sender = null, EventArgs e = null)
        {
            DrawArea drawarea = _currentActivatedPaintDocument?.DrawArea;
            if (drawarea == null) return;

            // The tag-mark dialog is created once and kept in the tagMarkForm field, so later
            // calls reopen the same instance.
            if (tagMarkForm == null) tagMarkForm = new TagMarkForm();
            if (tagMarkForm.ShowDialog(this) == DialogResult.OK)
            {

            }
        }
        /// <summary>
        /// 插入流水号对话框
        /// </summary>
        internal void TsmInsertSerialNumber_Click(object sender = null, EventArgs e = null)
        {
            DrawArea drawarea = _currentActivatedPaintDocument?.DrawArea;
            if (drawarea == null) return;
            // The dialog is built before the selection check, because its DrawSerialNumber is
            // filled from the selected text when there is one.
            SerialNumberForm dlg = new SerialNumberForm();

            DrawText selectText;
            // Splitting applies only when exactly one object is selected, its Title matches this
            // string ignoring case, and it is a DrawText; the pattern assignment sets selectText.
            if (drawarea.SelectionObjects.Count == 1 && String.Equals(drawarea.SelectionObjects[0].Title, "文本", StringComparison.OrdinalIgnoreCase) && (selectText = drawarea.SelectionObjects[0] as DrawText) != null)
            {
                // CreateNewSerialNumber runs before the writes below, all of which target the
                // dialog's DrawSerialNumber.
                dlg.CreateNewSerialNumber();
                if (selectText == null) return;
                string text = selectText.Text ?? String.Empty;
                // The selection is clamped: start is at least 0 and end at most the last index.
                // End is inclusive, and for empty text it becomes -1, so no range is taken.
                int start = Math.Max(0, selectText.TextSelectStart);
                int end = Math.Min(text.Length - 1, selectText.TextSelectEnd);
                // These defaults hold when there is no valid range: the whole text becomes the
                // prefix, and both the suffix and the start value are empty.
                dlg.DrawSerialNumber.PrefixContent = text;
                dlg.DrawSerialNumber.SuffixContent = String.Empty;
                dlg.DrawSerialNumber.StartValue = String.Empty;
                // With text "AB123C", start 2 and end 4, the prefix is "AB", the start value "123"
                // and the suffix "C". Null characters are stripped from the suffix only.
                if (start <= end && start < text.Length)
                {
                    dlg.DrawSerialNumber.PrefixContent = text.Substring(0, start);
                    if (end + 1 < text.Length)
                    {
                        dlg.DrawSerialNumber.SuffixContent = text.Substring(end + 1, text.Length - end - 1).Replace("\0", "");
                    }
                    else
                    {
                        dlg.DrawSerialNumber.SuffixContent = string.Empty;
                    }
                    dlg.DrawSerialNumber.StartValue = text.Substring(start, end - start + 1);
                }
            }
            string language;
            // The default language's texts are applied to the dialog before it is shown.
            MultiLanguage.LoadLanguage(dlg, MultiLanguage.DefaultLanguage, out language);
            DrawSerialNumber ds;
            DrawText oldText;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                ds = dlg.DrawSerialNumber;
                // The selection is checked again after the dialog closes. If it is still one text
                // object, the serial number takes that object's position but keeps its own size,
                // and CommandDelete runs while the text is selected.
                if (drawarea.SelectionObjects.Count == 1 && String.Equals(drawarea.SelectionObjects[0].Title, "文本", StringComparison.OrdinalIgnoreCase) && (oldText = drawarea.SelectionObjects[0] as DrawText) != null)
                {
                    ds.Bounds = new RectangleF(oldText.Bounds.Location.X, oldText.Bounds.Y,
                        ds.Bounds.Width, ds.Bounds.Height);
                    // Character attributes are rebuilt after the bounds change and before the
                    // object is added.
                    ds.BuildCharacterAttributes(false);
                    drawarea.CommandDelete();
                }
                drawarea.AddNewObject(ds);
                drawarea.Invalidate();
                _currentActivatedPaintDocument.Show();
                // The document's serial preview button is made visible once a serial number has
                // been added.
                CurrentActivatedPaintDocument.tsbPreviewNum.Visible = true;
                CurrentActivatedPaintDocument.Invalidate();
            }
            dlg.Dispose();
        }
        /// <summary>
        /// 插入OLE对象对话框
        /// </summary>
        internal void TsmInsertOleObject_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;
            DrawArea drawarea = _currentActivatedPaintDocument.DrawArea;
            OleObjectDialog dlg = new OleObjectDialog();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Without a metafile the method returns before any object is built.
                if (dlg.Metafile == null) return;
                // The metafile is turned into bytes for the object's display data. The dialog's
                // file type travels with it.
                byte[] ba = CommonUtil.ConvertMetaFileToByteArray(dlg.Metafile);
                DrawOleObject oleObject = new DrawOleObject(ba, dlg.FileType);
                // When the dialog supplied a file stream, its bytes are also kept as
                // SourceFileData alongside the rendered metafile.
                if (dlg.FileStream != null)
                    oleObject.SourceFileData = CommonUtil.StreamToBytes(dlg.FileStream);
                drawarea.AddNewObject(oleObject);
                drawarea.Invalidate();
            }
            dlg.Dispose();
        }
        /// <summary>
        /// 插入日期时间对话框
        /// </summary>
        internal void TsmInsertDatetime_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;
            DrawArea drawarea = _currentActivatedPaintDocument.DrawArea;
            DateTimeForm dlg = new DateTimeForm();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The dialog's DrawObject is cast directly, so it must be a DrawDatetime or an
                // InvalidCastException is thrown.
                DrawDatetime datetime = (DrawDatetime)dlg.DrawObject;
                drawarea.AddNewObject(datetime);
                drawarea.Invalidate();
                _currentActivatedPaintDocument.Show();
            }
            dlg.Dispose();
        }
        /// <summary>
        /// 端子排标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void TsmInsertTerminalStrips_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;
            DrawArea drawarea = _currentActivatedPaintDocument.DrawArea;
            // The dialog is constructed with null, and the area is unselected before it opens.
            CablePortForm dlg = new CablePortForm(null);
            drawarea.UnselectAll();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The toolbar's auto-size box is checked before the labels are created.
                paintToolbarGroupPage.cbAutoSize.Checked = true;
                // CopyNum labels are added one by one; a count of 0 or less adds nothing but still
                // invalidates the area.
                int copyNum = dlg.CopyNum;
                for (int i = 0; i < copyNum; i++)
                {
                    // The area's default alignment is set to centered on every pass, before the
                    // clone is placed.
                    drawarea.DefaultFontFormat.HorizontalAlignment = HorizontalAlignment.Center;
                    DrawCablePort cp = (DrawCablePort)dlg.DrawObject.Clone();
                    // The outline width string is parsed and scaled by DPI, and half of it goes on
                    // each side. With an outline of 1 and DPI 8, the offset is 8 and the label
                    // shifts by 4.
                    float offset = ValidationUtil.FloatParse(cp.OutlineWidth) * drawarea.DPI;//标签外框两侧偏移
                    var area = Instance.CurrentActivatedPaintDocument.DrawArea.PaperAvailableBounds;
                    // These bounds are queried again on every pass, after the previous copy was
                    // added. A zero width selects the first-placement path further down.
                    var cabelPt = drawarea.GetCablePortBounds();
                    cp.Bounds = new RectangleF(area.X + offset / 2, area.Y + offset / 2, area.Width, area.Height);
                    if (cabelPt.Width > 0)
                    {
                        // In portrait, the label starts at cabelPt's bottom edge and area.Y moves
                        // too. With Bottom 300 and offset 8, area.Y is 296 and the label's Y is
                        // 300.
                        if (drawarea.PageBackground.Orientation == Orientation.Portrait)//纵向
                        {
                            area.Y = (int)(cabelPt.Bottom - offset / 2);//y偏移一个标签的高度
                            cp.Bounds = new RectangleF(cabelPt.X, area.Y + offset / 2, area.Width, area.Height);
                        }
                        else//横向
                        {
                            // In landscape, the same shift runs on X: area.X becomes Right minus
                            // half the offset, and the label starts at Right.
                            area.X = (int)(cabelPt.Right - offset / 2);//x偏移一个标签宽度
                            cp.Bounds = new RectangleF(area.X + offset / 2, cabelPt.Y, area.Width, area.Height);
                        }
                    }
                    // PaperAvailableBounds is assigned before ComputeBounds, so the computation
                    // sees the shifted area.
                    cp.PaperAvailableBounds = area;
                    cp.ComputeBounds();
                    // On the first-placement path the label is centered across the area and nudged
                    // 2 units along the run. With area width 400 and label width 300, it moves 50
                    // right.
                    if (cabelPt.Width == 0)
                    {
                        if (drawarea.PageBackground.Orientation == Orientation.Portrait)//纵向
                        {
                            // The difference is cast to int before halving, so 101.6 becomes 101
                            // and then 50.
                            cp.Bounds = new RectangleF(cp.Bounds.X + (int)(area.Width - cp.Bounds.Width) / 2, cp.Bounds.Y + 2, cp.Bounds.Width, cp.Bounds.Height);
                        }
                        else//横向
                        {
                            cp.Bounds = new RectangleF(cp.Bounds.X + 2, cp.Bounds.Y + (int)(area.Height - cp.Bounds.Height) / 2, cp.Bounds.Width, cp.Bounds.Height);
                        }
                    }
                    // Each copy is added and filled, and then UnselectAll runs.
                    drawarea.AddNewObject(cp);
                    drawarea.FillDrawCablePort(cp);
                    drawarea.UnselectAll();
                }
                drawarea.Invalidate();
            }
            dlg.Dispose();
        }
        /// <summary>
        /// 插入路径文字对话框
        /// </summary>
        internal void TsmInsertPathText_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;
            DrawArea drawarea = _currentActivatedPaintDocument.DrawArea;
            // The path-text dialog is constructed with null. Its DrawObject is cast to
            // DrawPathText, and the cast throws if it is any other type.
            PathTextForm dlg = new PathTextForm(null);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                DrawPathText pathText = (DrawPathText)dlg.DrawObject;
                drawarea.AddNewObject(pathText);
                drawarea.Invalidate();
            }
            dlg.Dispose();
        }
        /// <summary>
        /// 插入工业码
        /// </summary>
        internal void TsmInsertGongyema_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;
            DrawArea drawarea = _currentActivatedPaintDocument.DrawArea;
            // Names of all named objects on the page are captured before the dialog. They decide
            // later whether a template field is created or updated.
            var propNames = drawarea.items.Where(g => !string.IsNullOrEmpty(g.Name)).Select(g => g.Name).ToList();
            //为了查询工业码给的逻辑名称
            SceneTemplatePropertys = new List<string>();
            // The property list is rebuilt from the page names and passed with the current
            // template to the dialog.
            SceneTemplatePropertys.AddRange(propNames.ToArray());
            frmGonyema dlg = new frmGonyema(SceneTemplate, SceneTemplatePropertys);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // On OK, both the template and the chosen property names are replaced with the
                // dialog's results.
                SceneTemplate = dlg.SceneTemplate;
                SceneTemplatePropertys = dlg.PropertyNames;
                // noExists holds every data column of the template's page objects.
                List<string> noExists = SceneTemplate.Page.Objects.Select(g => g.DataColumn).ToList();
                // Objects named after a template column that is no longer chosen are deleted. The
                // index steps back after each deletion, so with items A, B, C and B deleted, C is
                // still checked.
                for (int i = 0; i < drawarea.items.Count; i++)
                {
                    DrawObject item = drawarea.items[i];
                    if (noExists.Contains(drawarea.items[i].Name) && !SceneTemplatePropertys.Contains(drawarea.items[i].Name))
                    {
                        drawarea.DeleteDrawObject(item);
                        i--;
                    }
                }
                // Only template objects whose column is among the chosen properties are created or
                // updated. Formats other than these four are ignored.
                foreach (var obj in SceneTemplate.Page.Objects)
                {
                    if (SceneTemplatePropertys.Contains(obj.DataColumn))
                    {
                        if (!string.IsNullOrEmpty(obj.Format) && "TEXT".Equals(obj.Format))
                        {
                            if (!propNames.Contains(obj.DataColumn))
                            {
                                // Template coordinates are scaled by DPI and offset by the
                                // available bounds' origin. X 5 at DPI 8 with a bounds X of 10
                                // gives 50.
                                Rectangle rectText = new Rectangle((int)(obj.X * drawarea.DPI)+ drawarea.PaperAvailableBounds.X, (int)(obj.Y * drawarea.DPI) + drawarea.PaperAvailableBounds.Y, (int)(obj.Width * drawarea.DPI), (int)(obj.Height * drawarea.DPI));
                                drawarea.AddNewDrawText(rectText, obj.Content, obj.DataColumn,false);
                            }
                            else
                            {
                                // Existing objects are found by name. Text content is replaced
                                // only if the found object is a DrawText.
                                var tmp = drawarea.GetDrawObject(obj.DataColumn);

                                if (tmp != null && tmp is DrawText)
                                {
                                    (tmp as DrawText).InitText(obj.Content);
                                    (tmp as DrawText).BuildCharacterAttributes();
                                }
                            }
                        }
                        else if ("CODE_128".Equals(obj.Format) || "EAN_13".Equals(obj.Format) || "QR_CODE".Equals(obj.Format))
                        {
                            if (!propNames.Contains(obj.DataColumn))
                            {
                                DrawBarCode drawBarCode = new DrawBarCode();
                                drawBarCode.Name = obj.DataColumn;
                                // The barcode is initialized as a QR code, then its format is set
                                // from the template string: QR_CODE and EAN_13 map directly, and
                                // anything else becomes CODE_128.
                                drawBarCode.InitBarCode(BarcodeFormat.QR_CODE);
                                drawBarCode.BarcodeFormat = "QR_CODE".Equals(obj.Format) ? BarcodeFormat.QR_CODE : "EAN_13".Equals(obj.Format) ? BarcodeFormat.EAN_13 : BarcodeFormat.CODE_128;
                                drawBarCode.Content = obj.Content;
                                Rectangle barcodeBounds = new Rectangle((int)(obj.X * drawarea.DPI)+ drawarea.PaperAvailableBounds.X, 
													(int)(obj.Y * drawarea.DPI)+ drawarea.PaperAvailableBounds.Y, (int)(obj.Width * drawarea.DPI), (int)(obj.Height * drawarea.DPI));
                                drawBarCode.Bounds = barcodeBounds;
                                // The bitmap is built after content and bounds are set.
                                drawBarCode.InitBitmap();
                                drawarea.AddNewObject(drawBarCode);
                            }
                            else
                            {
                                // An existing barcode gets the new content and a rebuilt bitmap;
                                // its format and bounds stay as they were.
                                var tmp = drawarea.GetDrawObject(obj.DataColumn);
                                if (tmp != null && tmp is DrawBarCode)
                                {
                                    ((DrawBarCode)tmp).Content = obj.Content;
                                    (tmp as DrawBarCode).InitBitmap();
                                }
                            }

                        }
                    }
                }
                drawarea.Invalidate();
            }
            dlg.Dispose();
        }
        /// <summary>
        /// 插入电力标志
        /// </summary>
        private void tsmInsertDldxbz_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;
            PowerIdentificationForm dlg = new PowerIdentificationForm();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                DrawArea drawarea = CurrentActivatedPaintDocument.DrawArea;
                DrawPowerIdentification drawFrame = dlg.DrawPowerIdentification;

                // The power identification object gets a clone of the area's default color format.
                drawFrame.ColorFormat = drawarea.DefaultColorFormat.Clone();
                // The placement keeps the origin of the available bounds but takes its size from
                // the dialog object's own bounds.
                RectangleF lr = drawarea.PageBackground.PaperAvailableBounds;
                lr.Width = drawFrame.Bounds.Width;
                lr.Height = drawFrame.Bounds.Height;
                drawFrame.ChangeBounds(lr);
                drawarea.AddNewObject(drawFrame);
                drawarea.Invalidate();
            }
            dlg.Dispose();
        }
        /// <summary>
        /// 导入图片
        /// </summary>
        internal void TsmInsertClipPicture_Click(object sender = null, EventArgs e = null)
        {
            // Clip-picture insertion runs the same import as image insertion.
            TsmInsertImage_Click(null, null);
        }
        /// <summary>
        /// 导入图片
        /// </summary>
        internal void TsmInsertImage_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;
            DrawArea drawarea = _currentActivatedPaintDocument.DrawArea;
            // The file dialog's title is translated, and it opens on the desktop with no file name
            // carried over from an earlier use.
            ofdChooseImage.Title = MultiLanguage.GetContorlText("打开");
            ofdChooseImage.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            ofdChooseImage.FileName = "";
            if (ofdChooseImage.ShowDialog() == DialogResult.OK)
            {
                RectangleF bounds = drawarea.PageBackground.PaperAvailableBounds;
                string filename = ofdChooseImage.FileName;
                Image img;
                try
                {
                    // A file that cannot be loaded shows a message and ends the import.
                    img = Image.FromFile(filename);
                }
                catch (Exception)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("导入图片异常"));
                    return;
                }
                // Images larger than the available area are thumbnailed down with their aspect
                // ratio kept. With bounds of 400×300 and an image of 800×400, f is 0.5 and the
                // result is 400×200.
                if (img.Width > bounds.Width || img.Height > bounds.Height)
                {
                    float f = Math.Min(bounds.Width / img.Width, bounds.Height / img.Height);
                    img = img.GetThumbnailImage((int)(img.Width * f), (int)(img.Height * f), null, IntPtr.Zero);
                }

                if (img == null)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("导入图片异常"));
                    return;
                }
                byte[] bytes = null;
                // The image is re-encoded as PNG into a byte array, which is the form DrawImage is
                // built from.
                using (MemoryStream ms = new MemoryStream())
                {
                    img.Save(ms, ImageFormat.Png);
                    ms.Seek(0, SeekOrigin.Begin);
                    bytes = new byte[ms.Length];
                    ms.Read(bytes, 0, bytes.Length);
                    img.Dispose();
                }
                DrawImage drawImage = new DrawImage(bytes);
                drawImage.IsCustomeSymbol = false;
                // The scale is capped at 1, so images are shrunk to fit but never enlarged. The
                // image is placed at the top-left of the available bounds.
                float scale = Math.Min(Math.Min(bounds.Width / drawImage.Bounds.Width, bounds.Height / drawImage.Bounds.Height), 1);
                drawImage.SetBounds(new RectangleF(bounds.X, bounds.Y, drawImage.Bounds.Width * scale, drawImage.Bounds.Height * scale));
                drawarea.AddNewObject(drawImage);
                drawarea.Invalidate();
            }
            ofdChooseImage.Dispose();
        }
        /// <summary>
        /// 插入直线对象
        /// </summary>
        private void tsmInsertLine_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;
            DrawArea drawarea = _currentActivatedPaintDocument.DrawArea;
            // This only switches the area's active tool to the line tool; no object is added here.
            drawarea.ActiveTool = drawarea.ToolLine;
        }
        /// <summary>
        /// 弧线
        /// </summary>
        private void tsmInsertCurve_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;
            DrawArea drawarea = _currentActivatedPaintDocument.DrawArea;
            // This only switches the area's active tool to the curve tool; no object is added
            // here.
            drawarea.ActiveTool = drawarea.ToolCurve;
        }
        /// <summary>
        /// 辅助线
        /// </summary>
        private void tsmInsertGuideLine_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;
            DrawArea drawarea = _currentActivatedPaintDocument.DrawArea;
            // This only switches the area's active tool to the guide-line tool; no object is added
            // here.
            drawarea.ActiveTool = drawarea.ToolGuideLine;
        }
        /// <summary>
        /// 矩形
        /// </summary>
        private void tsmInsertRectangle_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;
            DrawArea drawarea = _currentActivatedPaintDocument.DrawArea;
            // This only switches the area's active tool to the rectangle tool; no object is added
            // here.
            drawarea.ActiveTool = drawarea.ToolRectangle;
        }
        /// <summary>
        /// 圆角矩形
        /// </summary>
        private void tsmInsertRoundRectangle_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;
            DrawArea drawarea = _currentActivatedPaintDocument.DrawArea;
            // This only switches the area's active tool to the rounded-rectangle tool; no object
            // is added here.
            drawarea.ActiveTool = drawarea.ToolRoundRectangle;
        }
        /// <summary>
        /// 椭圆
        /// </summary>
        private void tsmInsertEllipse_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;
            DrawArea drawarea = _currentActivatedPaintDocument.DrawArea;
            // This only switches the area's active tool to the ellipse tool; no object is added
            // here.
            drawarea.ActiveTool = drawarea.ToolEllipse;
        }
		#endregion
	}
}
