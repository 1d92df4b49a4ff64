/*
 * Renders the current label page into a print bitmap. BuildPrintImageTemplate returns null when no
 * object reaches the printable area. Otherwise it sizes a canvas from the project model's tape,
 * lays in a background image and draws each object of _currentPageGraphics over it. While drawing,
 * it fills and stores the scene's identity codes. It then reduces the canvas to 1-bit monochrome,
 * except in the color cases. The other helpers only query or change _currentPageGraphics:
 * data-bound objects, the serial-number object, overlap with the printable area, and text content
 * by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelnoTix.LansaVio;
using VelnoTix.Global;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix.DialogForms
{
    // The template-image methods that PrintPreviewForm.PreviewImageLists.cs calls, moved here out of the
    // left-out copy of PrintPreviewForm (its PrintPreviewForm.Toolbar.Repeat.cs, PrintPreviewForm.Repeat.cs and
    // PrintPreviewForm.PrintLayers.Repeat.cs), which the built pieces lack.
    public partial class PrintPreviewForm : Form
    {
        /// <summary>
        /// Any exception outside the per-object identity handling ends in a null result, the same
        /// as an empty printable area.
        /// </summary>
        private Image BuildPrintImageTemplate()
        {
            try
            {
                // scene stays null when there is no main window, which turns off the whole
                // identity-code branch below.
                SceneTemplate scene = null;
                if (MainForm.Instance != null)
                {
                    scene = MainForm.Instance.SceneTemplate;
                }

                // currentCode stays empty unless an identity object is drawn; if it is non-empty
                // at the end, it is saved into the scene.
                string currentCode = "";
                string identityId = null;
                CalBounds(-1);

                if (!HasItemInAvailableBounds(paperAvailableBounds))
                    //可以打印的区域没有数据时返回null
                    return null;

                // The canvas size comes from the project's model JSON, not from the draw area, at
                // 8 pixels per tape unit. For example, a 40 by 30 tape in landscape gives a 320 by
                // 240 canvas.
                GeneralModel model = JsonConvert.DeserializeObject<GeneralModel>(_projectVO.PageModel.ModelJson);
                Rectangle printBound = new Rectangle();
                if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation ==
                    Orientation.Landscape)
                {
                    // Length is scaled before the int cast and width after it. So a value of 12.5
                    // becomes 100 px as a length but 96 px as a width.
                    printBound = new Rectangle(0, 0, (int) (model.TapeLength * 8), (int) model.TapeWidth * 8);
                }
                else
                {
                    // Portrait swaps the axes, so the tape width runs along x.
                    printBound = new Rectangle(0, 0, (int) (model.TapeWidth * 8), (int) model.TapeLength * 8);
                }

                //特殊处理长度不足的压敏除霜餐等
                List<string> shortTapeImages = new List<string>()
                {
                    "t5156.png",
                    "t5157.png",
                    "t5158.png",
                    "t5159.png",
                    "t5160.png",
                    "t5161.png",
                    "t5162.png",
                    "t5163.png",
                    "t5164.png",
                    "t5165.png",
                    "t5181.png",
                    "t5182.png"
                };

                string bg = model.BackgroundImg;
                // An entry matches when it contains the background name, for example "t5156.png".
                // In the LansaVio editor package, the E-suffixed variant is then loaded, so
                // t5156.png becomes t5156E.png.
                if (shortTapeImages.Where((x => x.Contains(model.BackgroundImg))).FirstOrDefault() != null &&
                    ShareMemery.PackageName == ShareMemery.PackageName_LansaVioEditor)
                {
                    bg = model.BackgroundImg.Replace(".png", "E.png");
                }

                // If no resource image is found, a blank canvas of the target size is used
                // instead.
                Bitmap backGroundImg = (Bitmap) CommonUtil.ReadImageFromResources(bg);
                if (backGroundImg == null)
                {
                    backGroundImg = new Bitmap(printBound.Width, printBound.Height);
                }

                if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation ==
                    Orientation.Portrait)
                {
                    // For portrait pages the background is rotated a quarter turn before Resize
                    // stretches it to printBound.
                    backGroundImg.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }

                // Resize stretches to the exact canvas size whatever the source's aspect ratio. If
                // it returns null, Graphics.FromImage throws and the method returns null.
                backGroundImg = (Bitmap) Resize(backGroundImg, printBound.Width, printBound.Height);

                using (Graphics printGraphics = Graphics.FromImage(backGroundImg))
                {
                    // Objects are drawn in list order, so later ones paint over earlier ones. A
                    // DrawReverseColor inverts only what has been painted beneath it so far.
                    foreach (DrawObject drawItem in _currentPageGraphics)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(drawItem.Name) && scene != null)
                            {
                                // If the scene has no object for this column, pageObject is null.
                                // The catch below then swallows the resulting exception, and the
                                // object is still drawn.
                                SceneTemplatePageObject pageObject = scene.Page.Objects
                                    .Where(o => o.DataColumn.Equals(drawItem.Name)).FirstOrDefault();
                                if (drawItem is DrawText)
                                {
                                    if (drawItem.Name.Equals("IdentityCode"))
                                    {
                                        // GenerateType 0 uses Prefix plus the referenced column's
                                        // text (Prefix "A" and text "123" give "A/123"). Type 1
                                        // uses Prefix plus the GUID. Type 2 reuses the current
                                        // IdentityCode text as is.
                                        if (scene.GenerateType == 0)
                                        {
                                            currentCode = scene.Prefix + "/" + GetObjectContentByName(pageObject.RefDataColumn);
                                        }
                                        else if (scene.GenerateType == 1)
                                        {
                                            // One new GUID per render, shared by the
                                            // IdentityCode text and the IdentityQrCode.
                                            currentCode = scene.Prefix + "/" + (identityId ?? (identityId = Guid.NewGuid().ToString()));
                                        }
                                        else if (scene.GenerateType == 2)
                                        {
                                            currentCode = GetObjectContentByName("IdentityCode");
                                        }

                                        ((DrawText) drawItem).InitText(currentCode);
                                        ((DrawText) drawItem).BuildCharacterAttributes(false);
                                    }

                                    // The drawn text, trimmed and stripped of NUL characters, is
                                    // written back into the scene object, so the saved scene holds
                                    // what is printed.
                                    pageObject.Content = ((DrawText) drawItem).Text.Trim().Replace("\0", "");
                                }

                                if (drawItem is DrawBarCode)
                                {
                                    if (drawItem.Name.Equals("IdentityQrCode"))
                                    {
                                        if (scene.GenerateType == 0)
                                        {
                                            currentCode = scene.Prefix + "/" + GetObjectContentByName(pageObject.RefDataColumn);
                                        }
                                        else if (scene.GenerateType == 1)
                                        {
                                            currentCode = scene.Prefix + "/" + (identityId ?? (identityId = Guid.NewGuid().ToString()));
                                        }
                                        else if (scene.GenerateType == 2)
                                        {
                                            currentCode = GetObjectContentByName("IdentityCode");
                                        }

                                        ((DrawBarCode) drawItem).Content = scene.QrcodeBaseUrl + currentCode;
                                    }

                                    // For the identity QR code, the stored content includes the
                                    // QrcodeBaseUrl prefix set just above.
                                    pageObject.Content = ((DrawBarCode) drawItem).Content.Trim().Replace("\0", "");
                                }
                            }
                        }
                        catch
                        {
                        }

                        if (drawItem is DrawReverseColor)
                        {
                            // This object is not drawn; instead, the canvas pixels inside its
                            // bounds are inverted.
                            UICommonUtil.ReverseColor(backGroundImg, drawItem.Bounds);
                        }
                        else if (drawItem is DrawBarCode)
                        {
                            ((DrawBarCode) drawItem)._tmpImage = null;
                            ((DrawBarCode) drawItem).InitBitmap();
                            ((DrawObject) drawItem).DrawPreview(printGraphics);
                        }
                        else if (drawItem is DrawImage &&
                                 !(CurrentPrinter == PrinterSeries.S255 &&
                                   PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting) &&
                                 MainForm.Instance?.CurrentActivatedPaintDocument.Model != 1)
                        {
                            // This branch runs only for monochrome output. It is skipped for S255
                            // chromatic printing and for document Model 1, the same cases in which
                            // the finished canvas is returned in color.
                            Bitmap image = (Bitmap) ((DrawImage) drawItem).Image;
                            #region

                            // Rotation comes before ZoomPicture so the picture is scaled to the
                            // object's bounds in its final orientation. Mirroring is applied
                            // afterwards.
                            if (drawItem.RotationAngle == RotationAngle.Angle90)
                            {
                                image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            }
                            else if (drawItem.RotationAngle == RotationAngle.Angle180)
                            {
                                image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            }
                            else if (drawItem.RotationAngle == RotationAngle.Angle270)
                            {
                                image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            }
                            image = UICommonUtil.ZoomPicture(image, (int) drawItem.Bounds.Width, (int) drawItem.Bounds.Height);

                            // Overturn 1 mirrors left to right. Overturn 2 uses Rotate180FlipX,
                            // which amounts to mirroring top to bottom.
                            if (drawItem.Overturn == 1)
                            {
                                image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            }
                            else if (drawItem.Overturn == 2)
                            {
                                image.RotateFlip(RotateFlipType.Rotate180FlipX);
                            }

                            // Color pictures are turned gray first in the LansaVio editor package,
                            // then sharpened and dithered. Other pictures go through convertToBMW,
                            // except in that package.
                            if (UICommonUtil.IsRGBColorImage(image))
                            {
                                if (ShareMemery.PackageName == ShareMemery.PackageName_LansaVioEditor)
                                {
                                    image = UICommonUtil.GrayImage(image, 2);
                                }

                                image = UICommonUtil.SharpenImage(image);
                                image = UICommonUtil.dither(image);
                            }
                            else
                            {
                                if (ShareMemery.PackageName != ShareMemery.PackageName_LansaVioEditor)
                                {
                                    image = UICommonUtil.convertToBMW(image);
                                }
                            }

                            #endregion

                            // The image is drawn unscaled at its own pixel size from the object's
                            // top-left corner, so its size comes from the earlier ZoomPicture
                            // call.
                            printGraphics.DrawImageUnscaled(image,
                                new Point((int) drawItem.Bounds.X, (int) drawItem.Bounds.Y));
                        }
                        else
                        {
                            // All other objects draw themselves, including pictures in the two
                            // color cases.
                            drawItem.DrawPreview(printGraphics);
                        }
                    }

                    if (!string.IsNullOrEmpty(currentCode))
                    {
                        // scene cannot be null here, because currentCode is set only inside the
                        // scene branch. Only the last code generated in this call is saved.
                        scene.IdentityCode = currentCode;
                        LocalDataUtil.GetInstance().SaveIdentityData(new List<SceneTemplate>() { scene }, "");
                    }
                }

                #region 图片处理

                try
                {
                    // The full-color canvas is returned unchanged for S255 chromatic printing, for
                    // document Model 1, and when there is no main window.
                    if (MainForm.Instance != null)
                    {
                        if (CurrentPrinter == PrinterSeries.S255 &&
                            PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting)
                        {
                            return backGroundImg;
                        }
                        else if (MainForm.Instance.CurrentActivatedPaintDocument.Model == 1)
                        {
                            return backGroundImg;
                        }
                    }
                    else
                    {
                        return backGroundImg;
                    }

                    if (Environment.OSVersion.Version.Major < 6) //压根没支持单色处理后 会得到白纸 这里就不确定是否要对OS版本的判定了
                        return backGroundImg; //Windows XP和Windows 2000/2003
                    //单色加载成1位图时  I255打印有问题  就先只对单一打印机进行单色限制
                    Bitmap monoChromeBitmap = backGroundImg.Clone(
                        new Rectangle(0, 0, backGroundImg.Width, backGroundImg.Height),
                        PixelFormat.Format1bppIndexed); //单色化
                    // Cloning to Format1bppIndexed reduces the canvas to black and white. If that
                    // throws, the catch returns the color canvas instead.
                    return monoChromeBitmap;
                }
                catch
                {
                    return backGroundImg;
                }

                #endregion
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Stretches the whole input onto a new bitmap of exactly the target size. On failure it
        /// shows a message box and returns null, and it forces a garbage collection on every exit.
        /// </summary>
        public static Bitmap Resize(Bitmap input, int targetWidth, int targetHeight)
        {
            try
            {
                var output = new Bitmap((int) targetWidth, (int) targetHeight);
                using (Graphics g = Graphics.FromImage(output))
                {
                    g.InterpolationMode = InterpolationMode.Default;
                    g.DrawImage(input, new Rectangle(0, 0, targetWidth, targetHeight),
                        new Rectangle(0, 0, input.Width, input.Height), GraphicsUnit.Pixel);
                    g.Dispose();
                }

                return output;
            }
            catch (Exception ex)
            {
                MessageBox.Show("图片压缩异常" + ex.Message);
                return null;
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Collects the page objects that list data-grid columns, but only when a connection string
        /// is set; otherwise the list comes back empty.
        /// </summary>
        private List<DrawObject> GetDBDrawObjectList()
        {
            List<DrawObject> drawObjects = new List<DrawObject>();
            foreach (DrawObject drawObject in _currentPageGraphics)
            {
                if (drawObject.DataGridViewColumnIndexList != null && drawObject.DataGridViewColumnIndexList.Count > 0 && GlobalParam.ConnectionString != null)
                {
                    drawObjects.Add(drawObject);
                }
            }

            return drawObjects;
        }

        /// <summary>
        /// Replaces the first DrawSerialNumber in the page list with dsn, keeping its position and
        /// so its drawing order. It does nothing when the page has no serial number.
        /// </summary>
        private void SetSerialNumber(DrawSerialNumber dsn)
        {
            for (var j = 0; j < this._currentPageGraphics.Count; j++)
            {
                if (_currentPageGraphics[j] is DrawSerialNumber)
                {
                    _currentPageGraphics[j] = dsn;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns true at the first object whose bounds overlap the area. An empty page list, or
        /// objects that only touch its edge, give false.
        /// </summary>
        private bool HasItemInAvailableBounds(RectangleF paperAvailableBounds)
        {
            RectangleF bounds = paperAvailableBounds;
            foreach (DrawObject drawObject in this._currentPageGraphics)
            {
                if (drawObject.Bounds.IntersectsWith(bounds))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 根据对象名称，获取对象内容
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetObjectContentByName(string name)
        {
            // Returns the first DrawText with the given name, trimmed and stripped of NUL
            // characters, or an empty string when none matches. Other object types are skipped
            // even if their names match.
            foreach (DrawObject drawObject in _currentPageGraphics)
            {
                if (drawObject is DrawText)
                {
                    if (name.Equals(drawObject.Name) && drawObject is DrawText)
                    {
                        return ((DrawText)drawObject).Text.Trim().Replace("\0", "");
                    }
                }
            }

            return "";
        }
    }
}
