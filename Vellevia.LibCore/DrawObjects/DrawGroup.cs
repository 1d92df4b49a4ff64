/*
 * Shows a group of child drawing objects as one picture. On first draw the children are cloned,
 * positioned relative to the group and rendered into a transparent bitmap, which is kept in memory
 * and stored as PNG bytes in FileData. Later draws, and copies made by Clone, reuse or decode
 * those bytes instead of drawing the children again, so changes to Childs after the first render
 * leave the picture as it was. Bounds come from the union of child bounds plus 10 units whenever
 * the group is under 10 units wide or high, and the picture is drawn into NoRotationBounds under
 * the group's rotation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Vellevia.LibCore.Utils;
using Newtonsoft.Json;

namespace Vellevia.LibCore.DrawObjects
{
    public class DrawGroup : DrawRectangle
    {
        /// <summary>
        /// PNG of the rendered children. When it is non-null, Draw decodes it rather than rendering
        /// Childs.
        /// </summary>
        private byte[] _fileData;

        public byte[] FileData
        {
            get => _fileData;
            set => _fileData = value;
        }

        private List<DrawObject> _childs = new List<DrawObject>(); //图形对象集合

        /// <summary>
        /// Picture cached per instance and excluded from JSON, so a clone decodes FileData on its
        /// first draw.
        /// </summary>
        [JsonIgnore] private Image _tmpImage = null;

        public DrawGroup()
        {
        }

        public List<DrawObject> Childs
        {
            get => _childs;
            set => _childs = value;
        }

        public override void Resize(float scaleX, float scaleY)
        {
            base.Resize(scaleX, scaleY);
        }

        public override void Draw(Graphics g)
        {
            if (!IsVirtual)
            {
                // The graphics state is saved before rotation and restored after the picture, so
                // base.Draw runs unrotated.
                var state = g.Save();
                RotateGraphics(g);

                var rect = NoRotationBounds;
                // For a group under 10 units in either dimension, _bounds becomes the union of
                // child bounds, with each zero width or height raised to 1, then grown by 10.
                // Children (0,0,20,0) and (30,5,10,10) give (0,0,40,15), then (0,0,50,25).
                if (rect.Height < 10 || rect.Width < 10)
                {
                    //开始计算区域
                    var path = new GraphicsPath();
                    foreach (var o in _childs)
                    {
                        var bd = o.Bounds;
                        if (bd.Width == 0)
                        {
                            bd.Width = 1;
                        }

                        if (bd.Height == 0)
                        {
                            bd.Height = 1;
                        }

                        path.AddRectangle(bd);
                    }

                    _bounds = path.GetBounds();
                    _bounds.Height += 10;
                    _bounds.Width += 10;
                    path.Dispose();
                }

                rect = NoRotationBounds;
                if (_tmpImage == null)
                {
                    if (FileData == null)
                    {
                        // The bitmap size is the bounds truncated to whole pixels.
                        var bitMap = new Bitmap((int)rect.Width, (int)rect.Height,
                            PixelFormat.Format32bppArgb);
                        using (var g2 = Graphics.FromImage(bitMap))
                        {
                            g2.Clear(Color.Transparent);
                            // Margins start at 2 and rise to the line weight of the leftmost and
                            // topmost child. A leftmost child with weight 5 is drawn starting 5
                            // pixels in.
                            var leftMargin = 2;
                            var topMargin = 2;
                            var maxLeftObj = _childs.OrderBy(o => o.Bounds.Left).FirstOrDefault();
                            var maxTopObj = _childs.OrderBy(o => o.Bounds.Top).FirstOrDefault();
                            if (maxLeftObj != null && maxLeftObj.FillFormat?.LineWeight > 0)
                            {
                                leftMargin = Math.Max(leftMargin, (int)maxLeftObj.FillFormat.LineWeight.Value);
                            }

                            if (maxTopObj != null && maxTopObj.FillFormat?.LineWeight > 0)
                            {
                                topMargin = Math.Max(topMargin, (int)maxTopObj.FillFormat.LineWeight.Value);
                            }

                            foreach (var obj in _childs)
                            {
                                //生成一个图片作为内容，这里首先克隆一份对象
                                var cloneObj = obj.Clone();
                                //为预览图片重新生成区域
                                var rectF = new RectangleF(
                                    new PointF(obj.Bounds.X - _bounds.X + leftMargin,
                                        obj.Bounds.Y - _bounds.Y + topMargin),
                                    obj.Bounds.Size
                                );

                                if (rectF.Width == 0)
                                {
                                    rectF.Width = 1;
                                }

                                if (rectF.Height == 0)
                                {
                                    rectF.Height = 1;
                                }

                                cloneObj.PreviewFlag = true;
                                if (cloneObj is DrawTable)
                                {
                                    cloneObj.ChangeBounds(rectF);
                                }
                                else
                                {
                                    cloneObj.ChangeBounds(rectF);
                                }

                                cloneObj.Draw(g2);
                            }

                            g2.Save();
                            _tmpImage = bitMap;
                            // The rendered bitmap is cached and its PNG bytes stored, so later
                            // draws skip rendering.
                            FileData = CommonUtil.BitmapToBytes(bitMap, ImageFormat.Png);
                        }
                    }
                    else
                    {
                        if (FileData != null)
                        {
                            // Image.FromStream needs its stream kept open for as long as the image
                            // is used, so a copy that no longer depends on the stream is kept.
                            using (var ms = new MemoryStream(FileData))
                            using (var loaded = Image.FromStream(ms))
                            {
                                _tmpImage = new Bitmap(loaded);
                            }
                        }
                    }
                }
                
                if (_tmpImage != null)
                {
                    // The picture is scaled into the current bounds.
                    g.DrawImage(_tmpImage, rect.X, rect.Y, rect.Width, rect.Height);
                }

                g.Restore(state);
            }


            // Runs for virtual groups too, which skip the picture entirely.
            base.Draw(g);
        }

        protected override void RotateGraphicsWith(Graphics g, RectangleF bounds)
        {
            // Rotates about the centre of the given bounds by the enum's numeric value in degrees:
            // move the origin to the centre, rotate, then move back.
            var midPoint = DrawHelper.GetRectangleCenter(bounds);
            g.TranslateTransform(midPoint.X, midPoint.Y);
            float angle = (int)RotationAngle;
            g.RotateTransform(angle);
            g.TranslateTransform(-midPoint.X, -midPoint.Y);
        }

        protected override void DrawFillContent(Graphics g)
        {
            //因为直接截取的图片，所以这里什么都不需要做。
        }

        //克隆对象
        public override DrawObject Clone()
        {
            // The shared settings are used in both directions. FileData travels with the copy, so
            // the clone shows the same picture without rendering again.
            var jsonString = JsonConvert.SerializeObject(this, _jsonSerializerSettings);
            var obj = JsonConvert.DeserializeObject<DrawGroup>(jsonString, _jsonSerializerSettings);
            
            return obj;
        }

        internal void AddChild(DrawObject child)
        {
            // Only appends the child. Bounds and the cached picture are not updated.
            _childs.Add(child);
        }

        public override void ComputeBounds()
        {
            // Recomputes only for a group under 10 units in either dimension, using the same
            // union, zero-size rule and 10-unit growth as Draw. Otherwise the current _bounds is
            // kept and reassigned to Bounds.
            if (_bounds.Height < 10 || _bounds.Width < 10)
            {
                //开始计算区域
                var path = new GraphicsPath();
                foreach (var o in _childs)
                {
                    var bd = o.Bounds;
                    if (bd.Width == 0)
                    {
                        bd.Width = 1;
                    }

                    if (bd.Height == 0)
                    {
                        bd.Height = 1;
                    }

                    path.AddRectangle(bd);
                }

                _bounds = path.GetBounds();
                _bounds.Height += 10;
                _bounds.Width += 10;
                path.Dispose();
            }

            Bounds = _bounds;
        }

        /// <summary>
        /// Union of child bounds with zero sizes raised to 1, computed on every call without the
        /// 10-unit growth or the size check.
        /// </summary>
        public RectangleF GetOriginalBounds()
        {
            //开始计算区域
            var path = new GraphicsPath();
            foreach (var o in _childs)
            {
                var bd = o.Bounds;
                if (bd.Width == 0)
                {
                    bd.Width = 1;
                }

                if (bd.Height == 0)
                {
                    bd.Height = 1;
                }

                path.AddRectangle(bd);
            }

            return path.GetBounds();
        }
    }
}
