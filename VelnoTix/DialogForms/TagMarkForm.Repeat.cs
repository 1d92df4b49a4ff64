/*
 * Builds a symbol picker dialog: a horizontally scrolling strip of category buttons selects a
 * category, the list view then shows that category's shapes as square thumbnails, and Insert or
 * Done adds the selected shape to the active paint document. The constructor builds the nav
 * buttons, whose Tag holds each button's unscrolled X; the scroll bar, the arrow pictures and the
 * value-changed handler all shift buttons using that Tag. InitTagMarkViews fills the list, caches
 * thumbnails in the image list by "category-name" key, and stores each item's path in its Tag.
 * InsertObject reads that Tag, clones and scales the path, and places it beside existing drawing
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Vellevia.SpData;
using System.Drawing;
using VelnoTix.Utils;
using System.Linq;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.Forms;

namespace VelnoTix.DialogForms
{
    public partial class TagMarkForm : Form
    {
        /// <summary>
        /// Built in code rather than by the designer; it is 1 pixel tall and only its Value drives
        /// button placement and arrow enabling.
        /// </summary>
        private HScrollBar hScrollBar1;
        private const int BTN_HEIGHT = 23;
        private const int TEXT_PADDING = 12; // 文字左右总间距
        private const int MARGIN = 5; // 按钮间距
        /// <summary>
        /// Order sets button order left to right; the first entry starts highlighted because Load
        /// shows that category.
        /// </summary>
        private static string[] titles = new[]
    {
            "安全标志（2025最新版）",
            "安全标志（2008旧版）",
            "包装储运图示标志",
            "常用邮政设备图形符号",
            "道路交通标志",
            "公共信息标志用图形符号",
            "矿山安全标志",
            "旅游饭店用公共信息图形符号",
            "民用航空公共信息标志用图形符号",
            "铁路客运服务图形标志",
           "体育","通讯","电气电子","标志","动物","认证标志",

        };
        /// <summary>
        /// Holds the AccessibleName of the last clicked nav button, which Btn_Click turns into a
        /// category key.
        /// </summary>
        private string btnText { get; set; }




        private GraphicsPath tagMarkGP = null;


        /// <summary>
        /// Only compared with 0 in Load, where it disables the left arrow.
        /// </summary>
        private int pnlNumber = 0;
        /// <summary>
        /// Set true on Load and cleared after a successful insert, so Done inserts the selection
        /// only if nothing was inserted since the dialog opened.
        /// </summary>
        private bool firstInsert = false;
        /// <summary>
        /// Kept in creation order, so Tag X values rise from index 0; both arrow handlers depend on
        /// that ascending order.
        /// </summary>
        private List<FlatButton> navButtons = new List<FlatButton>();
        public TagMarkForm()
        {

            InitializeComponent();
           
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
            InitNavButtons();
        }

        /// <summary>
        /// Lays buttons out in one row starting at X 5, each sized to its measured text plus 24
        /// pixels, with MARGIN between them; the scroll range is the row's width beyond the panel.
        /// </summary>
        private void InitNavButtons()
        {
            // 创建横向滚动条（兼容.NET 4.0）
            hScrollBar1 = new HScrollBar();
            hScrollBar1.Location = new Point(panelButtons.Left, panelButtons.Bottom);
            hScrollBar1.Size = new Size(panelButtons.Width, 1); // 与按钮区域同宽
            hScrollBar1.Minimum = 0;
            hScrollBar1.Value = 0;
            hScrollBar1.ValueChanged += HScrollBar1_ValueChanged; // 替代Scroll事件


            int left = 5; // 初始偏移（+5px间距）

            foreach (string s in titles)
            {
                FlatButton btn = new FlatButton();
                btn.BackColor = Color.LightGray;
                if (s == "安全标志（2025最新版）")
                {
                    btn.BackColor = Color.White;
                }

                btn.Text = s;
                btn.Height = BTN_HEIGHT;
                using (Graphics g = btn.CreateGraphics())
                {
                    SizeF strSize = g.MeasureString(btn.Text, btn.Font);
                    btn.Width = (int)strSize.Width + 24;
                }

                // 设置位置和尺寸
                btn.Location = new Point(left, MARGIN); // 垂直方向+MARGIN间距
                btn.Font = new Font("宋体", 9f);
                // The unscrolled X, read back as an int by the scroll and arrow handlers.
                btn.Tag = left; // 保存初始X坐标
                // 样式设置
                btn.FlatStyle = FlatStyle.Flat;

                btn.AccessibleName = s;

                // 绑定事件
                btn.Click += Btn_Click;
                panelButtons.Controls.Add(btn);
                navButtons.Add(btn);
                left += btn.Width + MARGIN; // 更新下一个按钮位置
            }

            // 计算滚动范围
            int totalWidth = left; // 最后一个按钮位置
            // After the loop, left is the last button's right edge plus MARGIN; for example a
            // 700-pixel row in the 531-pixel panel gives Maximum 169, and a row narrower than the
            // panel gives 0.
            hScrollBar1.Maximum = Math.Max(0, totalWidth - panelButtons.Width); // 可滚动范围

            // 添加到窗体底部
            this.Controls.Add(hScrollBar1);
        }

        /// <summary>
        /// Runs each time the form loads; if the list is already filled it only resets firstInsert
        /// and keeps the earlier state.
        /// </summary>
        private void TagMarkForm_Load(object sender, EventArgs e)
        {
            firstInsert = true;
            if (listViewTagMark.Items.Count > 0) return;
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
            panelButtons.Visible = true;

            if (pnlNumber == 0) pcbLeft.Enabled = false;
            foreach (Control c in panelButtons.Controls)
            {
                if (c.Name == "btnSign")
                {
                    btnText = c.Text;
                }
            }

            // Shrinks thumbnails on high-DPI screens: at 144 DPI the 90x90 size becomes 90*96/144
            // = 60x60.
            if (ShareMemery.DPIX > 96)
            {
                this.imageListTagMark.ImageSize = new Size(imageListTagMark.ImageSize.Width * 96 / ShareMemery.DPIX, imageListTagMark.ImageSize.Height * 96 / ShareMemery.DPIX);
            }

            // This key is the first title with its full-width parentheses replaced by underscores,
            // as Btn_Click does, matching the button shown highlighted.
            InitTagMarkViews("安全标志_2025最新版_");

              // The helper receives the form's private instance fields through reflection, so
              // controls held only in fields are also passed to it.
              var formHelper = new ControlDpiHelper(
            this.Controls,
            this.GetType().GetFields(System.Reflection.BindingFlags.NonPublic |
                                   System.Reflection.BindingFlags.Instance));
                                   
            // 在初始化Form的方法中调用
            formHelper.EditControl();
            
        }


        private void TagMarkForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Clears and refills the list for one category; sortNum orders names by their integer
        /// value, so every name in such a category must parse as an int or Convert.ToInt32 throws.
        /// </summary>
        private void InitTagMarkViews(string typeName,bool sortNum=false)
        {
            string[] names = SPDataController.GetNames(typeName);
            if (sortNum)
            {
                names = names.OrderBy(n => Convert.ToInt32(n)).ToArray();
            }
            listViewTagMark.Items.Clear();
            foreach (string name in names)
            {
                // For non-Chinese languages the listed names are left out of the list, and the
                // remaining items show no caption.
                if (MultiLanguage.DefaultLanguage != "Chinese")
                {
                    switch (name)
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
                        case "回风巷道": continue;
                    }
                }
                ListViewItem lvItem = new ListViewItem();
                if (MultiLanguage.DefaultLanguage == "Chinese")
                {
                    lvItem.Text = name;
                }
                else
                {
                    lvItem.Text = string.Empty;
                }

                string key = typeName + "-" + name;

                // Falls back to the second item store for the animal category or when the first
                // store's path has no points.
                GraphicsPath path = ((MyGraphicsPath)SPDataController.GetItem(typeName, name)).GPath;
                if (typeName.Equals("动物") || path.PointCount == 0)
                {
                    path = ((MyGraphicsPath2)SPDataController.GetItem2(typeName, name)).GPath;
                }




                // Thumbnails are built once per key and reused on later visits to the same
                // category.
                if (!imageListTagMark.Images.ContainsKey(key))
                {
                    RectangleF rf = path.GetBounds();

                    // A path with zero-width bounds gets neither thumbnail nor list item.
                    if (rf.Width == 0) continue;
                    // The bitmap takes the path's bounds size plus 50 pixels of width and 5 of
                    // height.
                    Size totalSize = new Size((int)rf.Size.Width + 50, (int)rf.Size.Height + 5);
                    Size bitmapSize = Size.Truncate(totalSize);
                    
                    
                    using (Bitmap bitmap = new Bitmap(bitmapSize.Width, bitmapSize.Height))
                    {
                        Graphics g = Graphics.FromImage(bitmap);
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.DrawPath(Pens.Black, path);
                        g.FillPath(Brushes.Black, path);
                        Bitmap bt;
                        // Pads to a square centered on the short side: bounds 100x40 give a 150x45
                        // bitmap, placed at Y (150-45)/2 = 52 in a 150x150 square.
                        if (bitmapSize.Width > bitmapSize.Height)
                        {
                            bt = new Bitmap(bitmapSize.Width, bitmapSize.Width);
                            Graphics gg = Graphics.FromImage(bt);
                            gg.DrawImage(bitmap, new PointF(0, (bitmapSize.Width - bitmapSize.Height) / 2));
                        }
                        else
                        {
                            bt = new Bitmap(bitmapSize.Height, bitmapSize.Height);
                            Graphics gg = Graphics.FromImage(bt);
                            gg.SmoothingMode = SmoothingMode.HighQuality;
                            gg.DrawImage(bitmap, new PointF((bitmapSize.Height - bitmapSize.Width) / 2, 0));
                        }

                        imageListTagMark.Images.Add(key, bt);

                        bt.Dispose();
                    }
                }

                lvItem.ImageKey = key;
                // InsertObject reads this path back from the selected item.
                lvItem.Tag = path;

                listViewTagMark.Items.Add(lvItem);
            }

        }

        private void pcbLeft_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;

        }

        private void pcbLeft_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Scrolls to the right edge of the first button whose unscrolled X exceeds the current
        /// Value, capped at Maximum; from Value 0 the first button (X 5, width 80) gives 85.
        /// </summary>
        private void pcbRight_Click(object sender, EventArgs e)
        {
            int startX = hScrollBar1.Value; // 当前滚动位置
            int newValue = hScrollBar1.Maximum; // 默认滚动到最大

            // 找第一个超出当前视野的按钮
            foreach (var btn in navButtons)
            {
                int btnRight = (int)btn.Tag; // 按钮初始X坐标
                if (btnRight  > startX)
                {
                    newValue = btnRight+btn.Width;
                    break;
                }
            }

            // 滚动到该位置
            hScrollBar1.Value = Math.Min(newValue, hScrollBar1.Maximum);
        }

        /// <summary>
        /// Scans from the last button backwards for the first one starting left of the current
        /// Value and scrolls to its X; the first button's X of 5 maps to 0 so the strip returns
        /// fully to the start.
        /// </summary>
        private void pcbLeft_Click(object sender, EventArgs e)
        {
            int startX = hScrollBar1.Value; // 当前滚动位置
            int newValue = 0; // 默认滚动到最左

            // 从右向左找第一个超出当前视野的按钮
            for (int i = navButtons.Count - 1; i >= 0; i--)
            {


                int btnLeft = (int)navButtons[i].Tag; // 按钮左侧坐标
                if (btnLeft < startX)
                {
                    newValue = btnLeft;
                    if (newValue == 5)
                    {
                        newValue = 0;
                    }
                    break;
                }
            }

            // 滚动到该位置
            hScrollBar1.Value = Math.Max(0, newValue);
        }


        /// <summary>
        /// Resets every nav button to gray, highlights the clicked one, and reloads the list using
        /// its title with full-width parentheses turned into underscores; only the electrical
        /// category sorts names numerically.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            foreach (var button in navButtons)
            {
                button.BackColor = Color.LightGray;
            }

            if (btn != null)
            {
                btn.BackColor = Color.White;
                btnText = btn.AccessibleName;
                string typeName = btnText.Replace("（", "_").Replace("）", "_");
                InitTagMarkViews(typeName,typeName.Equals("电气电子"));
            }
        }

        /// <summary>
        /// Moves each button to its unscrolled X minus Value, so Value 85 shifts a button from X 90
        /// to 5, then enables each arrow only while scrolling that way is still possible.
        /// </summary>
        private void HScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            int scrollX = -hScrollBar1.Value; // 计算偏移量
            foreach (var btn in navButtons)
            {
                if (btn.Tag is int initialX)
                {
                    btn.Left = initialX + scrollX;
                }
            }

            // 更新箭头状态
            pcbLeft.Enabled = hScrollBar1.Value > 0
            ; // 左移动
            pcbRight.Enabled = hScrollBar1.Value < hScrollBar1.Maximum
            ; // 右移动
        }


        private void btnInsert_Click(object sender, EventArgs e)
        {
            this.InsertObject();
        }

        /// <summary>
        /// Inserts the current selection only when nothing was inserted yet, then closes with OK;
        /// with no selection firstInsert stays set and nothing is added.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (firstInsert)
            {
                this.InsertObject();
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Does nothing without an active document, draw area or selected item.
        /// </summary>
        private void InsertObject()
        {
            PaintDocument pd = MainForm.Instance.CurrentActivatedPaintDocument;
            if (pd==null||pd.PaintBoard.DrawArea == null) return;
            if (listViewTagMark.SelectedItems.Count == 0) return;
            this.tagMarkGP = listViewTagMark.SelectedItems[0].Tag as GraphicsPath;
            
            if (this.tagMarkGP == null) return;
            // Cloned so the path stored in the list item stays unchanged by the new object.
            tagMarkGP = tagMarkGP.Clone() as GraphicsPath;
            RectangleF bound = tagMarkGP.GetBounds();
            
            DrawTagMark dt = new DrawTagMark();
            dt.PathData = tagMarkGP.PathData;
            // 1 when the hollow-fill box is checked, otherwise 0.
            dt.FillMode = chkFillMode.Checked ? 1 : 0;
            dt.FillFormat.LineStyle = LineStyle.Solid;
            dt.ColorFormat = pd.PaintBoard.DrawArea.DefaultColorFormat.Clone();
            
            RectangleF bounds =
                (RectangleF)pd.PaintBoard.DrawArea.PageBackground.PaperAvailableBounds; // 直接使用可用打印页
            // 计算缩放比例（高度不超过可用打印区域）
            float scale = Math.Max(Math.Min((bounds.Height - 4) / bound.Height, 1f), 0.1f); // 留4像素边距
            // 计算新尺寸
            bounds.Width = bound.Width * scale;
            // Scale keeps the mark within the available height minus 4 and never enlarges it:
            // available 500 and mark 1000 give 0.496, a 100-high mark gives 1, and the lower bound
            // is 0.1.
            bounds.Height = bound.Height * scale;
            // 找到水平方向空白区域
            Rectangle itemsBounds;
            // With no existing objects the mark keeps the available area's top-left position.
            if (pd.PaintBoard.DrawArea.items.Count > 0)
            {
                itemsBounds = pd.PaintBoard.DrawArea.GetDrawObjectsBounds(pd.PaintBoard.DrawArea.items);
                float right = itemsBounds.Right;
                float y = 0;
                if (right > pd.PaintBoard.DrawArea.PaperAvailableBounds.Right)
                {
                    right = pd.PaintBoard.DrawArea.PaperAvailableBounds.Right;
                }

                // The mark is placed at the right edge of existing objects, capped at the
                // available area's right edge, so it lands beside earlier objects.
                bounds.X = right;
                // y is always 0 here, so the vertical position stays the available area's top.
                bounds.Y = bounds.Y + y;
            }
            
            dt.ChangeBounds(bounds);
            pd.PaintBoard.DrawArea.AddNewObject(dt, false, true);
            pd.PaintBoard.DrawArea.Invalidate();
            // Cleared only after the object is added, so a later Done click does not insert it a
            // second time.
            firstInsert = false;
        }
    }
}
