/*
 * Lays out, numbers and draws a cable-port marker strip, a grid of rows of cells plus an optional
 * blank block at one end. CalBound sizes the object from the column counts and the string-valued
 * size properties, each multiplied by DPI. BuildCells then rebuilds the cells and a list of line
 * segments from those bounds. Draw calls BuildCells first, then strokes the inner segments and the
 * outer frame. BuildCellText writes numbers into the cells, so it only sees the cells left by the
 * most recent BuildCells call.
 */
using Newtonsoft.Json;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// Cell rectangles and inner line segments are rebuilt on every Draw, so changes to the layout
    /// properties take effect at the next paint without any extra call.
    /// </summary>
    public class DrawCablePort : DrawRectangle
    {

        /// <summary>
        /// Cleared and refilled by each BuildCells call. Cells are added row by row, and within a
        /// row by increasing ColNum.
        /// </summary>
        private List<CableCell> _cableCells = new List<CableCell>();

        /// <summary>
        ///線芯計數
        /// </summary>
        public List<CableCell> CableCells
        {
            get { return _cableCells; }
        }

       


        /// <summary>
        /// The optional blank block at one end of the strip. It is reset to zero size when
        /// SpaceStyle is 0, so its width or height can be subtracted from the cell area in every
        /// case. Otherwise BuildCells sizes it to SpaceWidth*DPI along the cell axis and to the
        /// full cross extent.
        /// </summary>
        CableCell cableCellSpace = new CableCell() { Bounds = new Rectangle(0, 0, 0, 0) };

        /// <summary>
        /// 布局方式 0.横向   1.纵向
        /// </summary>
        public int Orientation { get; set; } = 1;

        /// <summary>
        /// 装填顺序  0.顺序 1.行优先 2.列优先 3.自上而下 自右向左 4.自下而上，自左向右 5.自下而上 自右向左
        /// </summary>
        public int OrderStyle { get; set; } = 0;

        /// <summary>
        /// 每层行数
        /// </summary>
        public int RowNum { get; set; } = 1;

        /// <summary>
        /// 每层列数（横向布局为列数，纵向布局为行数）
        /// </summary>
        public List<int> ColumnNum { get; set; } = new List<int>();

        /// <summary>
        /// 空白方块尺寸
        /// </summary>
        public string SpaceWidth { get; set; } = "0";

        /// <summary>
        ///裝填位置  0.无空白方块 1.左上角方块 2.右下角方块
        /// </summary>
        public int SpaceStyle { get; set; } = 0;

        /// <summary>
        /// 线芯最小宽度(横向布局为线芯最小宽度，纵向布局为线芯最小高度)
        /// </summary>
        public string MinColumnWidth { get; set; } = "8";

        /// <summary>
        /// 总行宽(横向布局为总高度，纵向布局为总行宽)
        /// </summary>
        public string TotalRowHeight { get; set; } = "6";

        /// <summary>
        /// 外框线样式? 0.无线 1.实线
        /// </summary>
        public int OutlineStyle { get; set; } = 0;

        /// <summary>
        /// 外框线宽
        /// </summary>
        public string OutlineWidth { get; set; } = "0.5";

        /// <summary>
        /// 内框线样式? 0.无线 1.细点 2.稀点 3.极稀点
        /// </summary>
        public int InlineStyle { get; set; } = 0;

        /// <summary>
        /// 内框线宽
        /// </summary>
        public string InlineWidth { get; set; } = "0.25";

        /// <summary>
        /// Multiplier applied to every string-valued size after CommonUtil.FloatParse. For example,
        /// the default MinColumnWidth "8" becomes 8*11.8 = 94.4 units per cell.
        /// </summary>
        public float DPI { get; set; } = 11.8f;

        /// <summary>
        /// StartPoints and EndPoints are parallel lists, and entry i of each forms one segment.
        /// BuildCells fills them and Draw consumes them, so both lists must always be appended
        /// together.
        /// </summary>
        private List<Point> StartPoints = new List<Point>();
        private List<Point> EndPoints = new List<Point>();

        public override string Title
        {
            get { return "标记条"; }
        }

        public DrawCablePort()
        {
        }

        public override void Draw(Graphics g)
        {
            // Virtual objects skip all layout and line drawing and only run the base drawing.
            if (!IsVirtual)
            {
                // Layout is recomputed here rather than cached, so the bounds and segments always
                // reflect the current properties.
                BuildCells();

                // When InlineStyle is none of 1 to 3, the pen keeps its width but switches to the
                // fill colour. The edge and separator segments are therefore still stroked, in the
                // fill colour.
                Pen pen = new Pen(ReverseColor ? ColorFormat.FillColor.Value : ColorFormat.LineColor.Value);
                pen.Width = CommonUtil.FloatParse(InlineWidth) * DPI;
                if (InlineStyle == 1)
                    pen.DashStyle = DashStyle.Solid;
                else if (InlineStyle == 2)
                    pen.DashStyle = DashStyle.Dash;
                else if (InlineStyle == 3)
                    pen.DashStyle = DashStyle.Dot;
                else
                    pen.Color = ColorFormat.FillColor.Value;


                // Every segment from BuildCells is drawn with the inner pen, including the outer
                // edges added when OutlineStyle is 0.
                var startPointCount = StartPoints.Count;
                for (int i = 0; i < startPointCount; i++)
                {
                    g.DrawLine(pen, StartPoints[i], EndPoints[i]);
                }

                // The frame pen mirrors the inner pen's colour rules. The line colour is used
                // normally and the fill colour when ReverseColor is set or the style is not 1 to
                // 3.
                Pen pen1 = new Pen(!ReverseColor ? ColorFormat.LineColor.Value : ColorFormat.FillColor.Value);
                pen1.Width = CommonUtil.FloatParse(OutlineWidth) * DPI;
                if (OutlineStyle == 1)
                    pen1.DashStyle = DashStyle.Solid;
                else if (OutlineStyle == 2)
                    pen1.DashStyle = DashStyle.Dash;
                else if (OutlineStyle == 3)
                    pen1.DashStyle = DashStyle.Dot;
                else
                    pen1.Color = ColorFormat.FillColor.Value;




                // Pens stroke centred on the path. Insetting by half the pen width keeps the frame
                // stroke inside the bounds along the cross axis. With the defaults the width is
                // 0.5*11.8 = 5.9, so each side moves in by 2.95.
                var newRectangle = new RectangleF(_bounds.X, _bounds.Y, _bounds.Width, _bounds.Height);

                // The inset is applied only when TotalRowHeight parses above 9. At or below that,
                // the frame is drawn at the exact bounds.
                if (CommonUtil.FloatParse(TotalRowHeight) > 9)
                {
                    if (Orientation == 0)
                    {
                        newRectangle.Inflate(0, -pen1.Width / 2);
                        g.DrawRectangle(pen1, newRectangle.X, (int)newRectangle.Y, newRectangle.Width, (int)newRectangle.Height);
                    }
                    else
                    {
                        newRectangle.Inflate(-pen1.Width / 2, 0);
                        g.DrawRectangle(pen1, (int)newRectangle.X, newRectangle.Y, (int)newRectangle.Width, newRectangle.Height);
                    }
                }
                else
                {
                    g.DrawRectangle(pen1, newRectangle.X, newRectangle.Y, newRectangle.Width, newRectangle.Height);
                }
            }
            // Runs for virtual and non-virtual objects alike, after the port-specific lines.
            base.Draw(g);
        }

        public void BuildCells()
        {

            // All three lists are cleared before CalBound, so repeated calls never accumulate
            // cells or segments.
            _cableCells.Clear();
            StartPoints.Clear();
            EndPoints.Clear();
            CalBound();


            if (SpaceStyle == 0)
                cableCellSpace.Bounds = new Rectangle(0, 0, 0, 0);

            #region  表内线
            // With no frame (OutlineStyle 0), the two short edges of the strip are added as
            // segments. For horizontal layout these are the left and right sides; for vertical
            // layout, the top and bottom.
            if (Orientation == 0)
            {
                if (OutlineStyle == 0)
                {
                    StartPoints.Add(new Point((int)_bounds.Left, (int)_bounds.Top));
                    EndPoints.Add(new Point((int)_bounds.Left, (int)_bounds.Bottom));
                    StartPoints.Add(new Point((int)_bounds.Right, (int)_bounds.Top));
                    EndPoints.Add(new Point((int)_bounds.Right, (int)_bounds.Bottom));
                }
                // SpaceStyle 1 puts the blank block at the start (left or top) and SpaceStyle 2 at
                // the end (right or bottom). In each case one separator segment is added on the
                // side facing the cells.
                if (SpaceStyle == 1)
                {
                    cableCellSpace.Bounds = new Rectangle((int)_bounds.X, (int)_bounds.Top, (int)(CommonUtil.FloatParse(SpaceWidth) * DPI), (int)_bounds.Height);

                    StartPoints.Add(new Point(cableCellSpace.Bounds.Right, cableCellSpace.Bounds.Top));
                    EndPoints.Add(new Point(cableCellSpace.Bounds.Right, cableCellSpace.Bounds.Bottom));
                }
                else if (SpaceStyle == 2)
                {
                    cableCellSpace.Bounds = new Rectangle((int)(_bounds.Right - CommonUtil.FloatParse(SpaceWidth) * DPI), (int)_bounds.Top, (int)(CommonUtil.FloatParse(SpaceWidth) * DPI), (int)_bounds.Height);

                    StartPoints.Add(new Point(cableCellSpace.Bounds.Left, cableCellSpace.Bounds.Top));
                    EndPoints.Add(new Point(cableCellSpace.Bounds.Left, cableCellSpace.Bounds.Bottom));

                }

            }
            else if (Orientation == 1)
            {
                if (OutlineStyle == 0)
                {
                    StartPoints.Add(new Point((int)_bounds.Left, (int)_bounds.Top));
                    EndPoints.Add(new Point((int)_bounds.Right, (int)_bounds.Top));
                    StartPoints.Add(new Point((int)_bounds.Left, (int)_bounds.Bottom));
                    EndPoints.Add(new Point((int)_bounds.Right, (int)_bounds.Bottom));
                }
                if (SpaceStyle == 1)
                {
                    cableCellSpace.Bounds = new Rectangle((int)_bounds.X, (int)_bounds.Top, (int)_bounds.Width, (int)(CommonUtil.FloatParse(SpaceWidth) * DPI));

                    StartPoints.Add(new Point(cableCellSpace.Bounds.Left, cableCellSpace.Bounds.Bottom));
                    EndPoints.Add(new Point(cableCellSpace.Bounds.Right, cableCellSpace.Bounds.Bottom));
                }
                else if (SpaceStyle == 2)
                {
                    cableCellSpace.Bounds = new Rectangle((int)_bounds.X, (int)(_bounds.Bottom - CommonUtil.FloatParse(SpaceWidth) * DPI), (int)_bounds.Width, (int)(CommonUtil.FloatParse(SpaceWidth) * DPI));

                    StartPoints.Add(new Point(cableCellSpace.Bounds.Left, cableCellSpace.Bounds.Top));
                    EndPoints.Add(new Point(cableCellSpace.Bounds.Right, cableCellSpace.Bounds.Top));

                }
            }

            #endregion

            #region 表格单元
            // Requires ColumnNum to hold at least RowNum entries. Each row i can have its own cell
            // count, ColumnNum[i].
            for (int i = 0; i < RowNum; i++)
            {
                for (int j = 0; j < ColumnNum[i]; j++)
                {
                    CableCell cableCell = new CableCell();

                    cableCell.Bounds = new Rectangle(
                        location: GetCellLocaltion(i, j),
                        size: GetCellSize(i, j));

                    cableCell.RowNum = i;
                    cableCell.ColNum = j;
                    // The suffix is the running count across all rows, so keys are unique within
                    // this object and follow build order. With ColumnNum {3, 2}, the keys end in 0
                    // to 4.
                    cableCell.Key = this.Id.ToString() + "Port" + _cableCells.Count.ToString();
                    _cableCells.Add(cableCell);


                    // Each cell after the first in its row gets a separator on its leading side.
                    // That is its left edge in horizontal layout and its top edge in vertical
                    // layout.
                    if (j > 0)
                    {
                        if (Orientation == 0)
                        {
                            StartPoints.Add(cableCell.Bounds.Location);
                            EndPoints.Add(new Point(cableCell.Bounds.Location.X, cableCell.Bounds.Bottom));
                        }
                        else
                        {
                            StartPoints.Add(new Point(cableCell.Bounds.Location.X, cableCell.Bounds.Location.Y));
                            EndPoints.Add(new Point(cableCell.Bounds.Right, cableCell.Bounds.Location.Y));
                        }
                    }
                }
                // Row separators are added once per row after the first. They span the cross
                // extent minus the blank block so they stop at the block's separator.
                if (i > 0)
                {
                    if (Orientation == 0)
                    {
                        var ptCell = GetCellLocaltion(i, 0);
                        if (SpaceStyle == 1)
                        {
                            StartPoints.Add(new Point((int)(_bounds.X + cableCellSpace.Bounds.Width), ptCell.Y));
                            EndPoints.Add(new Point((int)_bounds.Right, ptCell.Y));
                        }
                        else if (SpaceStyle == 2)
                        {
                            StartPoints.Add(new Point((int)_bounds.X, ptCell.Y));
                            EndPoints.Add(new Point((int)(_bounds.Right - cableCellSpace.Bounds.Width), ptCell.Y));
                        }
                        else
                        {
                            StartPoints.Add(new Point((int)_bounds.X, ptCell.Y));
                            EndPoints.Add(new Point((int)_bounds.Right, ptCell.Y));
                        }

                    }
                    else
                    {
                        // In vertical layout rows run right to left. The left edge of row i-1 is
                        // therefore the boundary between rows i-1 and i.
                        var ptCell = GetCellLocaltion(i - 1, 0);
                        if (SpaceStyle == 1)
                        {
                            StartPoints.Add(new Point(ptCell.X, (int)_bounds.Y + cableCellSpace.Bounds.Height));
                            EndPoints.Add(new Point(ptCell.X, (int)_bounds.Bottom));
                        }
                        else if (SpaceStyle == 2)
                        {
                            StartPoints.Add(new Point(ptCell.X, (int)_bounds.Y));
                            EndPoints.Add(new Point(ptCell.X, (int)_bounds.Bottom - cableCellSpace.Bounds.Height));
                        }
                        else
                        {
                            StartPoints.Add(new Point(ptCell.X, (int)_bounds.Y));
                            EndPoints.Add(new Point(ptCell.X, (int)_bounds.Bottom));
                        }
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// 构建单元格文字
        /// </summary>
        public void BuildCellText()
        {
            // Sorting creates a new list, but it holds the same CableCell references, so writing
            // Text through it updates the cells in CableCells.
            var cableCellList = _cableCells;
            switch (OrderStyle)
            {
                case 0:
                    // Style 0 clears all texts. Style 1 numbers each cell by its position within
                    // its row, so every row restarts at 1.
                    cableCellList.ForEach(g => g.Text = String.Empty);
                    break;
                case 1:
                    cableCellList.ForEach(g => g.Text = (g.ColNum + 1).ToString());
                    break;
                case 2:
                    // OrderBy is a stable sort, so ties keep their order from build order or from
                    // the previous sort. This gives columns-first numbering that runs down the
                    // rows.
                    cableCellList = cableCellList.OrderBy(g => g.ColNum).ToList();
                    break;
                case 3:
                    // The second sort takes precedence, and ties keep the earlier descending-row
                    // order. Cells are numbered column by column, from the last row to the first.
                    cableCellList = cableCellList.OrderByDescending(g => g.RowNum).OrderBy(g => g.ColNum).ToList();
                    break;
                case 4:
                    // The result is ordered by RowNum and then by ColNum, which is row-major
                    // numbering.
                    cableCellList = cableCellList.OrderBy(g => g.ColNum).OrderBy(g => g.RowNum).ToList();
                    break;
                case 5:
                    // Rows run from last to first, and within each row cells are ordered by
                    // increasing ColNum.
                    cableCellList = cableCellList.OrderBy(g => g.ColNum).OrderByDescending(g => g.RowNum).ToList();
                    break;
            }

            // Styles 2 to 5 number the sorted cells consecutively from 1. Unknown styles above 5
            // leave the cells in build order and number them that way.
            if (OrderStyle > 1)
            {
                for (int i = 1, j = 0; j < cableCellList.Count; j++, i++)
                {
                    cableCellList[j].Text = i.ToString();
                }
            }
        }

        /// <summary>
        /// Returns the first cell whose rectangle contains the point, or null. It relies on the
        /// rectangles produced by the last BuildCells call.
        /// </summary>
        public CableCell GetInPointCell(Point point)
        {
            foreach (var cableCell in _cableCells)
            {
                if (cableCell.Bounds.Contains(point))
                {
                    return cableCell;
                }

            }
            return null;
        }

        /// <summary>
        /// Throws if ColumnNum is empty, because ColumnNum[0] is always read. For three or more
        /// rows the maximum of the whole list is used, not just the first RowNum entries.
        /// </summary>
        public void CalBound()
        {
            var maxCount = ColumnNum[0];
            if (RowNum == 1)
            {
                maxCount = ColumnNum[0];
            }
            else if (RowNum == 2)
            {
                maxCount = Math.Max(ColumnNum[0], ColumnNum[1]);
            }
            else
            {
                maxCount = ColumnNum.Max();
            }
            // Along the cell axis the length is MinColumnWidth*DPI per cell for the longest row,
            // minus one outline width. With defaults and 4 cells: 8*11.8*4 - 0.5*11.8 = 377.6 -
            // 5.9 = 371.7. The cross extent is TotalRowHeight*DPI = 70.8.
            if (Orientation == 0)
            {
                _bounds.Height = CommonUtil.FloatParse(TotalRowHeight) * DPI;
                _bounds.Width = CommonUtil.FloatParse(MinColumnWidth) * DPI * maxCount - CommonUtil.FloatParse(OutlineWidth) * DPI;

                if (SpaceStyle != 0)
                    _bounds.Width += CommonUtil.FloatParse(SpaceWidth) * DPI;

            }
            else
            {
                _bounds.Height = CommonUtil.FloatParse(MinColumnWidth) * DPI * maxCount - CommonUtil.FloatParse(OutlineWidth) * DPI; ;
                _bounds.Width = CommonUtil.FloatParse(TotalRowHeight) * DPI;

                if (SpaceStyle != 0)
                    _bounds.Height += CommonUtil.FloatParse(SpaceWidth) * DPI;
            }
        }

        /// <summary>
        /// 重新计算宽高
        /// </summary>
        public override void ComputeBounds()
        {
            // Replaces the base computation entirely, so the size always follows the layout
            // properties.
            CalBound();
        }

        /// <summary>
        /// Divides the remaining length evenly among that row's cells. For a length of 371.7 with
        /// no blank block and ColumnNum[i] = 4, cell j = 2 starts 185.85 in, truncated to an int.
        /// </summary>
        private Point GetCellLocaltion(int i, int j)
        {
            float x, y;
            if (Orientation == 0)
            {
                y = _bounds.Top + _bounds.Height / RowNum * i;
                x = _bounds.Left + (SpaceStyle == 1 ? cableCellSpace.Bounds.Width : 0) + (_bounds.Width - cableCellSpace.Bounds.Width) / ColumnNum[i] * j;
            }
            else
            {
                y = _bounds.Top + (SpaceStyle == 1 ? cableCellSpace.Bounds.Height : 0) + (_bounds.Height - cableCellSpace.Bounds.Height) / ColumnNum[i] * j;
                // In vertical layout row 0 is the rightmost strip. With RowNum 2 and a width of
                // 70.8, row 0 starts at Right - 35.4.
                x = _bounds.Right - _bounds.Width / RowNum * (i + 1);
            }


            return new Point((int)x, (int)y);
        }
        private Size GetCellSize(int i, int j)
        {
            float width, height;
            if (Orientation == 0)
            {
                width = (_bounds.Width - cableCellSpace.Bounds.Width) / ColumnNum[i];
                height = _bounds.Height / RowNum;
            }
            else
            {
                width = _bounds.Width / RowNum;
                height = (_bounds.Height - cableCellSpace.Bounds.Height) / ColumnNum[i];
            }


            // Both dimensions are truncated to ints, so a row of cells can fall short of the
            // bounds by up to about a unit per cell.
            return new Size((int)width, (int)height);

        }
        /// <summary>
        /// Left empty, so the base class fills nothing inside the strip.
        /// </summary>
        protected override void DrawFillContent(Graphics g)
        {

        }




        /// <summary>
        /// Both overrides are empty, so handle drags and moves routed through them leave this
        /// object unchanged.
        /// </summary>
        public override void MoveHandleTo(Point point, int handleNumber, bool scaled)
        {

        }
        public override void Move(float deltaX, float deltaY)
        {
        }


        /// <summary>
        /// Copies the object through a JSON round trip, so only serialized state carries over. Any
        /// serialization error returns a fresh default instance instead of throwing.
        /// </summary>
        public override DrawObject Clone()
        {
            try
            {
                string json = JsonConvert.SerializeObject(this);
                DrawCablePort json_toObject = JsonConvert.DeserializeObject<DrawCablePort>(json);
                return json_toObject;
            }
            catch (Exception)
            {
                // 克隆失败，默认创建
                return new DrawCablePort();
            }
        }
    }



    /// <summary>
    /// One grid cell, holding its row index, its position within the row, a per-object key, display
    /// text and pixel rectangle.
    /// </summary>
    public class CableCell
    {
        public int ColNum { get; set; }

        public int RowNum { get; set; }

        public string Key { get; set; }

        public string Text { get; set; }

        public Rectangle Bounds { get; set; }
    }
}
