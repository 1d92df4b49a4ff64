/*
 * Runs the main window's print, zoom, edit, layout, page and outline commands against whichever
 * paint document is active. Chromatic printing renders the project into page images and splits
 * each page into one layer per colour the drawing uses. Each layer is paired with its page's tape
 * length, and the layers, colours, colour names and cut paths go to a print dialog chosen by how
 * the device is connected. Zoom requests from buttons, the wheel, the menu and the combo box pass
 * through the zoom number control and a debounce timer into DrawAreaScale, which clamps the scale
 * and rebuilds the board. Most other handlers forward to the active document's draw area or to a
 * toolbar group.
 */
using AsNum.Aliexpress.Interface;
using NLog;
using VelnoTix.DialogForms;
using VelnoTix.SCEditor;
using VelnoTix.UserControls;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DbTools;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
	public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
	{
		private void tsmPrintChromatic_Click(object sender, EventArgs e)
		{
			if (CurrentActivatedPaintDocument == null) return;
			// The current page is built into the project object before the preview form is created
			// from ProjectVO.
			CurrentActivatedPaintDocument.BuildCurrentPageVO();

			PrintPreviewForm printPreview = new PrintPreviewForm(CurrentActivatedPaintDocument.ProjectVO);
			ProjectVO expectedProject = CurrentActivatedPaintDocument.ProjectVO;
			// The chromatic flag is set on the static settings object that the settings dialog and
			// the later print step both read.
			PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting = true;
			PrintSettingsForm printsetform = new PrintSettingsForm();
			printsetform.CurrentPrinter = this._currentPrinter;
			if (printsetform.ShowDialog(this) == DialogResult.OK)
			{

				PrintSettingsVO currentSettings = PrintSettingsForm.CurrentSettings;
				currentSettings.IsAutoSize = paintToolbarGroupPage.cbAutoSize.Checked;
				bool _isValidRect;
				// _isValidRect reports whether the print range is usable. When it is false, only a
				// warning is shown and nothing is printed.
				List<Image> images = printPreview.BuildPrintImageList(out _isValidRect);
				// The page count and the original page list are kept apart here because images is
				// reassigned to each page's colour layers in the loops below.
				int ImageNum = images.Count;
				List<Image> pageImages = images;
				List<Image> imgList1 = new List<Image>();
				List<float> tapLengths1 = new List<float>();
				if (!_isValidRect)
				{
					MessageBox.Show(this, MultiLanguage.GetContorlText("打印范围无效。"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					List<System.Drawing.Drawing2D.GraphicsPath> _cutPathList = printPreview.BuildGraphicsPathList();

					if (images.Count == 0)
					{
						MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						// Collects the fill, font and line colour of every object except shear
						// boxes, then drops Transparent and duplicates. These are the colours each
						// page bitmap is split by.
						List<DrawObject> items = CurrentActivatedPaintDocument.DrawArea.items;
						List<Color> allColors = new List<Color>();
						foreach (DrawObject item in items)
						{
							if (item is DrawShearBox) continue;
							allColors.Add(item.ColorFormat.FillColor.Value);
							allColors.Add(item.ColorFormat.FontColor.Value);
							allColors.Add(item.ColorFormat.LineColor.Value);
						}
						allColors = allColors.Where(g => g != Color.Transparent).Distinct().ToList();

						// Three routes share one pipeline. An enabled OEM USB device or a network
						// or serial port path uses frmOEMPrintCrt with its ref-based GetMatColor.
						// Any other path uses frmPrintCrt with the out-based overload.
						if (OEMUsbCtrlFunc.IsEnabled)
						{
							frmOEMPrintCrt frm = new frmOEMPrintCrt(currentSettings.DevPath);
							frm.DevPath = currentSettings.DevPath;
							string dllMessage = "";
							Color frontColor = System.Drawing.Color.Black;
							Color backColor = System.Drawing.Color.White;
							string backcode = "";
							string xdx_tag = "";
							// When the device reports its material colours, the front colour is
							// moved to the head of the list. For example, [Red, Black] with front
							// Black becomes [Black, Red], and a front colour absent from the
							// drawing is still inserted first.
							if (frm.GetMatColor(Instance.CurrentActivatedPaintDocument.DrawArea.PrinterSerie.PrinterSerie, ref backColor, ref frontColor, ref backcode, ref xdx_tag, ref dllMessage))
							{
								List<Color> newColors = new List<Color>();
								newColors.Add(frontColor);
								newColors.AddRange(allColors.Where(g => g != frontColor));
								allColors = newColors;
							}
							List<Color> colorList = new List<Color>();
							// Each page is split into colour layers, and one tape length is added
							// per layer. For example, 2 pages with 3 layers each give tape lengths
							// [L0, L0, L0, L1, L1, L1], so layers and lengths stay index-aligned.
							for (int i = 0; i < ImageNum; i++)
							{
								List<Color> colorList1 = new List<Color>();
								images = UICommonUtil.BuildImages((Bitmap)pageImages[i], allColors, ref colorList1);
								imgList1.AddRange(images);
								colorList.AddRange(colorList1);

								for (int j = 0; j < images.Count; j++)
								{
									tapLengths1.Add(printPreview.PageTapLengths[i]);
								}
							}
							// The colour list is replaced by the distinct colours BuildImages
							// actually reported for the layers.
							allColors = colorList.Distinct().ToList();
							// Printing stops if there are no layers, if the count is not one layer
							// per colour per page, or if every layer is empty. For example, 2
							// pages and 3 colours must give exactly 6 layers, and 6 empty ones
							// also stop it. Returning here skips the draw area refresh at the end.
							if (imgList1.Count == 0 || imgList1.Count != allColors.Count * ImageNum || this.EmptyCount(imgList1) == allColors.Count * ImageNum)
							{
								MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								return;
							}
							frm.Colors = allColors;
							// Names are rebuilt in the same order as Colors, one per index. Color
							// equality also compares whether a colour is named, so an unnamed
							// colour with the same ARGB as Red falls to the last branch.
							frm.ColorNames.Clear();
							// Each colour is named by the ribbon it prints on: the named basic
							// colours and orange their own, a custom colour black.
							for (int i = 0; i < allColors.Count; i++)
							{
								if (allColors[i] == Color.Transparent) frm.ColorNames.Add(MultiLanguage.GetContorlText("透明"));
								else if (allColors[i] == Color.White) frm.ColorNames.Add(MultiLanguage.GetContorlText("白色"));
								else if (allColors[i] == Color.Black) frm.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
								else if (allColors[i] == Color.Red) frm.ColorNames.Add(MultiLanguage.GetContorlText("红色"));
								else if (allColors[i] == Color.Blue) frm.ColorNames.Add(MultiLanguage.GetContorlText("蓝色"));
								else if (allColors[i] == Color.Green) frm.ColorNames.Add(MultiLanguage.GetContorlText("绿色"));
								else if (allColors[i] == Color.Yellow) frm.ColorNames.Add(MultiLanguage.GetContorlText("黄色"));
								else if (allColors[i] == Color.Orange) frm.ColorNames.Add(MultiLanguage.GetContorlText("橙色"));
								else frm.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
							}
							frm.CurrentSetting = currentSettings;
							frm.Images = imgList1;
							frm.CutPaths = _cutPathList;
							frm.PageTapLengths = tapLengths1;
							// The dialog is modal and gets the layers, the index-aligned tape
							// lengths and the cut paths. Everything it needs is assigned before it
							// opens.
							frm.ShowDialog(this);

						}
						else if (ValidationUtil.IsNetPort(currentSettings.DevPath) || ValidationUtil.IsSerialPort(currentSettings.DevPath))
						{
							frmOEMPrintCrt frm = new frmOEMPrintCrt(currentSettings.DevPath);
							frm.DevPath = currentSettings.DevPath;
							string dllMessage = "";
							Color frontColor = System.Drawing.Color.Black;
							Color backColor = System.Drawing.Color.White;
							string backcode = "";
							string xdx_tag = "";
							// Same as the USB route: with the reported front colour Blue, [Red,
							// Blue, Green] becomes [Blue, Red, Green] before the pages are split.
							if (frm.GetMatColor(Instance.CurrentActivatedPaintDocument.DrawArea.PrinterSerie.PrinterSerie, ref backColor, ref frontColor, ref backcode, ref xdx_tag, ref dllMessage))
							{
								List<Color> newColors = new List<Color>();
								newColors.Add(frontColor);
								newColors.AddRange(allColors.Where(g => g != frontColor));
								allColors = newColors;
							}
							List<Color> colorList = new List<Color>();
							for (int i = 0; i < ImageNum; i++)
							{
								List<Color> colorList1 = new List<Color>();
								images = UICommonUtil.BuildImages((Bitmap)pageImages[i], allColors, ref colorList1);
								imgList1.AddRange(images);
								colorList.AddRange(colorList1);

								for (int j = 0; j < images.Count; j++)
								{
									tapLengths1.Add(printPreview.PageTapLengths[i]);
								}
							}
							allColors = colorList.Distinct().ToList();
							// Same rule as the USB route: the layer count must equal colours times
							// pages, and not all layers may be empty.
							if (imgList1.Count == 0 || imgList1.Count != allColors.Count * ImageNum || this.EmptyCount(imgList1) == allColors.Count * ImageNum)
							{
								MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								return;
							}
							frm.Colors = allColors;
							frm.ColorNames.Clear();
							for (int i = 0; i < allColors.Count; i++)
							{
								if (allColors[i] == Color.Transparent) frm.ColorNames.Add(MultiLanguage.GetContorlText("透明"));
								else if (allColors[i] == Color.White) frm.ColorNames.Add(MultiLanguage.GetContorlText("白色"));
								else if (allColors[i] == Color.Black) frm.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
								else if (allColors[i] == Color.Red) frm.ColorNames.Add(MultiLanguage.GetContorlText("红色"));
								else if (allColors[i] == Color.Blue) frm.ColorNames.Add(MultiLanguage.GetContorlText("蓝色"));
								else if (allColors[i] == Color.Green) frm.ColorNames.Add(MultiLanguage.GetContorlText("绿色"));
								else if (allColors[i] == Color.Yellow) frm.ColorNames.Add(MultiLanguage.GetContorlText("黄色"));
								else if (allColors[i] == Color.Orange) frm.ColorNames.Add(MultiLanguage.GetContorlText("橙色"));
								else frm.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
							}

							frm.CurrentSetting = currentSettings;
							frm.Images = imgList1;
							frm.CutPaths = _cutPathList;

							frm.PageTapLengths = tapLengths1;
							frm.ShowDialog(this);
						}
						else
						{
							frmPrintCrt frm = new frmPrintCrt();
							frm.DevPath = currentSettings.DevPath;
							string dllMessage = "";
							Color frontColor = System.Drawing.Color.Black;
							Color backColor = System.Drawing.Color.White;
							// This overload returns its colours through out parameters. Its result
							// decides the colour order in the same way as in the other routes.
							if (frm.GetMatColor(Instance.CurrentActivatedPaintDocument.DrawArea.PrinterSerie.PrinterSerie, out backColor, out frontColor, out dllMessage))
							{
								List<Color> newColors = new List<Color>();
								newColors.Add(frontColor);
								newColors.AddRange(allColors.Where(g => g != frontColor));
								allColors = newColors;
							}
							List<Color> colorList = new List<Color>();
							for (int i = 0; i < ImageNum; i++)
							{
								List<Color> colorList1 = new List<Color>();
								images = UICommonUtil.BuildImages((Bitmap)pageImages[i], allColors, ref colorList1);
								imgList1.AddRange(images);
								colorList.AddRange(colorList1);

								for (int j = 0; j < images.Count; j++)
								{
									tapLengths1.Add(printPreview.PageTapLengths[i]);
								}
							}
							allColors = colorList.Distinct().ToList();
							// Same count check as the other routes, applied before frmPrintCrt
							// receives any images.
							if (imgList1.Count == 0 || imgList1.Count != allColors.Count * ImageNum || this.EmptyCount(imgList1) == allColors.Count * ImageNum)
							{
								MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								return;
							}
							frm.Colors = allColors;
							frm.ColorNames.Clear();
							for (int i = 0; i < allColors.Count; i++)
							{
								if (allColors[i] == Color.Transparent) frm.ColorNames.Add(MultiLanguage.GetContorlText("透明"));
								else if (allColors[i] == Color.White) frm.ColorNames.Add(MultiLanguage.GetContorlText("白色"));
								else if (allColors[i] == Color.Black) frm.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
								else if (allColors[i] == Color.Red) frm.ColorNames.Add(MultiLanguage.GetContorlText("红色"));
								else if (allColors[i] == Color.Blue) frm.ColorNames.Add(MultiLanguage.GetContorlText("蓝色"));
								else if (allColors[i] == Color.Green) frm.ColorNames.Add(MultiLanguage.GetContorlText("绿色"));
								else if (allColors[i] == Color.Yellow) frm.ColorNames.Add(MultiLanguage.GetContorlText("黄色"));
								else if (allColors[i] == Color.Orange) frm.ColorNames.Add(MultiLanguage.GetContorlText("橙色"));
								else frm.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
							}
							frm.CurrentSetting = currentSettings;
							frm.Images = imgList1;
							frm.CutPaths = _cutPathList;
							frm.PageTapLengths = tapLengths1;
							frm.ShowDialog(this);
						}
						// Reached after any of the three dialogs closes, so the canvas repaints
						// whatever happened during printing.
						CurrentActivatedPaintDocument.DrawArea.Refresh();
					}
				}
			}
		}


		private void tsmPageSettings_Click(object sender, EventArgs e)
		{
			if (_currentActivatedPaintDocument == null) return;
			DrawArea curdrawarea = _currentActivatedPaintDocument.DrawArea;
			PageSettingsForm pageSettingsForm = new PageSettingsForm(curdrawarea);
			// Nothing is done here after the dialog closes. The draw area is handed to the form
			// when it is constructed.
			if (pageSettingsForm.ShowDialog(this) == DialogResult.OK)
			{
			}
		}
		private void tsmSettings_Click(object sender, EventArgs e)
		{
			SettingsForm frmSettings = new SettingsForm();
			// The dialog result is not acted on here.
			if (frmSettings.ShowDialog(this) == DialogResult.OK)
			{
			}
		}
		private void btnZoomIn_Click(object sender, EventArgs e)
		{
			// Steps up to the next multiple of 5. For example, 93 gives (int)18.6 + 1 = 19, so 95,
			// and 95 gives 100.
			if (numZoomScale.Value < numZoomScale.MaxValue)
			{
				numZoomScale.Value = (float)(((int)(numZoomScale.Value / 5.0f) + 1) * 5);
			}
		}
		private void btnZoomOut_Click(object sender, EventArgs e)
		{
			// Steps down to the previous multiple of 5, with 4 added first so a value already on a
			// multiple still drops a full step. For example, 93 gives (int)19.4 − 1 = 18, so 90,
			// and 95 gives 90 too. Nothing changes at 5 or below.
			if (numZoomScale.Value > 5)
			{
				numZoomScale.Value = (float)(((int)((numZoomScale.Value + 4) / 5.0f) - 1) * 5);
			}
		}
		private void tsmScale_Click(object sender, EventArgs e)
		{
			// Only the clicked item stays checked. Its text is copied into the zoom combo box and
			// parsed as a percentage, so "150%" gives 1.5.
			ToolStripMenuItem clickItem = (ToolStripMenuItem)sender;
			foreach (ToolStripMenuItem m in tsmScale.DropDownItems)
			{
				m.Checked = false;
			}
			clickItem.Checked = true;
			string strScale = ((ToolStripMenuItem)sender).Text.ToString();
			this.comboxZoom.Text = strScale;
			float scale = ValidationUtil.IntParse(this.comboxZoom.Text.Replace("%", "")) / 100.0f;
			DrawAreaScale(scale);
		}
		private void tsmScale_MouseWheel(object sender, MouseEventArgs e)
		{
			//防止闪退
			try
			{
				// Zooms only while the modifier bit tested here is held. Each wheel event moves
				// one step of 5 whatever the size of Delta, kept between 5 and 500.
				if (131072 == ((int)ModifierKeys & 131072))
				{
					if (e.Delta > 0)
					{
						numZoomScale.Value = System.Math.Min(numZoomScale.Value + 5, 500);
					}//wheel up
					if (e.Delta < 0)
					{
						numZoomScale.Value = System.Math.Max(numZoomScale.Value - 5, 5);
					}
				}
			}
			catch
			{

			}
		}
		private void numZoomScale_ValueChanged(object sender, EventArgs e)
		{
			// Restarting the timer on every change means a quick run of changes, such as 100, 105
			// and 110, leads to one DrawAreaScale(1.1) after the timer next fires.
			txtZoomScaleText.Text = string.Format("{0}%", numZoomScale.Value);
			_pendingScale = (float)numZoomScale.Value / 100.0f;
			_zoomDebounceTimer.Stop();
			_zoomDebounceTimer.Start();
		}
		private void ZoomDebounceTimer_Tick(object sender, EventArgs e)
		{
			// The timer is stopped first so each burst of changes scales only once. The flag
			// blocks a second scaling while one is running, and finally clears it even if scaling
			// throws.
			_zoomDebounceTimer.Stop();
			if (_zoomUiUpdating) return;
			_zoomUiUpdating = true;
			try
			{
				DrawAreaScale(_pendingScale);
			}
			finally
			{
				_zoomUiUpdating = false;
			}
		}
		private void comboxZoom_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (CurrentActivatedPaintDocument == null) return;
			// The scale is applied only when the text contains "%". The menu check marks are still
			// updated from the text either way.
			if (!String.IsNullOrEmpty(comboxZoom.Text))
			{
				string strScale = comboxZoom.Text.ToString();
				float scale = 1.0f;
				if (strScale.IndexOf("%") > -1)
				{
					scale = ValidationUtil.IntParse(strScale.Replace("%", "")) / 100.0f;
					DrawAreaScale(scale);
				}

				//ToolStripMenuItem 的 Text 为空时，比例文字存储在 ToolStripMenuItem.Tag 属性里面
				foreach (ToolStripMenuItem m in tsmScale.DropDownItems)
				{
					m.Checked = false;

					string str = "";
					if (string.IsNullOrEmpty(m.Text))
					{
						if (m.Tag != null)
						{
							str = m.Tag.ToString();
						}
					}
					else
					{
						str = m.Text.ToString();
					}
					// Matching is an exact string compare against the combo box text, so "100%"
					// does not match "100".
					if (str == strScale)
					{
						m.Checked = true;
					}
				}
			}
		}
		private void tsbFullLabel_Click(object sender, EventArgs e)
		{
			if (CurrentActivatedPaintDocument == null) return;
			// Delegates entirely to the draw area's fill command.
			DrawArea curdrawarea = CurrentActivatedPaintDocument.PaintBoard.DrawArea;
			curdrawarea.CommandFill();

		}
		private void tsbFullRegion_Click(object sender, EventArgs e)
		{
			if (CurrentActivatedPaintDocument == null) return;
			DrawArea curdrawarea = CurrentActivatedPaintDocument.PaintBoard.DrawArea;
			// Fits the whole paper inside the board with 100 pixels of margin, taking the tighter
			// axis. For example, a 1100×600 board and 400×400 paper give fw 2.5 and fh 1.25, so
			// the scale is 1.25 and the zoom shows 125%.
			Size size = CurrentActivatedPaintDocument.PaintBoard.Size;
			int w = curdrawarea.PageBackground.PaperBounds.Width;
			int h = curdrawarea.PageBackground.PaperBounds.Height;
			float fw = (float)(size.Width - 100) / (w * 1.0f);
			float fh = (float)(size.Height - 100) / (h * 1.0f);
			float scale = System.Math.Min(fw, fh);
			// Setting the number control also starts the debounced zoom path, besides the direct
			// call below.
			numZoomScale.Value = scale * 100.0f;
			DrawAreaScale(scale);
		}
		private void DrawAreaScale(float scale)
		{
			// 缩放范围 5% ~ 500%
			if (scale < 0.05f) scale = 0.05f;
			if (scale > 5f) scale = 5f;

			if (CurrentActivatedPaintDocument == null) return;
			DrawArea curdrawarea = CurrentActivatedPaintDocument.PaintBoard.DrawArea;
			// The scale is stored before the view is scrolled to its origin and before the board
			// size and rulers are recomputed, and the repaint is requested last.
			curdrawarea.ZoomScale = scale;
			CurrentActivatedPaintDocument.DrawArea_ObjectChanging(null, null);
			CurrentActivatedPaintDocument.ScrollTo(0, 0);

			CurrentActivatedPaintDocument.PaintBoard.UpdateDrawAreaSize();
			CurrentActivatedPaintDocument.SynchronizationDividingRule();
			curdrawarea.Invalidate();

		}
		private void labelResizeRect_Paint(object sender, PaintEventArgs e)
		{
			// The widths are 0, 1, 0 and 1 for left, top, right and bottom, so only the top and
			// bottom edges get a one-pixel line.
			ControlPaint.DrawBorder(e.Graphics, labelResizeRect.ClientRectangle, Color.DimGray, 0, ButtonBorderStyle.Solid, Color.DimGray, 1, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid, Color.DimGray, 1, ButtonBorderStyle.Solid);
		}
		private void tsmUndo_Click(object sender, EventArgs e)
		{
			// The null-conditional calls make this and the edit handlers below do nothing when no
			// document is active.
			DrawArea curdrawarea = _currentActivatedPaintDocument?.DrawArea;
			curdrawarea?.CommandUndo();
		}
		private void tsmRedo_Click(object sender, EventArgs e)
		{
			DrawArea curdrawarea = _currentActivatedPaintDocument?.DrawArea;
			curdrawarea?.CommandRedo();
		}
		private void tsmCut_Click(object sender, EventArgs e)
		{
			DrawArea curdrawarea = _currentActivatedPaintDocument?.DrawArea;
			curdrawarea?.CommandCut();
		}
		private void tsmCopy_Click(object sender, EventArgs e)
		{
			DrawArea curdrawarea = _currentActivatedPaintDocument?.DrawArea;
			curdrawarea?.CommandCopy();
		}
		private void tsmPaste_Click(object sender, EventArgs e)
		{
			DrawArea curdrawarea = _currentActivatedPaintDocument?.DrawArea;
			curdrawarea?.CommandPaste(false);
			// The page preview list in the side tool form is repainted after pasting. This runs
			// even when no document is active.
			this.m_rightsideToolForm.listViewPagesPreview.Invalidate();
		}
		private void tsmDelete_Click(object sender, EventArgs e)
		{
			DrawArea curdrawarea = _currentActivatedPaintDocument?.DrawArea;
			curdrawarea?.CommandDelete();
		}
		private void tsmDrawObjectProperty_Click(object sender, EventArgs e)
		{
			_currentActivatedPaintDocument?.ShowDrawObjectProperty();
		}
		private void tsmSelectAll_Click(object sender, EventArgs e)
		{
			DrawArea curdrawarea = _currentActivatedPaintDocument?.DrawArea;
			curdrawarea?.CommandSelectAll();
		}
		private void tsmAddToFavorite_Click(object sender, EventArgs e)
		{
			m_rightsideToolForm.AddDrawObject2Favorite();
		}
		private void tsmCopyToOtherPages_Click(object sender, EventArgs e)
		{
			_currentActivatedPaintDocument?.CopyToOtherPages();
		}
		private void tsmCopyToFllowPages_Click(object sender, EventArgs e)
		{
			_currentActivatedPaintDocument?.CopyToFllowPages();
		}
		private void tsmFinding_Click(object sender, EventArgs e)
		{
			if (_currentActivatedPaintDocument == null) return;
			// The find and replace form comes from a property and is shown modeless, owned by this
			// window, only if it is not already visible. The selection is cleared before it opens.
			FindingAndReplaceForm frm = FormFindingAndReplace;
			_currentActivatedPaintDocument.DrawArea.UnselectAll();
			if (!frm.Visible) frm.Show(this);
			// Mode 0 is set here and mode 1 by the replace handler. Both set the mode after
			// showing the form.
			frm.SetFormMode(0);
		}
		private void tsmReplace_Click(object sender, EventArgs e)
		{
			if (_currentActivatedPaintDocument == null) return;
			FindingAndReplaceForm frm = FormFindingAndReplace;
			_currentActivatedPaintDocument.DrawArea.UnselectAll();
			if (!frm.Visible) frm.Show(this);
			// Same sequence as finding, with mode 1.
			frm.SetFormMode(1);
		}
		private void tsmAdd2Favorite_Click(object sender, EventArgs e)
		{
			// Calls the same method as tsmAddToFavorite_Click.
			m_rightsideToolForm.AddDrawObject2Favorite();
		}
		private void tsmLock_Click(object sender, EventArgs e)
		{
			_currentActivatedPaintDocument?.Lock();
		}
		private void tsmUnlock_Click(object sender, EventArgs e)
		{
			_currentActivatedPaintDocument?.Unlock();
		}
		private void tsmReverseColor_Click(object sender, EventArgs e)
		{
			if (CurrentActivatedPaintDocument == null) return;
			CurrentActivatedPaintDocument.ReverseColor();
		}
		private void tsmPaperAlginTop_Click(object sender, EventArgs e)
		{
			// This and the alignment handlers below forward the menu item's sender and arguments
			// to the matching handler of the layout toolbar group.
			paintToolbarGroupLayout.tsbPaperAlginTop_Click(sender, e);
		}
		private void tsmPaperAlginMiddle_Click(object sender, EventArgs e)
		{
			paintToolbarGroupLayout.tsbPaperAlginMiddle_Click(sender, e);
		}
		private void tsmPaperAlginBottom_Click(object sender, EventArgs e)
		{
			paintToolbarGroupLayout.tsbPaperAlginBottom_Click(sender, e);
		}
		private void tsmPaperAlginLeft_Click(object sender, EventArgs e)
		{
			paintToolbarGroupLayout.tsbPaperAlginLeft_Click(sender, e);
		}
		private void tsmPaperAlginCenter_Click(object sender, EventArgs e)
		{
			paintToolbarGroupLayout.tsbPaperAlginCenter_Click(sender, e);
		}
		private void tsmPaperAlginRight_Click(object sender, EventArgs e)
		{
			paintToolbarGroupLayout.tsbPaperAlginRight_Click(sender, e);
		}

		private void tsmAlginTop_Click(object sender, EventArgs e)
		{
			paintToolbarGroupLayout.tsbAlginTop_Click(sender, e);
		}
		private void tsmAlginMiddle_Click(object sender, EventArgs e)
		{
			paintToolbarGroupLayout.tsbAlginMiddle_Click(sender, e);
		}
		private void tsmAlginBottom_Click(object sender, EventArgs e)
		{
			paintToolbarGroupLayout.tsbAlginBottom_Click(sender, e);
		}
		private void tsmAlginLeft_Click(object sender, EventArgs e)
		{
			paintToolbarGroupLayout.tsbAlginLeft_Click(sender, e);
		}
		private void tsmAlginCenter_Click(object sender, EventArgs e)
		{
			paintToolbarGroupLayout.tsbAlginCenter_Click(sender, e);
		}
		private void tsmAlginRight_Click(object sender, EventArgs e)
		{
			paintToolbarGroupLayout.tsbAlginRight_Click(sender, e);
		}
		public void tsmZIndexTop_Click(object sender, EventArgs e)
		{
			// These z-order handlers are public and forward to the matching draw area command,
			// doing nothing when no document is active.
			DrawArea curdrawarea = _currentActivatedPaintDocument?.DrawArea;
			curdrawarea?.CommandZIndexTop();
		}
		public void tsmZIndexFront_Click(object sender, EventArgs e)
		{
			DrawArea curdrawarea = _currentActivatedPaintDocument?.DrawArea;
			curdrawarea?.CommandZIndexFront();
		}
		public void tsmZIndexBottom_Click(object sender, EventArgs e)
		{
			DrawArea curdrawarea = _currentActivatedPaintDocument?.DrawArea;
			curdrawarea?.CommandZIndexBottom();
		}
		public void tsmZIndexBack_Click(object sender, EventArgs e)
		{
			DrawArea curdrawarea = _currentActivatedPaintDocument?.DrawArea;
			curdrawarea?.CommandZIndexBack();
		}
		private void tsmInsertSinglePage_Click(object sender, EventArgs e)
		{
			_currentActivatedPaintDocument?.CreateNewSubPage();
		}
		private void tsmInsertMultiPage_Click(object sender, EventArgs e)
		{
			if (_currentActivatedPaintDocument == null) return;
			AddMutliPageForm frmAddMutliPage = new AddMutliPageForm();
			if (frmAddMutliPage.ShowDialog(this) == DialogResult.OK)
			{
				// Calls CreateNewSubPage once per requested page, so a count of 0 adds nothing.
				int n = (int)frmAddMutliPage.nudCount.Value;
				for (int i = 0; i < n; i++)
				{
					_currentActivatedPaintDocument.CreateNewSubPage();
				}

			}
		}
		private void tsmDeleteCurrentPage_Click(object sender, EventArgs e)
		{
			_currentActivatedPaintDocument?.tsmPagesDelete_Click(sender, e);
		}
		private void tsmDeleteAfterPages_Click(object sender, EventArgs e)
		{
			_currentActivatedPaintDocument?.tsmDeleteAfterPages_Click(sender, e);
		}
		private void tsbroatecustome_Click(object sender, EventArgs e)
		{

		}
		private void tsbroate_Click(object sender, EventArgs e)
		{
			// Rotation is skipped when the first selected object is a DrawArrangeText.
			if (CurrentActivatedPaintDocument.DrawArea.FirstSelectionObject is DrawArrangeText) return;

			{
				DrawArea curdrawarea = _currentActivatedPaintDocument?.DrawArea;
				System.Windows.Forms.ToolStripMenuItem item = sender as System.Windows.Forms.ToolStripMenuItem;
				int angle = 0;

				// The menu item's Tag holds the angle in degrees. One right rotation is done per
				// full 90, so 90 gives 1, 270 gives 3, 100 gives 1 and anything under 90 gives 0.
				// A Tag that is not an integer does nothing.
				if (int.TryParse(item.Tag.ToString(), out angle))
				{
					for (int i = 90; i <= angle; i += 90)
					{
						curdrawarea?.CommandRotateRight();
					}
				}
			}
		}
		private void tsbApplyBack_Click(object sender, EventArgs e)
		{
			_currentActivatedPaintDocument?.ApplyToFllowPages();
		}
		private void tsbApplyOther_Click(object sender, EventArgs e)
		{
			_currentActivatedPaintDocument?.ApplyToOtherPages();
		}
		private void tsbCreateGroup_Click(object sender, EventArgs e)
		{
			_currentActivatedPaintDocument?.DrawArea.CommandGroup();
		}
		private void tsbCancelGroup_Click(object sender, EventArgs e)
		{
			_currentActivatedPaintDocument?.DrawArea.CommandUnGroup();
		}
		private void menuItemOutline_DropDownOpening(object sender, EventArgs e)
		{

		}
		private void menuItemOutline_Add_Click(object sender, EventArgs e)
		{
			// Clicks the shear box toolbar button in code, so that button's own click handler does
			// the work. The next two handlers work the same way.
			paintToolbarGroupShearBox.tsbAddShear.PerformClick();
		}
		private void menuItemOutline_Convert_Click(object sender, EventArgs e)
		{
			paintToolbarGroupShearBox.tsbConvert2Shear.PerformClick();
		}
		private void menuitemOutline_Triangle_Click(object sender, EventArgs e)
		{
			paintToolbarGroupShearBox.tsbTriangle.PerformClick();
		}
	}
}
