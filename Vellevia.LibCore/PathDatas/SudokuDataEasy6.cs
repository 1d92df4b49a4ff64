/*
 * Builds one PathData from two ellipses instead of stored JSON. The outer ellipse uses a 200 by
 * 200 box and the inner one is inset 2 units on each side, and both boxes pass through
 * DrawHelper.GetNormalizedRectangle first.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Vellevia.LibCore.Utils;

namespace Vellevia.LibCore.PathDatas
{
    /// <summary>
    /// 形状数独一
    /// </summary>
    class SudokuDataEasy6 : SudokuData
    {
        public override int Gap => 0;
        public override List<PathData> SudokuPathDatas
        {
            get
            {
                try
                {
                    var gp = new GraphicsPath();
                    var rect = new System.Drawing.RectangleF(0, 0, 200, 200);
                    gp.AddEllipse(DrawHelper.GetNormalizedRectangle(rect));
                    // 196 = 200 - 2 * 2, so the inner box keeps the outer centre at (100, 100).
                    rect = new System.Drawing.RectangleF(2, 2, 196, 196);
                    gp.AddEllipse(DrawHelper.GetNormalizedRectangle(rect));
                    var PathDatas = new List<PathData>();
                    PathDatas.Add(gp.PathData);
                    return PathDatas;
                }
                catch (Exception) { }
                return new List<PathData>();
            }
        }
    }
}
