/*
 * Builds a single outline in code instead of from JSON. It traces a 200 by 200 square with
 * straight edges and quarter-circle corners into a GraphicsPath, whose PathData becomes the only
 * list entry. Each read builds a fresh path and list, and an exception anywhere gives an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;

namespace Vellevia.LibCore.PathDatas
{
    public class SudokuDataEasy7 : SudokuData
    {
        public override int Gap => 0;

        public override List<PathData> SudokuPathDatas
        {
            get
            {
                try
                {
                    Pen pen = new Pen(Color.Black, 1)
                    {
                        DashStyle = DashStyle.Dash
                    };
                    // Edges are inset 12 units from each corner, and each corner arc is drawn in a
                    // 25 by 25 box at that corner. For the top-right, the box starts at x = 200 -
                    // 25 = 175, and the arc sweeps 90 degrees from 270.
                    GraphicsPath path = new GraphicsPath();
                    var rect = new RectangleF(0, 0, 200, 200);
                    path.StartFigure();
                    path.AddLine(new PointF(rect.X + 12, rect.Y), new PointF(rect.X + rect.Width - 12, rect.Y));
                    path.AddArc(new Rectangle((int)(rect.X + rect.Width - 25), (int)rect.Y, 25, 25), 270, 90);
                    path.AddLine(new PointF(rect.X + rect.Width, rect.Y + 12), new PointF(rect.X + rect.Width, rect.Y + rect.Height - 12));
                    path.AddArc(new Rectangle((int)(rect.X + rect.Width - 25), (int)(rect.Y + rect.Height - 25), 25, 25), 0, 90);
                    path.AddLine(new PointF(rect.X + 12, rect.Y + rect.Height), new PointF(rect.X + rect.Width - 12, rect.Y + rect.Height));
                    path.AddArc(new Rectangle((int)rect.X, (int)(rect.Y + rect.Height - 25), 25, 25), 90, 90);
                    path.AddLine(new PointF(rect.X, rect.Y + 12), new PointF(rect.X, rect.Y + rect.Height - 12));
                    path.AddArc(new Rectangle((int)rect.X, (int)rect.Y, 25, 25), 180, 90);

                    List<PathData> pathDatas = new List<PathData>();
                    // The list gets the point and type data of the path, not the GraphicsPath
                    // itself.
                    pathDatas.Add(path.PathData);
                    return pathDatas;
                }
                catch (Exception)
                {
                }
                return new List<PathData>();
            }
        }
    }
}
