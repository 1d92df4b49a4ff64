/*
 * Abstract base for the objects placed on a drawing canvas. It holds each object's bounds,
 * rotation angle, flip mode, z-order, selection and lock state, and its font, fill and colour
 * formats. Subclasses supply the title, cloning, move, resize, bounds computation and handle
 * geometry. The base class draws the shared decorations: the selection tracker, the lock and print
 * icons, and the alignment guides. Changes are announced through the Modified event, which every
 * instance suppresses while the static IgnoreEvent flag is set.
 */
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia.LibCore;


namespace Vellevia.LibCore.DrawObjects
{
	public abstract partial class DrawObject : IComparable
	{
		public delegate void SelectedChangedHandle(object sender, EventArgs e);
		public delegate void ModifiedHandle(object sender, EventArgs e);

		/// <summary>
		/// Raised by the Selected setter and by SelectIngoreLocked after _selected has been
		/// written.
		/// </summary>
		public event SelectedChangedHandle SelectedChanged;
		/// <summary>
		/// Raised by the InDrawing setter, ApplyChanged, SetFontFormat and DispatchModifiedEvent,
		/// except while IgnoreEvent is true.
		/// </summary>
		public event ModifiedHandle Modified;

		/// <summary>
		/// Shared by every instance. While true, the four Modified raisers still change state but
		/// raise no event. SelectedChanged is not affected.
		/// </summary>
		public static bool IgnoreEvent = false;

		[DllImport("gdi32.dll")]
		private static extern uint GetPixel(IntPtr hDC, int XPos, int YPos);
		[DllImport("gdi32.dll")]
		private static extern int SetPixel(IntPtr hdc, int x1, int y1, int color);

		/// <summary>
		/// When true, Draw paints the print icon at the object's top-left corner, unless a preview
		/// is being drawn.
		/// </summary>
		public bool IsElementPrint { get; set; } = false;

		// 数据库连接
		public string DataColumn { get; set; } = string.Empty;
		// 数据库别名
		public string DataColumnName { get; set; } = string.Empty;
		// 日期格式
		public string DataColumnFormat { get; set; } = string.Empty;

		public string VarElement { get; set; } = string.Empty;

		#region "Members"
		/// <summary>
		/// Backing field written by the Selected setter and by SelectIngoreLocked.
		/// </summary>
		protected bool _selected = false;
		protected int _zOrder = 0;
		protected Point _center;
		protected bool _isVirtual = false;
		protected bool _isVirtualDraw = false;
		/// <summary>
		/// Created by CreateVirtualClone, cleared by Escape, and given the same bounds whenever
		/// SetBounds runs.
		/// </summary>
		protected DrawObject _virtualClone;

		/// <summary>
		/// Parent is excluded from JSON while ParentId is written as "Pid", so only the id survives
		/// serialization. A non-null parent stops the Selected setter from selecting this object.
		/// </summary>
		protected DrawObject _parent;
		protected int _parentId;

		/// <summary>
		/// The Adjust methods and MoveTo change this field directly, without ComputeBounds, the
		/// Modified event or a virtual clone update.
		/// </summary>
		protected RectangleF _bounds = default(RectangleF);
		/// <summary>
		/// TypeNameHandling.All makes Json.NET write a type name for every object, so derived
		/// DrawObject types can come back as their concrete type when these settings are used.
		/// </summary>
		protected JsonSerializerSettings _jsonSerializerSettings = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.All };
		/// <summary>
		/// Half the side length of a handle square in GetHandleRectangle. DrawTracker recomputes it
		/// from the current zoom on every call, so it holds the value from the last tracker draw.
		/// </summary>
		protected int _handleRectSize = 8;
		#endregion

		/// <summary>
		/// 边框圆角大小
		/// </summary>
		public int Radius { get; set; } = 10;
		/// <summary>
		/// 字符宽度
		/// </summary>
		public float CharWidth { get; set; } = 1;
		public int AreaIndex { get; set; } = 0;

		/// <summary>
		/// 翻转方式
		/// 0:原图[默认]
		/// 1:左右翻转
		/// 2:上下翻转
		/// 3:180度翻转
		/// </summary>
		public int Overturn { get; set; } = 0;
		/// <summary>
		/// 镜像(0:正常,1:镜像)
		/// </summary>
		public int MirrorImage { get; set; } = 0;

		[JsonProperty("name")]
		public string Name { get; set; } = "";

		[JsonProperty("isbdexcel")]
		public bool IsBdExcel { get; set; } = false;
		public bool IsFirstColumnMerge { get; set; } = false;

		public bool IsCenterX { get; set; } = false;
		public bool IsCenterY { get; set; } = false;

		public bool IsSharedVariable { get; set; } = false;
		[JsonProperty("ismerge")]
		public bool IsMerge { get; set; } = false;
		public bool IsIncludeTitle { get; set; } = false;
		public string ColumnSplit { get; set; } = "";

		public int FontSize { get; set; } = 0;

		[JsonConverter(typeof(FontFormatConverter))]
		public FontFormat FontFormat { get; set; } = new FontFormat();

		public FillFormat FillFormat { get; set; } = new FillFormat();
		public ColorFormat ColorFormat { get; set; } = new ColorFormat();

