/*
 * Defines a cut-frame drawing object whose outline is a GraphicsPath built from its bounds and its
 * CutFrameType. The constructors set the bounds and type and then build the path, and CreatePath
 * rebuilds it whenever the bounds change (ApplyChanged) or the path is found empty (Draw).
 * Rectangle, round-rectangle, ellipse and triangle outlines are generated from the bounds alone.
 * Custom and text outlines are kept as raw points and types and are rescaled into the bounds on
 * every rebuild. Clone makes its copy by a JSON round trip, so only the JSON-marked fields and
 * serializable public members carry over.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Vellevia.LibCore.DrawObjects
{
    [Serializable]
    public enum CutFrameType
    {
        /// <summary>
        /// Rectangle is pinned to 0 and the later members count up from it, so inserting a member
        /// changes the numbers of all those after it.
        /// </summary>
        Rectangle = 0,
        RoundRect,
        Ellipse,
        Triangle,
        Custom,
        Text,
    }

    public class DrawCutFrame : DrawRectangle
    {
        [JsonProperty("CutFrameType")]
        private CutFrameType _cfType = CutFrameType.Rectangle;
        [JsonProperty("Corner")]
        private SizeF _sfCorner = new SizeF(6, 6);
        [NonSerialized]
        private GraphicsPath _gpDraw = new GraphicsPath();
        [JsonProperty("PathPoints")]
        private PointF[] _pfPathPoints = null;
        [JsonProperty("PathTypes")]
        private byte[] _btPathTypes = null;

        public override string Title
        {
            get { return "剪切框"; }
        }
        public CutFrameType Type
        {
            get { return _cfType; }
            set { _cfType = value; }
        }
        public DrawCutFrame()
        {
            // Every other constructor chains here, so every cut frame starts with its fill
            // format's line style set to None.
            this.FillFormat.LineStyle = LineStyle.None;
        }
        public DrawCutFrame(PointF pf, SizeF sf, CutFrameType type)
            : this()
        {
            _bounds.Location = Point.Round(pf);
            _bounds.Size = Size.Round(sf);
            if (type == CutFrameType.RoundRect)
            {
                // Local value only, since _bounds was already set from sf above.
                sf = new SizeF(Math.Max(sf.Width, _sfCorner.Width * 2), Math.Max(sf.Height, _sfCorner.Height * 2));
            }
            _cfType = type;
            CreatePath();
        }
        public DrawCutFrame(System.Drawing.Drawing2D.GraphicsPath gp)
            : this()
        {
            if (gp != null && gp.PointCount > 0)
            {
                _cfType = CutFrameType.Custom;
                //clone
                _pfPathPoints = new PointF[gp.PathPoints.Length];
                gp.PathPoints.CopyTo(_pfPathPoints, 0);
                _btPathTypes = new byte[gp.PathTypes.Length];
                gp.PathTypes.CopyTo(_btPathTypes, 0);
                _gpDraw = new GraphicsPath(_pfPathPoints, _btPathTypes);

                GraphicsPath gpClone = (GraphicsPath)_gpDraw.Clone();
                // Bounds are measured on a flattened copy, with curves replaced by line segments
                // within 1 unit, while _gpDraw itself keeps its curves.
                gpClone.Flatten(new System.Drawing.Drawing2D.Matrix(), 1);
                _bounds.Location = Point.Round(gpClone.GetBounds().Location);
                _bounds.Size = Size.Round(gpClone.GetBounds().Size);
                gpClone.Dispose();
            }
        }

        /// <summary>
        /// Disposes the current outline and builds a new one from _bounds and _cfType; each shape
        /// case lands the result inside _bounds.
        /// </summary>
        private void CreatePath()
        {
            switch (_cfType)
            {
                case CutFrameType.Rectangle:
                    {
                        if (_gpDraw != null)
                        {
                            _gpDraw.Dispose();
                        }
                        _gpDraw = new GraphicsPath();
                        _gpDraw.AddRectangle(_bounds);

                        break;
                    }
                case CutFrameType.RoundRect:
                    {
                        if (_gpDraw != null)
                        {
                            _gpDraw.Dispose();
                        }
                        _gpDraw = new GraphicsPath();
                        _gpDraw = CreateRoundRectPath(_bounds, _sfCorner);

                        break;
                    }
                case CutFrameType.Ellipse:
                    {
                        if (_gpDraw != null)
                        {
                            _gpDraw.Dispose();
                        }
                        _gpDraw = new GraphicsPath();
                        _gpDraw.AddEllipse(_bounds);
                        // AddEllipse produces 13 points: a start point followed by four Bezier
                        // segments of three points each, the last ending back at the start.
                        if (_gpDraw.PointCount == 13)
                        {
                            //minus the extra node
                            List<PointF> lstPoints = new List<PointF>(_gpDraw.PathPoints);
                            // The duplicated end point is dropped and the 12 remaining points are
                            // rotated left 9 times, so index order 0..11 becomes 9,10,11,0..8; the
                            // new first point is then appended again to close the loop. The
                            // original point types are reused, which keeps the count at 13.
                            lstPoints.RemoveAt(lstPoints.Count - 1);
                            PointF head;
                            for (int i = 0; i < 9; i++)
                            {
                                head = lstPoints[0];
                                lstPoints.RemoveAt(0);
                                lstPoints.Add(head);
                            }
                            lstPoints.Add(lstPoints[0]);
                            _gpDraw = new GraphicsPath(lstPoints.ToArray(), _gpDraw.PathTypes);
                        }

                        break;
                    }
                case CutFrameType.Triangle:
                    {
                        if (_gpDraw != null)
                        {
                            _gpDraw.Dispose();
                        }
                        // The triangle is built once in a 240 by 240 template with a corner
                        // diameter of 20 and then mapped onto the bounds.
                        _gpDraw = CreateRoundTriangle(new RectangleF(0, 0, 240, 240), 20);

                        Matrix m = new System.Drawing.Drawing2D.Matrix();
                        // With Append, the scale acts before the translation, so the template is
                        // first stretched to the bounds size and then moved to the bounds
                        // location.
                        m.Scale(_bounds.Width / 240, _bounds.Height / 240, MatrixOrder.Append);
                        m.Translate(_bounds.X, _bounds.Y, MatrixOrder.Append);
                        _gpDraw.Transform(m);
                        break;
                    }
                case CutFrameType.Custom:
                case CutFrameType.Text:
                    {
                        if (_gpDraw != null)
                        {
                            _gpDraw.Dispose();
                        }
                        _gpDraw = new GraphicsPath(_pfPathPoints, _btPathTypes);

                        //并对path 的bounds 进行转换缩放，使得在bounds范围内绘制path
                        GraphicsPath gpClone = (GraphicsPath)_gpDraw.Clone();
                        // Example: a path whose flattened bounds are at (10,20), 50 by 25, placed
                        // in bounds (100,100,200,100), is shifted by (-10,-20), scaled by 4 on
                        // both axes, then shifted by (100,100), which makes it fill the frame
                        // exactly.
                        gpClone.Flatten(new System.Drawing.Drawing2D.Matrix(), 1);
                        PointF pfLocation = gpClone.GetBounds().Location;
                        SizeF sfFrameBounds = _bounds.Size;
                        SizeF sfPathRealBounds = gpClone.GetBounds().Size;
                        gpClone.Dispose();

                        Matrix m = new System.Drawing.Drawing2D.Matrix();
                        m.Translate(-pfLocation.X, -pfLocation.Y, MatrixOrder.Append);
                        m.Scale(sfFrameBounds.Width / sfPathRealBounds.Width, sfFrameBounds.Height / sfPathRealBounds.Height, MatrixOrder.Append);
                        m.Translate(_bounds.X, _bounds.Y, MatrixOrder.Append);
                        _gpDraw.Transform(m);

                        break;
                    }
            }
        }

        /// <summary>
        /// Traces a closed outline clockwise from the top edge: each straight edge is followed by a
        /// 90 degree arc in one corner box. A corner larger than the rectangle is clamped to the
        /// rectangle size, but never below 1.
        /// </summary>
        private static GraphicsPath CreateRoundRectPath(RectangleF rect, SizeF sfCorner)
        {
            if (sfCorner.Width > rect.Width)
            {
                sfCorner.Width = Math.Max(1, rect.Width);
            }
            if (sfCorner.Height > rect.Height)
            {
                sfCorner.Height = Math.Max(1, rect.Height);
            }
            GraphicsPath returnPath = new GraphicsPath();
            returnPath.StartFigure();
            // Example: rect (0,0,100,50) with a 6 by 6 corner gives a top edge from (6,0) to
            // (94,0), and then arc 1 in the box (94,0,6,6).
            returnPath.AddLine(new PointF(rect.Left + sfCorner.Width, rect.Top), new PointF(rect.Right - sfCorner.Width, rect.Top));
            returnPath.AddArc(new RectangleF(rect.Right - sfCorner.Width, rect.Top, sfCorner.Width, sfCorner.Height), 270, 90); //arc 1
            returnPath.AddLine(new PointF(rect.Right, rect.Top + sfCorner.Height), new PointF(rect.Right, rect.Bottom - sfCorner.Height));
            returnPath.AddArc(new RectangleF(rect.Right - sfCorner.Width, rect.Bottom - sfCorner.Height, sfCorner.Width, sfCorner.Height), 0, 90); //arc 2
            returnPath.AddLine(new PointF(rect.Right - sfCorner.Width, rect.Bottom), new PointF(rect.Left + sfCorner.Width, rect.Bottom));
            returnPath.AddArc(new RectangleF(rect.Left, rect.Bottom - sfCorner.Height, sfCorner.Width, sfCorner.Height), 90, 90);//arc 3
            returnPath.AddLine(new PointF(rect.Left, rect.Bottom - sfCorner.Height), new PointF(rect.Left, rect.Top + sfCorner.Height));
            returnPath.AddArc(new RectangleF(rect.Location, sfCorner), 180, 90);  //arc 4
            returnPath.CloseFigure();
            return returnPath;
        }
        /// <summary>
        /// Builds a triangle with rounded corners from three arcs, each sweeping 120 degrees, at
        /// the top centre, the bottom right and the bottom left. GraphicsPath joins each arc to the
        /// previous one with a straight side, and CloseFigure adds the third side.
        /// </summary>
        private static GraphicsPath CreateRoundTriangle(RectangleF rf, float d)
        {
            // The corner diameter is clamped so it never exceeds the width or height of the
            // rectangle.
            d = Math.Min(rf.Width, Math.Min(rf.Height, d));
            GraphicsPath returnPath = new GraphicsPath();
            //circle 1
            PointF pf1 = new PointF(rf.Left + rf.Width / 2, rf.Top + (float)((d / 2) / Math.Cos(1f / 3)));
            returnPath.AddArc(pf1.X - d / 2, pf1.Y - d / 2, d, d, 120 + 90, 120);
            //circle 2
            pf1 = new PointF(rf.Right - d / 2 - (float)(d / 2 * Math.Sin(1f / 3) / Math.Cos(1f / 3)), rf.Bottom - d);
            returnPath.AddArc(pf1.X - d / 2, pf1.Y - d / 2, d, d, 330, 120);
            //circle 3
            pf1 = new PointF(rf.Left + d / 2 + (float)(d / 2 * Math.Sin(1f / 3) / Math.Cos(1f / 3)), rf.Bottom - d);
            returnPath.AddArc(pf1.X - d / 2, pf1.Y - d / 2, d, d, 90, 120);
            returnPath.CloseFigure();
            return returnPath;
        }

        public override void Draw(Graphics g)
        {
            // The DPI is recorded on every draw.
            DpiX = g.DpiX;
            DpiY = g.DpiY;
            // Virtual objects are drawn only through DrawVirtualShape and skip the outline and
            // base drawing.
            if (IsVirtual)
            {
                DrawVirtualShape(g);
                return;
            }

            // A copy made by Clone or by deserialization has an empty path at this point, so the
            // outline is rebuilt on the first draw.
            if (_gpDraw == null || _gpDraw.PointCount <= 0)
            {
                //restore path
                _gpDraw = new GraphicsPath();
                CreatePath();
            }
            g.DrawPath(Pens.DarkGreen, _gpDraw);
            base.Draw(g);
        }
        public override void ApplyChanged()
        {
            // The base class applies its changes first, so CreatePath then rebuilds the outline
            // from the updated bounds.
            base.ApplyChanged();
            CreatePath();
        }
        public override DrawObject Clone()
        {
            string json;
            DrawCutFrame copy;
            try
            {
                // The runtime path is rebuilt in the copy from the serialized type, corner and
                // path arrays, because the copy's own path starts empty.
                json = JsonConvert.SerializeObject(this);
                copy = JsonConvert.DeserializeObject<DrawCutFrame>(json);
            }
            catch (Exception)
            {
                // If serialization fails, the copy is a default frame: a Rectangle type with
                // default bounds, not a copy of this one.
                copy = new DrawCutFrame();
            }

            return copy;
        }

    }
}
