/*
 * Holds the hole layout settings of a plate model on top of the settings inherited from
 * GeneralModel, with defaults set by field initializers. The hole count is not stored but read
 * from the name of the chosen HoleStyle value, so it follows whatever style is set and is left out
 * of JSON. Clone makes an independent copy from a memberwise copy plus explicit reassignment, so
 * changing the copy's Padding does not reach the original. Property setters store values as given,
 * without range checks.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    /// <summary>
    /// 打孔纸带基础参数
    /// </summary>
    public class PlateModel:GeneralModel
    {
        /// <summary>
        /// Derived on each read from the enum value's name, checked for Single, then Double, then
        /// Four; the first match wins, and a name with none of them yields 0. For example, the
        /// default Single1 gives "Single1", which contains "Single", so the result is 1. JsonIgnore
        /// keeps this computed value out of serialized JSON, since it is rebuilt from HoleStyle.
        /// </summary>
        [JsonIgnore]
        public int HoleNum
        {
            get
            {
                string str = this.HoleStyle.ToString();
                if (str.IndexOf("Single") > -1)
                {
                    return 1;
                }
                else if (str.IndexOf("Double") > -1)
                {
                    return 2;
                }
                else if (str.IndexOf("Four") > -1)
                {
                    return 4;
                }
                else return 0;
            }
        }

        /// <summary>
        /// Starts from a memberwise copy so inherited settings carry over, then copies each setting;
        /// Padding is cloned so the copy does not share it with the source.
        /// </summary>
        public override GeneralModel Clone()
        {
            // The cast holds because MemberwiseClone keeps the runtime type, so a PlateModel or a
            // subclass comes back; the reassignments below copy the same values again.
            PlateModel plate = (PlateModel)this.MemberwiseClone();
            plate.HCount = HCount;
            plate.HSpace = HSpace;
            plate.ID = ID;
            plate.Orientation = this.Orientation;
            plate.Padding = Padding.Clone();
            plate.PaperType = this.PaperType;
            plate.TapeLength = TapeLength;
            plate.TapeWidth = TapeWidth;
            plate.VCount = VCount;
            plate.VSpace = VSpace;
            plate.HoleWidth = HoleWidth;
            plate.HoleStyle = this.HoleStyle;
            plate.HoleHeight = HoleHeight;
            plate.PaperDirection = PaperDirection;
            plate.PrintRotate = PrintRotate;
            plate.HoleMarginLeft = HoleMarginLeft;
            plate.HoleMarginRight = HoleMarginRight;
            plate.HoleMarginTop = HoleMarginTop;
            plate.HoleMarginBottom = HoleMarginBottom;
            plate.HoleRadius = HoleRadius;
            return plate;
        }

        /// <summary>
        /// Default style is Single1, so a new model reports HoleNum 1 until another style is set.
        /// </summary>
        private HoleStyle _HoleStyle = HoleStyle.Single1;
        public HoleStyle HoleStyle
        {
            get { return _HoleStyle; }
            set { _HoleStyle = value; }
        }

        /// <summary>
        /// 孔的宽度
        /// 6mm
        /// </summary>
        private float _HoleWidth = 6.0f;
        public float HoleWidth
        {
            get { return _HoleWidth; }
            set { _HoleWidth = value; }
        }

        /// <summary>
        /// 孔的高度
        /// 3mm
        /// </summary>
        private float _HoleHeight = 3.0f;
        public float HoleHeight
        {
            get { return _HoleHeight; }
            set { _HoleHeight = value; }
        }

        /// <summary>
        /// 孔距左边的边距
        /// </summary>
        private float _HoleMarginLeft = 3.0f;
        /// <summary>
        /// Margins default to 3 on every side and accept any value, negative included.
        /// </summary>
        public float HoleMarginLeft
        {
            get { return _HoleMarginLeft; }
            set { _HoleMarginLeft = value; }
        }

        /// <summary>
        /// 孔距右边的边距
        /// </summary>
        private float _HoleMarginRight = 3.0f;
        public float HoleMarginRight
        {
            get { return _HoleMarginRight; }
            set { _HoleMarginRight = value; }
        }

        /// <summary>
        /// 孔距上边的边距
        /// </summary>
        private float _HoleMarginTop = 3.0f;
        public float HoleMarginTop
        {
            get { return _HoleMarginTop; }
            set { _HoleMarginTop = value; }
        }

        /// <summary>
        /// 孔距底部的边距
        /// </summary>
        private float _HoleMarginBottom = 3.0f;
        public float HoleMarginBottom
        {
            get { return _HoleMarginBottom; }
            set { _HoleMarginBottom = value; }
        }

        // 半径
        private int _HoleRadius = 10;
        public int HoleRadius
        {
            get { return _HoleRadius; }
            set { _HoleRadius = value; }
        }

        /// <summary>
        /// Leaves every setting at its field-initializer default.
        /// </summary>
        public PlateModel()
        {
        }
    }
}
