/*
 * Shows a catalog of vector sign shapes grouped into categories and inserts the selected shape
 * into the active paint document. The constructor picks one of two modes, which sets the category
 * list, the names to hide, how shapes are looked up, the image key prefix and the kind of object
 * that gets inserted. InitNavButtons builds a scrollable strip of category buttons, and the scroll
 * bar and arrow images move those buttons. Load and each category click call InitTagMarkViews,
 * which renders a preview for each shape and stores the shape's path in its list item for
 * InsertObject to use. Closing hides the form, so its list and preview cache are kept for the next
 * showing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelnoTix.Utils;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.SpData;
using System.Drawing.Drawing2D;

namespace VelnoTix.DialogForms
{
    public partial class TagMarkForm : Form
    {
        /// <summary>
        /// Category titles for the normal mode, one navigation button each. Btn_Click turns each
        /// title into a type name by replacing full-width parentheses with underscores, so a title
        /// shaped "X（Y）" becomes "X_Y_", the same form as the literal used on Load.
        /// </summary>
        private static readonly string[] tagMarkTitles =
        [
            "安全标志（2025最新版）", 
            "安全标志（2008旧版）", 
            "包装储运图示标志", 
            "常用邮政设备图形符号", 
            "道路交通标志",  
            "公共信息标志用图形符号", 
            "矿山安全标志", 
            "旅游饭店用公共信息图形符号" , 
            "民用航空公共信息标志用图形符号", 
            "铁路客运服务图形标志", 
            "体育", 
            "通讯", 
            "电气电子" , 
            "标志", 
            "动物", 
            "认证标志"
        ];

        /// <summary>
        /// Category titles for power identification mode; these are passed to SPDataController
        /// unchanged.
        /// </summary>
        private static readonly string[] powerIdentificationTitles =
        [
            "企业标识",
            "禁止类标识",
            "警示类标识"
        ];

        /// <summary>
        /// Shape names left out of the list in power identification mode, checked against the names
        /// of every category.
        /// </summary>
        private static readonly HashSet<string> hiddenPowerIdentificationNames =
        [
            "广州地铁LOGO",
            "联通彩色LOGO黑红-红",
            "中石化彩色红黑-红",
            "广东火电彩色LOGO红白",
            "广州地铁LOGO加文字横排-文字",
            "广东水电双色LOGO-红",
            "联通彩色LOGO黑红-黑"
        ];

        /// <summary>
        /// Set once in the constructor. It decides Titles, the hidden-name filter, which data
        /// lookup is used, the image key prefix and the object type that is inserted.
        /// </summary>
        private readonly bool _powerIdentificationMode;

        /// <summary>
        /// Created in code rather than by the designer. Its Value is the number of pixels by which
        /// every navigation button is shifted left.
        /// </summary>
        private HScrollBar hScrollBar1;
        /// <summary>
        /// Navigation button height, the padding added on each side of the measured text, and the
        /// gap between buttons and from the top of the strip.
        /// </summary>
        private const int BTN_HEIGHT = 23;
        private const int TEXT_PADDING = 12;
        private const int MARGIN = 5;

        public TagMarkForm()
            : this(false)
        {
        }

        public TagMarkForm(bool powerIdentificationMode)
        {
            _powerIdentificationMode = powerIdentificationMode;
            InitializeComponent();
            // Runs after InitializeComponent so the control texts already exist; Load applies the
            // language a second time.
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);

            // The fill checkbox is hidden because InsertObject never reads it in this mode, and
            // both arrow images are hidden as well.
            if (_powerIdentificationMode)
            {
                Text = AccessibleName = "电力电信标识";
                chkFillMode.Visible = false;
                pcbLeft.Visible = false;
                pcbRight.Visible = false;
            }

            // Must run after the mode is set, because Titles depends on it.
            InitNavButtons();
        }

        /// <summary>
        /// 初始化导航按钮
        /// </summary>
        private void InitNavButtons()
        {
            //初始化横向滚动条，以及按钮
            hScrollBar1 = new();
            // The scroll bar is placed directly under the button strip and given the same width.
            hScrollBar1.Location = new(panelButtons.Left, panelButtons.Bottom);
            hScrollBar1.Size = new(panelButtons.Width, 1);
            hScrollBar1.Minimum = 0;
            hScrollBar1.Value = 0;
            hScrollBar1.ValueChanged += HScrollBar1_ValueChanged;

            // Running left edge of the next button, in strip coordinates before any scrolling.
            int xAxis = 5;

            //初始化每个层级按钮
            //每个按钮大小不同,自适应
            foreach (var title in Titles)
            {
                var btn = new FlatButton()
                {
                    BackColor = System.Drawing.Color.LightGray
                };
                // The first category's button starts white, matching the category that Load shows
                // first.
                if (title == Titles[0])           // 第一个按钮默认选中
                {
                    btn.BackColor = System.Drawing.Color.White;
                }
                btn.Text = title;       // 存储层级标识
                btn.Height = BTN_HEIGHT;
                // Width is the measured text width plus TEXT_PADDING on both sides, so text
                // measuring 60px gives an 84px button.
                using (var g = btn.CreateGraphics())
                {
                    var size = g.MeasureString(btn.Text, btn.Font);
                    btn.Width = (int)size.Width + TEXT_PADDING * 2;
                }
                btn.Location = new System.Drawing.Point(xAxis, MARGIN);
                btn.Font = new System.Drawing.Font("宋体", 9.0F);
                // Tag keeps the unscrolled left edge; the scroll handler and both arrow handlers
                // read it back as an int.
                btn.Tag = xAxis;
                btn.FlatStyle = FlatStyle.Flat;
                btn.AccessibleName = title;

                btn.Click += Btn_Click;
                panelButtons.Controls.Add(btn);
                navButtons.Add(btn);

                // With widths of 84 and 100, the buttons are placed at 5, 94 and 199.
                xAxis = xAxis + btn.Width + MARGIN;
            }

            // The maximum offset is the strip length minus the visible panel width, never below 0.
            // For example, an xAxis of 700 with a 531px panel gives 169, and at 0 the strip cannot
            // scroll.
            int maxValue = xAxis;
            hScrollBar1.Maximum = Math.Max(0, maxValue - panelButtons.Width);
            this.Controls.Add(hScrollBar1);
        }

        /// <summary>
        /// 标志窗体的加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TagMarkForm_Load(object sender, EventArgs e)
        {
            // Reset each time the form is shown, so the Done button inserts the current selection
            // once unless an insert has already succeeded.
            firstInsert = true;
            //已经通过FormClosing事件，实现了关闭按钮仅隐藏窗体，故不再加载数据
            if (listViewTagMark.Items.Count > 0)
                return;  //当有项时，就不用再加载了

            // Everything below runs only on the first load; later showings return early because
            // the list view already has items.
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out _);
            panelButtons.Visible = true;  //显示导航按钮条  
            // At offset 0 there is nothing to the left, so the left arrow starts disabled;
            // HScrollBar1_ValueChanged updates both arrows after that.
            if (pnlNumber == 0)
                pcbLeft.Enabled = false; //向左箭头为false

            foreach (Control control in this.panelButtons.Controls)
            {
                if (control.Name == "btnSign")
                {
                    btnText = control.Text;
                }
            }

            // Integer arithmetic shrinks the 90x90 preview size above 96 DPI; at 144 DPI it
            // becomes 90*96/144 = 60.
            if (ShareMemery.DPIX > 96)
            {
                imageListTagMark.ImageSize = new System.Drawing.Size(imageListTagMark.ImageSize.Width * 96 / ShareMemery.DPIX, imageListTagMark.ImageSize.Height * 96 / ShareMemery.DPIX);
            }

            // In normal mode this literal equals the first title after Btn_Click's parenthesis
            // replacement.
            InitTagMarkViews(_powerIdentificationMode ? powerIdentificationTitles[0] : "安全标志_2025最新版_");

            // Receives the form's controls and its private instance fields found by reflection,
            // and runs after the list has been filled.
            ControlDpiHelper controlsHelper = new ControlDpiHelper(this.Controls, this.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
            controlsHelper.EditControl();
        }

        private void TagMarkForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is cancelled and turned into Hide, which keeps the items
            // and cached previews; other close reasons go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// 根据安全标志类型名称加载数据
        /// </summary>

        private void InitTagMarkViews(string typeName, bool sortNum = false)
        {
            // sortNum orders the names as integers. Convert.ToInt32 throws if any name is not
            // numeric, which is why only the electric category asks for this.
            var tagMarks = SPDataController.GetNames(typeName);
            if (sortNum)
            {
                tagMarks = tagMarks.OrderBy(n => Convert.ToInt32(n)).ToArray();
            }

            // Only the items are cleared. The image list keeps earlier previews, and they are
            // found again by key when a category is shown a second time.
            listViewTagMark.Items.Clear();
            // 加载标志名称
            foreach (var tagMark in tagMarks)
            {
                if (_powerIdentificationMode && hiddenPowerIdentificationNames.Contains(tagMark))
                {
                    continue;
                }

                // In any language other than Chinese, the names listed below are skipped entirely.
                if (MultiLanguage.DefaultLanguage != "Chinese")
                {
                    switch (tagMark)
                    {
                        case "堆码层数极限":
                        case "堆码重量极限":
                        case "禁用手钩":
                        case "禁止翻滚":
                        case "怕辐射":
                        case "怕热":
                        case "怕湿":
                        case "湿度极限":
                        case "向上":
                        case "易碎物品":
                        case "由此吊起":
                        case "重心点":
                        case "保护动物":
                        case "车辆慢行标志":
                        case "大型车靠右":
                        case "道路封闭标志":
                        case "道路封闭标志(1km)":
                        case "道路封闭标志(300m)":
                        case "道路施工标志":
                        case "地点识别标志-餐饮":
                        case "地点识别标志-地铁站":
                        case "地点识别标志-飞机场":
                        case "地点识别标志-火车站":
                        case "地点识别标志-急救站":
                        case "地点识别标志-加油站":
                        case "地点识别标志-客轮码头":
                        case "地点识别标志-轮渡":
                        case "地点识别标志-名胜古迹":
                        case "地点识别标志-汽车修理":
                        case "地点识别标志-停车场":
                        case "地点识别标志-洗车":
                        case "地点识别标志-长途汽车站":
                        case "陡坡慢行":
                        case "多雾路段":
                        case "告示牌-路滑慢行":
                        case "慢行标志":
                        case "长隧道":
                        case "劳动卫生指导标志":
                        case "前方慢行":
                        case "入风巷道":
                        case "危险区":
                        case "指示牌":
                        case "放炮警戒线":
                        case "当心突出":
                        case "沉陷区":
                        case "安全生产指导标志":
                        case "回风巷道":
                            continue;
                        default:
                            break;
                    }
                }

                // Captions are shown only in Chinese; in other languages an item shows just its
                // image.
                var item = new ListViewItem();
                if (MultiLanguage.DefaultLanguage == "Chinese")
                {
                    item.Text = tagMark;
                }
                else
                {
                    item.Text = string.Empty;
                }
                // The key includes the mode prefix and the category, so the same name in two
                // categories or modes gets separate previews.
                var key = (_powerIdentificationMode ? "PowerIdentification-" : string.Empty) + $"{typeName}-{tagMark}";

                // Power mode uses GetItem2's translated path. Normal mode uses GetItem's path and
                // falls back to GetItem2 for the animal category, or when the first lookup gives
                // null or an empty path. Each result is cloned.
                GraphicsPath? gp;
                if (_powerIdentificationMode)
                {
                    gp = (SPDataController.GetItem2(typeName, tagMark) as MyGraphicsPath2)?.TranslatedPath.Clone() as GraphicsPath;
                }
                else
                {
                    gp = (SPDataController.GetItem(typeName, tagMark) as MyGraphicsPath)?.GPath.Clone() as GraphicsPath;
                    if (typeName.Equals("动物") || gp == null || gp.PointCount == 0)
                    {
                        gp = (SPDataController.GetItem2(typeName, tagMark) as MyGraphicsPath2)?.GPath.Clone() as GraphicsPath;
                    }
                }
                // A name with no usable path gets no list item.
                if (gp == null || gp.PointCount == 0)
                {
                    continue;
                }

                // A preview is drawn only once per key; a null preview means the bounds have no
                // area, and the name is skipped.
                if (!imageListTagMark.Images.ContainsKey(key))
                {
                    var previewImage = CreatePathPreview(gp);
                    if (previewImage == null)
                    {
                        continue;
                    }
                    imageListTagMark.Images.Add(key, previewImage);
                }

                item.ImageKey = key;
                // InsertObject clones this path again before using it.
                item.Tag = gp;
                listViewTagMark.Items.Add(item);
            }
        }

        /// <summary>
        /// Scales the path to fit the image size minus 5px on each side, keeping its aspect ratio,
        /// and centers it. For a 90x90 image and bounds of 200x100 at (10,20): scale = min(80/200,
        /// 80/100) = 0.4, the shape is 80x40, offsets are 5 and 25, and the matrix translation is
        /// (1, 17).
        /// </summary>
        private Bitmap? CreatePathPreview(GraphicsPath sourcePath)
        {
            if (sourcePath == null || sourcePath.PointCount == 0)
                return null;

            // A path with zero width or height, such as a straight line, would cause a division by
            // zero in the scale, so it returns null.
            var bounds = sourcePath.GetBounds();
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return null;

            int imageWidth = Math.Max(imageListTagMark.ImageSize.Width, 1);
            int imageHeight = Math.Max(imageListTagMark.ImageSize.Height, 1);
            const float padding = 5f;
            float maxWidth = Math.Max(imageWidth - padding * 2, 1f);
            float maxHeight = Math.Max(imageHeight - padding * 2, 1f);
            float scale = Math.Min(maxWidth / bounds.Width, maxHeight / bounds.Height);

            float offsetX = (imageWidth - bounds.Width * scale) / 2f;
            float offsetY = (imageHeight - bounds.Height * scale) / 2f;

            var bitmap = new Bitmap(imageWidth, imageHeight);
            using var g = Graphics.FromImage(bitmap);
            // The transform is applied to a clone, so the caller's path keeps its coordinates.
            using var path = sourcePath.Clone() as GraphicsPath;
            using var matrix = new System.Drawing.Drawing2D.Matrix(scale, 0, 0, scale, offsetX - bounds.X * scale, offsetY - bounds.Y * scale);

            g.Clear(System.Drawing.Color.Transparent);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            path.Transform(matrix);
            // The shape is filled black on a transparent background; its outline is not stroked.
            g.FillPath(System.Drawing.Brushes.Black, path);

            return bitmap;
        }


        /// <summary>
        /// Holds the clone that InsertObject last used.
        /// </summary>
        GraphicsPath? tagMarkGP = null;
        private int pnlNumber = 0;
        /// <summary>
        /// True from Load until a normal-mode or power-mode insert completes.
        /// </summary>
        public bool firstInsert = false;
        // 存储所有导航按钮
        private List<FlatButton> navButtons = [];

        #region 滚动条相关事件
        /// <summary>
        /// Both arrow images share these handlers to show a hand cursor while the mouse is over
        /// them.
        /// </summary>
        private void pcbLeft_MouseEnter(object? sender, EventArgs e)
        {
            Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private void pcbLeft_MouseLeave(object? sender, EventArgs e)
        {
            Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 点击右箭头滚动条向右移动
        /// </summary>
        private void pcbRight_Click(object? sender, EventArgs e)
        {
            // Scrolls to the right edge of the first button whose stored left is past the current
            // offset, capped at Maximum. With buttons at 5, 94 and 199 and widths 84 and 100: from
            // 0 it goes to 89, and from 89 it goes to 194.
            int current = hScrollBar1.Value;
            int target = this.hScrollBar1.Maximum;  // 默认滚到最右边
            foreach (FlatButton btn in navButtons)
            {
                int btnPos = (int)btn.Tag;

                if (btnPos > current)
                {
                    // 计算目标位置：按钮右侧（多滚动一个按钮宽度）
                    target = btnPos + btn.Width;
                    break;
                }
            }
            hScrollBar1.Value = Math.Min(target, hScrollBar1.Maximum);
        }

        /// <summary>
        /// 点击左箭头滚动条向左移动
        /// </summary>
        private void pcbLeft_Click(object? sender, EventArgs e)
        {
            // Scans from the right for the last button whose stored left is before the current
            // offset and scrolls to that left edge. From 194 this gives 94; the first button's 5
            // becomes 0 so the strip returns fully to its start.
            int current = hScrollBar1.Value;
            int target = 0;
            // 反向遍历按钮（从右往左找第一个位置小于当前滚动值的按钮）
            for (int i = navButtons.Count - 1; i >= 0; i--)
            {
                FlatButton btn = navButtons[i];
                int btnPos = (int)btn.Tag;

                if (btnPos < current)
                {
                    target = btnPos;
                    if (target == 5)
                    {
                        target = 0;
                    }
                    break;
                }

            }
            hScrollBar1.Value = Math.Max(0, target);
        }

        // 添加按钮点击事件
        private void Btn_Click(object? sender, EventArgs e)
        {
            // Every button is reset to gray before the clicked one turns white, so only one looks
            // selected.
            var btn = sender as Button;
            //每个按钮点击后改成统一样式，然后选中的按钮设置为白色
            foreach (FlatButton btn1 in navButtons)
            {
                btn1.BackColor = System.Drawing.Color.LightGray;
            }
            if (btn != null)
            {
                btn.BackColor = System.Drawing.Color.White;
                btnText = btn.AccessibleName;
                // AccessibleName holds the title set in InitNavButtons. Only the electric category
                // is loaded in numeric order.
                var typeName = _powerIdentificationMode ? btnText : btnText.Replace("（", "_").Replace("）", "_");
                InitTagMarkViews(typeName, typeName.Equals("电气电子"));
            }
        }

        // 滚动值改变事件
        private void HScrollBar1_ValueChanged(object? sender, EventArgs e)
        {
            // Each button is moved to its stored left minus the offset, so at an offset of 89 the
            // button stored at 94 sits at 5.
            var scrollValue = -hScrollBar1.Value; // 获取滚动条偏移值

            int margin = 0;

            // 遍历所有按钮
            foreach (FlatButton btn in navButtons)
            {
                // 更新按钮位置（保持原始相对位置）
                if (btn.Tag is int tag)
                {
                    margin = tag;  // 原始位置
                    btn.Left = margin + scrollValue;
                }
            }
            // 更新滚动按钮状态
            pcbLeft.Enabled = (hScrollBar1.Value > 0);
            pcbRight.Enabled = (hScrollBar1.Value < hScrollBar1.Maximum);
        }
        #endregion

        #region 按钮事件

        /// <summary>
        /// 插入按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            InsertObject();
        }

        /// <summary>
        /// 退出按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // If no insert has succeeded since the form was shown, Done inserts the selection
            // first. With nothing selected InsertObject does nothing and firstInsert stays true.
            if (firstInsert)
            {
                InsertObject();
            }
            this.Hide();
        }

        /// <summary>
        /// Title of the category button that was clicked last.
        /// </summary>
        private string btnText { get; set; }

        private string[] Titles => _powerIdentificationMode ? powerIdentificationTitles : tagMarkTitles;

        private void InsertObject()
        {
            // Returns without doing anything if there is no active document, no draw area or no
            // selected item.
            PaintDocument pd = MainForm.Instance.CurrentActivatedPaintDocument;
            if (pd == null || pd.PaintBoard.DrawArea == null)
                return;

            if (listViewTagMark.SelectedItems.Count == 0)
                return;
            tagMarkGP = listViewTagMark.SelectedItems[0].Tag as GraphicsPath;
            if (tagMarkGP == null)
                return;
            // Cloned again so the inserted object does not share a path with the list item.
            tagMarkGP = tagMarkGP.Clone() as GraphicsPath;
            if (tagMarkGP == null)
                return;
            // Power objects are drawn in black with bounds taken from the path, and MainForm
            // handles where they are placed.
            if (_powerIdentificationMode)
            {
                var objectPower = new DrawPowerIdentification();
                objectPower.PathData = tagMarkGP.PathData;
                objectPower.ColorA = System.Drawing.Color.Black;
                objectPower.InitBoundsByGraphicsPath();
                MainForm.Instance.InsertPowerIdentificationObject(objectPower);
                firstInsert = false;
                return;
            }

            var bounds = tagMarkGP.GetBounds();
            var objectTagMark = new DrawTagMark();
            objectTagMark.PathData = tagMarkGP.PathData;
            // 1 when the checkbox is checked, otherwise 0.
            objectTagMark.FillMode = chkFillMode.Checked ? 1 : 0;
            objectTagMark.FillFormat.LineStyle =
                (Vellevia.LibCore.LineStyle) LineStyle.Solid;
            // Uses a clone of the draw area's default color format.
            objectTagMark.ColorFormat = pd.PaintBoard.DrawArea.DefaultColorFormat.Clone();

            //缩放图形,使在一行上
            RectangleF rcF = pd.PaintBoard.DrawArea.PageBackground.PaperAvailableBounds;

            // Fits the shape to the available paper height minus 4, never enlarging it and never
            // going below 0.1. With a paper height of 204: a shape 400 high gets 0.5, one 100 high
            // stays at 1, and one 10000 high gets 0.1.
            float scale = Math.Max(Math.Min((rcF.Height - 4) / bounds.Height, 1), 0.1f);
            // The rectangle keeps the paper's X and Y and only its size is replaced.
            rcF.Width = bounds.Width * (float)scale;
            rcF.Height = bounds.Height * (float)scale;

            // With existing objects, the mark is placed at their right edge, clamped to the
            // paper's right edge; Y is unchanged because maxY is 0.
            if (pd.PaintBoard.DrawArea.items.Count > 0)
            {
                var rc1 = pd.PaintBoard.DrawArea.GetDrawObjectsBounds(pd.PaintBoard.DrawArea.items);
                float maxX = rc1.Right;
                float maxY = 0;
                if (maxX > pd.PaintBoard.DrawArea.PaperAvailableBounds.Right)
                {
                    maxX = pd.PaintBoard.DrawArea.PaperAvailableBounds.Right;
                }
                rcF.X = maxX;
                rcF.Y += maxY;
            }

            // Bounds are set before the object is added, and Invalidate redraws the area with the
            // new object.
            objectTagMark.ChangeBounds(rcF);
            pd.PaintBoard.DrawArea.AddNewObject(objectTagMark, false);

            pd.PaintBoard.DrawArea.Invalidate();

            firstInsert = false;
        }
        #endregion

    }
}