		/// <summary>
		/// Backing list for DataGridViewColumnIndexList.
		/// </summary>
		private List<int> _dataGridViewColumnIndexList = new List<int>();
		public DrawObject()
		{
		}

		#region "Abstract"
		public abstract string Title { get; }

		/// <summary>
		/// CreateVirtualClone calls this to build the virtual copy.
		/// </summary>
		public abstract DrawObject Clone();

		public abstract void Resize(float scaleX, float scaleY);

		public abstract void Move(float dx, float dy);

		/// <summary>
		/// ApplyChanged calls this before raising Modified.
		/// </summary>
		public abstract void ComputeBounds();
		#endregion

		#region "Properties"
		[JsonIgnore]
		public DrawObject Parent
		{
			get { return _parent; }
			set { _parent = value; }
		}

		[JsonProperty("Pid")]
		public int ParentId
		{
			get { return _parentId; }
			set { _parentId = value; }
		}

		/// <summary>
		/// RotateGraphicsWith casts the enum to int and passes it straight to RotateTransform, so
		/// the numeric enum values are used as degrees.
		/// </summary>
		public RotationAngle RotationAngle { get; set; } = RotationAngle.Angle_0;

		private bool inDrawing = false;
		[JsonIgnore]
		public bool InDrawing
		{
			get => inDrawing;
			// Raises Modified on every assignment, even when the value does not change.
			set
			{
				inDrawing = value;
				if (IgnoreEvent)
				{
					return;
				}
				Modified?.Invoke(this, new EventArgs());
			}
		}

		[JsonProperty("bounds")]
		public virtual RectangleF Bounds
		{
			get => _bounds;
			set => _bounds = value;
		}

		/// <summary>
		/// Bounds holds the rectangle for the current angle, as ChangeRotationAngle shows. This
		/// converts it back to Angle_0 and returns an integer Rectangle.
		/// </summary>
		public virtual Rectangle NoRotationBounds
		{
			get
			{
				RectangleF bounds = Bounds;
				return DrawHelper.RotateRectangle(bounds, RotationAngle.Angle_0, this.RotationAngle);
			}
		}

		public virtual bool Empty { get; internal set; }

		/// <summary>
		/// DrawTracker loops from 0 to this value inclusive. With the base value of 0, no index in
		/// its list can be reached, so no handles are drawn.
		/// </summary>
		public virtual int HandleCount
		{
			get { return 0; }
		}

		/// <summary>
		/// Returns 2 when FillFormat is null. Otherwise the line weight is truncated to an int
		/// before being returned as a float, so a weight of 1.5 gives 1.
		/// </summary>
		public float PenWidth
		{
			get
			{
				if (FillFormat == null)
					return 2;
				else
					return (int)FillFormat.LineWeight.Value;
			}
		}

		/// <summary>
		/// DrawLocationLine extends vertical guides down to this rectangle's Bottom and horizontal
		/// guides out to its Right.
		/// </summary>
		public Rectangle PaperAvailableBounds { get; set; }


		[JsonIgnore]
		public bool PreviewFlag { get; set; }

		/// <summary>
		/// DrawLocationLine draws guides only while this is true.
		/// </summary>
		[JsonIgnore]
		public bool IsMove { get; set; } = false;

		/// <summary>
		/// DpiX and DpiY are overwritten from the Graphics on every call to Draw.
		/// </summary>
		[JsonIgnore]
		public float DpiX { get; set; }

		[JsonIgnore]
		public float DpiY { get; set; }

		public virtual bool Selected
		{
			get => _selected;
			// Deselecting always goes through. Selecting is ignored, with no event, when the
			// object has a parent or is locked. Both & operators evaluate both sides, which is
			// harmless for plain bools. SelectedChanged fires even if the value is unchanged.
			set
			{
				if (_parent != null & value == true) return;
				if (Locked & value == true) return;
				_selected = value;
				if (SelectedChanged != null)

					SelectedChanged(this, new EventArgs());

			}
		}

		/// <summary>
		/// Selects and raises SelectedChanged while skipping both the parent check and the lock
		/// check of the Selected setter.
		/// </summary>
		public void SelectIngoreLocked()
		{
			_selected = true;
			if (SelectedChanged != null)
				SelectedChanged(this, new EventArgs());
		}

		/// <summary>
		/// Blocks selection through the Selected setter, and makes Draw paint the lock icon outside
		/// preview.
		/// </summary>
		public bool Locked { get; set; }

		/// <summary>
		/// CompareTo orders objects by this value.
		/// </summary>
		[JsonProperty("zOrder")]
		public int ZOrder
		{
			get { return _zOrder; }
			set { _zOrder = value; }
		}

		public object DefaultFillFormat { get; set; }

		// 是否被修改过
		public bool Dirty { get; internal set; }

		public bool ReverseColor { get; set; } = false;

		[JsonProperty("id")]
		public int Id { get; internal set; }

		public string CellKey { get; set; } = "";

		public SharedVariableType SharedVariableType { get; set; }
		public int RowIndex { get; set; }

		#endregion

		#region "Virtual Methods"
		protected virtual void Initialize()
		{
		}

		public virtual GraphicsPath GetGraphicsPath()
		{
			return null;
		}

