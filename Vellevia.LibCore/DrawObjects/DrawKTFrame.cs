using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 画框
    /// </summary>
    public partial class DrawKTFrame : DrawRectangle
    {
        /// <summary>
        /// 框路径
        /// </summary>
        private string _framePath = "";

        /// <summary>
        /// 边框样式
        /// </summary>
        private BoderLineStyle _boderLineStyle = new BoderLineStyle();
        /// <summary>
        /// 绘制最终图像
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private Bitmap bitmapTemp = null;

        private int _direction = 0;

        public DrawKTFrame()
        {
        }

        public DrawKTFrame(Rectangle rectangle)
        {
            this._bounds = rectangle;
        }

        public override string Title => "图片边框";

        /// <summary>
        /// 边框图片路径
        /// </summary>
        public string FramePath
        {
            get => _framePath;
            set
            {
                // The image is rebuilt only when the path actually changes, since rebuilding it is
                // costly.
                if (!_framePath.Equals(value))
                {
                    _framePath = value;
                    InitFrameImage();
                }
            }
        }

        /// <summary>
        /// 边框样式
        /// </summary>
        public BoderLineStyle BoderLineStyle
        {
            get => _boderLineStyle;
            set
            {
                // Depends on BoderLineStyle.Equals, so a style that compares equal does not
                // trigger a rebuild.
                if (!_boderLineStyle.Equals(value))
                {
                    _boderLineStyle = value;
                    InitFrameImage();
                }
            }
        }

        #region 复制对象

        /// <summary>
        /// 复制当前对象
        /// </summary>
        /// <returns>对象的复制</returns>
        public override DrawObject Clone()
        {
            try
            {
                // The cached bitmap is marked JsonIgnore, so the copy starts without a rendered
                // frame image.
                string cloneStr = Newtonsoft.Json.JsonConvert.SerializeObject(this);
                var copy = Newtonsoft.Json.JsonConvert.DeserializeObject<DrawKTFrame>(cloneStr);
                return copy;
            }
            catch (Exception ex)
            {
            }
            return new DrawKTFrame();
        }

        #endregion
        #region 边框显示函数

        //图片尺寸改变函数
        public Bitmap Resize(Bitmap input, int targetWidth, int targetHeight)
        {
            try
            {
                // Create a new Bitmap object of the target size
                Bitmap output = new Bitmap(targetWidth, targetHeight);
                using (Graphics gfx = Graphics.FromImage(output))
                {

                    //  If you use HighQualityBicubic interpolation, the text will blend together
                    //  whereas Default looks much nicer (in my eyes,at least)
                    gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;

                    // Copy the input image and resize it to fit perfectly onto the target
                    gfx.DrawImage(input,
                        new Rectangle(0, 0, targetWidth, targetHeight),
                        new Rectangle(0, 0, input.Width, input.Height),
                        GraphicsUnit.Pixel);
                    // Disposing here is redundant but harmless, since the using block disposes the
                    // Graphics too; the output bitmap belongs to the caller.
                    gfx.Dispose();
                    return output;
                }
            }
            catch (Exception ex)
            {
                // Returns null when creating or drawing the bitmap fails, for example with a zero
                // target size, so callers must check for it.
                return null;
            }
        }

        /// <summary>
        /// 缩放对象
        /// </summary>
        /// <param name="scaleX">水平缩放比例</param>
        /// <param name="scaleY">垂直缩放比例</param>
        public override void Resize(float scaleX, float scaleY)
        {
        }

        #endregion
        #region 空白实现

        /// <summary>
        /// 移动对象
        /// </summary>
        /// <param name="dx">移动水平距离</param>
        /// <param name="dy">移动垂直距离</param>
        public override void Move(float dx, float dy)
        {
        }



        /// <summary>
        /// 图形对象位置和大小计算
        /// </summary>
        public override void ComputeBounds()
        {
        }

        /// <summary>
        /// 绘制填充内容
        /// </summary>
        /// <param name="g">绘图GDI</param>
        protected override void DrawFillContent(Graphics g)
        {
        }

        /// <summary>
        /// 更新控制点大小
        /// </summary>
        /// <param name="point">被拉伸后的控制点坐标</param>
        /// <param name="resizedObjectHandle">被拉伸的控制点句柄（句柄包括0～8九种，为0时可以拖动图形对象，下同）</param>
        /// <param name="scaled">是否等比拉伸</param>
        public override void MoveHandleTo(Point point, int resizedObjectHandle, bool scaled)
        {
        }

        /// <summary>
        /// Sets direction and bounds before InitFrameImage, because the rebuilt image depends on
        /// both.
        /// </summary>
        public void SetDirection(int direction, Rectangle rectangle)
        {
            this._direction = direction;
            this._bounds.X = rectangle.X;
            this._bounds.Y = rectangle.Y;
            this._bounds.Width = rectangle.Width;
            this._bounds.Height = rectangle.Height;
            InitFrameImage();
        }

        #endregion
    }
}
