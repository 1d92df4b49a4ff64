/*
 * Lets the user pick one or two shapes from a named category supplied by SPDataController, assign
 * each a fill color, preview them and, on OK, store them in a DrawPowerIdentification. The
 * category buttons set the type and reload the list through InitName. Every selection or color
 * change runs RefreshImage, which scales the selected paths to fit the panel and records the A/B
 * paths and colors; panel1_Paint then redraws from those fields. When the dialog closes with OK,
 * FormClosed reads the selection again and copies the unscaled path data, along with the colors
 * captured by the last RefreshImage, into the output object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.SpData;

namespace VelnoTix.DialogForms
{
    // ReSharper disable once InconsistentNaming
    public partial class PowerIdentificationForm : Form
    {
        /// <summary>
        /// Caps two things: how many list items may stay selected, and how many brushes SelectColor
        /// keeps when two items are selected.
        /// </summary>
        private const int MAXSELECTEDCOUNT = 2;
        /// <summary>
        /// Holds the last path scaled in RefreshImage; it is a field, but only RefreshImage uses
        /// it.
        /// </summary>
        private GraphicsPath pathOut;

        /// <summary>
        /// 用于显示选中物体
        /// </summary>
        private readonly GraphicsPath pathCollection = new GraphicsPath(FillMode.Alternate);
        /// <summary>
        /// 选中物体颜色
        /// </summary>
        private readonly List<Brush> selectColorList = new List<Brush> { Brushes.Black };

        /// <summary>
        /// 标识类型列表
        /// </summary>
        private readonly string[] typeArray = { "企业标识", "禁止类标识", "警示类标识" };
        /// <summary>
        /// 当前类型的位面信息
        /// </summary>
        private string type = "企业标识";

        /// <summary>
        /// The object FormClosed fills; a caller may replace it before showing the dialog, and
        /// FormClosed writes into whatever object the backing field holds.
        /// </summary>
        public DrawPowerIdentification DrawPowerIdentification
        {
            get { return _drawPowerIdentification; }
            set
            {
                _drawPowerIdentification = value;
            }
        }

        public DrawPowerIdentification _drawPowerIdentification = new DrawPowerIdentification();


        /// <summary>
        /// Scaled preview path of the first colored selection; RefreshImage resets it to null and
        /// panel1_Paint skips it while it is null.
        /// </summary>
        private GraphicsPath _gpPathA = null;
        public GraphicsPath GraphicsPathA { get { return _gpPathA; } }
        private GraphicsPath _gpPathB = null;
        public GraphicsPath GraphicsPathB { get { return _gpPathB; } }

        /// <summary>
        /// 位面A的颜色
        /// </summary>
        private Color _clrCurrentColorA = Color.Black;
        /// <summary>
        /// Set from the brush that filled path A in the last RefreshImage; FormClosed copies it
        /// into the output.
        /// </summary>
        public Color ColorA { get { return _clrCurrentColorA; } }

        /// <summary>
        /// 位面B的颜色
        /// </summary>
        private Color _clrCurrentColorB = Color.Black;
        /// <summary>
        /// Set to black in RefreshImage when the second path has no brush of its own in the color
        /// list.
        /// </summary>
        public Color ColorB { get { return _clrCurrentColorB; } }

        /// <summary>
        /// 位图结果
        /// </summary>
        public byte[] ResultImageBytes { get; private set; }

        /// <summary>
        ///     构造函数
        /// </summary>
        public PowerIdentificationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PowerIdentificationForm_Load(object sender, EventArgs e)
        {
            // The color toolbar starts hidden every time the form loads.
            grbcolor.Visible = false;
            // Resources are applied before the name list is filled and before LoadLanguage runs.
            Localize();
            InitName();
            string languageResult;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out languageResult);
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PowerIdentificationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel or closing the window leaves the output object unchanged.
            if (DialogResult != DialogResult.OK) return;
            // 获取轮廓的大小
            RectangleF rectangleFLoop = pathCollection.GetBounds();

            int i = 0; // 考虑十字准备使用共用做图，添加此控制确保只有2个位面要素
            foreach (var sl in listBox_item.SelectedItems)
            {
                // Each selected entry is looked up again by its display text in the current
                // category.
                var path = (MyGraphicsPath2)SPDataController.GetItem2(type, sl.ToString());
                var pathOut2 = path.TranslatedPath;

                // 存储到白膜机中的位面数据的X/Y/W/H是相对于基准位置。然而，位面其实本身带有了自己的坐标偏量信息
                // 当只有一个位面时（企业标识等），其本身的坐标偏量信息与实际基准位置无关
                if (listBox_item.SelectedItems.Count == 1)
                {
                    // 获取自身的坐标偏量信息
                    var matrixTranslate = new Matrix();
                    // Moves a lone shape back by its own stored offset so that its placement no
                    // longer depends on the reference position; with two shapes the offsets are
                    // kept, so the two stay in place relative to each other.
                    matrixTranslate.Translate(-path.Offset.X, -path.Offset.Y);

                    pathOut2.Transform(matrixTranslate);
                }

                // The shapes handed over are the unscaled library paths, offset-corrected as above.
                // A goes into PathData on the pass that finds it null, and every later pass writes
                // B.
                if (i <= selectColorList.Count)
                {
                    // Because PathData is tested rather than i, an output object whose PathData is
                    // already set sends even the first shape to B.
                    if (_drawPowerIdentification.PathData == null)
                    {
                        _drawPowerIdentification.PathData = pathOut2.PathData;
                        _drawPowerIdentification.ColorA = ColorA;
                    }
                    else
                    {
                        _drawPowerIdentification.PathDataB = pathOut2.PathData;
                        _drawPowerIdentification.ColorB = ColorB;
                    }
                }

                i++;
            }

            // Runs after both path slots are assigned, so the bounds come from the final path
            // data.
            DrawPowerIdentification.InitBoundsByGraphicsPath();
        }

        /// <summary>
        /// 选择企业标识
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox_item_Click(object sender, EventArgs e)
        {
            // Removes the last entry of SelectedItems until two remain; SelectedItems follows list
            // order, so selecting items at indexes 1, 3 and 5 drops the one at 5, even if it was
            // clicked first.
            while (listBox_item.SelectedItems.Count > MAXSELECTEDCOUNT)
            {
                listBox_item.SelectedItems.Remove(listBox_item.SelectedItems[listBox_item.SelectedItems.Count - 1]);
            }

            RefreshImage();
            // Any click re-enables OK, including one that leaves nothing selected.
            btnOK.Enabled = true;
        }

        /// <summary>
        /// 选择标识类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void btntype_click(object sender, EventArgs e)
        {
            FlatButton fb = sender as FlatButton;
            if (fb != null && fb.Tag != null)
            {
                // Resets all three category buttons and then highlights only the clicked one.
                btntype2.BackColor = btntype1.BackColor = btntype3.BackColor = Color.LightGray;
                fb.BackColor = Color.White;
                // Tag "0", "1" or "2" indexes typeArray; for example, btntype3 with Tag "2"
                // selects the third category.
                type = typeArray[Convert.ToInt32(fb.Tag)];
                // Replacing the list items also drops the current selection, and the preview is
                // not redrawn here.
                InitName();
            }
        }

        /// <summary>
        /// 选择颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCrlCorlorClick(object sender, EventArgs e)
        {
            // Unless exactly two items are selected, only one color may be checked, so every other
            // button is cleared first.
            if (listBox_item.SelectedItems.Count != MAXSELECTEDCOUNT)
            {
                tsbBlack.Checked = tsbBlue.Checked = tsbRed.Checked = tsbWhite.Checked = tsbGreen.Checked = false;
            }
            ToolStripButton btn = (ToolStripButton)sender;
            // Forces the clicked button on even if CheckOnClick has just toggled it off, so
            // clicking an already checked color keeps it selected.
            btn.Checked = true;
            // SelectColor must rebuild the brush list before RefreshImage paints with it.
            SelectColor();
            RefreshImage();
        }

        /// <summary>
        /// 插入图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbImage_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 删除所选择的项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // Clears only the selection; the chosen colors stay in selectColorList.
            listBox_item.SelectedItems.Clear();
            RefreshImage();
        }

        /// <summary>
        /// 交换颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExchange_Click(object sender, EventArgs e)
        {
            // Swaps the order, so on the next refresh the first selected shape takes the second
            // brush; with one brush nothing changes.
            selectColorList.Reverse();
            RefreshImage();
        }

        /// <summary>
        ///     初始化名称列表
        /// </summary>
        private void InitName()
        {
            // Names come from SPDataController for the current category key, and the list shows
            // them in the order they are returned.
            string[] nameArray = SPDataController.GetNames(type);

            listBox_item.Items.Clear();

            foreach (var s in nameArray)
            {
                listBox_item.Items.Add(s);
            }
        }

        /// <summary>
        ///     刷新图像
        /// </summary>
        private void RefreshImage()
        {
            _gpPathA = null;
            _gpPathB = null;
            // Draws straight onto the panel; this drawing is replaced when the Invalidate at the
            // end triggers panel1_Paint.
            using (Graphics g = panel1.CreateGraphics()) //创建画板
            {
                g.Clear(SystemColors.Window);

                // The combined path is rebuilt from the unscaled selection on each refresh, so its
                // bounds measure the real shape size.
                pathCollection.Reset();

                float scale = 0.8f;

                foreach (var sl in listBox_item.SelectedItems)
                {
                    var path = (MyGraphicsPath2)SPDataController.GetItem2(type, sl.ToString());
                    pathCollection.AddPath(path.TranslatedPath, false);
                }

                // 获取轮廓的大小
                RectangleF rectangleFLoop = pathCollection.GetBounds();

                // The longer side decides the fit: bounds of 500x200 on a panel 300 wide give
                // 300*0.8/500 = 0.48; shapes that already fit use 1, so they are never enlarged.
                if (rectangleFLoop.Width > rectangleFLoop.Height)
                {
                    if (rectangleFLoop.Width > panel1.Width * 0.8f)
                    {
                        scale = panel1.Width * 0.8f / rectangleFLoop.Width;
                    }
                    else
                    {
                        scale = 1;
                    }
                }
                else
                {
                    if (rectangleFLoop.Height > panel1.Height * 0.8f)
                    {
                        scale = panel1.Height * 0.8f / rectangleFLoop.Height;
                    }
                    else
                    {
                        scale = 1;
                    }
                }

                int i = 0;  // 考虑十字准备使用共用做图，添加此控制确保只有2个位面要素
                foreach (var sl in listBox_item.SelectedItems)
                {
                    var path = (MyGraphicsPath2)SPDataController.GetItem2(type, sl.ToString());

                    // 缩放
                    Matrix matrixScale = new Matrix();
                    // Matrix.Scale scales about the origin, so the distance of each shape from the
                    // panel corner shrinks by the same factor.
                    matrixScale.Scale(scale, scale);
                    pathOut = path.TranslatedPath;
                    pathOut.Transform(matrixScale);

                    // The brush at index i colors the i-th selected shape; the first shape to get
                    // a brush becomes A and any later one becomes B.
                    if (i < selectColorList.Count)
                    {
                        // Brushes.* return SolidBrush instances, which is what lets the cast on
                        // the next line read the color.
                        g.FillPath(selectColorList[i], pathOut);
                        var sid = (SolidBrush)selectColorList[i];
                        if (_gpPathA == null)
                        {
                            _clrCurrentColorA = sid.Color;
                            _gpPathA = pathOut;
                        }
                        else
                        {
                            _clrCurrentColorB = sid.Color;
                            _gpPathB = pathOut;
                        }
                    }
                    else  //只有2个位面，切割图都设为单色
                    {
                        // With one brush and two selected shapes, both are filled with that brush,
                        // but B's recorded color is black.
                        g.FillPath(selectColorList[0], pathOut);
                        if (selectColorList.Count <= 1)
                            _clrCurrentColorB = Color.Black;
                        else
                        {
                            var sid = (SolidBrush)selectColorList[i];
                            _clrCurrentColorB = sid.Color;
                        }
                        _gpPathB = pathOut;
                    }
                    i++;
                }
            }

            // Invalidate triggers panel1_Paint, which fills A and B again from the fields set
            // above.
            panel1.Invalidate();
        }

        private void Localize()
        {
            // Resources are looked up for the current regional culture.
            Thread.CurrentThread.CurrentUICulture =
            System.Globalization.CultureInfo.CurrentCulture;

            ComponentResourceManager resources = new ComponentResourceManager(GetType());
            resources.ApplyResources(this, Name);
            // Only direct children of the form are visited, which here is flowLayoutPanel1; nested
            // controls are not re-applied by this loop.
            foreach (Control control in Controls)
            {
                resources.ApplyResources(control, control.Name);
            }
        }

        private void SelectColor()
        {
            // With two shapes selected, the list keeps its order and newly checked colors are
            // appended, so the oldest one drops out first.
            if (listBox_item.SelectedItems.Count == MAXSELECTEDCOUNT)
            {
                if (tsbBlack.Checked && !selectColorList.Contains(Brushes.Black))
                {
                    selectColorList.Add(Brushes.Black);
                }

                if (tsbRed.Checked && !selectColorList.Contains(Brushes.Red))
                {
                    selectColorList.Add(Brushes.Red);
                }

                if (tsbBlue.Checked && !selectColorList.Contains(Brushes.Blue))
                {
                    selectColorList.Add(Brushes.Blue);
                }

                if (tsbWhite.Checked && !selectColorList.Contains(Brushes.White))
                {
                    selectColorList.Add(Brushes.White);
                }

                if (tsbGreen.Checked && !selectColorList.Contains(Brushes.Green))
                {
                    selectColorList.Add(Brushes.Green);
                }

                // For example, [Black, Red] plus a click on Blue becomes [Black, Red, Blue];
                // removing index 0 leaves [Red, Blue], and Black is then unchecked.
                if (selectColorList.Count > MAXSELECTEDCOUNT)
                {
                    selectColorList.RemoveAt(0);
                    if (!selectColorList.Contains(Brushes.Black))
                    {
                        tsbBlack.Checked = false;
                    }
                    if (!selectColorList.Contains(Brushes.Red))
                    {
                        tsbRed.Checked = false;
                    }
                    if (!selectColorList.Contains(Brushes.Blue))
                    {
                        tsbBlue.Checked = false;
                    }
                    if (!selectColorList.Contains(Brushes.White))
                    {
                        tsbWhite.Checked = false;
                    }
                    if (!selectColorList.Contains(Brushes.Green))
                    {
                        tsbGreen.Checked = false;
                    }
                }
            }
            else
            {
                // Otherwise the list is rebuilt from the checked buttons in a fixed order: black,
                // red, blue, white, green.
                selectColorList.Clear();
                if (tsbBlack.Checked)
                {
                    selectColorList.Add(Brushes.Black);
                }

                if (tsbRed.Checked)
                {
                    selectColorList.Add(Brushes.Red);
                }

                if (tsbBlue.Checked)
                {
                    selectColorList.Add(Brushes.Blue);
                }

                if (tsbWhite.Checked)
                {
                    selectColorList.Add(Brushes.White);
                }

                if (tsbGreen.Checked)
                {
                    selectColorList.Add(Brushes.Green);
                }

                if (!selectColorList.Contains(Brushes.Black))
                {
                    tsbBlack.Checked = false;
                }
                if (!selectColorList.Contains(Brushes.Red))
                {
                    tsbRed.Checked = false;
                }
                if (!selectColorList.Contains(Brushes.Blue))
                {
                    tsbBlue.Checked = false;
                }
                if (!selectColorList.Contains(Brushes.White))
                {
                    tsbWhite.Checked = false;
                }
                if (!selectColorList.Contains(Brushes.Green))
                {
                    tsbGreen.Checked = false;
                }
            }
        }

        /// <summary>
        /// Maps a recorded color back to its shared brush; any color outside these five is drawn
        /// black.
        /// </summary>
        private Brush GetCol(Color color)
        {
            if (color == Color.Black)
                return Brushes.Black;
            if (color == Color.Red)
                return Brushes.Red;
            if (color == Color.Blue)
                return Brushes.Blue;
            if (color == Color.White)
                return Brushes.White;
            if (color == Color.Green)
                return Brushes.Green;
            return Brushes.Black;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // AutoScrollPosition is negative once the panel is scrolled, so this shifts the
            // drawing with the scrollbars.
            g.TranslateTransform(panel1.AutoScrollPosition.X, panel1.AutoScrollPosition.Y);
            if (_gpPathA != null)
            {
                g.FillPath(GetCol(_clrCurrentColorA), _gpPathA);
            }
            if (_gpPathB != null)
            {
                g.FillPath(GetCol(_clrCurrentColorB), _gpPathB);
            }
            // Uses the unscaled combined bounds, so the scroll area follows the real shape size
            // rather than the scaled preview.
            RectangleF rectangleFLoop = pathCollection.GetBounds();
            int heightpadding = 8;
            int widthpadding = 5;
            // The second and third categories get larger padding (120 and 200) than the default 5
            // wide by 8 high.
            if (type == "禁止类标识")
            {
                heightpadding = 120;
                widthpadding = 120;
            }
            if (type == "警示类标识")
            {
                widthpadding = 200;
                heightpadding = 200;
            }

            panel1.AutoScrollMinSize = new Size((int)rectangleFLoop.Width + widthpadding,
                (int)rectangleFLoop.Height + heightpadding); //有圆角，动态适应画板-宽
        }

        private void listBox_item_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same trimming and refresh as the click handler, so the selection is also capped when
            // it changes without a mouse click.
            while (listBox_item.SelectedItems.Count > MAXSELECTEDCOUNT)
            {
                listBox_item.SelectedItems.Remove(listBox_item.SelectedItems[listBox_item.SelectedItems.Count - 1]);
            }

            RefreshImage();
            btnOK.Enabled = true;
        }
    }
}
