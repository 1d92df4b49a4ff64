/*
 * Gives the drawing window a small panel with three import actions: one picture, a batch of
 * pictures, or the spreadsheet import dialog. Both picture actions find a canvas, either the one
 * already set on this control or the main window's active document. They then reject files over 10
 * MB, shrink each picture with ZoomIn to the paper's available bounds, and encode it as BMP with
 * BitmapToBytes. Each picture is then wrapped in a DrawImage and added to the canvas. The main
 * window reference and the canvas, once found, are kept as state and reused by later clicks.
 */
namespace VelnoTix.LansaVio.UserControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using VelnoTix.Properties;
    using Vellevia.Forms.LansaVioUI;
    using Vellevia.Forms.LansaVioUI.Forms;
    using Vellevia.Forms.LansaVioUI.Round;
    using Vellevia.LibCore;
    using Vellevia.LibCore.DrawObjects;
    using Vellevia.LibCore.Lansavio;
    using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;

    /// <summary>
    /// Import panel: adds one picture or a batch of pictures to the canvas, or opens the
    /// spreadsheet import dialog.
    /// </summary>
    public class MainCommonImport : DrawAreaControlsBase
    {
        /// <summary>
        /// Has no click handler and no mouse effect; it only shows an image at the panel's left
        /// edge.
        /// </summary>
        private BtnImg btnImg1;
        private BtnImg btnRetract;
        private BtnImageTxt btnImage;
        private BtnImageTxt btnImages;
        private BtnImageTxt btnExcel;
        /// <summary>
        /// The main window this control reports to: it supplies the active document's canvas and
        /// owns the panels that the retract button hides.
        /// </summary>
        private QuavitixMainFrom mainFrom = null;
        /// <summary>
        /// Both picture buttons share this one dialog, so each handler sets Multiselect, title and
        /// filter itself before showing it.
        /// </summary>
        private OpenFileDialog openImages;
        private Panel panel;
        private IContainer components = null;                        

        public MainCommonImport()
        {
            InitializeComponent();
            string lcName;
            // Captured once, so it holds whatever QuavitixMainFrom.Instance held when this control was
            // built.
            this.mainFrom = QuavitixMainFrom.Instance;
            // Runs after InitializeComponent so the child controls exist when their text is
            // loaded.
            MultiLanguage.LoadControlLanguage(this, MultiLanguage.DefaultLanguage, out lcName);
        }

        /// <summary>
        /// Closes the import panel by hiding it and the main menu panel through the main window,
        /// then resets the common button styles there.
        /// </summary>
        private void btnRetract_BtnClick(object sender, EventArgs e)
        {
            mainFrom.mainCommonImport.Visible = false;
            mainFrom.panelMenu.Visible = false;
            mainFrom.ClearCommonBtnStyle();
        }

        /// <summary>
        /// Attaches the hover handlers to the three text buttons. The same two handlers serve all
        /// three and tell them apart by Name.
        /// </summary>
        private void MainCommonImport_Load(object sender, EventArgs e)
        {
            this.btnImages.MouseEffecting += new EventHandler(this.Btn_MouseEffecting);
            this.btnImages.MouseEffected += new EventHandler(this.Btn_MouseEffected);
            this.btnImage.MouseEffecting += new EventHandler(this.Btn_MouseEffecting);
            this.btnImage.MouseEffected += new EventHandler(this.Btn_MouseEffected);
            this.btnExcel.MouseEffecting += new EventHandler(this.Btn_MouseEffecting);
            this.btnExcel.MouseEffected += new EventHandler(this.Btn_MouseEffected);
        }

        /// <summary>
        /// Swaps in the hover icon for the button under the mouse. A button with any other name
        /// gets black text but keeps its image.
        /// </summary>
        private void Btn_MouseEffecting(object sender, EventArgs e)
        {
            BtnImageTxt btnImg = sender as BtnImageTxt;
            btnImg.BtnForeColor = Color.Black;
            // The hover images are chosen by control Name, so these strings must match the names
            // set in InitializeComponent.
            if ("btnImages".Equals(btnImg.Name))
            {
                btnImg.Image = Resources.ktDrawImages;
            }
            else if ("btnImage".Equals(btnImg.Name))
            {
                btnImg.Image = Resources.ktDrawImage;
            }
            else if ("btnExcel".Equals(btnImg.Name))
            {
                btnImg.Image = Resources.ktDrawExcel;
            }
        }

        /// <summary>
        /// Puts back the idle icons, the same resources assigned in InitializeComponent, so leaving
        /// a button restores its first look.
        /// </summary>
        private void Btn_MouseEffected(object sender, EventArgs e)
        {
            BtnImageTxt btnImg = sender as BtnImageTxt;
            btnImg.BtnForeColor = Color.Black;
            if ("btnImages".Equals(btnImg.Name))
            {
                btnImg.Image = Resources.ktDrawImagesNo;
            }
            else if ("btnImage".Equals(btnImg.Name))
            {
                btnImg.Image = Resources.ktDrawImageNo;
            }
            else if ("btnExcel".Equals(btnImg.Name))
            {
                btnImg.Image = Resources.ktDrawExcelNo;
            }
        }

        /// <summary>
        /// Opens the spreadsheet import dialog modally, centred on screen and owned by this
        /// control. Unlike the picture buttons, it needs no canvas.
        /// </summary>
        private void btnExcel_BtnClick(object sender, EventArgs e)
        {
            ImportExcel importExcel = new ImportExcel();
            importExcel.StartPosition = FormStartPosition.CenterScreen;
            importExcel.IsShowMaskDialog = true;
            importExcel.IsFullSize = false;
            importExcel.ShowDialog(this);
        }

        private void btnImage_BtnClick(object sender, EventArgs e)
        {
            // Without a canvas, the active document's canvas is taken. With no active document the
            // click does nothing.
            if (DrawArea == null)
            {
                if (mainFrom.CurrentActivatedPaintDocument != null)
                {
                    if (mainFrom.CurrentActivatedPaintDocument.DrawArea != null)
                    {
                        DrawArea = mainFrom.CurrentActivatedPaintDocument.DrawArea;
                    }
                }
                else
                {
                    return;
                }
            }
            // Single selection here. The batch handler sets Multiselect to true on the same
            // dialog, so this must be reset on every click.
            openImages.Multiselect = false;
            openImages.Title = "请选择图像文件";
            openImages.Filter = "(*.jpg;*.jpg;*.jpeg;*.gif;*.png)|*.jpg;*.jpeg;*.gif;*.png";

            if (openImages.ShowDialog() == DialogResult.OK)
            {
                string path = openImages.FileName;
                FileInfo file = new FileInfo(path);
                // FileInfo.Length is the file size on disk in bytes, so the check runs before any
                // image data is decoded.
                long length = file.Length;
                // 10485760 bytes is 10 × 1024 × 1024, the 10 MB limit named in the tip.
                if (length > 10485760)
                {
                    // The tip is shown over the form that hosts this control, with a duration
                    // argument of 2000, and nothing is added to the canvas.
                    Form form = this.FindForm();
                    Vellevia.Forms.LansaVioUI.Forms.FrmTips.ShowTips(form, MultiLanguage.GetContorlText("文件大小不能超过10M"),
                         2000, false, ContentAlignment.TopCenter, new System.Drawing.Point?(), TipsSizeMode.Medium, new Size(300, 50),
                         TipsState.TipsSold | TipsState.TipsSlight | TipsState.TipsBlue |
                         TipsState.TipsRed | TipsState.TipsGreen);
                    return;
                }
                // Image.FromStream needs its stream to stay open while the image is used, so
                // decoding and scaling both happen inside this block.
                using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read))
                {
                    // The picture is shrunk to the printable paper area before it is stored.
                    Bitmap bitmap =ZoomIn((System.Drawing.Bitmap)System.Drawing.Image.FromStream(fs), DrawArea.PageBackground.PaperAvailableBounds.Width, DrawArea.PageBackground.PaperAvailableBounds.Height);
                    //数据
                    byte[] imageByte = BitmapToBytes(bitmap);
                    int count = imageByte.Length;//count获取实际读取字节
                    //处理
                    DrawImage drawImage = new DrawImage(imageByte);//实例化Image对象
                    // Marks the object as a plain imported picture. The batch handler leaves this
                    // property at whatever DrawImage sets by default.
                    drawImage.IsCustomeSymbol=false;
                    // The layer panel's image id list is cleared after every import.
                    PaintToolBarGroupLayer.Instance.imageIdList = null;
                    DrawArea.AddNewObject(drawImage, false, true); //添加对象      
					DrawArea.Invalidate();
                    
                }
            }
            openImages.Dispose();//释放资源
        }

        /// <summary>
        /// Uses the same canvas lookup as the single import, then adds one DrawImage per chosen
        /// file, in the order the dialog returns them.
        /// </summary>
        private void btnImages_BtnClick(object sender, EventArgs e)
        {
            if (DrawArea == null)
            {
                if (mainFrom.CurrentActivatedPaintDocument != null)
                {
                    if (mainFrom.CurrentActivatedPaintDocument.DrawArea != null)
                    {
                        DrawArea = mainFrom.CurrentActivatedPaintDocument.DrawArea;
                    }
                }
                else
                {
                    return;
                }
            }
            openImages.Multiselect = true;
            openImages.Title = "请选择图像文件";
            openImages.Filter = "(*.jpg;*.jpg;*.jpeg;*.gif;*.png)|*.jpg;*.jpeg;*.gif;*.png";

            if (openImages.ShowDialog() == DialogResult.OK)
            {
                
                // Each file goes through the same size check, scaling to the paper bounds and BMP
                // encoding as the single import.
                foreach (var path1 in openImages.FileNames)
                {
                    string path= path1;
                    FileInfo file = new FileInfo(path);
                    long length = file.Length;
                    // An oversized file ends the whole batch. Files before it are already added
                    // and stay on the canvas.
                    if (length > 10485760)
                    {
                        Form form = this.FindForm();
                        Vellevia.Forms.LansaVioUI.Forms.FrmTips.ShowTips(form, MultiLanguage.GetContorlText("文件大小不能超过10M"),
                             2000, false, ContentAlignment.TopCenter, new System.Drawing.Point?(), TipsSizeMode.Medium, new Size(300, 50),
                             TipsState.TipsSold | TipsState.TipsSlight | TipsState.TipsBlue |
                             TipsState.TipsRed | TipsState.TipsGreen);
                        return;
                    }
                    using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read))
                    {
                        Bitmap bitmap = ZoomIn((System.Drawing.Bitmap)System.Drawing.Image.FromStream(fs), DrawArea.PageBackground.PaperAvailableBounds.Width, DrawArea.PageBackground.PaperAvailableBounds.Height);
                        //数据
                        byte[] imageByte = BitmapToBytes(bitmap);
                        int count = imageByte.Length;//count获取实际读取字节
                        //处理
                        DrawImage drawImage = new DrawImage(imageByte);//实例化Image对象
                        DrawArea.AddNewObject(drawImage, false, true); //添加对象      
						// A repaint is requested after each added picture rather than once at the
						// end of the batch.
						DrawArea.Invalidate();
                        
                    }
                }
                // Cleared once after the whole batch rather than per file.
                PaintToolBarGroupLayer.Instance.imageIdList = null;
            }
            openImages.Dispose();//释放资源
        }

        /// <summary>
        /// Applies the panel's shape again each time this control changes size, so the shape
        /// follows the new bounds.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The old Region is dropped before the panel is rounded again for its new size.
            this.panel.Region = null;
            RoundOK.SetWindowR(this.panel);
        }

        /// <summary>
        /// Scales down, keeping the aspect ratio, to fit within the target size. Images that
        /// already fit are returned unchanged and never enlarged. Returns null on any failure.
        /// </summary>
        public Bitmap ZoomIn(Bitmap input, int targetWidth, int targetHeight)
        {
            try
            {
                
                // Example: 800×400 into 400×300 gives min(0.5, 0.75) = 0.5, so the output is
                // 400×200. Sizes are truncated to whole pixels.
                var ratio = Math.Min(targetWidth * 1f / input.Width, targetHeight * 1f / input.Height);
                // Example: 200×100 into 400×300 gives min(2, 3) = 2, so the same Bitmap object is
                // returned, not a scaled copy.
                if (ratio >= 1)
                    return input;
                var outputSize = new Size((int)(input.Width * ratio), (int)(input.Height * ratio));
                // A Bitmap built from a width and height alone uses 32-bit ARGB pixels, which is
                // why the White clear below shows through transparent areas.
                var output = new Bitmap(outputSize.Width, outputSize.Height);
                using (var graphic = Graphics.FromImage(output))
                {
                    graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
                    // Transparent areas become white, because the canvas is filled before drawing.
                    graphic.Clear(Color.White);
                    // Draws the whole source rectangle into the whole output rectangle in pixel
                    // units; this mapping is what does the scaling.
                    graphic.DrawImage(input, new Rectangle(default(Point), outputSize), new Rectangle(default(Point), input.Size), GraphicsUnit.Pixel);
                    graphic.Dispose();
                }
                return output;
            }
            catch (Exception)
            {
                return null;
            }
            
        }

        /// <summary>
        /// Encodes as BMP whatever the source format was, so DrawImage receives BMP data from both
        /// picture handlers.
        /// </summary>
        private byte[] BitmapToBytes(Bitmap bitmap)
        {
            MemoryStream ms = new MemoryStream();
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            // Saving leaves the position at the end, so it is rewound before reading.
            ms.Seek(0, SeekOrigin.Begin);
            // The buffer is sized to the full stream length, and a MemoryStream read returns all
            // requested bytes that are present in one call.
            byte[] bytes = new byte[ms.Length];
            ms.Read(bytes, 0, bytes.Length);
            ms.Dispose();
            return bytes;
        }

        /// <summary>
        /// Disposes the designer component container only when called with disposing true. Child
        /// controls are disposed by the base Control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: three text buttons inside the panel, plus the image and the retract
        /// button beside it. Layout is suspended while properties are set and resumed at the end.
        /// The Name values set here are the strings the hover handlers compare against, and
        /// AutoScaleMode None keeps these pixel sizes and positions unscaled.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new Panel();
            this.btnImages = new Vellevia.Forms.LansaVioUI.BtnImageTxt();
            this.btnExcel = new Vellevia.Forms.LansaVioUI.BtnImageTxt();
            this.btnImage = new Vellevia.Forms.LansaVioUI.BtnImageTxt();
            this.btnImg1 = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnRetract = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.openImages = new OpenFileDialog();
            this.panel.SuspendLayout();
            base.SuspendLayout();

            this.panel.BackColor = Color.WhiteSmoke;
            this.panel.Controls.Add(this.btnImages);
            this.panel.Controls.Add(this.btnExcel);
            this.panel.Controls.Add(this.btnImage);
            
            this.panel.Location = new Point(15, 1);
            this.panel.Name = "panel";
            this.panel.Size = new Size(168, 170);
            this.panel.TabIndex = 3;
            this.btnImages.BackColor = Color.Transparent;
            this.btnImages.BtnForeColor = Color.Black;
            this.btnImages.btnText = "批量导入图片";
            this.btnImages.Image=VelnoTix.Properties.Resources.ktDrawImagesNo;
            this.btnImages.Location = new Point(18, 88);
            this.btnImages.Name = "btnImages";
            this.btnImages.Size = new Size(53, 71);
            this.btnImages.TabIndex = 14;
            this.btnImages.BtnClick += new EventHandler(this.btnImages_BtnClick);
            this.btnExcel.BackColor = Color.Transparent;
            this.btnExcel.BtnForeColor = Color.Black;
            this.btnExcel.btnText = "Excel";
            this.btnExcel.Image = VelnoTix.Properties.Resources.ktDrawExcelNo;
            this.btnExcel.Location = new Point(18, 11);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new Size(53, 71);
            this.btnExcel.TabIndex = 13;
            this.btnExcel.BtnClick += new EventHandler(this.btnExcel_BtnClick);
            this.btnImage.BackColor = Color.Transparent;
            this.btnImage.BtnForeColor = Color.Black;
            this.btnImage.btnText = "导入图片";
            this.btnImage.Image = VelnoTix.Properties.Resources.ktDrawImageNo;
            this.btnImage.Location = new Point(95, 11);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new Size(53, 71);
            this.btnImage.TabIndex = 12;
            this.btnImage.BtnClick += new EventHandler(this.btnImage_BtnClick);
            this.btnImg1.BackColor = Color.Transparent;
            this.btnImg1.BackTextAlign = ContentAlignment.MiddleCenter;
            this.btnImg1.BtnBackColor = Color.Transparent;
            this.btnImg1.BtnFont = new Font("微软雅黑", 17f);
            this.btnImg1.BtnForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.btnImg1.BtnText = "";
            this.btnImg1.ConerRadius = 10;
            this.btnImg1.EnabledMouseEffect = false;
            this.btnImg1.FillColor = Color.Transparent;
            this.btnImg1.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.btnImg1.Image = VelnoTix.Properties.Resources.ktCommonShow;
            this.btnImg1.ImageAlign = ContentAlignment.MiddleCenter;
            this.btnImg1.ImageFontIcons = null;
            this.btnImg1.IsChecked = false;
            this.btnImg1.IsRadius = false;
            this.btnImg1.IsShowRect = false;
            this.btnImg1.IsShowTips = false;
            this.btnImg1.Location = new System.Drawing.Point(5, 67);
            this.btnImg1.Name = "btnImg1";
            this.btnImg1.RectColor = Color.White;
            this.btnImg1.RectWidth = 1;
            this.btnImg1.Size = new Size(10, 0x20);
            this.btnImg1.TabIndex = 6;
            this.btnImg1.TextAlign = ContentAlignment.MiddleCenter;
            this.btnImg1.TipsColor = Color.FromArgb(0xe8, 30, 0x63);
            this.btnImg1.TipsText = "";
            this.btnRetract.BackColor = Color.WhiteSmoke;
            this.btnRetract.BackTextAlign = ContentAlignment.MiddleCenter;
            this.btnRetract.BtnBackColor = Color.WhiteSmoke;
            this.btnRetract.BtnFont = new Font("微软雅黑", 17f);
            this.btnRetract.BtnForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.btnRetract.BtnText = "";
            this.btnRetract.ConerRadius = 10;
            this.btnRetract.EnabledMouseEffect = false;
            this.btnRetract.FillColor = Color.WhiteSmoke;
            this.btnRetract.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.btnRetract.Image = VelnoTix.Properties.Resources.ktShouqi;
            this.btnRetract.ImageAlign = ContentAlignment.MiddleCenter;
            this.btnRetract.ImageFontIcons = null;
            this.btnRetract.IsChecked = false;
            this.btnRetract.IsRadius = true;
            this.btnRetract.IsShowRect = false;
            this.btnRetract.IsShowTips = false;
            this.btnRetract.Location = new System.Drawing.Point(0xb2, 0x3f);
            this.btnRetract.Name = "btnRetract";
            this.btnRetract.RectColor = Color.White;
            this.btnRetract.RectWidth = 1;
            this.btnRetract.Size = new Size(0x23, 0x20);
            this.btnRetract.TabIndex = 4;
            this.btnRetract.TextAlign = ContentAlignment.MiddleCenter;
            this.btnRetract.TipsColor = Color.FromArgb(0xe8, 30, 0x63);
            this.btnRetract.TipsText = "";
            this.btnRetract.BtnClick += new EventHandler(this.btnRetract_BtnClick);

            this.openImages.FileName = "openImages";
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.btnImg1);
            base.Controls.Add(this.btnRetract);
            base.Controls.Add(this.panel);
            base.Name = "MainCommonImport";
            base.Size = new Size(0xda, 0xb1);
            base.Load += new EventHandler(this.MainCommonImport_Load);
            this.panel.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
