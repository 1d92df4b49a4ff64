/*
 * An image drawing object that keeps the encoded picture as raw bytes in FileData and decodes them
 * lazily into one cached Image. Draw rotates the Graphics, takes _tmpImage (filled from that
 * cache), optionally crops it through DrawImageHelper.GetClippingImage and draws it scaled to the
 * unrotated bounds, with or without a colour key, before the base class draws the border. Objects
 * flagged IsCustomeSymbol decode FileData anew on every draw instead of using the cache. Clone
 * copies the object through JSON with FileData left out, then gives the copy the same byte array
 * reference, so the original and its clones share the bytes. InvalidateCaches drops both cached
 * images so the next access decodes again.
 */
using Vellevia.LibCore.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawImage : DrawRectangle
    {
        /// <summary>
        /// 文件流
        /// </summary>
        private byte[] _fileData;
        /// <summary>
        /// 标识标题
        /// </summary>
        public override string Title
        {
            get
            {
                return "图像";
            }
        }
        public ImageEffects Effect
        {
            get => _ieEffect;
            set => _ieEffect = value;
        }

        public int Brightness
        {
            get => _nBrightness;
            set => _nBrightness = value;
        }

        public int Contrast
        {
            get => _nContrast;
            set => _nContrast = value;
        }

        /// <summary>
        /// 清除后续调用可以重新生成的缓存
        /// </summary>
        public void InvalidateCaches()
        {
            // Each disposal has its own try so a failure on the first still lets the second be
            // cleared; both fields are nulled whatever happens, so the next GetSourceBitmap call
            // decodes from FileData again.
            try
            {
                _imageCache?.Dispose();
            }
            catch
            { }
            _imageCache = null;

            try
            {
                _tmpImage?.Dispose();
            }
            catch
            { }
            _tmpImage = null;
        }

        /// <summary>
        /// 获得原始位图，
        /// </summary>
        /// <returns></returns>
        private Image GetSourceBitmap()
        {
            // No bytes means no image; Draw treats the resulting null as nothing to draw.
            if (_fileData == null || _fileData.Length == 0)
                return null;

            // After the first successful decode every later call returns this same instance until
            // InvalidateCaches runs.
            if (_imageCache != null)
                return _imageCache;

            try
            {
                // Image.FromStream 要求流在图像释放前保持可用，所以这里不释放 MemoryStream
                var ms = new MemoryStream(_fileData);
                // Image.FromStream throws on bytes it cannot decode; the catch below turns that
                // into a null result.
                _imageCache = Image.FromStream(ms);
            }
            catch
            {
                // 如果解码失败，保持清理，否则会留下一个死缓存
                InvalidateCaches();
            }
            // Null when decoding failed, because InvalidateCaches has already cleared the cache.
            return _imageCache;
        }

        /// <summary>
        /// 设置中间显示用的图像，并释放旧的图像
        /// </summary>
        /// <param name="newImg"></param>
        private void SetTmpImage(Image newImg)
        {
            // 如果是同一个引用地址，啥都不用干
            if (ReferenceEquals(_tmpImage, newImg))
                return;

            // Tmp 新 释放旧地址
            try
            {
                // A failed dispose is ignored so the new image is still stored and the old one is
                // no longer referenced.
                _tmpImage?.Dispose();
            }
            catch
            { }
            _tmpImage = newImg;
        }


        /// <summary>
        /// 转换以供显示使用
        /// </summary>
        [JsonIgnore]
        public Image Image
        {
            // Returns the shared cached instance, not a copy; disposing it would leave both the
            // cache and _tmpImage pointing at a disposed image.
            get
            {
                return GetSourceBitmap();
            }
        }

        /// <summary>
        /// Decoded form of _fileData, built on demand by GetSourceBitmap and also referenced
        /// through _tmpImage once Draw has run.
        /// </summary>
        [JsonIgnore]
        private Image _imageCache = null;

        /// <summary>
        /// 是否进行剪切
        /// </summary>
        public bool Clipping { get; set; } = false;
        /// <summary>
        /// 剪切模式 json 数据
        /// </summary>
        public string ClippingModleJson { get; set; } = "";
        /// <summary>
        /// 是否需要设置透明色
        /// </summary>
        public bool Transparent { get; set; } = false;
        /// <summary>
        /// 判断是否是 条码类型
        /// </summary>
        public bool IsBarCode { get; set; } = false;
        /// <summary>
        /// 以此颜色为透明色进行处理
        /// </summary>
        public Color TransparentColor { get; set; } = Color.Empty;

        /// <summary>
        /// Defaults for the Effect, Brightness and Contrast properties: no effect and zero for both
        /// levels.
        /// </summary>
        ImageEffects _ieEffect = ImageEffects.None;
        int _nBrightness = 0;
        int _nContrast = 0;

        //需要递归处理
		public bool IsCustomeSymbol = false;

        /// <summary>
        /// Draw fills this lazily from Image, so it normally points at the same object as
        /// _imageCache; Clone resets it in the copy so the copy never draws the original's image.
        /// </summary>
        [JsonIgnore]
        public Image _tmpImage = null;

        /// <summary>
        /// Used by JSON deserialization in Clone; the object has no image data until FileData is
        /// set.
        /// </summary>
        public DrawImage()
        {
        }

        /// <summary>
        /// Decodes the bytes once only to size the object: bounds become (50, 50) with the image's
        /// pixel width and height. That decoded image is disposed right away and the display cache
        /// is left empty. Null data keeps the default bounds; undecodable data throws from
        /// Image.FromStream.
        /// </summary>
        public DrawImage(byte[] data)
        {
            this.FillFormat.LineStyle = LineStyle.None;
            this.FileData = data;
            if (this.FileData == null) return;

            using (Stream stream = new MemoryStream(this.FileData))
            using (var image = Image.FromStream(stream))
            {
                if (image == null)
                    return;
                this._bounds = new Rectangle(50, 50, image.Width, image.Height);
            }
        }

        /// <summary>
        /// Re-encodes the bitmap as BMP, so whatever the source format, FileData ends up holding
        /// uncompressed BMP bytes. Bounds are placed one pixel right and down of the given
        /// rectangle with the bitmap's size, e.g. a rectangle at (10, 20) gives bounds (11, 21, w,
        /// h).
        /// </summary>
        public DrawImage(Bitmap bitmap, Rectangle rectangle)
        {
            byte[] data;

            using (var ms = new MemoryStream())
            {
                // 保存到内存流（BMP 格式）
                bitmap.Save(ms, ImageFormat.Bmp);
                data = ms.ToArray();
            }
            this.FillFormat.LineStyle = LineStyle.None;
            this.FileData = data;

            if (this.FileData == null) return;

            using (Stream stream = new MemoryStream(this.FileData))
            using (var image = Image.FromStream(stream))
            {
                if (image == null)
                    return;

                this._bounds = new RectangleF(rectangle.X + 1, rectangle.Y + 1, bitmap.Width, bitmap.Height);

            }
        }

        /// <summary>
        /// Fits b inside a destWidth x destHeight white canvas, keeping its aspect ratio and
        /// centring it; images that already fit are not enlarged. Note that height comes before
        /// width in the parameter list. Example: 400x200 into 100x100 gives 400*100 &gt; 200*100,
        /// so sW = 100, sH = 100*200/400 = 50, drawn at (0, 25).
        /// </summary>
        public static Bitmap GetThumbnail(Bitmap b, int destHeight, int destWidth)
        {
            Image imgSource = b;
            ImageFormat format = imgSource.RawFormat;
            int sW = 0, sH = 0;
            //按比例缩放           
            Size size;
            int sourceWidth = imgSource.Width;
            int sourceHeight = imgSource.Height;

            if (sourceHeight > destHeight || sourceWidth > destWidth)  //高宽度大于指定
            {
                // Compares the two aspect ratios by cross-multiplying in integers; the side that
                // overflows more is pinned to the target and the other is scaled with integer
                // division, which truncates.
                if ((sourceWidth * destHeight) > (sourceHeight * destWidth))
                {
                    sW = destWidth;
                    sH = (destWidth * sourceHeight) / sourceWidth;
                }
                else
                {
                    sH = destHeight;
                    sW = (sourceWidth * destHeight) / sourceHeight;
                }
            }
            else
            {
                // Smaller images keep their own size and are only centred on the canvas.
                sW = sourceWidth;
                sH = sourceHeight;
            }

            //自动画出指定大小的图片且此图片保比例
            Bitmap bitmap = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(bitmap);
            //以白色背景清空画布
            g.Clear(Color.White);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            //设置高质量，低速度呈现平滑程度
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            //在指定位置且按指定大小绘制源图片的指定部分
            g.DrawImage(imgSource, new System.Drawing.Rectangle((destWidth - sW) / 2, (destHeight - sH) / 2, sW, sH), 0, 0, imgSource.Width, imgSource.Height, GraphicsUnit.Pixel);
            g.Dispose();

            EncoderParameters encoderParams = new EncoderParameters();
            long[] qualityParam = new[] { (long)(100) };
            EncoderParameter quality = new EncoderParameter(Encoder.Quality, qualityParam);
            encoderParams.Param[0] = quality;
            // imgSource is b itself, so the bitmap passed in is disposed here and cannot be used
            // by the caller afterwards.
            imgSource.Dispose();
            return bitmap; //一张缩小后的图片;
        }

        /// <summary>
        /// 文件数据流
        /// </summary>
        public byte[] FileData
        {
            // Raw encoded image bytes, serialized with the object except during Clone.
            get
            {                
                return _fileData;
            }
            set
            {
                // Replacing the bytes does not clear the decoded caches; call InvalidateCaches
                // afterwards or Draw keeps showing the old picture.
                _fileData = value;
            }
        }

        // 放在 DrawImage 类里（用于 JSON 深拷贝）
        private static readonly JsonSerializerSettings _undoCloneJsonSettings =
            new JsonSerializerSettings
            {
                // 深拷贝不需要类型信息；避免反序列化时引入 $type
                TypeNameHandling = TypeNameHandling.None,

                // 拷贝阶段不要保留引用结构，避免生成 $id/$ref 导致子集反序列化困难
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,

                // 自定义：忽略 FileData（byte[] 会被 base64 大量序列化）
                ContractResolver = new UndoCloneContractResolver()
            };

        /// <summary>
        /// Strips FileData only from DrawImage's contract, so the large byte array is not
        /// base64-encoded during a clone; other types in the object graph keep all their
        /// properties.
        /// </summary>
        private sealed class UndoCloneContractResolver : DefaultContractResolver
        {
            protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
            {
                var props = base.CreateProperties(type, memberSerialization);

                // 只对 DrawImage 做忽略；其他类型保持原样
                if (type == typeof(DrawImage))
                {
                    // Walks backwards so RemoveAt does not shift entries that have not been
                    // checked yet.
                    for (int i = props.Count - 1; i >= 0; i--)
                    {
                        var p = props[i];

                        // 忽略名为 FileData 的成员（忽略大小写）
                        if (string.Equals(p.PropertyName, "FileData", StringComparison.OrdinalIgnoreCase))
                        {
                            props.RemoveAt(i);
                        }
                    }
                }

                return props;
            }
        }

        /// <summary>
        /// Private fields such as _imageCache are not serialized, so the copy decodes its own image
        /// on first draw, while _fileData is handed over by reference. Any exception yields a blank
        /// DrawImage with no data and default settings.
        /// </summary>
        public override DrawObject Clone()
        {
            try
            {
                // 临时备份（避免被隐藏逻辑清空时被破坏）
                var keepFast = _fileData;

                // 序列化：跳过 FileData（byte[]）
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(this, _undoCloneJsonSettings);


                var cloned = Newtonsoft.Json.JsonConvert.DeserializeObject<DrawImage>(json, _undoCloneJsonSettings);
                
                if (cloned != null){
                    cloned._fileData = keepFast;
                    cloned._tmpImage = null;
                    return cloned;
                }

                // Reached only if deserialization returns null; the bytes are kept but every other
                // setting is lost.
                return new DrawImage { _fileData = keepFast };
            }
            catch (Exception)
            {

            }

            return new DrawImage();
        }

        public override void Draw(Graphics g)
        {
            // Virtual objects skip the picture and only get the border from base.Draw.
            if (!IsVirtual)
            {
                // 更新 Image，
                var state = g.Save();

                // imagetmp holds the per-frame cropped bitmap that the finally block disposes;
                // imagetmp2 holds the cached image, which must survive the draw.
                Image imagetmp = null;
                Image imagetmp2 = null;
               
                try{

                // 变换矩阵 旋转
                RotateGraphics(g);

                // 实际的绘制，
                var outerBounds = this.NoRotationBounds;

                if (!IsCustomeSymbol)
                {
                    
                    // Filled once from the shared cache, so later frames skip both the property
                    // call and the decode.
                    if (_tmpImage == null)
                    {
                        _tmpImage = this.Image;
                    }

                    imagetmp2 = _tmpImage;

                    // Returning inside the try still runs the finally that restores the Graphics
                    // state, but base.Draw below is skipped, so an object without a usable image
                    // draws no border either.
                    if (imagetmp2 == null)
                        return;

                    var imageShow = imagetmp2;

                    if (this.Clipping)
                    {
                        // 裁剪条码，GetClippingImage 每帧都会 new Bitmap，用后立即释放
                        imagetmp = DrawImageHelper.GetClippingImage(ClippingModleJson, imageShow);
                        // When cropping yields null the uncropped image is drawn instead.
                        imageShow = imagetmp ?? imageShow;
                    }
                    // The key is applied only when a colour has actually been chosen; passing the
                    // same colour as low and high makes exactly that colour transparent. This
                    // DrawImage overload takes an integer Rectangle, hence the rounding of the
                    // bounds.
                    if (Transparent && TransparentColor != Color.Empty)
                    {                                              //1bpp生成的位图，逆色后有时会变浅灰色，灰度图也只能与白色处理
                        using (System.Drawing.Imaging.ImageAttributes imageAttr = new System.Drawing.Imaging.ImageAttributes())
                        {
                            //调用SetColorKey，设置透明色
                            imageAttr.SetColorKey(TransparentColor, TransparentColor);

                            Rectangle outRectR = Rectangle.Round(outerBounds);
                            g.DrawImage(imageShow, outRectR, 0, 0, imageShow.Width,
                                imageShow.Height, GraphicsUnit.Pixel, imageAttr);
                        }
                    }
                    else
                    {
                        // The image is stretched to the float bounds, so its aspect ratio follows
                        // the object's size, not the picture's.
                        g.DrawImage(imageShow, outerBounds.X, outerBounds.Y, outerBounds.Width, outerBounds.Height);
                    }
                }
                else
                {
                    // Custom symbols are decoded and disposed on every draw, with no cache; empty
                    // data returns here and also skips the border.
                    if (FileData == null || FileData.Length == 0) return;
                    // 不清空 FileData（否则会破坏原对象与其他克隆对象）
                    using (Stream stream = new MemoryStream(FileData))
                    using (var img = Image.FromStream(stream))
                    {
                        g.DrawImage(img, outerBounds.X, outerBounds.Y, outerBounds.Width, outerBounds.Height);
                    }
                }
                }
                finally
                {
                    // Only a cropped bitmap distinct from the cached image is disposed, so the
                    // cache is never released by drawing.
                    if (imagetmp != null && imagetmp2 != null && imagetmp != imagetmp2)
                    {
                        try
                        {
                            imagetmp.Dispose();
                        }
                        catch
                        { }

                    }
                    // Undoes the rotation applied by RotateGraphics before the border is drawn.
                    g.Restore(state);
                }
            }

            // 绘制 边框，
            base.Draw(g);
        }

        protected override void DrawFillContent(Graphics g)
        {
            // 无效果
        }

        /// <summary>
        /// Only the bounds change; Draw scales the cached image to the new bounds, so no cache
        /// needs clearing.
        /// </summary>
        public override void Resize(float scaleX, float scaleY)
        {
            base.Resize(scaleX, scaleY);
        }
    } 
}