		/// <summary>
		/// A protected virtual hook, not an IDisposable implementation. The base does nothing.
		/// </summary>
		protected virtual void Dispose()
		{
			;
		}

		/// <summary>
		/// The base returns -1 for every point. Derived types override it.
		/// </summary>
		public virtual int HitTest(Point point)
		{
			return -1;
		}

		protected virtual bool PointInObject(Point point)
		{
			return false;
		}

		// 查询
		public virtual bool FindNextText(string content, bool mathCase, bool fullcharMathing)
		{
			return false;
		}

		// 替换
		public virtual bool ReplaceNextText(string content, string dist, bool mathCase, bool fullcharMathing)
		{
			return false;
		}

		// 绑定Excel数据
		public virtual void BindExcelData(int index, bool includeTitle, int length = 0)
		{

		}
		// 绑定Excel数据
		public virtual void BindMergeExcelData(bool includeTitle, int length = 0)
		{

		}

		// 绑定Excel数据
		public virtual void BindDbData(bool includeTitle = false, int length = 0)
		{

		}

		public void LoadFromJson<T>(string json)
		{
			try
			{
				var T_json = JsonConvert.DeserializeObject<T>(json);
			}
			catch (Exception ex)
			{
			}
		}

		public List<int> DataGridViewColumnIndexList
		{
			// Sorts the stored list in place on every read, so callers always get it in ascending
			// order. A null list is returned as null.
			get
			{
				if (_dataGridViewColumnIndexList != null)
					_dataGridViewColumnIndexList.Sort();
				return _dataGridViewColumnIndexList;
			}
			set => _dataGridViewColumnIndexList = value;
		}
		#endregion

