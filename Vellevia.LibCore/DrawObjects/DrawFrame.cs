/*
 * Defines a frame drawing object and a string-only settings class. DrawFrame is a rectangle object
 * that starts at (50,50) with size 200 by 100, copies only its bounds when cloned, and hands
 * drawing and resizing to the base class. FrameData holds a Ttf string and one string for each
 * corner and each edge, all defaulting to empty strings.
 */
using System.Drawing;
using Newtonsoft.Json;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 边框
    /// </summary>
    public class DrawFrame : DrawRectangle
    {
        public DrawFrame()
        {
            // The default bounds are replaced here, after the base constructor has run.
            _bounds = new Rectangle(50, 50, 200, 100);
        }

        public override DrawObject Clone()
        {
            // Only the bounds are copied, so any other state from the base class takes its default
            // values in the copy.
            return new DrawFrame()
                             {
                                 Bounds =
                                     new RectangleF(_bounds.Location, _bounds.Size)
                             };
        }

        public override void Draw(Graphics g)
        {
            base.Draw(g);
        }


        public override void Resize(float scaleX, float scaleY)
        {
            base.Resize(scaleX, scaleY);
        }
    }

    /// <summary>
    /// OptOut serializes every public member not marked to be ignored, so the public string
    /// properties are written out, while fields that have no public property are left out.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class FrameData
    {
        private string _ttf = "";
        private bool _sudokuMode = false;
        private bool _centerChar = false;
        private string _tlChar = "";
        private string _topChar = "";
        private string _trChar = "";
        private string _leftChar = "";
        private string _blChar = "";
        private string _bottomChar = "";
        private string _brChar = "";
        private string _rightChar = "";

        public string Ttf
        {
            get { return _ttf; }
            set { _ttf = value; }
        }
        public string TlChar
        {
            get { return _tlChar; }
            set { _tlChar = value; }
        }
        public string TopChar
        {
            get { return _topChar; }
            set { _topChar = value; }
        }
        public string TrChar
        {
            get { return _trChar; }
            set { _trChar = value; }
        }
        public string LeftChar
        {
            get { return _leftChar; }
            set { _leftChar = value; }
        }
        public string BlChar
        {
            get { return _blChar; }
            set { _blChar = value; }
        }
        public string BottomChar
        {
            get { return _bottomChar; }
            set { _bottomChar = value; }
        }
        public string BrChar
        {
            get { return _brChar; }
            set { _brChar = value; }
        }
        public string RightChar
        {
            get { return _rightChar; }
            set { _rightChar = value; }
        }
    }
}
