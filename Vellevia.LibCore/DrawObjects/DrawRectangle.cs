using System;
using System.Drawing;
using Newtonsoft.Json;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Vellevia.LibCore.Utils;
using System.Linq;

namespace Vellevia.LibCore.DrawObjects
{
	/// <summary>
	/// Axis-aligned rectangle shape; the subclasses reuse its bounds, handle, hit-test and fill
	/// logic by overriding AvailableBounds, FillShape and BuildGraphicPath.
	/// </summary>
	public partial class DrawRectangle : DrawObject
	{
		/// <summary>
		/// Holds the bounds from before the most recent SetRectangle call, so Undo can roughly
		/// restore the previous size.
		/// </summary>
		private RectangleF _lastBounds = new RectangleF();

		public bool IsSquare { get; set; }  // 正方形

		protected virtual RectangleF AvailableBounds => _bounds;

		/// <summary>
		/// 获取不受旋转影响的可用边界（仅根据垂直和水平镜像的值进行边界转换）
		/// Gets the available bounds without rotation angle effects (only performs bounds 
		/// transformation based on the values of vertical and horizontal flipping)
		/// </summary>
		protected System.Drawing.Rectangle NoRotationAvailableBounds
		{
			get
			{
				RectangleF vAvailableBounds = AvailableBounds;
				// Rotates from the current RotationAngle back to Angle_0, so the result is the
				// unrotated box; with RotationAngle at Angle_0 the bounds come back unchanged.
				return DrawHelper.RotateRectangle(vAvailableBounds, RotationAngle.Angle_0, RotationAngle);
			}
		}
		/// <summary>
		/// 获取提示标题文本
		/// Get title text
		/// </summary>
		public override string Title => "矩形";

		/// <summary>
		/// 比例缩放
		/// </summary>
		public bool RatioResize { get; set; }