		/// <summary>
		/// Draws the selection outline and, unless GdiHelper.DrawTracker is set, the handles for
		/// the indices in list. The SmoothingMode is restored and the brush and pen are disposed in
		/// finally, even after an exception.
		/// </summary>
		public void DrawTracker(Graphics g)
		{
			SmoothingMode oldMode = g.SmoothingMode;
			SolidBrush brush = new SolidBrush(Color.White);
			Pen pen = new Pen(Color.FromArgb(8, 102, 222), 2F);
			try
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				// Elements[0] is the x scale of the current transform. The handle size is 8
				// divided by that scale, and any result under 4 is reset to 8. Scale 1 gives 8,
				// scale 0.5 gives 16, scale 4 gives 2 and so 8, and scale 1.5 gives 5.33, which
				// truncates to 5.
				var ele = g.Transform.Elements;
				float scale = ele[0];
				float handelWidth = 8F / scale;
				if (handelWidth < 4) handelWidth = 8;
				_handleRectSize = (int)(handelWidth / 2 * 2);

				RectangleF bounds = Bounds;

				// Holds the handle indices to draw. Each branch below adds exactly one.
				List<int> list = new List<int>();

				int sizeAdjust = 2;
				// Text and barcode objects are outlined on their exact bounds with handle 5.
				// Straight lines (not curves) get handle 2 and no outline. All other objects are
				// outlined 2 units outside their bounds, with handle 5.
				if (this is DrawText)
				{
					list.Add(5);
					g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width, bounds.Height);
				}
				else if (this is DrawLine && !(this is DrawCurve))
				{
					list.Add(2);
				}
				else if (this is DrawBarCode)
				{
					list.Add(5);
					g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width, bounds.Height);

				}
				else
				{
					bounds.Inflate(sizeAdjust, sizeAdjust);
					list.Add(5);
					g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width, bounds.Height);
				}

				// When this global is set, only the outline is drawn and handles are skipped.
				if (GdiHelper.DrawTracker)
					return;
				// An index is drawn only if it is in list and no greater than HandleCount.
				for (int i = 0; i <= HandleCount; ++i)
				{
					if (!list.Contains(i)) continue;
					RectangleF rect = GetHandleRectangle(i);
					if (i == 4)
					{
						rect.Width /= 2;
						rect.X += rect.Width / 2;
					}
					if (i == 6)
					{
						rect.Height /= 2;
						rect.Y += rect.Height / 2;
					}

					// Every handle is shifted right and down by sizeAdjust, the same 2 units used
					// to inflate the outline.
					rect.Y += sizeAdjust;
					rect.X += sizeAdjust;

					if (i == 4 || i == 6)
					{
						g.FillRectangle(brush, rect);
						g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
					}
					else
					{
						g.FillEllipse(brush, rect);
						g.DrawEllipse(pen, rect.X, rect.Y, rect.Width, rect.Height);
					}
				}
			}
			catch
			{
			}
			finally
			{
				g.SmoothingMode = oldMode;
				brush.Dispose();
				pen.Dispose();
			}
		}

		/// <summary>
		/// If a clone already exists, it is only marked for drawing again. Otherwise a fresh clone
		/// is made and marked as both virtual and drawn. Escape discards the clone.
		/// </summary>
		public virtual void CreateVirtualClone()
		{
			if (VirtualClone != null)
				VirtualClone.IsVirtualDraw = true;
			else
			{
				VirtualClone = Clone();
				VirtualClone.IsVirtual = true;
				VirtualClone.IsVirtualDraw = true;
			}
		}

		/// <summary>
		/// The base records the device DPI and, outside preview, overlays the lock and print icons
		/// on top of what the object drew.
		/// </summary>
		public virtual void Draw(Graphics g)
		{
			DpiX = g.DpiX;
			DpiY = g.DpiY;
			if (!PreviewFlag)
			{
				if (Locked) DrawLockedFlag(g);
				if (IsElementPrint) DrawElementPrintFlag(g);
			}
		}

		public virtual void ColorChanged()
		{
		}
		public virtual void DrawReverseColor(Graphics g)
		{
		}

		/// <summary>
		/// Reads a colour packed as 0x00BBGGRR, with red in the low byte. For 0x00336699 the
		/// results are R 0x99, G 0x66 and B 0x33. Masking keeps every result within the byte range.
		/// </summary>
		public Byte GetRValue(uint color)
		{
			return Convert.ToByte(color & 0xFF);
		}

		public Byte GetGValue(uint color)
		{
			return Convert.ToByte((color & 0xFF00) >> 8);
		}

		public Byte GetBValue(uint color)
		{
			return Convert.ToByte((color & 0xFF0000) >> 16);
		}

		/// <summary>
		/// Packs the colour the other way round, with 0xFF in the top byte. R 0x10, G 0x20, B 0x30
		/// gives 0xFF302010.
		/// </summary>
		uint RGB(Color color)
		{
			uint ret;
			uint R = color.R;

			uint G = (uint)color.G << 8; ;
			uint B = (uint)color.B << 16;
			ret = (255u << 24) | (R) | (G) | (B);
			return ret;
		}

		/// <summary>
		/// Builds a fixed icon path from its serialized form on each call. The path is moved so its
		/// right edge meets the object's right edge at the object's top, then filled in red. A
		/// failure only skips the icon.
		/// </summary>
		private void DrawLockedFlag(Graphics g)
		{
			try
			{
				#region Path
				System.Drawing.Drawing2D.PathData pathData = JsonConvert.DeserializeObject<System.Drawing.Drawing2D.PathData>("{\"Points\":[{\"IsEmpty\":false,\"X\":3.0,\"Y\":13.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":13.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":13.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":14.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":14.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":14.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":14.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":7.0}],\"Types\":\"AAEBAYEAAQEBAYEAAQEBAQEBAQEBAQEBAQEBAQEBAQGBAAEBAQEBAQEBAQEBAYE=\"}");

				#endregion
				GraphicsPath path = new GraphicsPath(pathData.Points, pathData.Types);
				RectangleF bounds = path.GetBounds();

				Matrix matrix = new Matrix();
				// The path width is subtracted from the object width to right-align the icon. For
				// bounds X 100, width 50 and an icon 16 wide, dx is 134.
				float dx = this.Bounds.X + (this.Bounds.Width - bounds.Width), dy = this.Bounds.Y;
				bounds.Offset(dx, dy);
				matrix.Translate(dx, dy);
				path.Transform(matrix);

				g.FillPath(Brushes.Red, path);
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Same placement as the lock icon, filled in blue. There is no try/catch here, so any
		/// parsing or drawing exception reaches the caller.
		/// </summary>
		protected void DrawDbBindedFlag(Graphics g)
		{
			#region Path

			PathData pathData = JsonConvert.DeserializeObject<PathData>("{\"Points\":[{\"IsEmpty\":false,\"X\":11.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":7.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":9.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":5.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":5.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":4.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":11.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":11.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":10.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":10.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":10.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":10.0}],\"Types\":\"AAEBAYEAAQEBAYEAAQEBAYEAAQEBAYEAAQEBAYEAAQEBAYEAAQEBAYEAAQEBAYEAAQEBAYEAAQEBAYEAAQEBAYEAAQEBAYE=\"}");

			#endregion

			GraphicsPath path = new GraphicsPath(pathData.Points, pathData.Types);
			RectangleF bounds = path.GetBounds();

			Matrix matrix = new Matrix();
			float dx = this.Bounds.X + (this.Bounds.Width - bounds.Width), dy = this.Bounds.Y;
			bounds.Offset(dx, dy);
			matrix.Translate(dx, dy);
			path.Transform(matrix);

			g.FillPath(Brushes.Blue, path);
		}

		/// <summary>
		/// Same technique as the other icons, but dx is Bounds.X, so the icon sits at the object's
		/// top-left corner.
		/// </summary>
		protected void DrawElementPrintFlag(Graphics g)
		{
			#region Path

			PathData pathData = JsonConvert.DeserializeObject<PathData>("{\"Points\":[{\"IsEmpty\":false,\"X\":9.0,\"Y\":11.7},{\"IsEmpty\":false,\"X\":4.0,\"Y\":11.7},{\"IsEmpty\":false,\"X\":4.0,\"Y\":11.7},{\"IsEmpty\":false,\"X\":3.9,\"Y\":11.7},{\"IsEmpty\":false,\"X\":3.9,\"Y\":11.5999994},{\"IsEmpty\":false,\"X\":3.9,\"Y\":8.8},{\"IsEmpty\":false,\"X\":3.9,\"Y\":8.8},{\"IsEmpty\":false,\"X\":3.9,\"Y\":8.7},{\"IsEmpty\":false,\"X\":4.0,\"Y\":8.7},{\"IsEmpty\":false,\"X\":9.0,\"Y\":8.7},{\"IsEmpty\":false,\"X\":9.0,\"Y\":8.7},{\"IsEmpty\":false,\"X\":9.1,\"Y\":8.7},{\"IsEmpty\":false,\"X\":9.1,\"Y\":8.8},{\"IsEmpty\":false,\"X\":9.0,\"Y\":11.7},{\"IsEmpty\":false,\"X\":9.1,\"Y\":11.7},{\"IsEmpty\":false,\"X\":9.1,\"Y\":11.7},{\"IsEmpty\":false,\"X\":9.0,\"Y\":11.7},{\"IsEmpty\":false,\"X\":10.1,\"Y\":2.6},{\"IsEmpty\":false,\"X\":2.9,\"Y\":2.6},{\"IsEmpty\":false,\"X\":2.9,\"Y\":1.2},{\"IsEmpty\":false,\"X\":2.9,\"Y\":1.1},{\"IsEmpty\":false,\"X\":3.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":3.1,\"Y\":1.0},{\"IsEmpty\":false,\"X\":9.9,\"Y\":1.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":10.0999994,\"Y\":1.1},{\"IsEmpty\":false,\"X\":10.0999994,\"Y\":1.2},{\"IsEmpty\":false,\"X\":10.0999994,\"Y\":2.6},{\"IsEmpty\":false,\"X\":11.6,\"Y\":4.0},{\"IsEmpty\":false,\"X\":1.4,\"Y\":4.0},{\"IsEmpty\":false,\"X\":1.3,\"Y\":4.0},{\"IsEmpty\":false,\"X\":1.2,\"Y\":4.1},{\"IsEmpty\":false,\"X\":1.2,\"Y\":4.2},{\"IsEmpty\":false,\"X\":1.2,\"Y\":10.2999992},{\"IsEmpty\":false,\"X\":1.2,\"Y\":10.4},{\"IsEmpty\":false,\"X\":1.30000007,\"Y\":10.499999},{\"IsEmpty\":false,\"X\":1.4000001,\"Y\":10.499999},{\"IsEmpty\":false,\"X\":2.9,\"Y\":10.499999},{\"IsEmpty\":false,\"X\":2.9,\"Y\":7.6},{\"IsEmpty\":false,\"X\":2.9,\"Y\":7.5},{\"IsEmpty\":false,\"X\":3.0,\"Y\":7.5},{\"IsEmpty\":false,\"X\":3.0,\"Y\":7.5},{\"IsEmpty\":false,\"X\":10.0,\"Y\":7.5},{\"IsEmpty\":false,\"X\":10.1,\"Y\":7.5},{\"IsEmpty\":false,\"X\":10.1,\"Y\":7.6},{\"IsEmpty\":false,\"X\":10.1,\"Y\":7.6},{\"IsEmpty\":false,\"X\":10.1,\"Y\":10.5},{\"IsEmpty\":false,\"X\":11.6,\"Y\":10.5},{\"IsEmpty\":false,\"X\":11.7000008,\"Y\":10.5},{\"IsEmpty\":false,\"X\":11.8,\"Y\":10.4},{\"IsEmpty\":false,\"X\":11.8,\"Y\":10.3},{\"IsEmpty\":false,\"X\":11.8,\"Y\":4.2},{\"IsEmpty\":false,\"X\":11.8,\"Y\":4.1},{\"IsEmpty\":false,\"X\":11.7,\"Y\":4.0},{\"IsEmpty\":false,\"X\":11.6,\"Y\":4.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":6.4},{\"IsEmpty\":false,\"X\":9.6,\"Y\":6.4},{\"IsEmpty\":false,\"X\":9.2,\"Y\":6.0},{\"IsEmpty\":false,\"X\":9.2,\"Y\":5.5},{\"IsEmpty\":false,\"X\":9.2,\"Y\":5.0},{\"IsEmpty\":false,\"X\":9.599999,\"Y\":4.7},{\"IsEmpty\":false,\"X\":10.0,\"Y\":4.7},{\"IsEmpty\":false,\"X\":10.5,\"Y\":4.7},{\"IsEmpty\":false,\"X\":10.8,\"Y\":5.1},{\"IsEmpty\":false,\"X\":10.8,\"Y\":5.5},{\"IsEmpty\":false,\"X\":10.9,\"Y\":6.0},{\"IsEmpty\":false,\"X\":10.5,\"Y\":6.4},{\"IsEmpty\":false,\"X\":10.0,\"Y\":6.4}],\"Types\":\"AAEDAwMBAwMDAQMDAwEDA4MAAQEDAwMBAwMDgQABAwMDAQMDAwEBAwMDAQMDAwEBAwMDAQMDgwADAwMDAwMDAwMDA4M=\"}");

			#endregion

			GraphicsPath path = new GraphicsPath(pathData.Points, pathData.Types);
			RectangleF bounds = path.GetBounds();

			Matrix matrix = new Matrix();
			float dx = this.Bounds.X, dy = this.Bounds.Y;
			bounds.Offset(dx, dy);
			matrix.Translate(dx, dy);
			path.Transform(matrix);

			g.FillPath(Brushes.Red, path);
		}

		/// <summary>
		/// Sets PreviewFlag only for the duration of Draw, so the lock and print icons are left out
		/// of the preview image.
		/// </summary>
		public void DrawPreview(Graphics g)
		{
			PreviewFlag = true;
			Draw(g);
			PreviewFlag = false;
		}

		/// <summary>
		/// 显示对其辅助线
		/// </summary>
		/// <param name="graphics"></param>
		public void DrawLocationLine(Graphics graphics)
		{
			// Draws at most one vertical guide and one horizontal guide. Each is drawn when an
			// edge or the centre of the object lies less than 2 units from a coordinate in
			// GdiHelper's alignment lists. For example, AlignLeft holding 100 and bounds.X of
			// 101.5 differ by 1.5, so a line is drawn at x = 100 − PenWidth/2.
			if (!PreviewFlag && IsMove)
			{
				var bounds = Bounds;
				bool hitX = false, hitY = false;

				if (!GdiHelper.DrawLocationLine) return;
				// AutoAlignX and AutoAlignY are reset to 0 on each call before any matching is
				// done.
				GdiHelper.AutoAlignX = 0;
				GdiHelper.AutoAlignY = 0;
				// The !hitX condition and the break make left, middle and right checks exclusive.
				// The first match in that order wins, and the later loops for that axis do not
				// run.
				for (int i = 0; i < GdiHelper.AlignLeft.Count && !hitX; ++i)
				{
					if ((float)Math.Abs(GdiHelper.AlignLeft[i] - bounds.X) < 2f)
					{
						graphics.DrawLine(AlignPen,
							new PointF() { X = GdiHelper.AlignLeft[i] - (this.PenWidth / 2), Y = (-GdiHelper.OffsetY) - this.PenWidth / 2 },
							new PointF() { X = GdiHelper.AlignLeft[i] - (this.PenWidth / 2), Y = Math.Max(bounds.Y, this.PaperAvailableBounds.Bottom) - this.PenWidth / 2 }
							);
						hitX = true;
						break;
					}
				}
				for (int i = 0; i < GdiHelper.AlignMiddle.Count && !hitX; ++i)
				{
					if ((float)Math.Abs(GdiHelper.AlignMiddle[i] - (bounds.Left + bounds.Width / 2)) < 2f)
					{
						graphics.DrawLine(AlignPen,
							new PointF() { X = GdiHelper.AlignMiddle[i] - (this.PenWidth / 2), Y = (-GdiHelper.OffsetY) - this.PenWidth / 2 },
							new PointF() { X = GdiHelper.AlignMiddle[i] - (this.PenWidth / 2), Y = Math.Max(bounds.Y, this.PaperAvailableBounds.Bottom) - this.PenWidth / 2 }
							);
						hitX = true;
						break;
					}
				}
				for (int i = 0; i < GdiHelper.AlignRight.Count && !hitX; ++i)
				{
					if ((float)Math.Abs(GdiHelper.AlignRight[i] - bounds.Right) < 2f)
					{
						graphics.DrawLine(AlignPen,
							new PointF() { X = GdiHelper.AlignRight[i] - (this.PenWidth / 2), Y = (-GdiHelper.OffsetY) - this.PenWidth / 2 },
							new PointF() { X = GdiHelper.AlignRight[i] - (this.PenWidth / 2), Y = Math.Max(bounds.Y, this.PaperAvailableBounds.Bottom) - this.PenWidth / 2 }
							);
						hitX = true;
						break;
					}
				}
				// Horizontal guides follow the same rule, checking top, then vertical centre, then
				// bottom. They run from −OffsetX to the larger of the paper's Right and bounds.X.
				for (int i = 0; i < GdiHelper.AlignTop.Count && !hitY; ++i)
				{
					if ((float)Math.Abs(GdiHelper.AlignTop[i] - bounds.Y) < 2f)
					{
						graphics.DrawLine(AlignPen,
							new PointF() { X = -GdiHelper.OffsetX - this.PenWidth / 2, Y = GdiHelper.AlignTop[i] - this.PenWidth / 2 },
							new PointF() { X = Math.Max(this.PaperAvailableBounds.Right, bounds.X) - this.PenWidth / 2, Y = GdiHelper.AlignTop[i] - this.PenWidth / 2 }
							);
						hitY = true;
						break;
					}
				}
				for (int i = 0; i < GdiHelper.AlignCenter.Count && !hitY; ++i)
				{
					if ((float)Math.Abs(GdiHelper.AlignCenter[i] - (bounds.Top + bounds.Height / 2)) < 2f)
					{
						graphics.DrawLine(AlignPen,
							new PointF() { X = -GdiHelper.OffsetX - this.PenWidth / 2, Y = GdiHelper.AlignCenter[i] - this.PenWidth / 2 },
							new PointF() { X = Math.Max(this.PaperAvailableBounds.Right, bounds.X) - this.PenWidth / 2, Y = GdiHelper.AlignCenter[i] - this.PenWidth / 2 }
							);
						hitY = true;
						break;
					}
				}
				for (int i = 0; i < GdiHelper.AlignBottom.Count && !hitY; ++i)
				{
					if ((float)Math.Abs(GdiHelper.AlignBottom[i] - bounds.Bottom) < 2f)
					{
						graphics.DrawLine(AlignPen,
							new PointF() { X = -GdiHelper.OffsetX - this.PenWidth / 2, Y = GdiHelper.AlignBottom[i] - this.PenWidth / 2 },
							new PointF() { X = Math.Max(this.PaperAvailableBounds.Right, bounds.X) - this.PenWidth / 2, Y = GdiHelper.AlignBottom[i] - this.PenWidth / 2 }
							);
						hitY = true;
						break;
					}
				}
			}
		}

		#region Virtual properties
		/// <summary>
		/// Each read returns a new Pen, which then belongs to the caller.
		/// </summary>
		protected Pen VirtualPen => new Pen(Color.FromArgb(8, 102, 222), 2F) { DashStyle = DashStyle.Dash };
		protected Pen AlignPen => new Pen(Color.Red, 1F) { DashStyle = DashStyle.Dash };

		#endregion

		#region Virtual methods
		protected virtual void RotateGraphics(Graphics g)
		{
			RotateGraphicsWith(g, Bounds);
		}

		/// <summary>
		/// Rotates about the centre of bounds by translating to it, rotating, and translating back.
		/// The optional flip is then applied about the same centre. Because Graphics prepends these
		/// transforms, the flip acts on drawing coordinates before the rotation does. Nothing here
		/// restores g's transform.
		/// </summary>
		protected virtual void RotateGraphicsWith(Graphics g, RectangleF bounds)
		{
			var center = DrawHelper.GetRectangleCenter(bounds);
			g.TranslateTransform(center.X, center.Y);
			float angle = (int)RotationAngle;
			g.RotateTransform(angle);
			g.TranslateTransform(-center.X, -center.Y);
			if (this.Overturn == 0)
			{

			}
			else if (this.Overturn == 1)
			{
				// Scaling x by −1 mirrors across the vertical line through the centre. With centre
				// x 50, a point at x 60 is drawn at x 40.
				g.TranslateTransform(center.X, center.Y);
				g.MultiplyTransform(new Matrix(-1, 0, 0, 1, 0, 0));
				g.TranslateTransform(-center.X, -center.Y);
			}
			else if (this.Overturn == 2)
			{
				g.TranslateTransform(center.X, center.Y);
				g.MultiplyTransform(new Matrix(1, 0, 0, -1, 0, 0));
				g.TranslateTransform(-center.X, -center.Y);
			}
			else if (this.Overturn == 3)
			{
				g.TranslateTransform(center.X, center.Y);
				g.MultiplyTransform(new Matrix(-1, 0, 0, -1, 0, 0));
				g.TranslateTransform(-center.X, -center.Y);
			}
		}

		public virtual bool IntersectsWith(RectangleF rectangle)
		{
			return false;
		}

		/// <summary>
		/// Returns true if any corner of Bounds is outside rf. RectangleF.Contains excludes the
		/// right and bottom edges, so with rf (0,0,100,100) and bounds (10,10,90,50) the right edge
		/// 100 counts as outside and the result is true.
		/// </summary>
		public virtual bool IsOutOfRect(RectangleF rf)
		{
			RectangleF rect = Bounds;
			if (!rf.Contains(rect.Location))
				return true;
			if (!rf.Contains(new PointF(rect.Right, rect.Top)))
				return true;
			if (!rf.Contains(new PointF(rect.Right, rect.Bottom)))
				return true;
			if (!rf.Contains(new PointF(rect.Left, rect.Bottom)))
				return true;
			return false;
		}

		public virtual bool Contains(Point pt)
		{
			return false;
		}

		public virtual PointF GetHandle(int handleNumber)
		{
			return new PointF(0, 0);
		}

		/// <summary>
		/// A square 2 × _handleRectSize wide, centred on the handle point. A handle at (50,30) with
		/// a size of 8 gives (42,22,16,16).
		/// </summary>
		public virtual RectangleF GetHandleRectangle(int handleNumber)
		{
			var location = GetHandle(handleNumber);
			return new RectangleF(location.X - _handleRectSize, location.Y - _handleRectSize, _handleRectSize * 2, _handleRectSize * 2);
		}

		public virtual void NetSelect(Point startPoint, Point lastPoint)
		{
		}

		public virtual void MoveHandleTo(Point point, int resizedObjectHandle, bool scaled)
		{
		}

		/// <summary>
		/// Recomputes bounds before raising Modified, so listeners see the updated geometry.
		/// </summary>
		public virtual void ApplyChanged()
		{
			ComputeBounds();
			if (IgnoreEvent)
			{
				return;
			}
			Modified?.Invoke(this, new EventArgs());
		}

		public virtual Cursor GetHandleCursor(int n)
		{
			return Cursors.Default;
		}

		/// <summary>
		/// Merges a partial format: only non-null fields of format overwrite the current
		/// FontFormat, and null fields keep their values. format itself must not be null, because
		/// its fields are read without a check.
		/// </summary>
		public virtual void SetFontFormat(FontFormat format)
		{
			DrawObject obj = this as DrawObject;
			if (format.Bold != null)
				obj.FontFormat.Bold = format.Bold;
			if (format.Italic != null)
				obj.FontFormat.Italic = format.Italic;
			if (format.Underline != null)
				obj.FontFormat.Underline = format.Underline;
			if (format.FontSize != null)
				obj.FontFormat.FontSize = format.FontSize;

			if (format.FontName != null)
				obj.FontFormat.FontName = format.FontName;
			if (format.HorizontalAlignment != null)
				obj.FontFormat.HorizontalAlignment = format.HorizontalAlignment;
			if (format.VerticalAlignment != null)
				obj.FontFormat.VerticalAlignment = format.VerticalAlignment;

			if (format.Effect != null)
				obj.FontFormat.Effect = format.Effect;
			if (format.CharacterSpacing != null)
				obj.FontFormat.CharacterSpacing = format.CharacterSpacing;
			if (format.LineSpacing != null)
				obj.FontFormat.LineSpacing = format.LineSpacing;
			if (format.SSScript != null)
				obj.FontFormat.SSScript = format.SSScript;
			
			if (IgnoreEvent)
			{
				return;
			}
			Modified?.Invoke(this, new EventArgs());
		}

		public void DispatchModifiedEvent()
		{
			if (IgnoreEvent)
			{
				return;
			}
			Modified?.Invoke(this, new EventArgs());
		}

		/// <summary>
		/// Only drops the virtual clone. The next CreateVirtualClone builds a new one.
		/// </summary>
		public virtual void Escape()
		{
			_virtualClone = null;
		}

		#endregion

		/// <summary>
		/// Orders by ascending ZOrder, so sorting puts lower z-orders first. A null argument or an
		/// object that is not a DrawObject compares as equal and returns 0.
		/// </summary>
		public int CompareTo(Object obj)
		{
			DrawObject m_drawObject = obj as DrawObject;
			int m_nCompareResult = 0;
			if (m_drawObject != null)
			{
				if (m_drawObject.ZOrder == ZOrder)
					m_nCompareResult = 0;
				else if (m_drawObject.ZOrder > ZOrder)
					m_nCompareResult = -1;
				else
					m_nCompareResult = 1;
			}
			return m_nCompareResult;
		}

		#region Move Or Resize

		/// <summary>
		/// AdjustUp, AdjustDown, AdjustLeft and AdjustRight shift _bounds by a whole number of
		/// units without raising events or updating the virtual clone.
		/// </summary>
		internal void AdjustUp(int distance)
		{
			_bounds.Y -= distance;
		}

		internal void AdjustDown(int distance)
		{
			_bounds.Y += distance;
		}

		internal void AdjustLeft(int distance)
		{
			_bounds.X -= distance;
		}

		internal void AdjustRight(int distance)
		{
			_bounds.X += distance;
		}

		/// <summary>
		/// Sets the location only. The size is unchanged.
		/// </summary>
		internal void MoveTo(int X, int Y)
		{
			_bounds.X = X;
			_bounds.Y = Y;
		}

		/// <summary>
		/// Copies the rectangle and gives the virtual clone the same bounds through its Bounds
		/// setter. Modified is not raised; ChangeBounds adds that.
		/// </summary>
		public void SetBounds(RectangleF bounds)
		{
			_bounds = new RectangleF(bounds.Location, bounds.Size);
			if (VirtualClone != null)
			{
				VirtualClone.Bounds = this._bounds;
			}

		}

		/// <summary>
		/// Swaps width and height while keeping the top-left corner, going through the virtual
		/// Bounds setter.
		/// </summary>
		public void ExchangeBoundsWidthHeight()
		{
			Bounds = new RectangleF(this.Bounds.Location, new SizeF(this.Bounds.Height, this.Bounds.Width));
		}

		/// <summary>
		/// Bounds must be converted while RotationAngle still holds the old angle, because
		/// RotateRectangle maps from the old angle to the new one. Passing the current angle
		/// returns without any event.
		/// </summary>
		public virtual void ChangeRotationAngle(RotationAngle angle)
		{
			if (this.RotationAngle == angle)
				return;
			Bounds = DrawHelper.RotateRectangle(Bounds, this.RotationAngle, angle);
			this.RotationAngle = angle;
			ApplyChanged();
		}

		/// <summary>
		/// ApplyChanged calls ComputeBounds, so a subclass may adjust the rectangle just set.
		/// </summary>
		public virtual void ChangeBounds(RectangleF bounds)
		{
			SetBounds(bounds);
			ApplyChanged();
		}

		#endregion

		protected DrawObject VirtualClone { get => _virtualClone; set => _virtualClone = value; }
		public bool IsVirtual { get => _isVirtual; set => _isVirtual = value; }
		public bool IsVirtualDraw { get => _isVirtualDraw; set => _isVirtualDraw = value; }

		/// <summary>
		/// Computed from Bounds. Bounds (10,20,40,10) gives a centre of (30,25).
		/// </summary>
		public PointF Center { get { return new PointF(X + Bounds.Width / 2, Y + Bounds.Height / 2); } }

		public float X { get => Bounds.X; }
		public float Y { get => Bounds.Y; }

		public bool IsHorizontalThan { get; set; }
	}
}
