/*
 * Provides the editor side panel that adds decorative frames and font-based symbols to the active
 * document's draw area. On load it fetches sudoku layout data and opens the frame tab. The two tab
 * buttons switch between a frame list, built from numbered folders under framePath, and a symbol
 * menu, built once in the constructor from symbolRegExs. Picking a frame replaces or toggles off
 * the DrawDecorativeFrame in the draw area, and picking a symbol adds a DrawSymbol drawn with one
 * character of char1 in the chosen font file. Document access goes through
 * QuavitixMainFrom.Instance, so an activated paint document must exist when frames are built or
 * picked.
 */
using Vellevia.Forms.LansaVioUI;
using Vellevia.Forms.LansaVioUI.SymbolUI;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using Vellevia.LibCore.PathDatas;
using Vellevia.LibCore.Pools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VelnoTix.LansaVio.UserControls
{
    public partial class MainCommonSourceMaterial : UserControl
    {
        /// <summary>
        /// Cached singleton main form, used only to hide this panel and reset the main menu
        /// buttons.
        /// </summary>
        private QuavitixMainFrom mainFrom = null;

        /// <summary>
        /// Each symbol glyph is one character of this string, and each regex in symbolRegExs picks
        /// its subset in this string's order; for example "[0-9A-G]" matches the ten digits and
        /// then A to G, which gives 17 glyphs.
        /// </summary>
        string char1 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz!#$%&()*";
        /// <summary>
        /// 符合字体
        /// </summary>
        string symbolPath = Application.StartupPath + @"\Resources\font\katalabelfonts";
        /// <summary>
        /// 边框资源
        /// </summary>
        string framePath = Application.StartupPath + @"\Resources\font\kataborder";
        /// <summary>
        /// 符合字体
        /// </summary>
        List<KeyValuePair<string, string>> symbolFont = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>("收纳", @"\storage\LansaVio.ttf"),
            new KeyValuePair<string, string>("食物", @"\food\LansaVio.ttf"),
            new KeyValuePair<string, string>("厨房", @"\kitchen\LansaVio.ttf"),
            new KeyValuePair<string, string>("办公", @"\work\LansaVio.ttf"),
            new KeyValuePair<string, string>("学习", @"\study\LansaVio.ttf"),
            new KeyValuePair<string, string>("旅行", @"\travel\LansaVio.ttf"),
            new KeyValuePair<string, string>("动物", @"\animal\LansaVio.ttf"),
            new KeyValuePair<string, string>("植物", @"\plant\LansaVio.ttf"),
            new KeyValuePair<string, string>("箭头", @"\arrow\LansaVio.ttf"),
            new KeyValuePair<string, string>("表情", @"\emoj\LansaVio.ttf"),
            new KeyValuePair<string, string>("天气", @"\weather\LansaVio.ttf"),
            new KeyValuePair<string, string>("运动", @"\sports\LansaVio.ttf"),
            new KeyValuePair<string, string>("节日", @"\festival\LansaVio.ttf"),
            new KeyValuePair<string, string>("人物", @"\character_role\LansaVio.ttf"),
            new KeyValuePair<string, string>("希腊字体", @"\greek\LansaVio.ttf"),
            new KeyValuePair<string, string>("安全", @"\safety\LP Symbol.ttf"),
            new KeyValuePair<string, string>("房间", @"\room\LansaVio.ttf")
        };

        /// <summary>
        /// Keys must equal the font values in symbolFont and the entries in SelectImageListIndex.
        /// Example: "[0-7]" on char1 yields "0" to "7", which is 8 glyphs with thumbnails "8-1.png"
        /// to "8-8.png".
        /// </summary>
        List<KeyValuePair<string, string>> symbolRegExs = new List<KeyValuePair<string, string>>()
        {
            new KeyValuePair<string, string>(@"\storage\LansaVio.ttf",@"[0-9A-Za-z!#$%&()]"),
            new KeyValuePair<string, string>(@"\food\LansaVio.ttf",@"[0-9A-G]"),
            new KeyValuePair<string, string>(@"\kitchen\LansaVio.ttf",@"[0-9A-Z]"),
            new KeyValuePair<string, string>(@"\work\LansaVio.ttf",@"[0-9A-Y]"),
            new KeyValuePair<string, string>(@"\study\LansaVio.ttf",@"[0-9A-M]"),
            new KeyValuePair<string, string>(@"\travel\LansaVio.ttf",@"[0-9A-L]"),
            new KeyValuePair<string, string>(@"\animal\LansaVio.ttf",@"[0-9A-Za-k]"),
            new KeyValuePair<string, string>(@"\plant\LansaVio.ttf",@"[0-9A-F]"),
            new KeyValuePair<string, string>(@"\arrow\LansaVio.ttf",@"[0-7]"),
            new KeyValuePair<string, string>(@"\emoj\LansaVio.ttf",@"[0-9A]"),
            new KeyValuePair<string, string>(@"\weather\LansaVio.ttf",@"[0-9]"),
            new KeyValuePair<string, string>(@"\sports\LansaVio.ttf",@"[0-8]"),
            new KeyValuePair<string, string>(@"\festival\LansaVio.ttf",@"[0-9A-P]"),
            new KeyValuePair<string, string>(@"\character_role\LansaVio.ttf",@"[0-9A-G]"),
            new KeyValuePair<string, string>(@"\greek\LansaVio.ttf",@"[0-9A-N]"),
            new KeyValuePair<string, string>(@"\safety\LP Symbol.ttf",@"[0-9A-Za-z!#$%]"),
            new KeyValuePair<string, string>(@"\room\LansaVio.ttf",@"[0-9A-D]")
        };
        /// <summary>
        /// 数独数据集
        /// </summary>
        List<Vellevia.LibCore.PathDatas.SudokuData> sudokuDatas = null;

        public MainCommonSourceMaterial()
        {
            InitializeComponent();
            // Taken from the singleton right after the designer controls exist, and before
            // InitSymbolMenu fills symbolMenu1.
            mainFrom = QuavitixMainFrom.Instance;
            
            InitSymbolMenu();
        }

        /// <summary>
        /// Page model IDs that frameListView_SelectedItemEvent treats as round labels; on these
        /// pages a frame is placed in a half-height band instead of the full paper bounds.
        /// </summary>
        private List<string> RoundLabel = new List<string>()
        {
            "5201","5202","5207","5208","5224",
            "5341","5342","5347","5348","5379"
        };  //圆形标签纸号
        /// <summary>
        /// Builds one menu entry per font in symbolRegExs, each with a single child that holds
        /// three parallel lists (thumbnail key, font path, glyph character), where position n in
        /// every list describes the same glyph.
        /// </summary>
        public void InitSymbolMenu()
        {
            List<SymbolItemEntity> symbolItemEntities = new List<SymbolItemEntity>();
            foreach (var item in symbolRegExs)
            {
                Regex regex = new Regex(item.Value);
                // Matches come back in char1 order, so glyph n of a font always pairs with
                // thumbnail n.
                MatchCollection matches = regex.Matches(char1);
                List<object> tags = new List<object>();
                List<object> texts = new List<object>();
                List<string> imagens = new List<string>();
                // Prefix comes from SelectImageListIndex's own order, not from this list's order.
                var index = SelectImageListIndex(item.Key);
                // Thumbnail numbering starts at 1, so the first glyph of prefix 8 uses "8-1.png".
                int i = 1;
                foreach (Match m in matches)
                {
                    tags.Add(symbolPath + item.Key);
                    texts.Add(m.ToString());
                    imagens.Add(index + "-" + i + ".png");
                    i++;
                }
                // The caption is the symbolFont key whose value equals this font path, passed
                // through MultiLanguage; DataSource holds the glyph count shown for the entry.
                SymbolItemEntity pItem = new SymbolItemEntity()
                {
                    Key = item.Key,
                    Text = MultiLanguage.GetContorlText(symbolFont.Where(x => x.Value.Equals(item.Key)).FirstOrDefault().Key),
                    DataSource = texts.Count()
                };
                pItem.Childrens = new List<SymbolItemEntity>();
                // All children share imageList1, so every thumbnail key built above must exist in
                // that image list.
                pItem.Childrens.Add(new SymbolItemEntity() { imageKey = imagens, tag = tags, m_text = texts, imageList = imageList1 });
                symbolItemEntities.Add(pItem);
            }
            this.symbolMenu1.DataSource = symbolItemEntities;
        }
        
        /// <summary>
        /// Hides this panel and the main form's menu panel, then resets the main menu button
        /// styling.
        /// </summary>
        private void btnRetract_BtnClick(object sender, EventArgs e)
        {
            mainFrom.mainCommonSource.Visible = false;

            mainFrom.panelMenu.Visible = false;
            
            mainFrom.ClearCommonBtnStyle();
        }

        private void MainCommonSourceMaterial_Load(object sender, EventArgs e)
        {
            // Loaded here and not in the constructor; frameListView_SelectedItemEvent ignores
            // picks while this is null or empty.
            sudokuDatas = DataManager.GetSudokuDataList(SudokuFrameType.Normal);
            
            this.symbolListView.ImageList = this.imageList1;
            string noUse;
            // The out value is not needed, only the side effect of translating this control's
            // texts.
            MultiLanguage.LoadControlLanguage(this, MultiLanguage.DefaultLanguage, out noUse);
           
            btnFrame.EnabledMouseEffect = true;
            btnSymbol.EnabledMouseEffect = true;
            btnFrame.MouseEffecting += Btn_MouseEffecting;
            btnFrame.MouseEffected += Btn_MouseEffected;
            btnSymbol.MouseEffecting += Btn_MouseEffecting;
            btnSymbol.MouseEffected += Btn_MouseEffected;
            // Both tab buttons share one click handler, which tells them apart by control name.
            btnSymbol.BtnClick += Btn_BtnClick;
            btnFrame.BtnClick += Btn_BtnClick;

            this.symbolListView.ItemType = typeof(ImageListItem);
            this.symbolListView.SetWidth = 45;
            this.symbolListView.SetHeight = 45;
            // Opens on the frame tab, which runs InitDataFrame and so reads the active document's
            // draw area during load.
            Btn_BtnClick(this.btnFrame, new EventArgs());
        }

        private void Btn_BtnClick(object sender, EventArgs e)
        {
            // Both buttons are reset first so that only the clicked one stays highlighted.
            BtnBackImage();
            var btn = sender as BtnImg;
            btn.FillColor = Color.FromArgb(8, 102, 222);
            btn.BtnForeColor = Color.White;
            // Depends on the designer names "btnFrame" and "btnSymbol"; any other sender is
            // highlighted but changes no view.
            if ("btnFrame".Equals(btn.Name))
            {
                this.frameListView.Visible = true;
                this.symbolMenu1.Visible = false;
                panel.Height = 430;
                // The frame list is rebuilt on every switch to this tab, so its preselected item
                // follows the frame currently in the document.
                InitDataFrame();
            }
            else if ("btnSymbol".Equals(btn.Name))
            {
                this.frameListView.Visible = false;
                this.symbolMenu1.Visible = true;
                panel.Height = 532;
            }
        }
        private void BtnBackImage()
        {
            btnFrame.FillColor = System.Drawing.Color.Transparent;
            btnFrame.BtnForeColor = System.Drawing.Color.Black;
            btnSymbol.FillColor = System.Drawing.Color.Transparent;
            btnSymbol.BtnForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Hover feedback: a blue border while the mouse effect runs, transparent again once it
        /// ends.
        /// </summary>
        private void Btn_MouseEffecting(object sender, EventArgs e)
        {
            var btn = sender as BtnImg;
            btn.RectColor = Color.FromArgb(8, 102, 222);
        }
        private void Btn_MouseEffected(object sender, EventArgs e)
        {
            var btn = sender as BtnImg;
            btn.RectColor = Color.Transparent;
        }

        /// <summary>
        /// Lists the border images from framePath folders 0 to 3 and preselects the one whose
        /// folder equals the path of the frame already on the page.
        /// </summary>
        private void InitDataFrame()
        {
            var drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            // A DrawKTFrame is checked first; a DrawDecorativeFrame path is used only when no KT
            // frame is found.
            DrawObject obj = drawArea.GetObjectByTypeName(typeof(DrawKTFrame).ToString());
            string path = "";
            // Selection is cleared before the scan, so it stays empty when no folder matches the
            // current frame path.
            frameListView.SelectedSource = new List<string>();
            if (obj != null)
            {
                path = ((DrawKTFrame)obj).FramePath;
            }else
            {
                obj = drawArea.GetObjectByTypeName(typeof(DrawDecorativeFrame).ToString());
                if (obj != null)
                {
                    path = ((DrawDecorativeFrame)obj).FramePath;
                }
            }
           
            // Sources are cleared before the item type and sizes change, and DataSources is
            // assigned last, after id and tag are set.
            frameListView.DataSources = null;
            frameListView.Texts = null;
            frameListView.ItemType = typeof(FrameListItem);
            frameListView.SetWidth = 150;
            frameListView.SetHeight = 80;
            List<Image> images = new List<Image>();
            List<object> tags = new List<object>();
            List<object> ids = new List<object>();
            for (int i = 0; i < 4; i++)
            {
                // A folder lacking border.png is skipped, so ids keep real folder numbers; with
                // folder 1 missing the ids are 0, 2 and 3.
                if (!Directory.Exists(framePath + "\\" + i) || !File.Exists(framePath + "\\" + i + "\\border.png"))
                {
                    continue;
                }
                if (!string.IsNullOrEmpty(path))
                {
                    // An exact string comparison of the full folder path; the selection key is the
                    // folder number as text, the same value later stored as the item's Id.
                    if (path.Equals(framePath + "\\" + i))
                    {
                        frameListView.SelectedSource = new List<string>() { i + "" };
                    }
                }
                tags.Add(framePath + "\\" + i);
                images.Add(Image.FromFile(framePath + "\\" + i + "\\border.png"));
                ids.Add(i);
            }
            this.frameListView.id = ids;
            this.frameListView.tag = tags;

            frameListView.DataSources = images;
        }

        /// <summary>
        /// Fills symbolListView for the font chosen in symbolBtnList, using the same regex and
        /// thumbnail naming as InitSymbolMenu; the list is cleared first, so it stays empty when
        /// nothing is selected or the font has no regex entry.
        /// </summary>
        private void InitDataSymbol()
        {
            GC.Collect();
            if(symbolListView.ImageList==null)
            {
                symbolListView.ImageList = imageList1;
            }
            symbolListView.SymbolFont = null;
            symbolListView.tag = null;
            symbolListView.Texts = null;
            if (symbolBtnList.SelectedItem == null)
            {
                return;
            }
            var btnImg = symbolBtnList.SelectedItem;
            var selectSymbol = btnImg.DataSource;
            // A default KeyValuePair means the selected button carries no font data.
            if (selectSymbol.Equals(new KeyValuePair<string, string>()))
            {
                return;
            }
            string tempSymPath = symbolPath + selectSymbol.Value;
            var dataCons = symbolRegExs.Where(x => x.Key.Equals(selectSymbol.Value)).FirstOrDefault();
            if (dataCons.Equals(new KeyValuePair<string, string>()))
            {
                return;
            }
            Regex regex = new Regex(dataCons.Value);
            MatchCollection matches = regex.Matches(char1);
            List<object> tags = new List<object>();
            List<object> texts = new List<object>();
            List<string> images = new List<string>();
            var index = SelectImageListIndex(selectSymbol.Value);
            int i = 1;
            foreach (Match m in matches)
            {
                tags.Add(tempSymPath);
                texts.Add(m.ToString());
                images.Add(index + "-" + i + ".png");
                i++;
            }
            symbolListView.ImageKey = images;
            symbolListView.tag = tags;
            symbolListView.Texts = texts;
        }
        /// <summary>
        /// Adds one DrawSymbol to the active document: the font file path comes from the item's tag
        /// and the glyph from its text, limited to the draw area's available paper bounds.
        /// </summary>
        private void symbolListView_SelectedItemEvent(object sender, EventArgs e)
        {
            var item = sender as ImageListItem;
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                var drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
                if (drawArea == null)
                    return;
                DrawSymbol drawObj = new DrawSymbol();
                drawObj.SymbolPath = item.tag.ToString();
                drawObj.CharStr = item.text.ToString();
                drawObj.PaperAvailableBounds = drawArea.PaperAvailableBounds;
                drawArea.AddNewObject(drawObj, false, true);
                drawArea.Invalidate();
                this.Show();
            }
        }

        private void symbolBtnList_SelectedItemEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Picking the frame already on the page removes it and clears the selection (a toggle);
        /// picking a different one deletes the old DecorativeFrame and adds the new one.
        /// </summary>
        private void frameListView_SelectedItemEvent(object sender, EventArgs e)
        {
            if (sudokuDatas == null || sudokuDatas.Count == 0)
                return;
            var item = sender as FrameListItem;
            var drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;

            DrawObject obj = drawArea.GetObjectByTypeName(typeof(DrawDecorativeFrame).ToString());
            if (obj != null)
            {
                // The stored FramePath is compared with the item's folder path exactly as
                // InitDataFrame built it.
                if(!((DrawDecorativeFrame)obj).FramePath.Equals(item.tag.ToString()))
                {
                    drawArea.DeleteDrawObject(obj);
                }
                else
                {
                    frameListView.SelectedSource = new List<string>();
                    drawArea.DeleteDrawObject(obj);
                    drawArea.Invalidate();
                    return;
                }
            }

            DrawDecorativeFrame drawObj = new DrawDecorativeFrame();
            drawObj.IsSudokuMode = true;
            drawObj.ColorFormat = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.DefaultColorFormat.Clone();
            if (item.tag == null)
                return;
            // Folder n uses sudokuDatas[n], and folders 0 and 2 also get line weight 3; folders 1
            // and 3 need sudokuDatas to hold at least two and four entries.
            if (item.tag.ToString().Contains(@"\Resources\font\kataborder\0"))
            {
                drawObj.FillFormat.LineWeight = 3;
                drawObj.SudokuPathDatas = sudokuDatas[0].SudokuPathDatas;
                drawObj.SudokuGap = sudokuDatas[0].Gap;
            }
            else if (item.tag.ToString().Contains(@"\Resources\font\kataborder\1"))
            {
                drawObj.SudokuPathDatas = sudokuDatas[1].SudokuPathDatas;
                drawObj.SudokuGap = sudokuDatas[1].Gap;
            }
            else if (item.tag.ToString().Contains(@"\Resources\font\kataborder\2"))
            {
                drawObj.FillFormat.LineWeight = 3;
                drawObj.SudokuPathDatas = sudokuDatas[2].SudokuPathDatas;
                drawObj.SudokuGap = sudokuDatas[2].Gap;
            }
            else if (item.tag.ToString().Contains(@"\Resources\font\kataborder\3"))
            {
                drawObj.SudokuPathDatas = sudokuDatas[3].SudokuPathDatas;
                drawObj.SudokuGap = sudokuDatas[3].Gap;
            }
            else
            {
                // A path that matches none of folders 0 to 3 falls back to the layout of folder 2,
                // without the thicker line.
                drawObj.SudokuPathDatas = sudokuDatas[2].SudokuPathDatas;
                drawObj.SudokuGap = sudokuDatas[2].Gap;
            }
            // Stores the folder number so that InitDataFrame and ClearFrameSelect see the same
            // selection key.
            frameListView.SelectedSource = new List<string>() { item.Id.ToString() };
            drawObj.FramePath = item.tag.ToString();
            RectangleF rectangleF = drawArea.PageBackground.PaperAvailableBounds;
            // Round labels get an inset band; with bounds X=10, Y=20, W=200, H=100 the frame gets
            // X=20, Y=45, W=180, H=50.
            if (RoundLabel.Contains(drawArea.PageModel.ID))
            {
                rectangleF = new RectangleF(drawArea.PageBackground.PaperAvailableBounds.X * 2, drawArea.PageBackground.PaperAvailableBounds.Y+ drawArea.PageBackground.PaperAvailableBounds.Height / 4, drawArea.PageBackground.PaperAvailableBounds.Width- drawArea.PageBackground.PaperAvailableBounds.X*2, drawArea.PageBackground.PaperAvailableBounds.Height/2);
            }
            drawObj.ChangeBounds(rectangleF);
            drawArea.AddNewObject(drawObj, false, true);
            // Called after AddNewObject, so the new frame is already in the draw area when the
            // z-order command runs.
            drawArea.CommandZIndexBottom();
            drawArea.Invalidate();
        }

        /// <summary>
        /// Gives the thumbnail prefix of a font path as its position in this list, whose last three
        /// entries are ordered differently from symbolRegExs: room gives 14, so its thumbnails run
        /// from "14-1.png", and a path not in the list gives -1.
        /// </summary>
        private int SelectImageListIndex(string path)
        {
            List<string> temp = new List<string>()
            {
                @"\storage\LansaVio.ttf",
            @"\food\LansaVio.ttf",
            @"\kitchen\LansaVio.ttf",
            @"\work\LansaVio.ttf",
            @"\study\LansaVio.ttf",
            @"\travel\LansaVio.ttf",
            @"\animal\LansaVio.ttf",
            @"\plant\LansaVio.ttf",
            @"\arrow\LansaVio.ttf",
            @"\emoj\LansaVio.ttf",
            @"\weather\LansaVio.ttf",
            @"\sports\LansaVio.ttf",
            @"\festival\LansaVio.ttf",
            @"\character_role\LansaVio.ttf",
            @"\room\LansaVio.ttf",
            @"\greek\LansaVio.ttf",
            @"\safety\LP Symbol.ttf"
            };
           return Array.IndexOf(temp.ToArray(), path);
            
        }
        /// <summary>
        /// 清除数独框选
        /// </summary>
        public void ClearFrameSelect(bool isDelete = false)
        {
            // Nothing is done while no frame is selected; an empty draw area only clears the
            // selection.
            if (frameListView.SelectedSource == null|| frameListView.SelectedSource.Count==0)
                return;
            var drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            if(drawArea.items==null || drawArea.items.Count==0)
            {
                frameListView.SelectedSource = new List<string>();
                return;
            }
            // Stays true when isDelete is set or no DecorativeFrame exists, and in both cases the
            // frame selection is cleared; it turns false only when a frame is kept.
            bool noItems = true;
            for (int i=0;i<drawArea.items.Count;i++)
            {
                if(drawArea.items[i] is DrawDecorativeFrame)
                {
                    if(isDelete)
                    {
                        drawArea.DeleteDrawObject(drawArea.items[i]);
                    }else
                    {
                        noItems = false;

                    }

                }
            }
            if(noItems)
            {
                frameListView.SelectedSource = new List<string>();
            }

        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Region is cleared before SetWindowR runs, so the region from the previous size is
            // not carried over.
            this.panel.Region = null;
            Vellevia.Forms.LansaVioUI.Round.RoundOK.SetWindowR(this.panel);
        }
        /// <summary>
        /// Handles picks from symbolMenu1 with the same steps as symbolListView_SelectedItemEvent:
        /// the font path from the tag, the glyph from the text, and the draw area's paper bounds.
        /// </summary>
        private void symbolMenu1_SymbolSelectedItem(object sender, EventArgs e)
        {
            var item = sender as ImageListItem;
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null)
            {
                var drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
                if (drawArea == null)
                    return;
                DrawSymbol drawObj = new DrawSymbol();
                drawObj.SymbolPath = item.tag.ToString();
                drawObj.CharStr = item.text.ToString();
                drawObj.PaperAvailableBounds = drawArea.PaperAvailableBounds;
                drawArea.AddNewObject(drawObj, false, true);
                drawArea.Invalidate();
                this.Show();
            }
        }
    }
}