		// 构造方法
		public DrawRectangle()
		{
			_bounds = new RectangleF(0, 0, 1, 1);
		}
		/// <summary>
		/// Stores the position and size, the line colour and width, and the fill colour; without
		/// filled the fill stays transparent.
		/// </summary>
		public DrawRectangle(int x, int y, int width, int height, System.Drawing.Color lineColor, System.Drawing.Color fillColor, bool filled, int lineWidth)
		{
			_bounds.X = x;
			_bounds.Y = y;
			_bounds.Width = width;
			_bounds.Height = height;
			ColorFormat.LineColor = lineColor;
			ColorFormat.FillColor = filled ? fillColor : System.Drawing.Color.Transparent;
			FillFormat.LineWeight = lineWidth;
		}
		/// <summary>
		/// 绘制
		/// Draws the rectangle object on the graphics
		/// </summary>
		/// <param name="g"></param>
		public override void Draw(Graphics g)
		{
			// The virtual outline and the location lines are drawn before the fill, so the fill
			// paints over them where they overlap.
			if (IsVirtual)
			{
				DrawVirtualShape(g);
			}
			else
			{
				DrawLocationLine(g);
			}

			//绘制内容
			if (FillFormat != null)
			{
				// The Save/Restore pair keeps any transform or clip that the fill code sets from
				// leaking into the mirror pass and the base drawing.
				GraphicsState graphicsState = g.Save();
				DrawFillContent(g);
				g.Restore(graphicsState);
			}

			// 绘制镜像图形（如果需要）
			if (MirrorImage > 0 && (Title == "文本" || Title == "序号" || Title == "日期时间"))
			{
				GraphicsState state = g.Save();
				Matrix matrix = null; // 声明在 try 块外部
				try
				{
					// 获取缩放后的纸张可用区域 or 正常状态
					var paperBounds = GdiHelper.PaperAvailableBounds;
					float perviewScaleValue = 1.0f;
					// In the editor the canvas is zoomed, so the paper rectangle and the matrix
					// scale must use ZoomScale. In preview they stay at 1. For example, paper
					// X=10, Width=100 at zoom 2 gives X=20, Width=200.
					if (!PreviewFlag)
					{
						// 获取缩放后的纸张可用区域（实际绘制尺寸）
						paperBounds = new Rectangle(
							(int)(GdiHelper.PaperAvailableBounds.X * GdiHelper.ZoomScale),
							(int)(GdiHelper.PaperAvailableBounds.Y * GdiHelper.ZoomScale),
							(int)(GdiHelper.PaperAvailableBounds.Width * GdiHelper.ZoomScale),
							(int)(GdiHelper.PaperAvailableBounds.Height * GdiHelper.ZoomScale)
						);
						perviewScaleValue = GdiHelper.ZoomScale;
					}

					// A flip about the paper centre is x' = Left + Right - x. With Left=20 and
					// Right=220, a point at x=40 maps to 200. Any value other than 1 or 2 flips
					// both axes.
					if (MirrorImage == 1)
					{
						// 水平镜像 (左右翻转) - 使用缩放后的宽度
						matrix = new Matrix(-perviewScaleValue, 0, 0, perviewScaleValue,
							paperBounds.Right + paperBounds.Left, 0);
					}
					else if (MirrorImage == 2)
					{
						// 垂直镜像 (上下翻转) - 使用缩放后的高度
						matrix = new Matrix(perviewScaleValue, 0, 0, -perviewScaleValue,
							0, paperBounds.Bottom + paperBounds.Top);
					}
					else
					{
						// 水平+垂直镜像 (上下左右翻转) - 使用缩放后的宽度和高度
						matrix = new Matrix(-perviewScaleValue, 0, 0, -perviewScaleValue,
							paperBounds.Right + paperBounds.Left, paperBounds.Bottom + paperBounds.Top);
					}

					// This replaces the whole transform rather than multiplying into it, so the
					// scale must already be part of the matrix.
					g.Transform = matrix;

					// 绘制镜像后的内容
					if (IsVirtual)
					{
						DrawVirtualShape(g);
					}
					else if (FillFormat != null)
					{
						GraphicsState tempState = g.Save();
						try
						{
							DrawFillContent(g);
						}
						finally
						{
							g.Restore(tempState);
						}
					}
				}
				catch
				{
					// 如果镜像绘制失败，继续正常绘制
				}
				finally
				{
					// The state saved before the mirror pass is restored even if it throws, so
					// base.Draw and DrawReverseColor run without the mirror transform.
					matrix?.Dispose(); // 确保释放资源
					g.Restore(state);
				}
			}

			// The pending resize preview (the virtual clone) is drawn on top of the committed
			// shape until ApplyChanged merges it.
			if (VirtualClone != null && VirtualClone.IsVirtualDraw)
			{
				// 调整后拷贝图形
				VirtualClone.Draw(g);
			}

			base.Draw(g); // 调用父类（基类）的实现
			if (!PreviewFlag)
			{
				DrawReverseColor(g);
			}
		}
		/// <summary>
		/// 获取图形元素的矢量路径，用于精准选中
		/// </summary>
		/// <returns></returns>
		public override GraphicsPath GetGraphicsPath()
		{
			GraphicsPath graphicsPath = new GraphicsPath();
			graphicsPath.AddRectangle(Bounds);
			return graphicsPath;
		}
		/// <summary>
		/// 绘制内容
		/// </summary>
		/// <param name="g"></param>
		protected virtual void DrawFillContent(Graphics g)
		{
			//背景填充

			System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black);
			System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black); //涂抹内部

