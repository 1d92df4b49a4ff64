/*
 * Builds label content in the main form in two ways. ExportImageName turns the names, optional
 * pictures and copy counts from a dialog into one page per name, with the picture at the left and
 * a centred text box beside it. mniFileExport_Click walks a chosen page range and packs each
 * page's text into one byte stream, a single FileCom_Struct header and one FileInf_Struct entry
 * per printed item, then hands them all to SaveFileExport. Plain text pages give one entry,
 * serial-number pages give one entry per number and multi-stage pages give one entry per
 * spreadsheet row, and the header's entry count decides when the loops stop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using VelnoTix.DialogForms;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.DialogForms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using VelnoTix.Material;
using Vellevia.UsbDev.P_Interface;
using Vellevia.Forms;
using ExcelDataReader;
using Vellevia.UsbDev.WindowsUsbDevice;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects.DrawBarCodeUtils;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.Interface;
using Vellevia.Forms.Filter;
using AsNum.Aliexpress.Interface;
using Vellevia.LibCore.BaseClass;
using Newtonsoft.Json;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix
{
	public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
	{
		public void ExportImageName(int type = 0)
		{
			if (_currentActivatedPaintDocument == null)
				return;

			DialogForms.frmNameDataSnap exportForm = new DialogForms.frmNameDataSnap();
			DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
			if (exportForm.ShowDialog(this) == DialogResult.OK)
			{
				// The document is switched to model 1 and its sub-pages are cleared first, so each
				// name gets a page built from scratch.
				try
				{
					//设置成多场景样式
					CurrentActivatedPaintDocument.Model = 1;

					var paintDocument = CurrentActivatedPaintDocument;
					Rectangle area = paintDocument.DrawArea.PageBackground.PaperAvailableBounds;
					int pageindex = 0;
					List<DrawObject> images = new List<DrawObject>();

					paintDocument.DeleteAllSubPages();
					// Object events are suppressed during the bulk build, and the finally block
					// turns them back on. Any exception stops the loop, and the pages made before
					// it are kept.
					DrawObject.IgnoreEvent = true;
					for (int index = 0; index < exportForm.Names.Count(); index++)
					{
						// pageindex advances in step with index, so existing pages are reused in
						// order by selecting their tab. A new sub-page is created only once the
						// names outnumber them.
						if (pageindex < paintDocument.ProjectVO.Pages.Count)
						{
							//切换页面
							paintDocument.SelectTabPage(paintDocument.ProjectVO.Pages[index]);
						}
						else
						{
							//生成页面
							paintDocument.CreateNewSubPage();
							foreach (var image in images)
							{
								drawArea.AddNewObject(image, false, true);
							}
						}
						pageindex++;

						//份数
						if(exportForm.PrintCopys.Count > index)
						{
							// Copy counts are matched to names by position; names past the end of
							// PrintCopys keep the page's current copy count.
							paintDocument.ProjectVO.Pages[index].PageCopy = exportForm.PrintCopys[index];
						}

						//插入图片
						DrawObject imageObject = null;
						if (exportForm.Images.Count > index && exportForm.Images[index] != null)
						{
							Bitmap src=new Bitmap(exportForm.Images[index]);
							//图片处理
							if (src.Height < drawArea.PageBackground.PaperAvailableBounds.Height)
							{
								// A picture shorter than the printable area keeps its size and is
								// centred vertically at the left edge; e.g. area height 100 and
								// picture height 60 give centerTop 20, so it sits 20 units below
								// the area top.
								Bitmap thunBmap = DrawImage.GetThumbnail(src, src.Height, src.Width);
								int centerTop = (drawArea.PageBackground.PaperAvailableBounds.Height - thunBmap.Height) / 2;
								imageObject = new DrawImage(thunBmap, new Rectangle(drawArea.PageBackground.PaperAvailableBounds.X,
									drawArea.PageBackground.PaperAvailableBounds.Y + centerTop, thunBmap.Width, thunBmap.Height));
							}
							else
							{
								// A picture at least as tall as the area is scaled to a square of
								// the area height and placed at the top-left of the printable bounds.
								Bitmap thunBmap = DrawImage.GetThumbnail(src, drawArea.PageBackground.PaperAvailableBounds.Height, drawArea.PageBackground.PaperAvailableBounds.Height);
								imageObject = new DrawImage(thunBmap, new Rectangle(drawArea.PageBackground.PaperAvailableBounds.X,
									drawArea.PageBackground.PaperAvailableBounds.Y, thunBmap.Width, thunBmap.Height));
							}
							((DrawImage)imageObject).IsCustomeSymbol = false;
							drawArea.AddNewObject(imageObject, false, true);
						}

						//插入文本名称
						int imageWidth = imageObject != null ? (int)imageObject.Bounds.Width : 0;
						// The text box fills the printable area to the right of the picture; e.g.
						// area width 300 and picture width 80 give a box starting 80 in and 220
						// wide, or the full width when there is no picture.
						var drawText = drawArea.AddNewDrawText(new Rectangle(drawArea.PaperAvailableBounds.Location.X + imageWidth, drawArea.PaperAvailableBounds.Location.Y,
							drawArea.PaperAvailableBounds.Width - imageWidth, drawArea.PaperAvailableBounds.Height), "", "", false);
						drawText.FontFormat.HorizontalAlignment = HorizontalAlignment.Center;
						drawText.FontFormat.VerticalAlignment = VerticalAlignment.Middle;
						drawText.InitText(exportForm.Names[index]); //文本对象添加默认属性
						drawText.BuildCharacterAttributes(false); //文本场景属性设置
						drawText.ApplyChanged();

						drawArea.CommandPaperAlginMiddle();  //文本垂直居中
						//重绘
						drawArea.BuildPageBackground(false);
						// The background is rebuilt and the area repainted after each page rather
						// than once at the end.
						drawArea.Invalidate();
					}
				}
				catch (Exception)
				{
				}
				finally
				{
					DrawObject.IgnoreEvent = false;
				}
			}
		}

		/// <summary>
		/// Export runs only with an active document. The current page is first written back into
		/// ProjectVO and the page model is copied along with its JSON, which the tape-type step
		/// below parses.
		/// </summary>
		private void mniFileExport_Click(object sender, EventArgs e)
		{
			if (_currentActivatedPaintDocument == null)
				return;
			_currentActivatedPaintDocument.BuildCurrentPageVO(); //导出生产文件前先构建内容模型
			_currentActivatedPaintDocument.ProjectVO.PageModel = _currentActivatedPaintDocument.DrawArea.PageModel.Clone();
			_currentActivatedPaintDocument.ProjectVO.PageModel.ModelJson = _currentActivatedPaintDocument.DrawArea.GetModelJson();

			int pageCopy = 0;
			//1、统计有效的页面数
			ExportFileForm exportFileForm = new ExportFileForm();
			if (exportFileForm.ShowDialog() == DialogResult.OK)
			{
				// Start and End are 1-based and clamped to at least 1; e.g. Start 0 and End 3 scan
				// preview items 0 to 2. Each index reads the PageVO in the preview item's Tag, so
				// End must not exceed the number of preview items.
				int start = exportFileForm.Start < 1 ? 1 : exportFileForm.Start;
				int end = exportFileForm.End < 1 ? 1 : exportFileForm.End;
				for (int index = start - 1; index < end; index++)
				{
					PageVO pageVO = m_rightsideToolForm.listViewPagesPreview.Items[index].Tag as PageVO;
					// pageCopy counts the pages in range that hold at least one item; it seeds the
					// header's entry count and the serial-number and spreadsheet totals below.
					if (pageVO.Items.Count > 0)
					{
						pageCopy++;
					}
				}

				// An empty range, or End below Start, leaves pageCopy at 0 and stops with a
				// warning before anything is built.
				if (pageCopy == 0)
				{
					MessageBox.Show(MultiLanguage.GetContorlText("无导出内容!"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// The cut setting is read before the dialog is closed.
				int cutFlag = exportFileForm.Cut;
				exportFileForm.Close();
				//2、创建生产文件
				List<FileInf_Struct> fileInfo = new List<FileInf_Struct>();
				// fileContent collects every entry's bytes back to back. contentLength tracks its
				// size and becomes totallen, while each entry's own bytelen leaves out its
				// trailing line feed.
				List<byte> fileContent = new List<byte>();
				int contentLength = 0;
				// mat defaults to 1 and keeps that value if the model JSON gives null or fails to
				// parse, since the exception is caught and ignored.
				int mat = 1;
				try
				{
					//切换纸带种类
					var pageMode = JsonConvert.DeserializeObject<GeneralModel>(CurrentActivatedPaintDocument.ProjectVO.PageModel.ModelJson);

					if (pageMode != null)
					{
						if (pageMode.PaperType == PaperType.HSE)
						{
							// HSE matches only the exact widths 6, 9 and 12; any other width, such
							// as 10.5, falls to the default value 2.
							switch ((double)pageMode.TapeWidth)
							{
								case 6:
									mat = 1;
									break;
								case 9:
									mat = 2;
									break;
								case 12:
									mat = 3;
									break;
								default:
									mat = 2;
									break;
							}
						}
						else if (pageMode.PaperType == PaperType.HCE)
						{
							// HCE and E8C truncate the width to an integer before comparing, so
							// 5.9 counts as 5 and gives mat 4 for HCE.
							if ((int)pageMode.TapeWidth <= 5)
							{
								mat = 4;
							}
							else if ((int)pageMode.TapeWidth <= 7)
							{
								mat = 5;
							}
							else if ((int)pageMode.TapeWidth <= 9)
							{
								mat = 6;
							}
							else if ((int)pageMode.TapeWidth <= 12)
							{
								mat = 6;
							}
							else
							{
								mat = 6;
							}
						}
						else if(pageMode.PaperType == PaperType.E8C)
						{
							// For E8C, widths above 12 map to 8, the same value as widths from 7
							// to 9.
							if((int)pageMode.TapeWidth <= 6)
							{
								mat = 7;
							}else if((int)pageMode.TapeWidth <= 9)
							{
								mat = 8;
							}else if((int)pageMode.TapeWidth <= 12)
							{
								mat = 9;
							}else
							{
								mat = 8;
							}
						}
						else if (ShareMemery.PCUserAction.MaterialType == MaterialType.NiHCA)
						{
							// For any paper type other than the three above, the shared user
							// material type decides: NiHCA gives 10 and every other case gives 5.
							mat = 10;
						}
						else
						{
							mat = 5;
						}
					}
				}
				catch { }

				// The header starts with zero fields. Palie and Ziju are then set from the
				// document's default font format, and the spreadsheet branch may overwrite them
				// row by row.
				FileCom_Struct fileCom = new FileCom_Struct();
				fileCom.Mat = (byte)mat;
				fileCom.Cut = (byte)cutFlag;
				fileCom.indexsn = 0;
				fileCom.buchanint = 0;
				fileCom.buchandec = 0;
				// The entry count is capped at 255, the most its byte holds. The serial-number and
				// spreadsheet branches overwrite this value.
				fileCom.pitchnum = (byte)Math.Min(pageCopy, byte.MaxValue); //最大文件个数
				// Palie stays 0 for every alignment except Justify, which sets 1.
				fileCom.Palie = 0;
				fileCom.Ziju = 0;

				//设置水平对齐方式
				if (_currentActivatedPaintDocument.DrawArea.DefaultFontFormat.HorizontalAlignment == HorizontalAlignment.Center)
					fileCom.Palie = 0;
				else if (_currentActivatedPaintDocument.DrawArea.DefaultFontFormat.HorizontalAlignment == HorizontalAlignment.Justify)
					fileCom.Palie = 1;

				//设置字空
				fileCom.Ziju = (byte)_currentActivatedPaintDocument.DrawArea.DefaultFontFormat.CharacterSpacing.Value;
				
				//3、创建条码File
				int pitchnum = 0;//有效页数
				// existDraw and lastFontSize carry across pages, and each written entry resets
				// them.
				bool existDraw = false;
				float lastFontSize = 0;
				// pitchnum numbers the entries and fills both stadr and hao, so the first entry
				// written gets 0 and the next gets 1, whichever page each came from.
				for (int index = start - 1; index < end; index++)
				{
					//构建Pagevo
					PageVO pageVO = m_rightsideToolForm.listViewPagesPreview.Items[index].Tag as PageVO;

					DrawText drawText = null;
					DrawSerialNumber drawSerialNumber = null;
					// The bold and underline flags latch per page: once an object on the page is
					// not bold, boldOff stays set and no later entry on that page gets the bold
					// bit. Underline works the same way.
					bool showBold = false;
					bool boldOff = false;
					bool showBottomLine = false;
					bool underlineOff = false;

					//多场景处理
					if (!pageVO.IsMultiStage)
					{
						// Only the first text or serial-number object on a page is used. The scan
						// stops at whichever comes first, and the page's other items are ignored.
						foreach (var subItem in pageVO.Items)
						{
							if (subItem.ClassName.Equals("Vellevia.LibCore.DrawObjects.DrawText"))
							{
								drawText = JsonConvert.DeserializeObject<DrawText>(subItem.Json);
								lastFontSize = (float)drawText.CurrentFontFormat.FontSize.Value;
								existDraw = true;
								break;
							}
							else if (subItem.ClassName.Equals("Vellevia.LibCore.DrawObjects.DrawSerialNumber"))
							{
								drawSerialNumber = JsonConvert.DeserializeObject<DrawSerialNumber>(subItem.Json);
								existDraw = true;
								break;
							}
						}
						if (drawText != null)
						{
							FileInf_Struct fileInf = new FileInf_Struct();
							fileInf.stadr = (byte)pitchnum;
							fileInf.hao = (byte)pitchnum;
							fileInf.width = (byte)pageVO.PageLength;
							// repet is at least 1, so a page copy count of 0 still prints once.
							fileInf.repet = Math.Max((byte)pageVO.PageCopy, (byte)1);
							fileInf.desreg = FindFontSize(lastFontSize);
							// desreg holds the FindFontSize result in its high four bits, plus
							// 0x04 for vertical text, 0x01 for bold and 0x02 for underline; e.g. a
							// result of 3 on vertical bold text gives 0x35. Underline is set only
							// when bold is not, so bold underlined text carries 0x01 alone.
							fileInf.desreg = (byte)(fileInf.desreg << 4); //字体大小占高四位
							if (drawText.Orientation == Orientation.Vertical)
							{
								fileInf.desreg = (byte)(fileInf.desreg | 0x04);
							}

							fileInf.bytelen = 0;
							var fontEditBool = drawText.FontFormat.Underline;
							if (fontEditBool == true)
							{
								if (!underlineOff)
									showBottomLine = true;
							}
							else
							{
								showBottomLine = false;
								underlineOff = true;
							}
							var fontStyle = drawText.FontFormat.Effect;
							var fontEffect = FontEffect.Bold;
							if (fontStyle == fontEffect)
							{
								if (!boldOff)
									showBold = true;
							}
							else
							{
								showBold = false;
								boldOff = true;
							}
							// Line breaks become spaces, and NUL characters at either end are
							// trimmed. Characters that IsChinese rejects are written as one byte
							// each, keeping only the low eight bits. Accepted characters take the
							// first two bytes of their GB2312 encoding; e.g. "AB" writes 0x41 0x42
							// then 0x0A, which gives bytelen 2 but adds 3 to contentLength.
							char[] chars = drawText.Text.Replace("\n", " ").Replace("\r", " ").Trim('\0').ToCharArray();
							for (int charIndex = 0; charIndex < chars.Length; charIndex++)
							{
								// The next character, or NUL at the end of the text, is passed so
								// that IsChinese sees the pair.
								char nextChar = charIndex + 1 < chars.Length ? chars[charIndex + 1] : '\0';
								if (!IsChinese(chars[charIndex], nextChar))
								{
									fileContent.Add((byte)chars[charIndex]);
									contentLength++;
									fileInf.bytelen += 1;
								}
								else
								{
									//特殊字符处理
									byte[] data = System.Text.Encoding.GetEncoding("gb2312").GetBytes(chars[charIndex].ToString());

									if (data != null)
									{
										fileContent.Add(data[0]);
										fileContent.Add(data[1]);
										contentLength += 2;
										fileInf.bytelen += 2;
									}
								}
							}
							fileContent.Add((byte)0xA);
							contentLength += 1;
							//设置文字样式
							if (showBold)
							{
								fileInf.desreg = (byte)(fileInf.desreg | 0x01);
							}
							else if (showBottomLine)
							{
								fileInf.desreg = (byte)(fileInf.desreg | 0x02);
							}
							// The entry is stored and the counters are reset, so the next page
							// starts with no leftover font size.
							fileInfo.Add(fileInf);
							pitchnum++;
							existDraw = false;
							lastFontSize = 0;
						}
						if (drawSerialNumber != null)
						{
							int snCount = drawSerialNumber.SNCount;
							// A serial-number page stands for snCount entries instead of one, so
							// the header total becomes snCount plus the other counted pages,
							// capped at 255; e.g. three pages with content, one of them holding 5
							// numbers, give 7.
							fileCom.pitchnum = (byte)Math.Min(snCount + pageCopy - 1, byte.MaxValue); //最大文件个数
							for (int i = 0; i < snCount; i++)
							{
								// Each index rebuilds the number's text before it is encoded, and
								// each number gets its own entry with a repeat of 1.
								drawSerialNumber.SNIndex = i;
								drawSerialNumber.BuildText();
								string text = drawSerialNumber.SNText;
								lastFontSize = (float)drawSerialNumber.FontFormat.FontSize.Value;
								FileInf_Struct fileInf = new FileInf_Struct();
								fileInf.stadr = (byte)pitchnum;
								fileInf.hao = (byte)pitchnum;
								fileInf.width = (byte)pageVO.PageLength;
								fileInf.repet = 1;
								fileInf.desreg = FindFontSize(lastFontSize);
								fileInf.desreg = (byte)(fileInf.desreg << 4); //字体大小占高四位
								if (drawText != null)
								{
									if (drawText.Orientation == Orientation.Vertical)
									{
										fileInf.desreg = (byte)(fileInf.desreg | 0x04);
									}
								}

								fileInf.bytelen = 0;
								var fontEditBool = ((DrawObject)drawSerialNumber).FontFormat.Underline;
								if (fontEditBool == true)
								{
									if (!underlineOff)
										showBottomLine = true;
								}
								else
								{
									showBottomLine = false;
									underlineOff = true;
								}
								var fontStyle = ((DrawObject)drawSerialNumber).FontFormat.Effect;
								var fontEffect = FontEffect.Bold;
								if (fontStyle == fontEffect)
								{
									if (!boldOff)
										showBold = true;
								}
								else
								{
									showBold = false;
									boldOff = true;
								}
								char[] chars = text.Replace("\n", " ").Replace("\r", " ").Trim('\0').ToCharArray();
								for (int charIndex = 0; charIndex < chars.Length; charIndex++)
								{
									char nextChar = charIndex + 1 < chars.Length ? chars[charIndex + 1] : '\0';
									if (!IsChinese(chars[charIndex], nextChar))
									{
										fileContent.Add((byte)chars[charIndex]);
										contentLength++;
										fileInf.bytelen += 1;
									}
									else
									{
										//特殊字符处理
										byte[] data = System.Text.Encoding.GetEncoding("gb2312").GetBytes(chars[charIndex].ToString());

										if (data != null)
										{
											fileContent.Add(data[0]);
											fileContent.Add(data[1]);
											contentLength += 2;
											fileInf.bytelen += 2;
										}
									}
								}
								fileContent.Add((byte)0xA);
								contentLength += 1;
								//设置文字样式
								if (showBold)
								{
									fileInf.desreg = (byte)(fileInf.desreg | 0x01);
								}
								else if (showBottomLine)
								{
									fileInf.desreg = (byte)(fileInf.desreg | 0x02);
								}
								fileInfo.Add(fileInf);
								pitchnum++;
								existDraw = false;
								lastFontSize = 0;
								// The inner loop stops once the header total is reached, and the
								// check after it then ends the page loop as well, even if pages in
								// the range remain.
								if (pitchnum == fileCom.pitchnum)
								{
									break;
								}
							}
						}
						if (pitchnum == fileCom.pitchnum)
						{
							break;
						}
					}
					else 
					{

						// A multi-stage page is expanded into one entry per spreadsheet row. The
						// total is pageCopy plus the row count minus one, capped at 200; e.g. two
						// counted pages and 10 rows give 11.
						fileCom.pitchnum = (byte)Math.Min(pageCopy + ShareMemery.PrintExcel.ExcelData.Rows.Count - 1, 200); //最大文件个数
						{
							for (int index_excel = 0; index_excel < ShareMemery.PrintExcel.ExcelData.Rows.Count; index_excel++)
							{
								foreach (var subItem in pageVO.Items)
								{
									// The page's first text object is read from JSON again for
									// each row. A bound text object takes the current row index
									// before BindDbData fills its text, with the page's
									// IncludeTitle setting passed along.
									if (subItem.ClassName.Equals("Vellevia.LibCore.DrawObjects.DrawText"))
									{
										drawText = JsonConvert.DeserializeObject<DrawText>(subItem.Json);

										//绑定excel数据
										if (drawText.IsBdExcel)
										{
											drawText.RowIndex = index_excel;
											drawText.BindDbData(pageVO.IncludeTitle, 0);
										}
										else
										{
											drawText = JsonConvert.DeserializeObject<DrawText>(subItem.Json);
										}
										lastFontSize = (float)drawText.CurrentFontFormat.FontSize.Value;
										existDraw = true;
										break;
									}
								}

								// A row produces an entry only if a text object was found. The
								// header's Palie and Ziju are overwritten from that text each
								// time, so the last row written decides them.
								if(existDraw)
								{
									if (drawText != null)
									{
										if (drawText.FontFormat.HorizontalAlignment == HorizontalAlignment.Center)
											fileCom.Palie = 0;
										else if (drawText.FontFormat.HorizontalAlignment == HorizontalAlignment.Justify)
											fileCom.Palie = 1;

										//设置字空
										fileCom.Ziju = (byte)drawText.FontFormat.CharacterSpacing.Value;
									}

									FileInf_Struct fileInf = new FileInf_Struct();
									fileInf.stadr = (byte)pitchnum;
									fileInf.hao = (byte)pitchnum;
									fileInf.width = (byte)pageVO.PageLength;
									fileInf.repet = 1;
									fileInf.desreg = FindFontSize(lastFontSize);
									fileInf.desreg = (byte)(fileInf.desreg << 4); //字体大小占高四位

									if (drawText != null)
									{
										if (drawText.Orientation == Orientation.Vertical)
										{
											fileInf.desreg = (byte)(fileInf.desreg | 0x04);
										}
									}

									fileInf.bytelen = 0;
									if (drawText != null)
									{
										var fontEditBool = drawText.FontFormat.Underline;
										if (fontEditBool == true)
										{
											if (!underlineOff)
												showBottomLine = true;
										}
										else
										{
											showBottomLine = false;
											underlineOff = true;
										}
										var fontStyle = drawText.FontFormat.Effect;
										var fontEffect = FontEffect.Bold;
										if (fontStyle == fontEffect)
										{
											if (!boldOff)
												showBold = true;
										}
										else
										{
											showBold = false;
											boldOff = true;
										}
										char[] chars = drawText.Text.Replace("\n", " ").Replace("\r", " ").Trim('\0').ToCharArray();
										for (int charIndex = 0; charIndex < chars.Length; charIndex++)
										{
											char nextChar = charIndex + 1 < chars.Length ? chars[charIndex + 1] : '\0';
											if (!IsChinese(chars[charIndex], nextChar))
											{
												fileContent.Add((byte)chars[charIndex]);
												contentLength++;
												fileInf.bytelen += 1;
											}
											else
											{
												//特殊字符处理
												byte[] data = System.Text.Encoding.GetEncoding("gb2312").GetBytes(chars[charIndex].ToString());

												if (data != null)
												{
													fileContent.Add(data[0]);
													fileContent.Add(data[1]);
													contentLength += 2;
													fileInf.bytelen += 2;
												}
											}
										}
										fileContent.Add((byte)0xA);
										contentLength += 1;
									}
									//设置文字样式
									if (showBold)
									{
										fileInf.desreg = (byte)(fileInf.desreg | 0x01);
									}
									else if (showBottomLine)
									{
										fileInf.desreg = (byte)(fileInf.desreg | 0x02);
									}
									
									fileInfo.Add(fileInf);
									pitchnum++;
									existDraw = false;
									lastFontSize = 0;
								}

								// Rows stop at the header total or at 200 entries, whichever comes
								// first, but the page loop itself carries on.
								if(pitchnum==fileCom.pitchnum || pitchnum == 200)
								{
									break; //跳出循环---导出可打印文件个数
								}
							}
						}
					}
				}
				// A single 0x00 closes the whole stream and is counted in totallen.
				fileContent.Add((byte)0x00);
				contentLength += 1;
				fileCom.totallen = contentLength;

				// pitchnum counts the entries actually written. A count of zero, e.g. when every
				// counted page holds only non-text items, shows the warning instead of saving.
				if (pitchnum == 0)
				{
					MessageBox.Show(MultiLanguage.GetContorlText("无导出内容!"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					if (_currentActivatedPaintDocument == null)
						return;
					// SaveFileExport receives the bytes, the header, the entry list and the entry
					// count together.
					_currentActivatedPaintDocument.SaveFileExport(fileContent, fileCom, fileInfo, pitchnum);
				}
			}
		}
	}
}
