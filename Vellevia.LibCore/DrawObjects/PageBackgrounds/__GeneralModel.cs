/*
 * Describes label paper geometry. PaperPadding holds four margins, reports a single value when
 * they agree, and copies itself through a JSON round trip. GeneralModel holds the tape size, the
 * label grid counts and spacing, black-mark, rotation and background settings, and exposes
 * TapeLength and TapeWidth as Width and Height. Pixel sizes come from multiplying those by the
 * caller's factor, and Clone copies a chosen set of properties into a new base instance.
 */
using Newtonsoft.Json;
using System;

namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    /// <summary>
    /// 打印纸张内边距类
    /// </summary>
    public class PaperPadding
    {
        /// <summary>
        /// 如果顶部，底部，左边，右边边距都一致，则返回统一的边距，否则返回-1
        /// </summary>
        [JsonIgnore]
        public float All
        {
            // Derived, not stored: it returns Top only when all four sides match, e.g. 2,2,2,2
            // gives 2, while 2,2,1,2 gives -1. It has no setter.
            get
            {
                if (Top == Bottom && Bottom == Left && Left == Right && Right == Top)
                {
                    return Top;
                }
                return -1;
            }
        }

        /// <summary>
        /// 顶部边距，默认2毫米
        /// </summary>
        public float Top { get; set; } = 2;

        /// <summary>
        /// 底部边距，默认2毫米
        /// </summary>
        public float Bottom { get; set; } = 2;

        /// <summary>
        /// 左边边距，默认2毫米
        /// </summary>
        public float Left { get; set; } = 2;

        /// <summary>
        /// 右边边距，默认2毫米
        /// </summary>
        public float Right { get; set; } = 2;

        /// <summary>
        /// 默认的内边距实例，四边各2毫米
        /// </summary>
        public static PaperPadding Default { get { return new PaperPadding(2); } }

        /// <summary>
        /// 实例化打印纸张内边距实例
        /// </summary>
        /// <param name="all">统一的边距</param>
        public PaperPadding(float all)
        {
            // Property initializers run first, so this body overwrites their 2s with the given
            // value on every side.
            Left = Right = all;
            Bottom = Top = all;
        }

        /// <summary>
        /// 实例化打印纸张内边距实例, 默认的边距
        /// </summary>
        public PaperPadding()
        {
            // Overwrites the 2 mm initializers with 1 on every side. Json.NET builds instances
            // through this constructor, so any side missing from the JSON comes out as 1, not 2.
            Left = Right = 1;
            Bottom = Top = 1;
        }

        /// <summary>
        /// 实例化打印纸张内边距实例,分别设置各边边距
        /// </summary>
        /// <param name="top">顶部边距</param>
        /// <param name="bottom">底部边距</param>
        /// <param name="left">左边边距</param>
        /// <param name="right">右边边距</param>

        public PaperPadding(float top, float bottom, float left, float right)
        {
            // Sets each side on its own, with no range check, so negative or zero margins are kept
            // as given.
            Top = top; Bottom = bottom;
            Left = left; Right = right;
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        public PaperPadding Clone()
        {
            // Serializes and reads back to get an independent copy; All is skipped because it is
            // ignored by JSON.
            try
            {
                string jsonStr = JsonConvert.SerializeObject(this);
                return (JsonConvert.DeserializeObject<PaperPadding>(jsonStr));
            }
            catch (Exception)
            {

            }
            // Reached only when serializing or deserializing throws, giving 1 on every side
            // instead of the source values.
            return new PaperPadding(1);
        }

    }

    /// <summary>
    /// 打印格式模型类
    /// </summary>
    public partial class GeneralModel
    {
        public string ID { get; set; }
        public Orientation Orientation { get; set; }

        /// <summary>
        /// 标签长度(mm)
        /// </summary>
        public float TapeLength { get; set; }
        /// <summary>
        /// Served as Height, while TapeLength is served as Width.
        /// </summary>
        public float TapeWidth { get; set; }
        //纸张类型
        /// <summary>
        /// 连续纸张/不连续纸张
        /// </summary>
        public PaperType PaperType { get; set; } = PaperType.Continuous;
        //纸张内边距
        public PaperPadding Padding { get; set; } = PaperPadding.Default;
        //间距
        /// <summary>
        /// 纵向间距,单位是0.5mm
        /// </summary>
        public float VSpace { get; set; } = 0;
        /// <summary>
        /// 横向间距，单位是0.5mm
        /// </summary>
        public float HSpace { get; set; } = 0;

        //数量
        public int VCount { get; set; } = 1;
        public int HCount { get; set; } = 1;

        /// <summary>
        /// Plain backing field with no validation; Clone does not copy it, so a copy starts at 0.
        /// </summary>
        float m_ColumnCount;
        /// <summary>
        /// 列数
        /// </summary>
        public float ColumnCount
        {
            get { return m_ColumnCount; }
            set { m_ColumnCount = value; }
        }

        /// <summary>
        /// Clone does not copy this either, so a copy's gap is always 0.
        /// </summary>
        float m_ColumnGap=0;
        /// <summary>
        /// 列间距
        /// </summary>
        public float ColumnGap
        {
            get { return m_ColumnGap; }
            set { m_ColumnGap = value; }
        }


        //黑标长度
        public int BlackMarkLength { get; set; } = 0;
        //黑标高度
        public int BlackMarkHigh { get; set; } = 3;
        /// <summary>
        /// 内切模型的报价:包括间距的大小,上下左右边框,间距统一;单位:0.1mm
        /// </summary>
        public int DieCutGap { get; set; } = 8;

        /// <summary>
        /// 纸张出纸方向,默认是0,0-标签纸描述是短边打印；1-长边打印。		
        /// </summary>
        public int PaperDirection { get; set; } = 0;

        /// <summary>
        /// 打印旋转角度，默认是0,0-标签纸描述是横向进纸打印；1-纵向进纸打印。
        /// </summary>
        public int PrintRotate { get; set; } = 0;

        /// <summary>
        /// 打印内容旋转角度，默认是0,0-0°；1-90°；2-180°；3-270°
        /// </summary>
        public int Rotate { get; set; } = 0;

        /// <summary>
        /// 是否显示安全边距,默认情况下显示，打印标签纸等小纸张的时候，不显示
        /// </summary>
        public bool PaddingLine { get; set; } = true;

        /// <summary>
        /// 底纸形状
        /// </summary>
        public ShapeType ShapeType { get; set; } = ShapeType.Rectangle;

        /// <summary>
        /// 区分是否为自定义图像
        /// </summary>
        public bool IsUserImage { get; set; } = false;

        #region "U1添加的属性"
        /// <summary>
        /// 底纸边距。放在基类。mm
        /// </summary>
        public float BasePaperMargin { get; set; } = 2;
        public string BackgroundImg { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        [JsonIgnore]
        public float Width { get => TapeLength; }

        /// <summary>
        /// Read-only alias of TapeWidth and kept out of JSON, so only TapeLength and TapeWidth are
        /// stored.
        /// </summary>
        [JsonIgnore]
        public float Height { get => TapeWidth; }

        /// <summary>
        /// 标签尾长。竖排的时候可能会用到
        /// </summary>
        public float TapeTailLength { get; set; } = 0;
        #endregion

        #region
        /// <summary>
        /// 图像的base64字符串
        /// </summary>
        public string BackgroundImgBase64 { get; set; }

        /// <summary>
        /// 面料颜色
        /// </summary>
        public string MatColor { get; set; }
        #endregion

        /// <summary>
        /// 根据DPI获取毫米对应的像素 
        /// </summary>
        public virtual float GetWidth(float dpi)
        {
            // Multiplies millimetres by the factor directly, with no inch conversion: a Width of
            // 50 with 8 gives 400.
            return Width * dpi;
        }

        /// <summary>
        /// Same rule applied to TapeWidth: a Height of 30 with 8 gives 240.
        /// </summary>
        public virtual float GetHeight(float dpi)
        {
            return Height * dpi;
        }


        /// <summary>
        /// Always builds a plain GeneralModel, so a subclass must override this to keep its own
        /// type and fields. ColumnCount, ColumnGap, DieCutGap, IsUserImage and BasePaperMargin are
        /// not copied and keep their defaults in the result.
        /// </summary>
        public virtual GeneralModel Clone()
        {
            GeneralModel newModel = new GeneralModel();
            newModel.HCount = this.HCount;
            newModel.HSpace = this.HSpace;
            newModel.ID = this.ID;
            newModel.Orientation = this.Orientation;
            // Padding is copied deeply, so changing the copy's margins leaves the source
            // untouched; the other assignments copy values or string references.
            newModel.Padding = this.Padding.Clone();
            newModel.PaperType = this.PaperType;
            newModel.PrintRotate = this.PrintRotate;
            newModel.TapeLength = this.TapeLength;
            newModel.TapeWidth = this.TapeWidth;
            newModel.VCount = this.VCount;
            newModel.VSpace = this.VSpace;
            newModel.BlackMarkHigh = this.BlackMarkHigh;
            newModel.BlackMarkLength = this.BlackMarkLength;
            newModel.BackgroundImg = this.BackgroundImg;
            newModel.PaperDirection = this.PaperDirection;
            newModel.PaddingLine = this.PaddingLine;
            newModel.Rotate = this.Rotate;
            newModel.TapeTailLength = this.TapeTailLength;
            newModel.ShapeType=this.ShapeType;
            newModel.BackgroundImgBase64=this.BackgroundImgBase64;
            newModel.MatColor=this.MatColor;
            return newModel;
        }
    }
}
