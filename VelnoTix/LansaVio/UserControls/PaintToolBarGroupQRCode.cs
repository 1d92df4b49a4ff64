/*
 * Edits the content, symbology and optional logo of the barcode object selected on the drawing
 * canvas, and folds the right-hand attribute panel in and out. ChangeObjectContainer copies the
 * selected DrawBarCode into the text box and type combo. Later edits run ValidateCodeFormat and
 * then InsertQRCode: pressing Enter, leaving the text box, changing the type, or clicking either
 * button. InsertQRCode writes the values back into the selected object of the active document and
 * redraws it. The ShowLogo and LogoImage fields carry the logo choice from the buttons into
 * InsertQRCode.
 */
using Vellevia.Forms.LansaVioUI;
using Vellevia.Forms.LansaVioUI.Forms;
using Round = Vellevia.Forms.LansaVioUI.Round;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VelnoTix.LansaVio.UserControls
{
    public partial class PaintToolBarGroupQRCode : UserControl
    {
        /// <summary>
        /// Each entry has the same string as key and value, so SelectedValue on the combo is the
        /// display name itself.
        /// </summary>
        private List<KeyValuePair<string, string>> barCodeList = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// These names are matched against BarcodeFormatVO DisplayName in InsertQRCode and
        /// ChangeObjectContainer to find the format.
        /// </summary>
        private List<string> codeType = new List<string>()
        {
            "Data Matrix",
            "AztecCode",
            "PDF417",
            "QR CODE"
        };
        private DrawArea notDrawArea = null;
        private List<BarcodeFormatVO> listformat = null;
        /// <summary>
        /// Set from the selected object, set true by the image button and false by the text button;
        /// InsertQRCode copies it onto the object.
        /// </summary>
        private bool ShowLogo = false;
        /// <summary>
        /// BMP bytes of the chosen logo after scaling to fit within 100x100, filled only by the
        /// image button.
        /// </summary>
        private byte[] LogoImage = null;
        /// <summary>
        /// 初始化窗体
        /// </summary>
        public PaintToolBarGroupQRCode()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates the combo box this fills.
            InitComboxList();

            listformat = BarcodeFormatVO.GetList();
            string str;
            MultiLanguage.LoadControlLanguage(this, MultiLanguage.DefaultLanguage, out str);
        }

        /// <summary>
        /// 初始化 条码类型
        /// </summary>
        public void InitComboxList()
        {
            // Each call appends to barCodeList again, so a second call would duplicate every
            // entry.
            foreach (var item in codeType)
            {
                barCodeList.Add(new KeyValuePair<string, string>(item, item));
            }
            comboxQRCodeType.Source = barCodeList;
            comboxQRCodeType.SelectedValue = "Data Matrix";
        }

        /// <summary>
        /// 控制文本条菜单的伸缩
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRetract_BtnClick(object sender, EventArgs e)
        {
            // The sibling named panelRightAttribute counts as expanded when wider than 50. For
            // example, at X=900 and width 299, a click moves it to X=1170 with width 40, leaving
            // only this 35-wide button showing; a second click restores X=900 and width 299.
            Form parent = FindForm();
            for (var count = 0; count < parent.Controls.Count; count++)
            {
                if ("panelRightAttribute".Equals(parent.Controls[count].Name))
                {
                    if (parent.Controls[count].Size.Width > 50)
                    {
                        btnRetract.Image = Properties.Resources.ktShouqi;
                        parent.Controls[count].Location = new Point(parent.Controls[count].Location.X + 270,
                            parent.Controls[count].Location.Y);
                        parent.Controls[count].Size = new Size(40, parent.Controls[count].Height);
                    }
                    else
                    {
                        btnRetract.Image = Properties.Resources.ktCommonExpand;
                        parent.Controls[count].Location = new Point(parent.Controls[count].Location.X - 270,
                            parent.Controls[count].Location.Y);
                        parent.Controls[count].Size = new Size(299, parent.Controls[count].Height);
                    }
                }
            }
        }

        private void PaintToolBarGroupQRCode_Load(object sender, EventArgs e)
        {
            // The designer turns hover effects off; here both buttons share the handlers below, so
            // the border turns blue on hover and back to transparent afterwards.
            btnImgQRCode.EnabledMouseEffect = true;
            btnTextQRCode.EnabledMouseEffect = true;
            btnTextQRCode.MouseEffecting += BtnTextQRCode_MouseEffecting;
            btnImgQRCode.MouseEffecting += BtnTextQRCode_MouseEffecting;
            btnTextQRCode.MouseEffected += BtnTextQRCode_MouseEffected;
            btnImgQRCode.MouseEffected += BtnTextQRCode_MouseEffected;
        }

        private void BtnTextQRCode_MouseEffecting(object sender, EventArgs e)
        {
            BtnImg button = sender as BtnImg;
            button.RectColor = Color.FromArgb(8, 102, 222);
        }

        private void BtnTextQRCode_MouseEffected(object sender, EventArgs e)
        {
            BtnImg button = sender as BtnImg;
            button.RectColor = Color.Transparent;
        }

        /// <summary>
        /// 初始化二维码的属性
        /// </summary>
        public void ChangeObjectContainer(DrawArea drawArea)
        {
            // Acts only when exactly one object is selected; the single selection is assumed to be
            // a DrawBarCode.
            if (null != drawArea)
            {
                notDrawArea = drawArea;
                List<DrawObject> list = drawArea.SelectionObjects;
                if (list.Count == 1)
                {
                    var item = list[0] as DrawBarCode;
                    // Setting Text and SelectedValue from code would otherwise fire the change
                    // handlers and write straight back into the object. Removing before adding
                    // also keeps exactly one subscription per handler across repeated calls.
                    textBox.KeyDown -= textBox_KeyDown;
                    textBox.Leave -= textBox_Leave;
                    comboxQRCodeType.SelectedChangedEvent -= ComboxQRCodeType_SelectedChangedEvent;
                    textBox.Text = item.Content;
                    ShowLogo = item.ShowLogo;
                    // Maps the object's BarcodeFormat back to the display name shown in the combo.
                    var currenItem = listformat.Where(x => x.Format.Equals(item.BarcodeFormat)).FirstOrDefault();
                    comboxQRCodeType.SelectedValue = currenItem.DisplayName;
                    textBox.KeyDown += textBox_KeyDown;
                    comboxQRCodeType.SelectedChangedEvent += ComboxQRCodeType_SelectedChangedEvent;
                    textBox.Leave += textBox_Leave;
                }
            }
        }

        /// <summary>
        /// 修改二维码code类型后  重新生成二维码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboxQRCodeType_SelectedChangedEvent(object sender, EventArgs e)
        {
            // The text and image buttons only appear for QR CODE; the other three types hide them.
            if ("Data Matrix".Equals(comboxQRCodeType.SelectedValue) || "AztecCode".Equals(comboxQRCodeType.SelectedValue) || "PDF417".Equals(comboxQRCodeType.SelectedValue))
                btnTextQRCode.Visible = btnImgQRCode.Visible = false;
            else
                btnTextQRCode.Visible = btnImgQRCode.Visible = true;

            // ValidateCodeFormat returns true when the input is rejected, so the object is rebuilt
            // only when it returns false.
            if (!ValidateCodeFormat())
                InsertQRCode();
        }

        /// <summary>
        /// 按键为回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!ValidateCodeFormat())
                    InsertQRCode();
            }
        }

        /// <summary>
        /// 将二维码插入到画布中
        /// </summary>
        private void InsertQRCode()
        {
            // Uses the selection of the main form's active document, and changes only the first
            // selected object and only when it is a DrawBarCode.
            DrawArea drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            if (drawArea.SelectionObjects.Count > 0 && drawArea.SelectionObjects[0] is DrawBarCode)
            {
                DrawBarCode drawBarCode = drawArea.SelectionObjects[0] as DrawBarCode;
                var item = listformat.Where(x => x.DisplayName.Equals(comboxQRCodeType.SelectedValue)).FirstOrDefault();
                drawBarCode.BarcodeFormat = item.Format;
                // Size, offset, alignment and rotation are reset on every rebuild, whatever the
                // object had before.
                drawBarCode.CharSize = 1;
                drawBarCode.Excursion = 0;
                drawBarCode._IsKeep = false;
                drawBarCode.Content = textBox.Text;
                drawBarCode.OldContent = textBox.Text;
                drawBarCode.Align = 1;
                drawBarCode.RotationAngle = 0;
                drawBarCode.ShowLogo=ShowLogo;
                // Logo bytes and a logo size of 25 are assigned only when a logo is wanted;
                // otherwise LogoData is left as it was and only ShowLogo is cleared.
                if (ShowLogo)
                {
                  
                    drawBarCode.LogoData = LogoImage;
                    drawBarCode.ShowLogo = ShowLogo;
                    drawBarCode.LogoSize = 25;//可以修改
                }
                // The bitmap is regenerated before the modified event and the repaint, so both see
                // the new image.
                drawBarCode.InitBitmap();
                drawBarCode.DispatchModifiedEvent();
                drawArea.Invalidate();
            }
        }

        /// <summary>
        /// 验证条码格式是否正确
        /// </summary>
        /// <returns></returns>
        private bool ValidateCodeFormat()
        {
            // Returns true and shows a 2000 ms tip when the content is empty or no type is chosen.
            // It also rejects Data Matrix content containing characters in the range U+4E00 to
            // U+9FA5. Otherwise it returns false.
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                if (string.IsNullOrEmpty(comboxQRCodeType.SelectedText))
                {
                    FrmTips.ShowTips(QuavitixMainFrom.Instance, "请选择条码类型".GetContorlText(), 2000, false, ContentAlignment.TopCenter, null, TipsSizeMode.AutoSize, new Size(300, 50));
                    return true;
                }
                else if (comboxQRCodeType.SelectedText == "Data Matrix" && Regex.IsMatch(textBox.Text, @"[\u4e00-\u9fa5]"))
                {
                    FrmTips.ShowTips(QuavitixMainFrom.Instance, "此二维码不可以存在中文".GetContorlText(), 2000, false, ContentAlignment.TopCenter, null, TipsSizeMode.AutoSize, new Size(300, 50));
                    return true;
                }
            }
            else
            {
                FrmTips.ShowTips(QuavitixMainFrom.Instance, "二维码内容不能为空".GetContorlText(), 2000, false, ContentAlignment.TopCenter, null, TipsSizeMode.AutoSize, new Size(300, 50));
                return true;
            }
            return false;
        }

        private void btnImgQRCode_BtnClick(object sender, EventArgs e)
        {

            // ShowLogo is set before the dialog opens, so a cancelled dialog still reaches
            // InsertQRCode with the logo on and whatever LogoImage already held.
            if (!ValidateCodeFormat())
            {
                ShowLogo = true;
                openImages.Multiselect = false;
                openImages.Title = "请选择图像文件";
                openImages.Filter = "(*.jpg;*.jpg;*.jpeg;*.gif;*.png)|*.jpg;*.jpeg;*.gif;*.png";
                if (openImages.ShowDialog() == DialogResult.OK)
                {
                    string strOpenFileName = openImages.FileName;
                    FileInfo fileInfo = new FileInfo(strOpenFileName);
                    long fileSize = fileInfo.Length;
                    // The limit is 10 * 1024 * 1024 = 10485760 bytes; a larger file shows a
                    // message and returns without rebuilding the code.
                    if (fileSize > 10 * 1024 * 1024)
                    {
                        MessageBox.Show(this, "文件大小不能超过10M");
                        return;
                    }
                    using (var fs = new FileStream(strOpenFileName, FileMode.OpenOrCreate, FileAccess.Read)) //文件被其他程序占用进行的解决方案
                    {
                        // Scales to fit inside 100x100 while keeping the aspect ratio, e.g. a
                        // 400x200 image gives rate 0.25 and becomes 100x50.
                        Bitmap bitmap = ZoomIn((Bitmap)Image.FromStream(fs), 100, 100);
                        byte[] byData = BitmapToBytes(bitmap);
                        var iFileLength = byData.Length;  //编码后的字节数
                        LogoImage = new byte[byData.Length];
                        LogoImage = byData;
                    }
                }
                openImages.Dispose();
                InsertQRCode();
            }
        }

        private void btnTextQRCode_BtnClick(object sender, EventArgs e)
        {
            if (!ValidateCodeFormat())
            {
                // Turns the logo off for the text variant before rebuilding.
                ShowLogo = false;
                InsertQRCode();
            }
        }

        /// <summary>
        /// 控件设置圆角
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Clearing the old region first lets the rounded corners be recomputed for the new
            // size.
            panel.Region = null;
            Round.RoundOK.SetWindowR(panel);
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            if (!ValidateCodeFormat())
                InsertQRCode();
        }

        public Bitmap ZoomIn(Bitmap input, int targetWidth, int targetHeight)
        {
            try
            {
                // The smaller of the two ratios fits both dimensions inside the target. A rate of
                // 1 or more returns the input object itself, so small images are never enlarged.
                float rate = Math.Min((targetWidth * 1.0f) / input.Width, (targetHeight * 1.0f) / input.Height);
                if (rate >= 1) return input;//无需缩放
                // The scaled sizes are truncated to whole pixels.
                Bitmap bitmap = new Bitmap((int)(input.Width * rate), (int)(input.Height * rate));
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
                    // Filling with white first means transparent areas of the source end up white.
                    g.Clear(Color.White);
                    g.DrawImage(input, new Rectangle(0, 0, bitmap.Width, bitmap.Height), new Rectangle(0, 0, input.Width, input.Height), GraphicsUnit.Pixel);
                    g.Dispose();
                }
                return bitmap;
            }
            catch (Exception)
            {
                // Any failure while scaling yields null rather than an exception.
                return null;
            }
        }
        /// <summary>
        /// 将Bitmap转换为byte[]类型
        /// </summary>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        private byte[] BitmapToBytes(Bitmap bitmap)
        {
            MemoryStream result = new MemoryStream();
            // Bmp is an uncompressed format, so the byte count grows with width times height.
            bitmap.Save(result, ImageFormat.Bmp);
            // Save leaves the position at the end, so without rewinding Read would copy nothing.
            result.Seek(0, SeekOrigin.Begin);
            byte[] buffer = new byte[result.Length];
            result.Read(buffer, 0, buffer.Length);
            result.Dispose();
            return buffer;
        }
    }
}