			// 线型
			if (FillFormat.LineStyle != LineStyle.None)
			{
				// LineStyle values are cast straight to DashStyle, so the two enumerations must
				// keep matching numeric values.
				pen.DashStyle = (DashStyle)FillFormat.LineStyle;
				if (pen.DashStyle != DashStyle.Solid)
				{
					pen.DashPattern = DashPatternManager.GetDefaultDashPattern(pen.DashStyle);
				}
				pen.Color = ColorFormat.LineColor.Value;
				pen.Width = PenWidth;
			}
			// FillPattern 1000 means no pattern, which sends drawing to the texture or
			// solid-colour branches. Values above 1000 are HatchStyleEx colours, and values below
			// 1000 are GDI+ HatchStyle values.
			if (FillFormat.FillPattern != 1000)//实体
			{
				if (FillFormat.FillPattern >= 1000)//基本色
				{
					HatchStyleEx hatchStyleEx = (HatchStyleEx)FillFormat.FillPattern;
					Brush tempBrush = null;
					if (hatchStyleEx == HatchStyleEx.White)
					{
						tempBrush = new System.Drawing.SolidBrush(ColorFormat.BackColor.Value);
					}
					// The White and Black cases are both checked; any other HatchStyleEx value at
					// or above 1000 draws no fill.
					if (hatchStyleEx == HatchStyleEx.Black)
					{
						using (System.Drawing.SolidBrush br = new System.Drawing.SolidBrush(ColorFormat.FillColor.Value))
						{
							FillShape(g, br);
						}
					}
					if (tempBrush != null)
					{
						FillShape(g, tempBrush);
						tempBrush.Dispose();
					}
				}
				else
				{
					// The hatch uses FillColor for the foreground and BackColor for the
					// background.
					HatchBrush hatchBrush = new HatchBrush((HatchStyle)FillFormat.FillPattern, ColorFormat.FillColor.Value, ColorFormat.BackColor.Value);
					FillShape(g, hatchBrush);
					hatchBrush.Dispose();
				}
			}
			else if (FillFormat.FillTexture != 0)//图片填充 //特殊填充
			{
				// FillTexture 0 means no texture, and drawing falls through to the per-title solid
				// fill.
				TextureBrush textureBrush = new TextureBrush(TextureManager.GetTextureStyle((TextureStyle)FillFormat.FillTexture));
				FillShape(g, textureBrush);
				textureBrush.Dispose();
			}
			else
			{
				if (Title == "矩形" || Title == "三角形" || Title == "椭圆" || Title == "多边形" ||
					 Title == "圆角矩形" || Title == "圆形" || Title == "直角箭头")
				{
					Brush tempBrush = null;
					// In reverse-colour mode the interior is filled with the line colour instead
					// of the fill colour.
					if (ReverseColor)
					{
						tempBrush = new System.Drawing.SolidBrush(ColorFormat.LineColor.Value);
					}
					else
					{
						tempBrush = new System.Drawing.SolidBrush(ColorFormat.FillColor.Value);
					}
					FillShape(g, tempBrush);
					tempBrush.Dispose();
				}
				else if (Title == "文本" || Title == "序号" || Title == "日期时间")
				{
					// Text-like objects get a background fill only in reverse-colour mode, using
					// the font colour.
					if (ReverseColor)
					{
						Brush tempBrush = null;
						tempBrush = new System.Drawing.SolidBrush(ColorFormat.FontColor.Value);
						FillShape(g, tempBrush);
						tempBrush.Dispose();
					}
				}
				else if (Title ==  "标识" || Title == "符号" )
				{
					if (ReverseColor)
					{
						Brush tempBrush = null;
						tempBrush = new System.Drawing.SolidBrush(ColorFormat.LineColor.Value);
						FillShape(g, tempBrush);
						tempBrush.Dispose();
					}
				}
			}

