/*
 * Drives the print preview toolbar and builds the cut outline for the previewed page. Choosing a
 * zoom entry sets the paint board's zoom scale. The two zoom buttons only move the combo box's
 * selected index, so every zoom change goes through the same SelectedIndexChanged handler.
 * BuildGraphicsPath gathers the paths of shear boxes from the given draw objects, rotates them for
 * portrait pages, and can add the printable-area rectangle. When the form closes, the main
 * document's draw area is reloaded from the page at the current page index.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelnoTix.LansaVio;

using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;

using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

#endregion

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// 打印预览窗口.V3.6.2
    /// </summary>
    public partial class PrintPreviewForm : Form
    {
        public class PrintPreviewPage
        {
            /// <summary>
            /// 序号，第i页。
            /// </summary>
            public string Num
            {
                set;
                get;
            }

            /// <summary>
            /// 单页打印内容图片。
            /// </summary>
            public Image Image
            {
                set;
                get;
            }

        }

        #region cbbZoom_SelectedIndexChanged

        private void cbbZoom_Click(object sender, EventArgs e)
        {
        }

        private void cbbZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entries are percent text, so "150%" becomes "150" and then a scale of 1.5.
            String scaleValue_temp = cbbZoom.Text.Replace("%", "");
            float scaleValue = ValidationUtil.FloatParse(scaleValue_temp) / 100f;
            paintBoard.ShowRule = false;
            paintBoard.DrawArea.ZoomScale = scaleValue;
            // Invalidate forces a repaint so the new scale shows at once.
            paintBoard.DrawArea.Invalidate();
        }
        #endregion

        #region tsbZoomOut_Click
        private void tsbZoomOut_Click(object sender, System.EventArgs e)
        {
            // The bound check keeps the index inside the item list. Setting SelectedIndex raises
            // SelectedIndexChanged, which applies the zoom.
            if (this.cbbZoom.SelectedIndex < this.cbbZoom.Items.Count - 1)
                cbbZoom.SelectedIndex++;
        }
        #endregion

        #region tsbZoomIn_Click
        private void tsbZoomIn_Click(object sender, EventArgs e)
        {
            // The index stops at 0. With no selection (-1) this does nothing.
            if (this.cbbZoom.SelectedIndex > 0)
                cbbZoom.SelectedIndex--;
        }
        #endregion

        /// <summary>
        /// paper.v3.7.6 构建打印预览窗口需要的GraphicsPath.
        /// </summary>
        /// <param name="drawObjects">图元对象</param>
        /// <returns>GraphicsPath.</returns>
        public GraphicsPath BuildGraphicsPath(List<DrawObject> drawObjects)
        {
            // CalBounds runs before paperBounds and paperAvailableBounds are read below.
            CalBounds(-1);
            DrawArea drawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            GraphicsPath gp = new GraphicsPath();

            // If no item lies in the available bounds, an empty path is returned.
            if (!drawArea.HasItemInAvailableBounds())
            {
                return gp;
            }

            foreach (var item in drawObjects)
            {
                if (item is DrawShearBox && ((DrawShearBox)item).GraphicsPath != null)
                {
                    // A box is skipped only when both truncated sides are under 12. A 10x40 box is
                    // kept, and a width of 11.9 truncates to 11.
                    if ((int)((DrawShearBox)item).Bounds.Width < 12 && (int)((DrawShearBox)item).Bounds.Height < 12)
                    {
                        continue;
                    }
                    //竖版切断路径转换
                    if (drawArea.PageBackground.Orientation == Orientation.Portrait)
                    {
                        // Rotating by 270 degrees and then shifting down by the paper width maps
                        // (x, y) to (y, W - x). With W = 100, the point (10, 20) becomes (20, 90),
                        // so points with x in 0..W stay non-negative.
                        GraphicsPath cloneGp = ((DrawShearBox)item).GraphicsPath;
                        Matrix matrix = new Matrix();
                        matrix.Rotate(270, MatrixOrder.Append);
                        matrix.Translate(0, paperBounds.Width, MatrixOrder.Append);
                        cloneGp.Transform(matrix);
                        // Passing false keeps each shear path as its own figure instead of joining
                        // it to the previous one.
                        gp.AddPath(cloneGp, false);
                    }
                    else
                    {
                        gp.AddPath(((DrawShearBox)item).GraphicsPath, false);
                    }
                }
            }
            var printSettings = PrintSettingsForm.CurrentSettings;
            // For portrait pages the available rectangle swaps X with Y and width with height, to
            // match the rotated frame. For example, (5, 10, 200, 80) becomes (10, 5, 80, 200).
            if (printSettings.Option.CutPrintableArea)
            {
                if (drawArea.PageBackground.Orientation == Orientation.Portrait)
                {
                    gp.AddRectangle(new Rectangle(this.paperAvailableBounds.Y, this.paperAvailableBounds.X,
                        this.paperAvailableBounds.Height, this.paperAvailableBounds.Width));
                }
                else
                {
                    gp.AddRectangle(this.paperAvailableBounds);
                }
            }

            //画笔
            Pen penself = new Pen(Color.Black);
            //打印图形的外框大小
            Rectangle printBound = Rectangle.Truncate(this.paperBounds);
            //建立一个图形等大的画布
            Bitmap printBitmap;
            // Portrait swaps the bitmap's width and height, in line with the rotation applied to
            // the paths.
            if (drawArea.PageBackground.Orientation == Orientation.Portrait)
            {
                printBitmap = new Bitmap(printBound.Height, printBound.Width);
            }
            else
            {
                printBitmap = new Bitmap(printBound.Width, printBound.Height);
            }

            //建立绘图图面
            using (Graphics printGraphics = Graphics.FromImage(printBitmap))
            {
                //清空画面，白色
                printGraphics.Clear(Color.White);
                //生成图片
                printGraphics.DrawPath(penself, gp);
                printGraphics.Dispose();
            }

            // Only the combined path is returned to the caller.
            return gp;
        }

        #region tsbPrintSettings_Click

        private void tsbPrintSettings_Click(object sender, EventArgs e)
        {
            PrintSettingsForm sf = new PrintSettingsForm();
            // The settings dialog is modal and owned by this preview form.
            sf.ShowDialog(this);
        }

        #endregion

        /// <summary>
        /// 关闭预览。v2.0.0
        /// </summary>
        private void tsbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PrintPreviewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Restores the main document's draw area from the project page at _currentPageIndex.
            MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.InitByPageVO(_projectVO.Pages[_currentPageIndex]);
        }

        private bool CheckMaterial()
        {
            PaperType paperType = paintBoard.DrawArea.PageBackground.Model.PaperType;
            // The listed paper types plus Continuous return true; any other paper type returns
            // false.
            bool supported = paperType == PaperType.Gap
                             || paperType == PaperType.CableGap
                             || paperType == PaperType.Flag
                             || paperType == PaperType.Cable
                             || paperType == PaperType.Circle
                             || paperType == PaperType.Square
                             || paperType == PaperType.Fixed
                             || paperType == PaperType.Tag;
            return supported || paperType == PaperType.Continuous;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPreviewForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbPre = new System.Windows.Forms.ToolStripButton();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbZoomIn = new System.Windows.Forms.ToolStripButton();
            this.cbbZoom = new System.Windows.Forms.ToolStripComboBox();
            this.tsbZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrintSettings = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pageInfoLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.paintBoard = new Vellevia.LibCore.PaintBoard();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFirst,
            this.tsbPre,
            this.tsbNext,
            this.tsbLast,
            this.toolStripSeparator1,
            this.tsbZoomIn,
            this.cbbZoom,
            this.tsbZoomOut,
            this.toolStripSeparator2,
            this.tsbPrintSettings,
            this.tsbPrint,
            this.tsbClose});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip1_Paint);
            // 
            // tsbFirst
            // 
            this.tsbFirst.Image = VelnoTix.Properties.Resources._20x20_到起始;
            resources.ApplyResources(this.tsbFirst, "tsbFirst");
            this.tsbFirst.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.tsbFirst.Name = "tsbFirst";
            this.tsbFirst.Click += new System.EventHandler(this.tsbFirst_Click);
            // 
            // tsbPre
            // 
            this.tsbPre.Image = VelnoTix.Properties.Resources._20x20_后退;
            resources.ApplyResources(this.tsbPre, "tsbPre");
            this.tsbPre.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.tsbPre.Name = "tsbPre";
            this.tsbPre.Click += new System.EventHandler(this.tsbPre_Click);
            // 
            // tsbNext
            // 
            this.tsbNext.Image = VelnoTix.Properties.Resources._20x20_前进;
            resources.ApplyResources(this.tsbNext, "tsbNext");
            this.tsbNext.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // tsbLast
            // 
            this.tsbLast.Image = VelnoTix.Properties.Resources._20x20_到最后;
            resources.ApplyResources(this.tsbLast, "tsbLast");
            this.tsbLast.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.tsbLast.Name = "tsbLast";
            this.tsbLast.Click += new System.EventHandler(this.tsbLast_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbZoomIn
            // 
            this.tsbZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomIn.Image = VelnoTix.Properties.Resources._24x24_缩小;
            this.tsbZoomIn.Margin = new System.Windows.Forms.Padding(0);
            this.tsbZoomIn.Name = "tsbZoomIn";
            resources.ApplyResources(this.tsbZoomIn, "tsbZoomIn");
            this.tsbZoomIn.Click += new System.EventHandler(this.tsbZoomIn_Click);
            // 
            // cbbZoom
            // 
            this.cbbZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbbZoom, "cbbZoom");
            this.cbbZoom.Items.AddRange(new object[] {
            resources.GetString("cbbZoom.Items"),
            resources.GetString("cbbZoom.Items1"),
            resources.GetString("cbbZoom.Items2"),
            resources.GetString("cbbZoom.Items3"),
            resources.GetString("cbbZoom.Items4"),
            resources.GetString("cbbZoom.Items5"),
            resources.GetString("cbbZoom.Items6"),
            resources.GetString("cbbZoom.Items7"),
            resources.GetString("cbbZoom.Items8"),
            resources.GetString("cbbZoom.Items9")});
            this.cbbZoom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.cbbZoom.Name = "cbbZoom";
            this.cbbZoom.SelectedIndexChanged += new System.EventHandler(this.cbbZoom_SelectedIndexChanged);
            this.cbbZoom.Click += new System.EventHandler(this.cbbZoom_Click);
            // 
            // tsbZoomOut
            // 
            this.tsbZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomOut.Image = VelnoTix.Properties.Resources._24x24_放大;
            this.tsbZoomOut.Margin = new System.Windows.Forms.Padding(0);
            this.tsbZoomOut.Name = "tsbZoomOut";
            resources.ApplyResources(this.tsbZoomOut, "tsbZoomOut");
            this.tsbZoomOut.Click += new System.EventHandler(this.tsbZoomOut_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbPrintSettings
            // 
            this.tsbPrintSettings.Image = VelnoTix.Properties.Resources._20x20__打印设置;
            resources.ApplyResources(this.tsbPrintSettings, "tsbPrintSettings");
            this.tsbPrintSettings.Name = "tsbPrintSettings";
            this.tsbPrintSettings.Click += new System.EventHandler(this.tsbPrintSettings_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = VelnoTix.Properties.Resources._20x20_打印_92;
            resources.ApplyResources(this.tsbPrint, "tsbPrint");
            this.tsbPrint.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbClose
            // 
            this.tsbClose.Image = VelnoTix.Properties.Resources._30x30_关闭;
            resources.ApplyResources(this.tsbClose, "tsbClose");
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageInfoLabel});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // pageInfoLabel
            // 
            this.pageInfoLabel.Name = "pageInfoLabel";
            resources.ApplyResources(this.pageInfoLabel, "pageInfoLabel");
            // 
            // paintBoard
            // 
            resources.ApplyResources(this.paintBoard, "paintBoard");
            this.paintBoard.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (238)))), ((int) (((byte) (238)))), ((int) (((byte) (238)))));
            this.paintBoard.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.paintBoard.DPI = 11.8F;
            this.paintBoard.Name = "paintBoard";
            this.paintBoard.ShowRule = false;
            this.paintBoard.Resize += new System.EventHandler(this.paintBoard_Resize);
            // 
            // PrintPreviewForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.paintBoard);
            this.Controls.Add(this.toolStrip1);
            this.MinimizeBox = false;
            this.Name = "PrintPreviewForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintPreviewForm_FormClosing);
            this.Load += new System.EventHandler(this.PrintPreviewForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
