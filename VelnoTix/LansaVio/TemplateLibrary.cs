/*
 * A template picker with two tabs: official templates for the current printer series, grouped into
 * categories and subcategories, and personal .sef templates kept in the templates\Personal folder.
 * InitPrinterList builds the official grid and the category menu. The menu, the subcategory strip,
 * the search box and the query and reset buttons all rebuild that grid through it, using the
 * filters held in queryItem1 and queryItem2. The Tag of btnCommonTemplate records the active tab
 * and decides whether a search also refreshes the official grid. The confirm button opens the
 * selected template into the main window's active document and sets DialogResult to OK.
 */
using Newtonsoft.Json;
using VelnoTix.DialogForms;
using VelnoTix.Properties;
using VelnoTix.Utils;
using Vellevia.Forms.LansaVioUI;
using Vellevia.Forms.LansaVioUI.Forms;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Lansavio;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VelnoTix.LansaVio
{
	/// <summary>
	/// 模板库
	/// </summary>
	public class TemplateLibrary : Form
	{
		private Panel panelLeft;

		private Panel panelFIll;

		private Label labLeftHeader;

		private ControlBase btnsDirection;

		private BtnImg btnDIYTemplate;

		private BtnImg btnCommonTemplate;

		private BtnExt btnQuery;

		private TextBoxExSearch textSearch;

		private BtnExt btnClear;

		private Vellevia.Forms.LansaVioUI.ListView listView;

		private Vellevia.Forms.LansaVioUI.Menu menu;

		private BtnImg btnImg1;

		private Panel panel1;

		private BtnExt btnExt1;

		private Hearder hearder;

		private DIYListView diyListView;

		private UCSplitLine_H ucSplitLine_H3;

		private UCSplitLine_H ucSplitLine_H1;

		/// <summary>
		/// The import dialog. Its title, filter and selection mode are set again each time
		/// diyListView_SelectedItemEvent uses it.
		/// </summary>
		private OpenFileDialog openTemplate;

		/// <summary>
		/// Page models from official loads, searched by ID when the confirm button resolves an
		/// official selection.
		/// </summary>
		private List<PageModelData> allPageModelData = new List<PageModelData>();

		private BtnListView classNameList;

		/// <summary>
		/// Menu entries rebuilt by every InitPrinterList call: "All" first, then one entry per
		/// category in the order GetLabelKinds returns them.
		/// </summary>
		private List<Vellevia.Forms.LansaVioUI.MenuItemEntity> lstMenu = new List<Vellevia.Forms.LansaVioUI.MenuItemEntity>();

		/// <summary>
		/// The series passed to PrinterManager.GetLabelKinds. Because Load reads it, a caller can
		/// set it before showing the form.
		/// </summary>
		public PrinterSeries _currentPrinter = PrinterSeries.TP70;

		private ImageList imageList1;

		private string iconPath = Application.StartupPath + "//Resources//thumbnail//T50//";

		/// <summary>
		/// Maps a translated category name to the translated names of its subcategories. It stays
		/// null until a load returns categories, and only categories that have subcategories get an
		/// entry.
		/// </summary>
		private Dictionary<string, List<string>> _subKindNames = null;

		/// <summary>
		/// The label of the last menu item chosen. The value "All" stands for no category filter.
		/// Switching to the DIY tab empties it.
		/// </summary>
		private string queryItem1 = "";

		/// <summary>
		/// The subcategory chosen on the strip. Choosing a menu item or switching to the DIY tab
		/// resets it to empty.
		/// </summary>
		private string queryItem2 = "";

		private System.ComponentModel.IContainer components = null;

		public TemplateLibrary()
		{
			// Must run first, since every later line touches controls created here.
			InitializeComponent();
			FontSizUtil fontSizUtil = new FontSizUtil();
			fontSizUtil.FontSizeFormStyle(this);
			// The form is borderless, so the maximized bounds are limited to the primary screen's
			// working area to keep the taskbar visible.
			base.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
			base.WindowState = FormWindowState.Maximized;
			// Together with the three styles below, this makes the form paint through an
			// off-screen buffer, which reduces flicker when the grids redraw.
			base.DoubleBuffered = true;
			SetStyle(ControlStyles.UserPaint, value: true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, value: true);
			SetStyle(ControlStyles.DoubleBuffer, value: true);
			// The designer leaves both Tags as empty strings, while the search and query handlers
			// cast btnCommonTemplate.Tag to bool. These assignments must stay after
			// InitializeComponent, or that cast throws. The official tab starts active.
			btnCommonTemplate.Tag = true;
			btnDIYTemplate.Tag = false;
			((Control)(object)listView).SizeChanged += ListView_SizeChanged;
		}

		private void TemplateLibrary_Load(object sender, EventArgs e)
		{
			// Translate before measuring so BtnWidthMeasure sizes the buttons from the translated
			// captions.
			MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out var _);
			BtnWidthMeasure();
			// These values replace the designer's padding and tile sizes (150 by 143 for the
			// official grid, 204 wide for the DIY grid) before the first bind below.
			listView.Padding = new Padding(27, 0, 0, 45);
			listView.DataSources = null;
			diyListView.Padding1 = new Padding(27, 0, 0, 45);
			listView.SetWidth = 247;
			diyListView.SetWidth = 247;
			listView.SetHeight = 198;
			// With empty filters this is an unfiltered load, the only kind that fills
			// allPageModelData.
			InitPrinterList("", "", "");
			InitMenuItemList();
		}

		private void BtnWidthMeasure()
		{
			// The width before resizing, kept so the shift applied below can be measured.
			int width = btnQuery.Width;
			Graphics graphics = btnClear.CreateGraphics();
			int stringWidth = ControlHelper.GetStringWidth(btnClear.BtnText, graphics, btnClear.BtnFont);
			Graphics graphics2 = btnQuery.CreateGraphics();
			int stringWidth2 = ControlHelper.GetStringWidth(btnQuery.BtnText, graphics, btnQuery.BtnFont);
			// Both buttons get the width of the wider caption plus 20 px. For example, captions
			// measuring 40 and 52 give both buttons a width of 72.
			btnClear.Width = (btnQuery.Width = Math.Max(stringWidth + 20, stringWidth2 + 20));
			if (width <= btnQuery.Width)
			{
				// Moves btnQuery right by the amount it grew. A 70 px button widened to 72 shifts
				// right by 2.
				btnQuery.Location = new Point(btnQuery.Location.X + btnQuery.Width - width, btnQuery.Location.Y);
			}
			graphics.Dispose();
		}

		/// <summary>
		/// Rebuilds the official grid for the current printer series. An empty kindKey means
		/// every category. An empty subKindKey means every subcategory of the matched category. The
		/// name filter is a case-insensitive substring match.
		/// </summary>
		private void InitPrinterList(string kindKey = "", string subKindKey = "", string name = "")
		{
			lstMenu = new List<Vellevia.Forms.LansaVioUI.MenuItemEntity>();
			// The category tree for the current series. When it is null, templateItems stays null
			// and the method ends by showing the tip and binding null.
			List<LabelKindVO> labelKinds = PrinterManager.GetLabelKinds(new PrinterSerieVO
			{
				PrinterSerie = _currentPrinter
			}, false, "", "");
			List<Vellevia.Forms.LansaVioUI.ListView.DataSource> templateItems = null;
			if (labelKinds != null)
			{
				templateItems = new List<Vellevia.Forms.LansaVioUI.ListView.DataSource>();
				// Entry added so the menu can offer an unfiltered view. menu_SelectedItem maps a
				// query of "All" back to an empty kindKey.
				Vellevia.Forms.LansaVioUI.MenuItemEntity allMenuItem = new Vellevia.Forms.LansaVioUI.MenuItemEntity
				{
					Key = "All",
					Text = MultiLanguage.GetTemplateMenuContorlText("All", MultiLanguage.DefaultLanguage)
				};
				lstMenu.Add(allMenuItem);
				// Keys are the translated KindName, the same text the menu shows.
				// menu_SelectedItem looks up subcategories by that label.
				_subKindNames = new Dictionary<string, List<string>>();
				foreach (LabelKindVO kind in labelKinds)
				{
					// Names are translated in place, on the returned objects, before any
					// comparison. kindKey and subKindKey must therefore already be in translated
					// form to match.
					kind.KindName = MultiLanguage.GetTemplateMenuContorlText(kind.KindName, MultiLanguage.DefaultLanguage);
					kind.LanguageKey = MultiLanguage.GetTemplateMenuContorlText(kind.LanguageKey, MultiLanguage.DefaultLanguage);
					Vellevia.Forms.LansaVioUI.MenuItemEntity kindMenuItem = new Vellevia.Forms.LansaVioUI.MenuItemEntity
					{
						Key = kind.LanguageKey,
						Text = kind.KindName
					};
					lstMenu.Add(kindMenuItem);
					// A category with subcategories contributes only its subcategories'
					// PageModels. Its own PageModels list is not read on this path.
					if (kind.KindName2 != null && kind.KindName2.Count > 0)
					{
						List<string> subKindNames = new List<string>();
						foreach (LabelKindVO subKind in kind.KindName2)
						{
							subKind.KindName = MultiLanguage.GetTemplateMenuContorlText(subKind.KindName, MultiLanguage.DefaultLanguage);
							subKind.LanguageKey = MultiLanguage.GetTemplateMenuContorlText(subKind.LanguageKey, MultiLanguage.DefaultLanguage);
							subKindNames.Add(subKind.KindName);
							// When subKindKey is set but kindKey is empty, the category test below
							// fails, so no subcategory in any category contributes.
							if (!string.IsNullOrEmpty(subKindKey) || !string.IsNullOrEmpty(kindKey))
							{
								// A category is chosen by LanguageKey. Inside it, a subcategory
								// must match subKindKey exactly, unless subKindKey is empty.
								if (kind.LanguageKey.Equals(kindKey) && !string.IsNullOrEmpty(kindKey))
								{
									// Both keys given: only the one matching subcategory of the
									// one matching category is listed, still filtered by name.
									if (subKind.LanguageKey.Equals(subKindKey) && !string.IsNullOrEmpty(subKindKey))
									{
										foreach (PageModelData pageModel in subKind.PageModels)
										{
											if (!string.IsNullOrEmpty(name))
											{
												if (pageModel.Name.ToLower().Contains(name.ToLower()))
												{
													templateItems.Add(new Vellevia.Forms.LansaVioUI.ListView.DataSource
													{
														name = pageModel.Name,
														Id = pageModel.ID.ToString(),
														image = Application.StartupPath + "\\Resources\\thumbnail\\LansaVio\\T50\\" + pageModel.ImageKey
													});
												}
											}
											else
											{
												templateItems.Add(new Vellevia.Forms.LansaVioUI.ListView.DataSource
												{
													name = pageModel.Name,
													Id = pageModel.ID.ToString(),
													image = Application.StartupPath + "\\Resources\\thumbnail\\LansaVio\\T50\\" + pageModel.ImageKey
												});
											}
										}
									}
									else if (string.IsNullOrEmpty(subKindKey))
									{
										// Category given without a subcategory: every subcategory
										// of that category is listed.
										foreach (PageModelData pageModel in subKind.PageModels)
										{
											if (!string.IsNullOrEmpty(name))
											{
												if (pageModel.Name.ToLower().Contains(name.ToLower()))
												{
													templateItems.Add(new Vellevia.Forms.LansaVioUI.ListView.DataSource
													{
														name = pageModel.Name,
														Id = pageModel.ID.ToString(),
														image = Application.StartupPath + "\\Resources\\thumbnail\\LansaVio\\T50\\" + pageModel.ImageKey
													});
												}
											}
											else
											{
												templateItems.Add(new Vellevia.Forms.LansaVioUI.ListView.DataSource
												{
													name = pageModel.Name,
													Id = pageModel.ID.ToString(),
													image = Application.StartupPath + "\\Resources\\thumbnail\\LansaVio\\T50\\" + pageModel.ImageKey
												});
											}
										}
									}
								}
							}
							else if (!string.IsNullOrEmpty(name))
							{
								// No keys given, only a name: each subcategory of each category is
								// searched.
								foreach (PageModelData pageModel in subKind.PageModels)
								{
									if (pageModel.Name.ToLower().Contains(name.ToLower()))
									{
										templateItems.Add(new Vellevia.Forms.LansaVioUI.ListView.DataSource
										{
											name = pageModel.Name,
											Id = pageModel.ID.ToString(),
											image = Application.StartupPath + "\\Resources\\thumbnail\\LansaVio\\T50\\" + pageModel.ImageKey
										});
									}
								}
							}
							else
							{
								// No filters at all: each template is listed.
								foreach (PageModelData pageModel in subKind.PageModels)
								{
									// allPageModelData is filled only on an unfiltered load.
									// btnExt1 resolves the selected ID from it, so opening an
									// official template depends on such a load having run. Nothing
									// here clears it, and the lookup takes the first match.
									allPageModelData.Add(pageModel);
									templateItems.Add(new Vellevia.Forms.LansaVioUI.ListView.DataSource
									{
										name = pageModel.Name,
										Id = pageModel.ID.ToString(),
										image = Application.StartupPath + "\\Resources\\thumbnail\\LansaVio\\T50\\" + pageModel.ImageKey
									});
								}
							}
						}
						// Dictionary.Add throws ArgumentException if two categories translate to
						// the same KindName.
						_subKindNames.Add(kind.KindName, subKindNames);
					}
					else
					{
						// A category without subcategories is matched on LanguageKey alone.
						// subKindKey plays no part here.
						if (!string.IsNullOrEmpty(kindKey))
						{
							if (kind.LanguageKey.Equals(kindKey))
							{
								foreach (PageModelData pageModel in kind.PageModels)
								{
									if (!string.IsNullOrEmpty(name))
									{
										if (pageModel.Name.ToLower().Contains(name.ToLower()))
										{
											templateItems.Add(new Vellevia.Forms.LansaVioUI.ListView.DataSource
											{
												name = pageModel.Name,
												Id = pageModel.ID.ToString(),
												image = Application.StartupPath + "\\Resources\\thumbnail\\LansaVio\\T50\\" + pageModel.ImageKey
											});
										}
									}
									else
									{
										templateItems.Add(new Vellevia.Forms.LansaVioUI.ListView.DataSource
										{
											name = pageModel.Name,
											Id = pageModel.ID.ToString(),
											image = Application.StartupPath + "\\Resources\\thumbnail\\LansaVio\\T50\\" + pageModel.ImageKey
										});
									}
								}
							}
						}
						else if (!string.IsNullOrEmpty(name))
						{
							// No category filter, only a name: this category's templates are
							// searched directly.
							foreach (PageModelData pageModel in kind.PageModels)
							{
								if (pageModel.Name.ToLower().Contains(name.ToLower()))
								{
									templateItems.Add(new Vellevia.Forms.LansaVioUI.ListView.DataSource
									{
										name = pageModel.Name,
										Id = pageModel.ID.ToString(),
										image = Application.StartupPath + "\\Resources\\thumbnail\\LansaVio\\T50\\" + pageModel.ImageKey
									});
								}
							}
						}
						else
						{
							// Unfiltered case for a category without subcategories. Like the
							// subcategory path, it also feeds allPageModelData.
							foreach (PageModelData pageModel in kind.PageModels)
							{
								allPageModelData.Add(pageModel);
								templateItems.Add(new Vellevia.Forms.LansaVioUI.ListView.DataSource
								{
									name = pageModel.Name,
									Id = pageModel.ID.ToString(),
									image = Application.StartupPath + "\\Resources\\thumbnail\\LansaVio\\T50\\" + pageModel.ImageKey
								});
							}
						}
					}
				}
			}
			// The menu is bound only while it is empty. Later calls rebuild lstMenu without
			// rebinding, and switching to the DIY tab empties the menu so the next official load
			// binds it again.
			if (menu.DataSource == null || menu.DataSource.Count == 0)
			{
				menu.DataSource = lstMenu;
			}
			if (templateItems == null || templateItems.Count == 0)
			{
				// Shown for a null result as well as an empty one, for example when a name filter
				// matches nothing.
				FrmTips.ShowTips(this, MultiLanguage.GetContorlText("未查询到相关数据，请重新查询"), 2000, isShowCloseBut: false, ContentAlignment.MiddleCenter, null, TipsSizeMode.ByContent, new Size(300, 50));
			}
			// An empty result is still bound, so the grid clears behind the tip.
			listView.DataSources = templateItems;
		}

		private void InitMenuItemList()
		{
		}

		private void ListView_SizeChanged(object sender, EventArgs e)
		{
			// Assigns the current sources back so the controls' setters run again at the new size.
			listView.DataSources = listView.DataSources;
			menu.DataSource = menu.DataSource;
		}

		private void btnCommonTemplate_BtnClick(object sender, EventArgs e)
		{
			classNameList.Visible = true;
			// These Tag values are read by btnQuery_BtnClick and textSearch_SearchClick to decide
			// whether the official grid is reloaded.
			btnCommonTemplate.Tag = true;
			btnDIYTemplate.Tag = false;
			btnCommonTemplate.FillColor = Color.White;
			btnDIYTemplate.FillColor = Color.Transparent;
			listView.Visible = true;
			diyListView.Visible = false;
			menu.Visible = true;
			// queryItem1 and queryItem2 are left as they were, so this reload is unfiltered while
			// later searches reuse the earlier filters. The DIY tab emptied the menu, so this call
			// binds it again.
			InitPrinterList("", "", "");
			InitMenuItemList();
		}

		private void btnDIYTemplate_BtnClick(object sender, EventArgs e)
		{
			btnCommonTemplate.Tag = false;
			btnDIYTemplate.Tag = true;
			queryItem1 = "";
			queryItem2 = "";
			btnCommonTemplate.FillColor = Color.Transparent;
			btnDIYTemplate.FillColor = Color.White;
			listView.Visible = false;
			diyListView.Visible = true;
			menu.Visible = false;
			classNameList.Visible = false;
			// An empty query lists every personal template.
			InitDIYTemplate("");
			// An empty list, not null, still passes the Count == 0 test in InitPrinterList, so the
			// menu is bound again on the next official load.
			menu.DataSource = new List<Vellevia.Forms.LansaVioUI.MenuItemEntity>();
		}

		private void listView_SelectedItemEvent(object sender, EventArgs e)
		{
			// Choosing an official item clears the DIY selection, so at most one list holds a
			// selection.
			diyListView.SelectedSource = new List<string>();
			SetBtnColor();
		}

		private void menu_SelectedItem(object sender, EventArgs e)
		{
			// The sender is the clicked MenuParentItem. Its LabelText is the translated text the
			// menu shows, the same text used as the _subKindNames key.
			MenuParentItem menuParentItem = sender as MenuParentItem;
			queryItem1 = menuParentItem.LabelText;
			queryItem2 = "";
			// When no category has subcategories, the strip is left untouched and only the grid
			// reloads.
			if (_subKindNames != null && _subKindNames.Count > 0)
			{
				if (_subKindNames.ContainsKey(menuParentItem.LabelText))
				{
					List<string> subKindNames = _subKindNames[menuParentItem.LabelText];
					if (subKindNames != null)
					{
						// The selection is cleared before new data is bound, so no stale
						// subcategory appears selected.
						classNameList.SelectedSource = "";
						classNameList.DataSource = subKindNames;
						// For a category with subcategories, the strip shows them with no
						// selection, and the query runs across all of them.
						InitPrinterList((queryItem1 == "All") ? "" : queryItem1, "", textSearch.InputText);
						return;
					}
				}
				else
				{
					// A category without subcategories empties the strip.
					classNameList.DataSource = null;
				}
			}
			// "All" is the menu key for no category filter.
			InitPrinterList((queryItem1 == "All") ? "" : queryItem1, "", textSearch.InputText);
		}

		private void btnQuery_BtnClick(object sender, EventArgs e)
		{
			if ((bool)btnCommonTemplate.Tag)
			{
				// queryItem2 keeps any subcategory chosen on the strip, so a search stays inside
				// it.
				InitPrinterList((queryItem1 == "All") ? "" : queryItem1, queryItem2, textSearch.InputText);
			}
			// The DIY list is refreshed on every query, whichever tab is showing.
			InitDIYTemplate(textSearch.InputText);
		}

		private void btnClear_BtnClick(object sender, EventArgs e)
		{
			// Reset clears only the search text. The category and subcategory filters stay, and
			// only the official grid reloads, even when the DIY tab is showing.
			textSearch.InputText = "";
			InitPrinterList((queryItem1 == "All") ? "" : queryItem1, queryItem2, "");
		}

		private void btnImg1_BtnClick(object sender, EventArgs e)
		{
			// The back button sets OK without opening anything.
			base.DialogResult = DialogResult.OK;
		}

		private void listView_DoubleClickItemEvent(object sender, EventArgs e)
		{
		}

		private void btnExt1_BtnClick(object sender, EventArgs e)
		{
			// The confirm button does nothing until some item is selected.
			if ((listView.SelectedSource == null && diyListView.SelectedSource == null) || (diyListView.SelectedSource.Count == 0 && listView.SelectedSource.Count == 0))
			{
				return;
			}
			// With no active document the click does nothing, and the dialog stays open.
			if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
			{
				// An official selection wins if both lists somehow hold one.
				if (listView.SelectedSource != null && listView.SelectedSource.Count != 0)
				{
					// Selected ids are the strings that InitPrinterList built with ID.ToString().
					PageModelData pageModelData = allPageModelData.Where((PageModelData x) => x.ID.Equals(listView.SelectedSource[0])).FirstOrDefault();
					bool opened = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.OpenProject(pageModelData.TemplateFilePath, null);
					base.DialogResult = DialogResult.OK;
					return;
				}
				if (diyListView.SelectedSource != null && diyListView.SelectedSource.Count != 0)
				{
					// DIY ids are file names relative to templates\Personal.
					bool openedPersonal = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.OpenProject(Application.StartupPath + "\\templates\\Personal\\" + diyListView.SelectedSource[0], null);
					base.DialogResult = DialogResult.OK;
					return;
				}
			}
		}

		private void diyListView_SelectedItemEvent(object sender, EventArgs e)
		{
			// Any sender other than a DIYListViewItem starts the import path.
			if (!(sender is DIYListViewItem))
			{
				// The dialog lists only .sef files.
				openTemplate.Multiselect = false;
				openTemplate.Title = "请选择模板文件";
				openTemplate.Filter = "(*.sef)|*.sef";
				if (openTemplate.ShowDialog() == DialogResult.OK)
				{
					string personalDir = Application.StartupPath + "\\templates\\Personal\\";
					string fileName = openTemplate.FileName;
					string safeFileName = openTemplate.SafeFileName;
					// The file is first opened into the current document. It is copied into the
					// personal folder only if that open succeeds.
					if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.OpenProject(fileName, null))
					{
						// The chosen file is read again and parsed as JSON into a ProjectVO. The
						// saved copy is serialized from this object, not copied byte for byte.
						ProjectVO projectVO = JsonConvert.DeserializeObject<ProjectVO>(File.ReadAllText(fileName));
						PrintPreviewForm printPreviewForm = new PrintPreviewForm(projectVO);
						bool error;
						// The first image in this list becomes the preview tile. If no images come
						// back, the copy is saved without a preview and keeps its ImageKey as it
						// was in the file.
						List<Image> source = printPreviewForm.BuildPrintImageTemplateList(out error);
						if (source != null && source.Count > 0)
						{
							// Drops the last four characters, the ".sef" enforced by the dialog
							// filter. "Box.sef" gives a "Box.png" preview.
							string templateName = safeFileName.Substring(0, safeFileName.Length - 4);
							string filename = Application.StartupPath + "\\templates\\Personal\\" + templateName + ".png";
							// Saves under the same base name as the copy, matching the preview
							// path that InitDIYTemplate builds from the display name.
							source.ElementAt(0).Save(filename);
							// Set before serializing so the saved copy refers to its preview.
							projectVO.PageModel.ImageKey = templateName + ".png";
						}
						string projectJson = JsonConvert.SerializeObject(projectVO);
						try
						{
							// WriteAllText replaces any personal template with the same file name.
							File.WriteAllText(personalDir + safeFileName, projectJson, Encoding.UTF8);
							// Only reached when the copy was written. The path passed is the copy
							// in the personal folder.
							HistoryManager.Push(personalDir + safeFileName);
							InitDIYTemplate("");
							openTemplate.Dispose();
							base.DialogResult = DialogResult.OK;
							return;
						}
						catch (Exception)
						{
							openTemplate.Dispose();
							base.DialogResult = DialogResult.OK;
							return;
						}
					}
					// Reached when OpenProject returns false. Nothing is copied, the dialog stays
					// open, and the confirm button colour is not refreshed.
					return;
				}
				// Reached only when the file dialog is cancelled.
				openTemplate.Dispose();
			}
			else
			{
				// A tile click clears the official selection, the mirror of
				// listView_SelectedItemEvent.
				listView.SelectedSource = new List<string>();
			}
			SetBtnColor();
		}

		private void InitDIYTemplate(string query = "")
		{
			List<Vellevia.Forms.LansaVioUI.DIYListView.DataSource> templateItems = null;
			diyListView.DataSources = null;
			diyListView.IsDiy = false;
			// The match is on the extension containing ".sef", so longer extensions that include
			// it also pass.
			List<string> templateFiles = (from f in Directory.GetFiles(Application.StartupPath + "\\templates\\Personal")
				where Path.GetExtension(f).Contains(".sef")
				select Path.GetFileName(f)).ToList();
			// For an empty folder, a placeholder list is bound here and then replaced by the list
			// built below, which also starts with the "new" tile.
			if (templateFiles == null || templateFiles.Count == 0)
			{
				templateItems = new List<Vellevia.Forms.LansaVioUI.DIYListView.DataSource>();
				templateItems.Add(new Vellevia.Forms.LansaVioUI.DIYListView.DataSource
				{
					name = "新建自定义",
					Id = "new",
					image = ""
				});
				diyListView.DataSources = templateItems;
			}
			templateItems = new List<Vellevia.Forms.LansaVioUI.DIYListView.DataSource>();
			// The "new" tile is always first, so the user can import even from an empty folder.
			templateItems.Add(new Vellevia.Forms.LansaVioUI.DIYListView.DataSource
			{
				name = "新建自定义",
				Id = "new",
				image = "ktDIYIcon.png"
			});
			foreach (string item in templateFiles)
			{
				// The DIY search is a case-sensitive substring match on the full file name,
				// extension included.
				if (string.IsNullOrEmpty(query) || item.Contains(query))
				{
					// The display name drops the extension. "a.b.sef" shows as "a.b" with
					// preview "a.b.png".
					string displayName = Path.GetFileNameWithoutExtension(item);
					// Id keeps the full file name, because btnExt1 joins it to the Personal folder
					// path to open the file.
					templateItems.Add(new Vellevia.Forms.LansaVioUI.DIYListView.DataSource
					{
						name = displayName,
						Id = item,
						image = Application.StartupPath + "\\templates\\Personal\\" + displayName + ".png"
					});
				}
			}
			if (templateItems.Count == 0)
			{
				FrmTips.ShowTips(this, MultiLanguage.GetContorlText("未查询到相关数据，请重新查询"), 2000, isShowCloseBut: false, ContentAlignment.TopCenter, null, TipsSizeMode.ByContent, new Size(300, 50));
			}
			// The new list replaces whatever was bound, including the placeholder from the
			// empty-folder branch.
			diyListView.DataSources = templateItems;
		}

		private void diyListView_btnDeleteClickItemEvent(object sender, EventArgs e)
		{
			// The handler relies on the sender being the tile whose delete button was pressed.
			DIYListViewItem dIYListViewItem = sender as DIYListViewItem;
			// The prompt is the translated question followed by the tile's display text.
			if (FrmDialog.ShowDialog(this, MultiLanguage.GetContorlText("是否删除当前") + dIYListViewItem.DataSourceText, MultiLanguage.GetContorlText("删除"), AutoSize: false) == DialogResult.OK)
			{
				// The paths are built from the display text. File.Delete does not throw when the
				// file is already gone.
				File.Delete(Application.StartupPath + "\\templates\\Personal\\" + dIYListViewItem.DataSourceText + ".png");
				// For a tile named "Box" this removes Box.png and Box.sef, then reloads the list
				// with no filter.
				File.Delete(Application.StartupPath + "\\templates\\Personal\\" + dIYListViewItem.DataSourceText + ".sef");
				InitDIYTemplate("");
			}
		}

		private void diyListView_btnUpdatelickItemEvent(object sender, EventArgs e)
		{
		}

		private void TemplateLibrary_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void classNameList_SelectedItemEvent(object sender, EventArgs e)
		{
			// The subcategory is kept so later searches and resets stay inside it.
			queryItem2 = classNameList.SelectedSource;
			// The category comes from the last menu choice, so the subcategory is looked up inside
			// that category.
			InitPrinterList(queryItem1, classNameList.SelectedSource, textSearch.InputText);
		}

		private void SetBtnColor()
		{
			if ((listView.SelectedSource == null && diyListView.SelectedSource == null) || (diyListView.SelectedSource.Count == 0 && listView.SelectedSource.Count == 0))
			{
				// Grey marks the confirm button as having nothing to open. Blue, the query
				// button's fill, marks it ready.
				btnExt1.FillColor = Color.FromArgb(231, 231, 231);
				btnExt1.BtnForeColor = Color.FromArgb(194, 194, 194);
			}
			else
			{
				btnExt1.FillColor = Color.FromArgb(8, 102, 222);
				btnExt1.BtnForeColor = Color.White;
			}
		}

		private void textSearch_SearchClick(object sender, EventArgs e)
		{
			// The same path as btnQuery_BtnClick, triggered by the search box's own button. The
			// DIY list is searched with the same text.
			if ((bool)btnCommonTemplate.Tag)
			{
				InitPrinterList((queryItem1 == "All") ? "" : queryItem1, queryItem2, textSearch.InputText);
			}
			InitDIYTemplate(textSearch.InputText);
		}

		protected override void Dispose(bool disposing)
		{
			// components owns only the ImageList. Child controls are disposed by the base Form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls and wires their events. The header is docked at the
		/// top and the bottom panel holds the confirm button. The left panel holds the tab buttons
		/// and the category menu. The right panel holds the search row, the subcategory strip and
		/// the two grids, with the DIY grid starting hidden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VelnoTix.LansaVio.TemplateLibrary));
			this.panelLeft = new System.Windows.Forms.Panel();
			this.btnImg1 = new Vellevia.Forms.LansaVioUI.BtnImg();
			this.menu = new Vellevia.Forms.LansaVioUI.Menu();
			this.btnsDirection = new Vellevia.Forms.LansaVioUI.ControlBase();
			this.btnDIYTemplate = new Vellevia.Forms.LansaVioUI.BtnImg();
			this.btnCommonTemplate = new Vellevia.Forms.LansaVioUI.BtnImg();
			this.labLeftHeader = new System.Windows.Forms.Label();
			this.panelFIll = new System.Windows.Forms.Panel();
			this.classNameList = new Vellevia.Forms.LansaVioUI.BtnListView();
			this.ucSplitLine_H1 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
			this.diyListView = new Vellevia.Forms.LansaVioUI.DIYListView();
			this.listView = new Vellevia.Forms.LansaVioUI.ListView();
			this.btnQuery = new Vellevia.Forms.LansaVioUI.BtnExt();
			this.textSearch = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
			this.btnClear = new Vellevia.Forms.LansaVioUI.BtnExt();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ucSplitLine_H3 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
			this.btnExt1 = new Vellevia.Forms.LansaVioUI.BtnExt();
			this.openTemplate = new System.Windows.Forms.OpenFileDialog();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.hearder = new Vellevia.Forms.LansaVioUI.Hearder();
			this.panelLeft.SuspendLayout();
			this.btnsDirection.SuspendLayout();
			this.panelFIll.SuspendLayout();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.panelLeft.Controls.Add(this.btnImg1);
			this.panelLeft.Controls.Add(this.menu);
			this.panelLeft.Controls.Add(this.btnsDirection);
			this.panelLeft.Controls.Add(this.labLeftHeader);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 45);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(203, 541);
			this.panelLeft.TabIndex = 1;
			this.btnImg1.BackColor = System.Drawing.Color.Transparent;
			this.btnImg1.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnImg1.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnImg1.BtnFont = new System.Drawing.Font("微软雅黑", 17f);
			this.btnImg1.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.btnImg1.BtnText = "";
			this.btnImg1.ConerRadius = 5;
			this.btnImg1.EnabledMouseEffect = false;
			this.btnImg1.FillColor = System.Drawing.Color.Transparent;
			this.btnImg1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.btnImg1.Image = VelnoTix.Properties.Resources.ktCommonBack;
			this.btnImg1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnImg1.ImageFontIcons = null;
			this.btnImg1.IsChecked = false;
			this.btnImg1.IsRadius = true;
			this.btnImg1.IsShowRect = true;
			this.btnImg1.IsShowTips = false;
			this.btnImg1.LineShow = false;
			this.btnImg1.Location = new System.Drawing.Point(12, 12);
			this.btnImg1.Name = "btnImg1";
			this.btnImg1.RectColor = System.Drawing.Color.Transparent;
			this.btnImg1.RectWidth = 1;
			this.btnImg1.Size = new System.Drawing.Size(20, 20);
			this.btnImg1.TabIndex = 21;
			this.btnImg1.Tag = "后退";
			this.btnImg1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnImg1.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
			this.btnImg1.TipsText = "";
			this.btnImg1.BtnClick += new System.EventHandler(btnImg1_BtnClick);
			this.menu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.menu.AutoScroll = true;
			this.menu.BackColor = System.Drawing.Color.Transparent;
			this.menu.ChildrenItemStyles = null;
			this.menu.ChildrenItemType = typeof(Vellevia.Forms.LansaVioUI.MenuChildrenItem);
			this.menu.DataSource = null;
			this.menu.Font = new System.Drawing.Font("Arial", 11f);
			this.menu.ForeColor = System.Drawing.Color.White;
			this.menu.IsShowFirstItem = true;
			this.menu.IsTemplate = true;
			this.menu.ItemHeight = -1;
			this.menu.Location = new System.Drawing.Point(0, 87);
			this.menu.MenuStyle = Vellevia.Forms.LansaVioUI.MenuStyle.ExpandSelList;
			this.menu.Name = "menu";
			this.menu.ParentItemStyles = null;
			this.menu.ParentItemType = typeof(Vellevia.Forms.LansaVioUI.MenuParentItem);
			this.menu.SelectIndex = 2;
			this.menu.Size = new System.Drawing.Size(203, 449);
			this.menu.TabIndex = 17;
			this.menu.SelectedItem += new System.EventHandler(menu_SelectedItem);
			this.btnsDirection.ConerRadius = 8;
			this.btnsDirection.Controls.Add(this.btnDIYTemplate);
			this.btnsDirection.Controls.Add(this.btnCommonTemplate);
			this.btnsDirection.FillColor = System.Drawing.Color.WhiteSmoke;
			this.btnsDirection.IsRadius = true;
			this.btnsDirection.IsShowRect = false;
			this.btnsDirection.Location = new System.Drawing.Point(0, 49);
			this.btnsDirection.Name = "btnsDirection";
			this.btnsDirection.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.btnsDirection.RectWidth = 1;
			this.btnsDirection.Size = new System.Drawing.Size(203, 35);
			this.btnsDirection.TabIndex = 16;
			this.btnDIYTemplate.BackColor = System.Drawing.Color.Transparent;
			this.btnDIYTemplate.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnDIYTemplate.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnDIYTemplate.BtnFont = new System.Drawing.Font("Arial", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnDIYTemplate.BtnForeColor = System.Drawing.Color.Black;
			this.btnDIYTemplate.BtnText = "我的模板";
			this.btnDIYTemplate.ConerRadius = 5;
			this.btnDIYTemplate.EnabledMouseEffect = false;
			this.btnDIYTemplate.FillColor = System.Drawing.Color.Transparent;
			this.btnDIYTemplate.Font = new System.Drawing.Font("Arial", 9f);
			this.btnDIYTemplate.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.btnDIYTemplate.Image = null;
			this.btnDIYTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnDIYTemplate.ImageFontIcons = null;
			this.btnDIYTemplate.IsChecked = false;
			this.btnDIYTemplate.IsRadius = true;
			this.btnDIYTemplate.IsShowRect = true;
			this.btnDIYTemplate.IsShowTips = false;
			this.btnDIYTemplate.LineShow = false;
			this.btnDIYTemplate.Location = new System.Drawing.Point(104, 4);
			this.btnDIYTemplate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnDIYTemplate.Name = "btnDIYTemplate";
			this.btnDIYTemplate.RectColor = System.Drawing.Color.Transparent;
			this.btnDIYTemplate.RectWidth = 1;
			this.btnDIYTemplate.Size = new System.Drawing.Size(90, 26);
			this.btnDIYTemplate.TabIndex = 5;
			this.btnDIYTemplate.Tag = "";
			this.btnDIYTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnDIYTemplate.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
			this.btnDIYTemplate.TipsText = "";
			this.btnDIYTemplate.BtnClick += new System.EventHandler(btnDIYTemplate_BtnClick);
			this.btnCommonTemplate.BackColor = System.Drawing.Color.Transparent;
			this.btnCommonTemplate.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCommonTemplate.BtnBackColor = System.Drawing.Color.Transparent;
			this.btnCommonTemplate.BtnFont = new System.Drawing.Font("Arial", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnCommonTemplate.BtnForeColor = System.Drawing.Color.Black;
			this.btnCommonTemplate.BtnText = "官方模板";
			this.btnCommonTemplate.ConerRadius = 5;
			this.btnCommonTemplate.EnabledMouseEffect = false;
			this.btnCommonTemplate.FillColor = System.Drawing.Color.White;
			this.btnCommonTemplate.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.btnCommonTemplate.Image = null;
			this.btnCommonTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCommonTemplate.ImageFontIcons = null;
			this.btnCommonTemplate.IsChecked = false;
			this.btnCommonTemplate.IsRadius = true;
			this.btnCommonTemplate.IsShowRect = true;
			this.btnCommonTemplate.IsShowTips = false;
			this.btnCommonTemplate.LineShow = false;
			this.btnCommonTemplate.Location = new System.Drawing.Point(8, 4);
			this.btnCommonTemplate.Name = "btnCommonTemplate";
			this.btnCommonTemplate.RectColor = System.Drawing.Color.Transparent;
			this.btnCommonTemplate.RectWidth = 1;
			this.btnCommonTemplate.Size = new System.Drawing.Size(90, 26);
			this.btnCommonTemplate.TabIndex = 4;
			this.btnCommonTemplate.Tag = "";
			this.btnCommonTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCommonTemplate.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
			this.btnCommonTemplate.TipsText = "";
			this.btnCommonTemplate.BtnClick += new System.EventHandler(btnCommonTemplate_BtnClick);
			this.labLeftHeader.Font = new System.Drawing.Font("Arial", 13f);
			this.labLeftHeader.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
			this.labLeftHeader.Location = new System.Drawing.Point(38, 13);
			this.labLeftHeader.Name = "labLeftHeader";
			this.labLeftHeader.Size = new System.Drawing.Size(134, 21);
			this.labLeftHeader.TabIndex = 11;
			this.labLeftHeader.Text = "模板中心";
			this.labLeftHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.panelFIll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panelFIll.Controls.Add(this.classNameList);
			this.panelFIll.Controls.Add(this.ucSplitLine_H1);
			this.panelFIll.Controls.Add(this.diyListView);
			this.panelFIll.Controls.Add(this.listView);
			this.panelFIll.Controls.Add(this.btnQuery);
			this.panelFIll.Controls.Add(this.textSearch);
			this.panelFIll.Controls.Add(this.btnClear);
			this.panelFIll.Location = new System.Drawing.Point(203, 48);
			this.panelFIll.Name = "panelFIll";
			this.panelFIll.Size = new System.Drawing.Size(791, 537);
			this.panelFIll.TabIndex = 2;
			this.classNameList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.classNameList.DataSource = null;
			this.classNameList.IsFrame = false;
			this.classNameList.IsMultiple = false;
			this.classNameList.ItemType = typeof(Vellevia.Forms.LansaVioUI.BtnListViewItem);
			this.classNameList.Location = new System.Drawing.Point(24, 58);
			this.classNameList.Margin = new System.Windows.Forms.Padding(0);
			this.classNameList.Name = "classNameList";
			this.classNameList.PaddingItem = new System.Windows.Forms.Padding(0, 0, 30, 0);
			this.classNameList.RadiusNum = 18;
			this.classNameList.SelectedSource = "";
			this.classNameList.SelFillColor = System.Drawing.Color.FromArgb(8, 102, 222);
			this.classNameList.Size = new System.Drawing.Size(764, 40);
			this.classNameList.TabIndex = 25;
			this.classNameList.SelectedItemEvent += new System.EventHandler(classNameList_SelectedItemEvent);
			this.ucSplitLine_H1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.ucSplitLine_H1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.ucSplitLine_H1.Location = new System.Drawing.Point(2, 3);
			this.ucSplitLine_H1.Name = "ucSplitLine_H1";
			this.ucSplitLine_H1.Size = new System.Drawing.Size(1, 527);
			this.ucSplitLine_H1.TabIndex = 24;
			this.ucSplitLine_H1.TabStop = false;
			this.diyListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.diyListView.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.diyListView.DataSources = null;
			this.diyListView.IsDiy = true;
			this.diyListView.IsMultiple = false;
			this.diyListView.ItemType = typeof(Vellevia.Forms.LansaVioUI.DIYListViewItem);
			this.diyListView.Location = new System.Drawing.Point(6, 93);
			this.diyListView.Name = "diyListView";
			this.diyListView.Padding1 = new System.Windows.Forms.Padding(70, 0, 0, 20);
			this.diyListView.SelectedSource = (System.Collections.Generic.List<string>)resources.GetObject("diyListView.SelectedSource");
			this.diyListView.SetHeight = 160;
			this.diyListView.SetWidth = 204;
			this.diyListView.Size = new System.Drawing.Size(782, 439);
			this.diyListView.TabIndex = 21;
			this.diyListView.Visible = false;
			this.diyListView.SelectedItemEvent += new System.EventHandler(diyListView_SelectedItemEvent);
			this.diyListView.btnDeleteClickItemEvent += new System.EventHandler(diyListView_btnDeleteClickItemEvent);
			this.diyListView.btnUpdatelickItemEvent += new System.EventHandler(diyListView_btnUpdatelickItemEvent);
			this.listView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.listView.DataSources = null;
			this.listView.IsMultiple = false;
			this.listView.IsSelect = true;
			this.listView.IsShowIcon = false;
			this.listView.ItemType = typeof(Vellevia.Forms.LansaVioUI.ListViewItem);
			this.listView.Location = new System.Drawing.Point(24, 128);
			this.listView.Name = "listView";
			this.listView.SelectedSource = (System.Collections.Generic.List<string>)resources.GetObject("listView.SelectedSource");
			this.listView.SetHeight = 143;
			this.listView.SetLabelText = 37;
			this.listView.SetWidth = 150;
			this.listView.Size = new System.Drawing.Size(737, 404);
			this.listView.TabIndex = 20;
			this.listView.SelectedItemEvent += new System.EventHandler(listView_SelectedItemEvent);
			this.listView.DoubleClickItemEvent += new System.EventHandler(listView_DoubleClickItemEvent);
			this.btnQuery.BackColor = System.Drawing.Color.White;
			this.btnQuery.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnQuery.BtnBackColor = System.Drawing.Color.White;
			this.btnQuery.BtnFont = new System.Drawing.Font("Arial", 11f);
			this.btnQuery.BtnForeColor = System.Drawing.Color.White;
			this.btnQuery.BtnText = "查询";
			this.btnQuery.ConerRadius = 5;
			this.btnQuery.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.btnQuery.EnabledMouseEffect = false;
			this.btnQuery.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
			this.btnQuery.IsChecked = false;
			this.btnQuery.IsRadius = true;
			this.btnQuery.IsShowRect = false;
			this.btnQuery.IsShowTips = false;
			this.btnQuery.Location = new System.Drawing.Point(404, 15);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.RectColor = System.Drawing.Color.Silver;
			this.btnQuery.RectWidth = 1;
			this.btnQuery.Size = new System.Drawing.Size(70, 33);
			this.btnQuery.TabIndex = 19;
			this.btnQuery.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
			this.btnQuery.TipsText = "";
			this.btnQuery.BtnClick += new System.EventHandler(btnQuery_BtnClick);
			this.textSearch.BackColor = System.Drawing.Color.Transparent;
			this.textSearch.ConerRadius = 10;
			this.textSearch.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.textSearch.DecLength = 2;
			this.textSearch.FillColor = System.Drawing.Color.Empty;
			this.textSearch.FocusBorderColor = System.Drawing.Color.Gray;
			this.textSearch.Font1 = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.textSearch.InputText = "";
			this.textSearch.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Ordinary;
			this.textSearch.IsFocusColor = true;
			this.textSearch.IsRadius = true;
			this.textSearch.IsShowRect = true;
			this.textSearch.IsShowSearchBtn = true;
			this.textSearch.Location = new System.Drawing.Point(24, 15);
			this.textSearch.MaxValue = new decimal(new int[4] { 1000000, 0, 0, 0 });
			this.textSearch.MinValue = new decimal(new int[4] { 1000000, 0, 0, -2147483648 });
			this.textSearch.Name = "textSearch";
			this.textSearch.PasswordChar = '\0';
			this.textSearch.PromptColor = System.Drawing.Color.Gray;
			this.textSearch.PromptFont = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.textSearch.PromptText = "";
			this.textSearch.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.textSearch.RectWidth = 1;
			this.textSearch.RegexPattern = "";
			this.textSearch.Size = new System.Drawing.Size(249, 31);
			this.textSearch.TabIndex = 17;
			this.textSearch.Tag = "请输入关键词搜索";
			this.textSearch.SearchClick += new System.EventHandler(textSearch_SearchClick);
			this.btnClear.BackColor = System.Drawing.Color.White;
			this.btnClear.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnClear.BtnBackColor = System.Drawing.Color.White;
			this.btnClear.BtnFont = new System.Drawing.Font("Arial", 11f);
			this.btnClear.BtnForeColor = System.Drawing.Color.FromArgb(8, 102, 222);
			this.btnClear.BtnText = "重置";
			this.btnClear.ConerRadius = 5;
			this.btnClear.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.btnClear.EnabledMouseEffect = false;
			this.btnClear.FillColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.btnClear.IsChecked = false;
			this.btnClear.IsRadius = true;
			this.btnClear.IsShowRect = true;
			this.btnClear.IsShowTips = false;
			this.btnClear.Location = new System.Drawing.Point(316, 14);
			this.btnClear.Name = "btnClear";
			this.btnClear.RectColor = System.Drawing.Color.FromArgb(227, 228, 231);
			this.btnClear.RectWidth = 1;
			this.btnClear.Size = new System.Drawing.Size(70, 33);
			this.btnClear.TabIndex = 18;
			this.btnClear.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
			this.btnClear.TipsText = "";
			this.btnClear.BtnClick += new System.EventHandler(btnClear_BtnClick);
			this.panel1.Controls.Add(this.ucSplitLine_H3);
			this.panel1.Controls.Add(this.btnExt1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 586);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(994, 61);
			this.panel1.TabIndex = 3;
			this.ucSplitLine_H3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ucSplitLine_H3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.ucSplitLine_H3.Location = new System.Drawing.Point(0, 0);
			this.ucSplitLine_H3.Name = "ucSplitLine_H3";
			this.ucSplitLine_H3.Size = new System.Drawing.Size(994, 1);
			this.ucSplitLine_H3.TabIndex = 24;
			this.ucSplitLine_H3.TabStop = false;
			this.btnExt1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnExt1.BackColor = System.Drawing.Color.White;
			this.btnExt1.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnExt1.BtnBackColor = System.Drawing.Color.White;
			this.btnExt1.BtnFont = new System.Drawing.Font("Arial", 13f);
			this.btnExt1.BtnForeColor = System.Drawing.Color.FromArgb(194, 194, 194);
			this.btnExt1.BtnText = "确认";
			this.btnExt1.ConerRadius = 5;
			this.btnExt1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.btnExt1.EnabledMouseEffect = false;
			this.btnExt1.FillColor = System.Drawing.Color.FromArgb(231, 231, 231);
			this.btnExt1.IsChecked = false;
			this.btnExt1.IsRadius = true;
			this.btnExt1.IsShowRect = false;
			this.btnExt1.IsShowTips = false;
			this.btnExt1.Location = new System.Drawing.Point(395, 9);
			this.btnExt1.Name = "btnExt1";
			this.btnExt1.RectColor = System.Drawing.Color.Silver;
			this.btnExt1.RectWidth = 1;
			this.btnExt1.Size = new System.Drawing.Size(300, 45);
			this.btnExt1.TabIndex = 20;
			this.btnExt1.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
			this.btnExt1.TipsText = "";
			this.btnExt1.BtnClick += new System.EventHandler(btnExt1_BtnClick);
			this.openTemplate.FileName = "openTemplate";
			this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Business.png");
			this.imageList1.Images.SetKeyName(1, "BusinessNo.png");
			this.imageList1.Images.SetKeyName(2, "Commercial retail.png");
			this.imageList1.Images.SetKeyName(3, "Commercial retailNo.png");
			this.imageList1.Images.SetKeyName(4, "Communication Power.png");
			this.imageList1.Images.SetKeyName(5, "Communication PowerNo.png");
			this.imageList1.Images.SetKeyName(6, "Cultural Education.png");
			this.imageList1.Images.SetKeyName(7, "Cultural EducationNo.png");
			this.imageList1.Images.SetKeyName(8, "Lifestyle.png");
			this.imageList1.Images.SetKeyName(9, "LifestyleNo.png");
			this.imageList1.Images.SetKeyName(10, "Slogan.png");
			this.imageList1.Images.SetKeyName(11, "SloganNo.png");
			this.imageList1.Images.SetKeyName(12, "Techo.png");
			this.imageList1.Images.SetKeyName(13, "TechoNo.png");
			this.hearder.BackColor = System.Drawing.Color.WhiteSmoke;
			this.hearder.ConerRadius = 24;
			this.hearder.Dock = System.Windows.Forms.DockStyle.Top;
			this.hearder.FillColor = System.Drawing.Color.Transparent;
			this.hearder.IsBtn = false;
			this.hearder.IsMaxBtn = true;
			this.hearder.IsRadius = false;
			this.hearder.IsShowRect = true;
			this.hearder.Location = new System.Drawing.Point(0, 0);
			this.hearder.Name = "hearder";
			this.hearder.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
			this.hearder.RectWidth = 2;
			this.hearder.Size = new System.Drawing.Size(994, 45);
			this.hearder.TabIndex = 4;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			base.ClientSize = new System.Drawing.Size(994, 647);
			base.Controls.Add(this.panelFIll);
			base.Controls.Add(this.panelLeft);
			base.Controls.Add(this.hearder);
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Name = "TemplateLibrary";
			base.ShowIcon = false;
			this.Text = "模板库";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(TemplateLibrary_FormClosing);
			base.Load += new System.EventHandler(TemplateLibrary_Load);
			this.panelLeft.ResumeLayout(false);
			this.btnsDirection.ResumeLayout(false);
			this.panelFIll.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