			//边框线
			if (FillFormat.LineStyle != LineStyle.None)
			{
				GraphicsPath graphicsPath = BuildGraphicPath();
				// A bevel join keeps the sharp tips of the right-angle arrow, and of a thick-pen
				// triangle, from producing long miter spikes.
				if (Title == "直角箭头" || (Title == "三角形" && pen.Width > 12))
				{
					pen.LineJoin = LineJoin.Bevel;
				}
				g.DrawPath(pen, graphicsPath);
				graphicsPath.Dispose();
			}
			pen.Dispose();
			brush.Dispose();
		}
		/// <summary>
		/// 绘制虚拟形状
		/// </summary>
		protected virtual void DrawVirtualShape(Graphics g)
		{
			var rect = new RectangleF(AvailableBounds.X, AvailableBounds.Y, AvailableBounds.Right - AvailableBounds.Left, AvailableBounds.Bottom - AvailableBounds.Top);
			GdiHelper.DrawSelectRectangle(g, VirtualPen, rect);
			DrawLocationLine(g);
		}
		/// <summary>
		/// 绘制图形轮廓的子方法
		/// Fills the shape in the graphics with the given brush
		/// </summary>
		protected virtual void FillShape(Graphics g, Brush b)
		{
			RectangleF rect = AvailableBounds;

			// A square uses the shorter side and stays anchored at the top-left. For example,
			// 80x50 becomes 50x50 at the same X and Y.
			if (IsSquare)
			{
				float minSize = Math.Min(rect.Width, rect.Height);
				rect = new RectangleF(rect.X, rect.Y, minSize, minSize);
			}

			g.FillRectangle(b, rect);
		}
		/// <summary>
		/// 允许根据参数微调矩形样式
		/// Allows fine tuning of the rectangle style according to parameters
		/// </summary>
		protected virtual GraphicsPath BuildGraphicPath()
		{
			GraphicsPath path = new GraphicsPath();

			// 为了边框线能被完全绘制，绘制区域向内收缩画笔宽度的1/2
			// To keep the border line fully drawn, the drawing area is shrunk inwards by half the pen width
			RectangleF rect = new RectangleF(AvailableBounds.X + PenWidth / 2.0f, AvailableBounds.Y + PenWidth / 2.0f,
				AvailableBounds.Right - AvailableBounds.Left - PenWidth, AvailableBounds.Bottom - AvailableBounds.Top - PenWidth);

			// Normalising turns a negative width or height (for example, a pen wider than the
			// shape) into a positive rectangle before building the path.
			RectangleF newRect = DrawHelper.GetNormalizedRectangle(rect);

			path.AddRectangle(newRect);
			return path;
		}
		/// <summary>
		/// 设置边界矩形
		/// Sets the bounds of the rectangle
		/// </summary>
		/// <param name="x">X的值</param>
		/// <param name="y">Y的值</param>
		/// <param name="width">图形的宽度</param>
		/// <param name="height">图形的高度</param>
		protected void SetRectangle(float x, float y, float width, float height)
		{
			// The current bounds are copied into LastBounds first; otherwise Undo would lose the
			// previous size.
			_lastBounds.X = _bounds.X;
			_lastBounds.Y = _bounds.Y;
			_lastBounds.Width = _bounds.Width;
			_lastBounds.Height = _bounds.Height;

			_bounds.X = x;
			_bounds.Y = y;
			_bounds.Width = width;
			_bounds.Height = height;
		}
		/// <summary>
		/// 获取与矩形关联的控制点数量
		/// Gets the number of handles associated with the rectangle
		/// </summary>
		public override int HandleCount => 8;
		/// <summary>
		/// 获取或设置与矩形相关的最后一个范围矩形
		/// 最后一个范围矩形用于在 Undo  中粗略恢复矩形
		/// Gets or sets the last bounding rectangle associated with the rectangle
		///
		/// Last bounding rectangle is used to coarsely restore the rectangle in Undo
		/// </summary>
		public RectangleF LastBounds { get => _lastBounds; set => _lastBounds = value; }

		/// <summary>
		/// 获取对象中指定手柄的位置（矩形中的特定点）
		/// Gets the position of a specified handle in the object (a specific point in the rectangle)
		/// </summary>
		/// <param name="handleNumber">of the handlegetting the postion</param>
		/// <returns>形状左上角的手柄坐标为1，其他的为数字，顺时针</returns>
		public override PointF GetHandle(int handleNumber)
		{
			float x, y, xCenter, yCenter;
			// Handles are placed in from the top-left by a full PenWidth, and the size shrinks by
			// one PenWidth. Handle numbers run clockwise from 1 at the top-left to 8 at the
			// middle-left; any other number returns the top-left.
			RectangleF vAvailableBounds = new RectangleF(_bounds.X + PenWidth, _bounds.Y + PenWidth,
				_bounds.Right - _bounds.Left - PenWidth, _bounds.Bottom - _bounds.Top - PenWidth);
			xCenter = vAvailableBounds.X + vAvailableBounds.Width / 2.0f;
			yCenter = vAvailableBounds.Y + vAvailableBounds.Height / 2.0f;

			x = vAvailableBounds.X;
			y = vAvailableBounds.Y;

			switch (handleNumber)
			{
				case 1:
					x = vAvailableBounds.X;
					y = vAvailableBounds.Y;
					break;
				case 2:
					x = xCenter;
					y = vAvailableBounds.Y;
					break;
				case 3:
					x = vAvailableBounds.Right;
					y = vAvailableBounds.Y;
					break;
				case 4:
					x = vAvailableBounds.Right;
					y = yCenter;
					break;
				case 5:
					x = vAvailableBounds.Right;
					y = vAvailableBounds.Bottom;
					break;
				case 6:
					x = xCenter;
					y = vAvailableBounds.Bottom;
					break;
				case 7:
					x = vAvailableBounds.X;
					y = vAvailableBounds.Bottom;
					break;
				case 8:
					x = vAvailableBounds.X;
					y = yCenter;
					break;
			}
			return new PointF(x, y);
		}
		/// <summary>
		/// 测试鼠标是否落到矩形的点位置（两种情况：该矩形没有被选中，该矩形已被选中）
		/// Tests whether the mouse is being put to the point position of the rectangle
		/// (two situations: the rectangle is not selected, the rectangle has been selected)
		/// </summary>
		/// <param name="point">表示鼠标位置的点</param>
		/// <returns></returns>
		public override int HitTest(System.Drawing.Point point)
		{
			if (Selected && !Locked)
			{
				// Only the bottom-right handle (5) is hit-tested, and only when the shape is
				// selected and unlocked.
				if (GetHandleRectangle(5).Contains(point))
					return 5;
			}
			// The click is mapped back through the mirror transform, so a click on the mirrored
			// copy selects the object. This uses paper coordinates without zoom. A miss falls
			// through to the normal test.
			if (MirrorImage > 0)
			{
				Matrix matrix = null; // 声明在 try 块外部
				try
				{
					if (MirrorImage == 1)
					{
						matrix = new Matrix(-1, 0, 0, 1, GdiHelper.PaperAvailableBounds.Right + GdiHelper.PaperAvailableBounds.Left, 0);
					}
					else if (MirrorImage == 3)
					{
						matrix = new Matrix(-1, 0, 0, -1, GdiHelper.PaperAvailableBounds.Right + GdiHelper.PaperAvailableBounds.Left, GdiHelper.PaperAvailableBounds.Bottom + GdiHelper.PaperAvailableBounds.Top);
					}
					else if (MirrorImage == 2)
					{
						matrix = new Matrix(1, 0, 0, -1, 0, GdiHelper.PaperAvailableBounds.Bottom + GdiHelper.PaperAvailableBounds.Top);
					}
					else
					{
						matrix = new Matrix(-1, 0, 0, -1, GdiHelper.PaperAvailableBounds.Right + GdiHelper.PaperAvailableBounds.Left, GdiHelper.PaperAvailableBounds.Bottom + GdiHelper.PaperAvailableBounds.Top);
					}
					// 对矩阵求逆
					matrix.Invert();

					// 将用户的点击位置从系统坐标转换到矩阵坐标
					System.Drawing.Point[] pts = { point };
					matrix.TransformPoints(pts);

					if (PointInObject(pts[0]))
						return 0;

				}
				catch
				{
					// 如果镜像检测失败，继续正常检测
				}
				finally
				{
					// 释放矩阵资源
					matrix?.Dispose();
				}
			}
			return PointInObject(point) ? 0 : -1;
		}
		/// <summary>
		/// 测试鼠标是否落到矩形的点位置
		/// Tests whether the mouse is being put to the point of the rectangle
		/// </summary>
		/// <param name="point">表示鼠标位置的点</param>
		/// <returns></returns>
		protected override bool PointInObject(System.Drawing.Point point)
		{
			return _bounds.Contains(point);
		}
		/// <summary>
		/// 获取句柄的光标形状
		/// Gets the cursor shape of the handle
		/// </summary>
		/// <param name="handleNumber"></param>
		/// <returns></returns>
		public override Cursor GetHandleCursor(int handleNumber)
		{
			switch (handleNumber)
			{
				case 1:
					return Cursors.SizeNWSE;
				case 2:
					return Cursors.SizeNS;
				case 3:
					return Cursors.SizeNESW;
				case 4:
					return Cursors.SizeWE;
				case 5:
					return Cursors.SizeNWSE;
				case 6:
					return Cursors.SizeNS;
				case 7:
					return Cursors.SizeNESW;
				case 8:
					return Cursors.SizeWE;
				default:
					return Cursors.Default;
			}
		}
		/// <summary>
		/// 根据所使用的控制点移动形状
		/// Move the shape based on the controlpoint being used
		/// </summary>
		/// <param name="point"></param>
		/// <param name="handleNumber">控制点</param>
		/// <param name="scaled">p是否比例放大</param>
		public override void MoveHandleTo(System.Drawing.Point point, int handleNumber, bool scaled)
		{
			DrawRectangle vRectangleObj;

			// Shapes with these titles are resized in place; any other title is resized through a
			// virtual clone that is committed in ApplyChanged.
			string[] vFixedLocButton = { "图像", "矩形", "三角形", "椭圆", "多边形", "圆角矩形", "圆形", "直角箭头", "标识" , "电力标识", "单行文本"};
			if (InDrawing || vFixedLocButton.Contains(Title))
			{
				vRectangleObj = this;
			}
			else
			{
				CreateVirtualClone();
				vRectangleObj = VirtualClone as DrawRectangle;
			}

			float left = vRectangleObj._bounds.Left;
			float top = vRectangleObj._bounds.Top;
			float right = vRectangleObj._bounds.Right;
			float bottom = vRectangleObj._bounds.Bottom;

			switch (handleNumber)
			{
				case 1:
					left = point.X;
					top = point.Y;
					break;

				case 2:
					top = point.Y;
					break;

				case 3:
					right = point.X;
					top = point.Y;
					break;

				case 4:
					right = point.X;
					break;

				case 5:
					// Proportional resize keeps the width-to-height ratio: the height changes by
					// the smaller drag distance, and the width by that distance times the ratio.
					// For example, with a 200x100 shape and min=10, the right edge moves 20 and
					// the bottom moves 10. When the horizontal drag is 0, nothing changes.
					if (scaled && vFixedLocButton.Contains(Title))
					{
						int min = Math.Min(Math.Abs((int)(right - point.X)), Math.Abs((int)(bottom - point.Y)));
						float aimTio = vRectangleObj._bounds.Width / vRectangleObj._bounds.Height;
						var xdelta = right - point.X;
						if (xdelta > 0)
						{
							right = right - min * aimTio;
							bottom = bottom - min;
						}
						else if (xdelta < 0)
						{
							right = right + min * aimTio;
							bottom = bottom + min;
						}
					}
					else
					{
						right = point.X;
						bottom = point.Y;
					}

					break;

				case 6:
					bottom = point.Y;
					break;

				case 7:
					left = point.X;
					bottom = point.Y;
					break;

				case 8:
					left = point.X;
					break;
			}

			//图形矩形的方向只能往正方向移动，不能往反方向移动
			//Left的值不能比Right要大，Top 的值不能比Bottom要大
			//The value of the Left can not be larger than that of Right, and the value of Top can not be larger than that of Bottom
			//调整后使用虚拟克隆对象作用最终结果返回
			//After the adjustment, use the virtual clone object to make the final result return
			vRectangleObj.Dirty = true;
			// Each side is clamped to at least twice the larger of the handle size and the pen
			// width, so dragging past the opposite edge gives a minimum-size box instead of an
			// inverted one.
			RectangleF newRect = new RectangleF(left, top, Math.Max(right - left, Math.Max(_handleRectSize, PenWidth) * 2),
				Math.Max(bottom - top, Math.Max(_handleRectSize, PenWidth) * 2));
			vRectangleObj.SetRectangle(newRect.X, newRect.Y, newRect.Width, newRect.Height);
		}
		/// <summary>
		/// 测试此形状是否存储在指定的矩形中
		/// Tests whether the shape is stored in the specified rectangle
		/// </summary>
		/// <param name="rectangle">矩形 Rectangle</param>
		/// <returns></returns>
		public override bool IntersectsWith(RectangleF rectangle)
		{
			return _bounds.IntersectsWith(rectangle);
		}
		/// <summary>
		/// 测试是否点落在矩形里面
		/// Tests whether the point falls on the rectangle
		/// </summary>
		/// <param name="pt"></param>
		/// <returns></returns>
		public override bool Contains(System.Drawing.Point pt)
		{
			return _bounds.Contains(pt);
		}

		/// <summary>
		/// 依据偏移量移动图形矩形的方法
		/// </summary>
		/// <param name="deltaX">横向偏移量</param>
		/// <param name="deltaY">纵向偏移量</param>
		public override void Move(float deltaX, float deltaY)
		{
			_bounds.X += deltaX;
			_bounds.Y += deltaY;
		}

		/// <summary>
		/// 渲染属性改变后应用更新
		/// </summary>
		public override void ApplyChanged()
		{
			if (VirtualClone != null)
			{
				DrawRectangle vVirtualRectangle = VirtualClone as DrawRectangle;

				// The virtual clone's bounds are normalised and copied into this object, and the
				// clone is then dropped, ending the resize preview.
				_bounds = DrawHelper.GetNormalizedRectangle(vVirtualRectangle._bounds);

				VirtualClone.IsVirtualDraw = false;
				VirtualClone = null;
			}
			else
			{
				_bounds = DrawHelper.GetNormalizedRectangle(_bounds);
			}
			base.ApplyChanged();
		}
		/// <summary>
		/// 拷贝一个自己
		/// </summary>
		/// <returns></returns>
		public override DrawObject Clone()
		{
			DrawObject drawObject;
			try
			{
				// Copying goes through JSON, so only the serialised members are carried over. Any
				// failure returns a default 1x1 rectangle instead of throwing.
				var ss = Newtonsoft.Json.JsonConvert.SerializeObject(this);
				drawObject = Newtonsoft.Json.JsonConvert.DeserializeObject<DrawRectangle>(ss);
			}
			catch (Exception ex)
			{
				drawObject = new DrawRectangle();
			}
			return drawObject;
		}
		/// <summary>
		/// 计算Bounds
		/// 在外部对图形过行了缩放，由缩放影响的属性必须做相应的变更
		/// </summary>
		public override void ComputeBounds()
		{
			Bounds = _bounds;
		}
		/// <summary>
		/// 重设参考矩形大小
		/// </summary>
		/// <param name="scaleX"></param>
		/// <param name="scaleY"></param>
		public override void Resize(float scaleX, float scaleY)
		{
			CreateVirtualClone();
			DrawRectangle vObject = VirtualClone as DrawRectangle;
			// The scaled size is truncated to whole units and written to the virtual clone; it
			// takes effect only after ApplyChanged.
			vObject._bounds.Width = (int)(_bounds.Width * scaleX);
			vObject._bounds.Height = (int)(_bounds.Height * scaleY);
		}
	}
}
