/*
 * Hosts a Windows Forms editing surface for labels. It holds a layered set of drawing objects, the
 * tool that receives mouse and keyboard input, the page background that defines the printable
 * area, and an undo history built from command snapshots. Mouse positions pass through the same
 * center, rotate, pan and zoom transform that painting uses before they reach ActiveTool.
 * Keystrokes, IME window messages and clipboard data become either text for the text tool or
 * editing commands. Most commands snapshot TheLayers with CommandChangeState, change the selected
 * objects, complete the snapshot, push it to history, raise ItemsChanged and repaint. Pages load
 * through InitByPageVO, which checks every embedded type name before deserializing, while
 * BuildPageBackground rebuilds the background from PageModel and PrinterSerie.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Commands;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore.Events;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static Vellevia.LibCore.DrawArea;
using DashStyle = System.Drawing.Drawing2D.DashStyle;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace Vellevia.LibCore
{
    public partial class DrawArea : UserControl
    {
        /// <summary>
        /// Gray shown around the page. The constructor assigns it after InitializeComponent, so it
        /// replaces the color set there and is the value the control keeps.
        /// </summary>
        public static readonly Color DEFAULT_BACKCOLOR = ColorTranslator.FromHtml("#AFAFAF");

        /// <summary>
        /// 字号选项
        /// </summary>
        public static List<int> FontSizeOptions = new List<int>();

        // 剪贴板自定义格式
        private const string CLIPBOARD_USERPRESENTKEY = "myFormat";

        /// <summary>
        /// Undo history bound to _layers in the constructor. Commands reach it only through
        /// AddCommandToHistory and RemoveLatestCmdHistory, and InitByPageVO clears it after a
        /// complete load so the load itself cannot be undone.
        /// </summary>
        private UndoManager _undoManager;
        /// <summary>
        /// Every layer of the page. ActiveLayer, on which nearly every command here acts, comes
        /// from this collection, and the constructor creates a layer named Default before anything
        /// can read ActiveLayer.
        /// </summary>
        private Layers _layers;
        /// <summary>
        /// InitDrawTools creates one instance of each tool, and those instances are reused for the
        /// life of the control. Switching between them goes through the ActiveTool setter so that
        /// the outgoing tool's End and the incoming tool's Active both run.
        /// </summary>
        private ToolPointer _toolPointer;
        private ToolText _toolText;
        private ToolBase _toolTextArrangement;
        private ToolLine _toolLine;
        private ToolGuideLine _toolGuideLine;
        private ToolCurve _toolCurve;
        private ToolRectangle _toolRectangle;
        private ToolBase _toolRoundRectangle;
        private ToolEllipse _toolEllipse;
        private ToolFillPie _toolFillPie;
        private ToolPolygon _toolPolygon;
        private ToolArrow _toolArrow;
        /// <summary>
        /// Last mouse position. Mouse-down stores control coordinates, converted to model
        /// coordinates only under the text tool, while mouse-move and mouse-up always store model
        /// coordinates from BackTrackMouse.
        /// </summary>
        private Point lastPoint;
        /// <summary>
        /// Set while a panning drag moves the view. On a left-button release it makes the control
        /// raise LocationChanged instead of passing the release to the active tool, and
        /// GdiHelper.DrawMove is kept equal to it.
        /// </summary>
        private bool _drawMove = false;
        private bool _readydrawMove = false;

        #region 事件

        /// <summary>
        /// Raised when the active tool changes: by the ActiveTool setter when the tool really
        /// differs, by DrawText_EditStateChanged when a text enters edit mode, and by the
        /// empty-page double-click, which assigns the tool field directly.
        /// </summary>
        public delegate void ActiveToolChangedEventHandler(object sender, System.EventArgs e);
        public event ActiveToolChangedEventHandler ActiveToolChanged;

        /// <summary>
        /// Raised through DispatchItemSelectedChangedEvent: after font format changes when no
        /// single text is being edited, and when OnActivated re-announces the selection.
        /// </summary>
        public delegate void ItemSelectedChangedHandle(object sender, System.EventArgs e);
        public event ItemSelectedChangedHandle ItemSelectedChanged;

        /// <summary>
        /// Raised after nearly every change to objects: commands, additions, removals, a Modified
        /// event from any object with handlers attached, and edit-state changes. Subscribers get no
        /// one-per-action guarantee; grouping, for example, raises it once for each removed
        /// original, once when the group is added and once more at the end.
        /// </summary>
        public delegate void ItemsChangedEventHandler(object sender, System.EventArgs e);
        public event ItemsChangedEventHandler ItemsChanged;

        public delegate void ItemsDoubleChangedEventHandler(object sender, System.EventArgs e);
        public event ItemsDoubleChangedEventHandler ItemsDoubleChanged;

        /// <summary>
        /// Raised after CommandDelete or CommandDeleteAll actually removed something, always after
        /// ItemsChanged.
        /// </summary>
        public delegate void ItemsDeleteEventHandler(object sender, System.EventArgs e);
        public event ItemsDeleteEventHandler ItemsDelete;

        public delegate void DrawAreaClickEventHandler(object sender, System.EventArgs e);
        public event DrawAreaClickEventHandler DrawAreaClick;

        public delegate void ItemsDbClickEventHandler(object sender, System.EventArgs e);
        public event ItemsDbClickEventHandler ItemDbClick;

        /// <summary>
        /// Carries the DrawText whose caret moved. It comes from the text's own
        /// BlinkPositionChanged event or from OnActivated when exactly one text is selected.
        /// </summary>
        public delegate void ItemTextSelectedChangedHandle(object sender, Vellevia.LibCore.Events.ItemBlinkPositionChangedEventArgs e);
        public event ItemTextSelectedChangedHandle ItemBlinkPositionChanged;

        /// <summary>
        /// Carries text meant for the object being edited: characters from WM_CHAR and IME
        /// messages, and pasted text. The constructor attaches OnImeReceiveInput, which hands the
        /// text to ToolText when it is active.
        /// </summary>
        public delegate void ImeInputEventHandler(object sender, Vellevia.LibCore.Events.ImeReceiveEventArgs e);
        public event ImeInputEventHandler ImeReceiveInput;

        /// <summary>
        /// Raised after BuildPageBackground or RefreshPageBackground, once the control's minimum
        /// size and every object's printable area have been updated.
        /// </summary>
        public delegate void PageBackgroundModifiedHandler(object sender, System.EventArgs e);
        public event PageBackgroundModifiedHandler PageBackgroundModified;

        /// <summary>
        /// Raised at the very start of InitByPageVO, before Initing is set and before the active
        /// layer is cleared; it is also raised for a load that fails later.
        /// </summary>
        public delegate void ViewEventNormal(object sender, System.EventArgs e);
        public event ViewEventNormal DrawAreaInitializing;

        /// <summary>
        /// Raised on a left-button release that ends a panning drag, in place of the active tool's
        /// mouse-up handling.
        /// </summary>
        public delegate void LocationChangedEventHandler(object sender, System.EventArgs e);
        public event LocationChangedEventHandler LocationChanged;

        /// <summary>
        /// 绘图对象移动事件
        /// </summary>
        public class DrawObjectMovingEventArgs : EventArgs
        {
            /// <summary>
            /// 移动鼠标是否为选择对象
            /// </summary>
            public bool IsSelectedObject { get; set; }
            /// <summary>
            /// 横向移动距离
            /// </summary>
            public float Dx { get; set; }
            /// <summary>
            /// 纵向移动距离
            /// </summary>
            public float Dy { get; set; }
            public Point MousePoint { get; set; }
        }

        // json 序列器
        private JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.All };

        /// <summary>
        /// 反序列化图元，只接受图元及其内容所用的类型
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        private DrawObject DeserializeDrawObject(string json)
        {
            // The whole payload is parsed into a token tree first, so every embedded "$type" name
            // can be inspected before any object is created by the deserializer.
            JToken token = JToken.Parse(json);
            // A bare value such as a string or number is not a container and has no properties to
            // inspect, so it goes straight to the deserializer below.
            JContainer container = token as JContainer;
            if (container != null)
            {
                // Descendants walks the entire tree, so type names nested at any depth, inside
                // lists, dictionaries or child objects, are checked as well as the root's.
                foreach (JProperty property in container.Descendants().OfType<JProperty>())
                {
                    // Type.GetType with throwOnError false returns null for a name it cannot
                    // resolve, and IsDrawObjectContentType rejects null, so an unknown or
                    // misspelled type name stops the load here too.
                    if (property.Name == "$type" && !IsDrawObjectContentType(Type.GetType((string)property.Value, false)))
                    {
                        // The first rejected name throws before JsonConvert is reached.
                        // InitByPageVO lets the exception reach its caller, while
                        // HandleClipboardInput swallows it and the paste ends there.
                        throw new JsonSerializationException("Type not allowed: " + (string)property.Value);
                    }
                }
            }
            // Only after the scan passes is the JSON deserialized with TypeNameHandling.All, which
            // creates the concrete types named in it; a root that is not a DrawObject makes this
            // cast throw InvalidCastException.
            return (DrawObject)JsonConvert.DeserializeObject(json, jsonSerializerSettings);
        }

        /// <summary>
        /// Allowed types are anything from the assembly that defines DrawObject or from ZXing,
        /// object, primitives, enums, string, decimal, PathData (a decorative frame's outline), and
        /// types whose namespace is exactly System.Drawing. Arrays and generic types pass only
        /// when their element type and type arguments pass too.
        /// </summary>
        private static bool IsDrawObjectContentType(Type type)
        {
            // A null type, which is what an unresolvable name produces, is never accepted.
            if (type == null)
                return false;
            // An array is judged by its element type: int[] passes because int is primitive, while
            // Uri[] fails for the same reason Uri does.
            if (type.IsArray)
                return IsDrawObjectContentType(type.GetElementType());
            // A generic type needs both an allowed definition and allowed arguments, checked
            // recursively. List<DrawText> and Dictionary<string, Color> pass; List<Uri> fails,
            // because Uri is in none of the allowed groups.
            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                bool definitionAllowed = definition.Assembly == typeof(DrawObject).Assembly
                    || definition.Namespace == "System.Collections.Generic"
                    || definition.Namespace == "System.Collections.ObjectModel";
                return definitionAllowed && type.GetGenericArguments().All(IsDrawObjectContentType);
            }
            // The namespace test is an exact match, so types in System.Drawing.Drawing2D (other
            // than PathData) or System.Drawing.Imaging do not pass.
            return type.Assembly == typeof(DrawObject).Assembly
                // A bar code's content: its ZXing options, whose hints map to plain objects.
                || type.Assembly == typeof(ZXing.Common.EncodingOptions).Assembly
                || type == typeof(object)
                || type.IsPrimitive
                || type.IsEnum
                || type == typeof(string)
                || type == typeof(decimal)
                || type == typeof(PathData)
                || type.Namespace == "System.Drawing";
        }

        /// <summary>
        /// 反序列化时只允许 IsDrawObjectContentType 接受的类型，供其他程序集的 TypeNameHandling 设置使用
        /// </summary>
        public sealed class DrawObjectContentBinder : Newtonsoft.Json.Serialization.DefaultSerializationBinder
        {
            /// <summary>
            /// Resolution is left to the default binder and only the resulting type is then
            /// checked, so serializer settings elsewhere that use this binder apply the same
            /// allow-list as the pre-scan in DeserializeDrawObject.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = base.BindToType(assemblyName, typeName);
                // A name the base binder resolves to null is rejected here as well, because the
                // check refuses null.
                if (!IsDrawObjectContentType(type))
                    throw new JsonSerializationException("Type not allowed: " + typeName);
                return type;
            }
        }

        /// <summary>
        /// 对象移动事件
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        /// <param name="pt">鼠标按下的起始点</param>
        public virtual void OnObjectMoving(bool obj, int dx, int dy, Point pt)
        {
            // Raises ObjectMoving with the move flag and the distances; the integer dx and dy are
            // widened into the event's float Dx and Dy.
            if (ObjectMoving != null)
            {
                ObjectMoving(this, new DrawObjectMovingEventArgs() { IsSelectedObject = obj, Dx = dx, Dy = dy });
            }
        }
        /// <summary>
        /// 图元移动事件
        /// </summary>
        public event EventHandler<DrawObjectMovingEventArgs> ObjectMoving;

        #endregion

        #region 属性
        /// <summary>
        /// When true, DrawNetSelection paints NetRectangle as a dotted outline during every paint.
        /// </summary>
        private bool _drawNetRectangle = false;
        /// <summary>
        /// 拖动范围框
        /// </summary>
        public bool DrawNetRectangle
        { get { return _drawNetRectangle; } set { _drawNetRectangle = value; } }

        /// <summary>
        /// 打印机对应信息
        /// </summary>
        public PrinterSerieVO PrinterSerie { get; set; }

        /// <summary>
        /// View zoom read by the paint matrix and by BackTrackMouse; 1 shows the page at model
        /// size. Change it through ZoomScale so GdiHelper and MinimumSize follow.
        /// </summary>
        private float _zoomScale = 1.0f;
        /// <summary>
        /// 缩放比例
        /// </summary>
        public float ZoomScale
        {
            get { return _zoomScale; }
            set
            {
                _zoomScale = value;
                // GdiHelper keeps its own copy of the scale, which the multi-selection outline in
                // Paint and ResizeAndZoomSelectedItems read, so the two values must change
                // together.
                GdiHelper.ZoomScale = _zoomScale;
                // The minimum size grows with the zoom so the control reserves room for the scaled
                // page: BaseWidth 500 and BaseHeight 200 at zoom 1.5 give 750 by 300, truncated to
                // whole pixels.
                MinimumSize = Size.Truncate(new SizeF(BaseWidth * value, BaseHeight * value));
            }
        }

        /// <summary>
        /// 获取当前选择对象的顺序 0为最顶层
        /// </summary>
        /// <returns></returns>
        public int GetSelectedObjectIndex()
        {
            // With nothing selected the result is 0, the same value an object at the top would
            // give, so callers must check the selection themselves before relying on it.
            if (SelectionObjects.Count == 0)
            {
                return 0;
            }
            else
            {
                // SelectionObjects is sorted by Id, so the index returned is that of the selected
                // object with the lowest Id, not necessarily the one selected first.
                return this.ActiveLayer.Graphics.GetChildIndex(SelectionObjects[0]);
            }
        }

        /// <summary>
        /// 判断shift键是不是按下
        /// </summary>
        public bool IsShiftKeyDown
        {
            // Control.ModifierKeys reads the live keyboard state rather than tracking key events,
            // so the answer holds even if Shift went down while another control had focus.
            get { return (Control.ModifierKeys & Keys.Shift) == Keys.Shift; }
        }
        /// <summary>
        /// 判断Ctrl键是不是按下
        /// </summary>
        public bool IsControlKeyDown
        {
            get { return (Control.ModifierKeys & Keys.Control) == Keys.Control; }
        }

        /// <summary>
        /// Angle in degrees applied about the client center both in the paint matrix and in
        /// BackTrackMouse; the two must use the same value, or clicks map to different model points
        /// than the ones drawn.
        /// </summary>
        private float _rotation = 0.0F;

        /// <summary>
        /// 横向平移量
        /// </summary>
        public int PanX = 0;
        /// <summary>
        /// 纵向平移量
        /// </summary>
        public int PanY = 0;



        /// <summary>
        /// Rubber-band rectangle drawn when DrawNetRectangle is set. DrawArea_DoubleClick also
        /// reads it: a non-zero width or height stops the empty-page double-click from starting a
        /// text.
        /// </summary>
        private System.Drawing.RectangleF _netRectangle;
        /// <summary>
        /// 选中对象框
        /// </summary>
        public System.Drawing.RectangleF NetRectangle
        {
            get { return _netRectangle; }
            set { _netRectangle = value; }
        }

        /// <summary>
        /// 图层集合
        /// </summary>
        public Layers TheLayers
        {
            get { return _layers; }
            set { _layers = value; }
        }
        /// <summary>
        /// 激活中的图层
        /// </summary>
        public Layer ActiveLayer
        {
            // Every command in this control reaches objects through this property, so TheLayers
            // must always have an active layer; the constructor's Default layer provides the first
            // one.
            get { return _layers.ActiveLayer; }
        }

        /// <summary>
        /// 选择的对象集合
        /// </summary>
        public System.Collections.Generic.List<DrawObject> SelectionObjects
        {
            get
            {
                // A new list is built on each access and sorted by Id, so callers may change the
                // selection while iterating it, and index 0 is always the selected object with the
                // lowest Id. Code that reads it repeatedly inside a loop rebuilds and re-sorts it
                // every time.
                System.Collections.Generic.List<DrawObject> temp = new System.Collections.Generic.List<DrawObject>();
                foreach (DrawObject drawObject in this.ActiveLayer.Graphics.Selection)
                {
                    temp.Add(drawObject);
                }
                temp = temp.OrderBy(g => g.Id).ToList();
                return temp;
            }
        }

        /// <summary>
        /// 编辑中的图元
        /// </summary>
        public DrawObject EditObject
        {
            get
            {
                // Scans the active layer in order and returns the first DrawText or DrawTable
                // whose InEdit is set. No other object type is ever reported as being edited, and
                // only one is returned even if several are in edit.
                foreach (DrawObject drawObject in this.ActiveLayer.Graphics.Items)
                {
                    if (drawObject is DrawText && (drawObject as DrawText).InEdit)
                        return drawObject;
                    if (drawObject is DrawTable && (drawObject as DrawTable).InEdit)
                        return drawObject;
                }
                return null;
            }
        }

        /// <summary>
        /// 选择的多个对象的矩形框
        /// </summary>
        public System.Drawing.Rectangle? MultiSelectBounds { get; set; }

        /// <summary>
        /// 获取或设置实时多个对象的矩形框
        /// </summary>
        public System.Drawing.Rectangle RealTimeMultiSelectBounds { get; set; }

        /// <summary>
        /// 判断对象是否超出有效范围
        /// </summary>
        public bool IsItemOutOfValidArea()
        {
            // The printable area is grown by 1 on every side as a tolerance, so objects are tested
            // against a rectangle two units wider and taller than the printable area itself.
            RectangleF rect = (RectangleF)PageBackground.PaperAvailableBounds;
            rect.Inflate(1, 1);

            foreach (DrawObject drawObject in this.ActiveLayer.Graphics.Items)
            {
                if (drawObject.IsOutOfRect(rect))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取第一个选择的对象，如果没有为null
        /// </summary>
        public DrawObject FirstSelectionObject
        {
            get
            {
                // Returns the first object in the Selection enumeration order, which is not sorted
                // by Id, so it need not be the same object as SelectionObjects[0].
                foreach (DrawObject drawObject in this.ActiveLayer.Graphics.Selection)
                {
                    return drawObject;
                }
                return null;
            }
        }

        /// <summary>
        /// 获取集合
        /// </summary>
        public List<DrawObject> items
        {
            get
            {
                List<DrawObject> FIles = new List<DrawObject>();
                // The condition re-checks Graphics for null on every pass, so a layer without a
                // collection yields an empty list. The list is a copy, so callers may remove
                // objects from the layer while iterating it.
                for (int i = 0; this.ActiveLayer.Graphics != null && i < this.ActiveLayer.Graphics.Count; i++)
                {
                    FIles.Add(this.ActiveLayer.Graphics[i]);
                }
                return FIles;
            }
        }

        /// <summary>
        /// 设置图元集合
        /// </summary>
        /// <param name="ls"></param>
        public void SetItems(List<DrawObject> ls)
        {
            // Objects go straight into the layer's collection, not through AddNewObject: they keep
            // their current Ids, get no Modified or edit-state handlers, raise no ItemsChanged and
            // add nothing to history.
            this.ActiveLayer.Graphics.Clear();
            if (ls != null)
            {
                foreach (DrawObject drawObject in ls)
                {
                    this.ActiveLayer.Graphics.Add(drawObject);
                }
            }
        }

        /// <summary>
        /// 获取Table类型
        /// </summary>
        /// <returns></returns>
        public DrawTable GetTable()
        {
            // Returns the first table in layer order, or null; any later table is never reached.
            for (int i = 0; i < this.ActiveLayer.Graphics.Count; i++)
            {
                DrawObject drawItem = this.ActiveLayer.Graphics[i];
                if (drawItem is DrawTable)
                {
                    return (DrawTable)drawItem;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取布局名称
        /// </summary>
        /// <returns></returns>
        public string GetObjectName()
        {
            // The first object with a non-empty Name decides the result; an empty string means
            // that no object on the active layer is named.
            for (int i = 0; i < this.ActiveLayer.Graphics.Count; i++)
            {
                DrawObject drawItem = this.ActiveLayer.Graphics[i];
                if (!string.IsNullOrEmpty(drawItem.Name))
                {
                    return drawItem.Name;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取布局
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public DrawObject GetObjectByTypeName(string typeName)
        {
            for (int i = 0; i < this.ActiveLayer.Graphics.Count; i++)
            {
                DrawObject drawItem = this.ActiveLayer.Graphics[i];
                // FullName is compared exactly, so the name must include the namespace, and a
                // subclass of the named type does not match.
                if (drawItem.GetType().FullName.Equals(typeName))
                {
                    return drawItem;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取选择的文本类或者表格中的单元格的文本，如果没有，就创建
        /// </summary>
        public DrawText GetSelectedTextOrCreateOne()
        {
            if (SelectionObjects.Count < 1)
            {
                //创建
                ActiveTool = ToolText;
                // With nothing selected, ToolText is made active and a synthetic left click at
                // control point (90, 90) goes through OnMouseDown, which raises MouseDown and so
                // reaches DrawArea_MouseDown and then the text tool.
                MouseEventArgs par = new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 90, 90, 100);

                OnMouseDown(par);

                // Whatever the text tool holds after that click is returned, so the result depends
                // on ToolText.OnMouseDown having created a text.
                return ToolText.DrawText;
            }
            else
            {
                if (SelectionObjects.Count >= 1)
                {
                    // Only the lowest-Id selected object is examined; if it is neither a DrawText
                    // nor a DrawTable the method returns null, even when other selected objects
                    // are texts.
                    if (SelectionObjects[0] is DrawText)
                    {
                        return SelectionObjects[0] as DrawText;
                    }
                    else if (SelectionObjects[0] is DrawTable)
                    {
                        // For a table, the text of the cell currently in edit is returned rather
                        // than the table.
                        return (SelectionObjects[0] as DrawTable).GetInEditDrawText();
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// 通过模版更新
        /// </summary>
        /// <param name="pageVO"></param>
        public void InitByPageVO(PageVO pageVO)
        {
            // A null page is ignored entirely: no events are raised and nothing is cleared.
            if (pageVO == null) return;
            // Any exception, a rejected "$type" included, ends loading and goes on to the caller.
            // Items added so far stay and Initing is reset, but neither DrawAreaInitialized nor the
            // history reset happens.
            try
            {
                if (this.DrawAreaInitializing != null)
                {
                    this.DrawAreaInitializing(this, new EventArgs());
                }


                // Initing stays true for the whole load and is reset on both the normal and the
                // failing exit.
                this.Initing = true;


                //先设置为总长度 后需调整
                this.CurrentPageVO = pageVO;
                // A page length of 0 is treated as unset and replaced by the current background's
                // tape length; the pageVO object passed in is modified, not copied.
                if (CurrentPageVO.PageLength == 0)
                    CurrentPageVO.PageLength = PageBackground.Model.TapeLength;

                this.PageBackground.Model.TapeLength = this.CurrentPageVO.PageLength;
                // Existing objects are cleared before any item is deserialized, so a failure
                // partway through leaves only the items loaded before it.
                this.ActiveLayer.Graphics.Clear();
                foreach (DrawItemVO drawItemVO in pageVO.Items)
                {
                    // Every item's JSON passes the type scan in DeserializeDrawObject; one
                    // rejected item aborts the whole load.
                    DrawObject drawObject = DeserializeDrawObject(drawItemVO.Json);
                    if (drawObject is DrawArrangeText)
                    {
                        DrawArrangeText tmp123 = drawObject as DrawArrangeText;
                        // Arranged text is passed its own bounds through Zoom, so its content is
                        // recomputed for those bounds after deserialization.
                        tmp123.Zoom(tmp123.Bounds);
                    }
                    // Frames are given direction 0 with their bounds truncated to whole numbers,
                    // so fractional positions are lost on load.
                    if (drawObject is DrawKTFrame)
                    {
                        (drawObject as DrawKTFrame).SetDirection(0, new Rectangle((int)drawObject.Bounds.X, (int)drawObject.Bounds.Y, (int)drawObject.Bounds.Width,
                       (int)drawObject.Bounds.Height));
                    }
                    // The bar code's cached image is cleared before InitBitmap runs, so the bitmap
                    // is rebuilt from the loaded content instead of any image carried in the JSON.
                    if ((drawObject is DrawBarCode))
                    {
                        (drawObject as DrawBarCode)._tmpImage = null;
                        (drawObject as DrawBarCode).InitBitmap();
                    }

                    if (drawObject is DrawDecorativeFrame)
                    {
                        // PaperAvailableBounds is a Rectangle, so this is a copy: a frame wider or
                        // taller than the printable area is shrunk to that area inset by 1 on each
                        // side, and 300 by 100 at (10, 10) becomes 298 by 98 at (11, 11), without
                        // touching the background.
                        var rect = PageBackground.PaperAvailableBounds;
                        if (drawObject.Bounds.Width > rect.Width || drawObject.Bounds.Height > rect.Height)
                        {
                            rect.Inflate(-1, -1);
                            drawObject.ChangeBounds(rect);
                        }
                    }

                    // initFlag true leaves the selection alone, raises no ItemsChanged and drops a
                    // DrawText whose Text has one character or less; the false last argument keeps
                    // the load out of history.
                    AddNewObject(drawObject, true, false);
                }
                this.Initing = false;
                this.Invalidate();
                if (this.DrawAreaInitialized != null)
                {
                    this.DrawAreaInitialized(this, new EventArgs());
                }
                // History is cleared last, after DrawAreaInitialized, so nothing from before the
                // load can be undone into the new page.
                _undoManager.ClearHistory();
            }
            catch (Exception)
            {
                this.Initing = false;
                throw;
            }
        }

        /// <summary>
        /// Raised only after a load completes; a failed load raises DrawAreaInitializing without
        /// this one.
        /// </summary>
        public event ViewEventNormal DrawAreaInitialized;

        /// <summary>
        /// 界面图形尺寸基数
        /// </summary>
        public int BaseWidth { get; set; } = 500;
        /// <summary>
        /// 界面图形尺寸基数
        /// </summary>
        public int BaseHeight { get; set; } = 200;

        /// <summary>
        /// 网格尺寸
        /// </summary>
        public int GridLinesWidth { get; set; }=59;
      

        

        /// <summary>
        /// 底片大小类
        /// </summary>
        public GeneralShape PageBackground
        {
            get { return _paperBackground; }
            set { _paperBackground = value; }
        }

        /// <summary>
        /// Starts as a plain GeneralShape and is replaced by the type named in PageModel whenever
        /// BuildPageBackground succeeds far enough to create it.
        /// </summary>
        private GeneralShape _paperBackground = new GeneralShape(new GeneralModel());


        /// <summary>
        /// 获取实际打印纸显示的宽度
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Rectangle PaperAvailableBounds
        {
            // Returns the background's printable rectangle. As a Rectangle it is a value copy, so
            // Inflate or Offset on the result change only the caller's copy.
            get { return PageBackground.PaperAvailableBounds; }
        }

        private ToolBase _activeTool;

        /// <summary>
        /// 获取或设置当前激活的工具
        /// </summary>
        public ToolBase ActiveTool
        {
            get { return _activeTool; }
            set
            {
                // TextEditEnd is computed before the equality check, so it is updated even when
                // the same tool is assigned again; it is true only for a switch from ToolText to
                // ToolPointer.
                TextEditEnd = _activeTool == ToolText && value == ToolPointer;
                if (_activeTool == value) return;
                if (_activeTool != null)
                {
                    // The outgoing tool's End receives the incoming tool before the field changes,
                    // then the new tool's Active runs; value must not be null, because Active is
                    // called on it.
                    _activeTool.End(value);
                }
                _activeTool = value;
                _activeTool.Active();
                if (ActiveToolChanged != null)
                {
                    ActiveToolChanged(this, new System.EventArgs());
                }
            }
        }

        /// <summary>
        /// text结束编辑
        /// </summary>
        public bool TextEditEnd { get; set; } = false;


        /// <summary>
        /// 指针工具
        /// </summary>
        public ToolPointer ToolPointer
        {
            get { return _toolPointer; }
            set { _toolPointer = value; }
        }
        /// <summary>
        /// 清除选择
        /// </summary>
        public void ClearSelection()
        {
            // Does the same as UnselectAll; neither repaints nor raises ItemSelectedChanged.
            ActiveLayer.Graphics.UnselectAll();
        }
        /// <summary>
        /// 直线工具
        /// </summary>
        public ToolLine ToolLine
        {
            get { return _toolLine; }
            set { _toolLine = value; }
        }
        /// <summary>
        /// 导航线工具
        /// </summary>
        public ToolGuideLine ToolGuideLine
        {
            get { return _toolGuideLine; }
            set { _toolGuideLine = value; }
        }
        /// <summary>
        /// 曲线工具 
        /// </summary>
        public ToolCurve ToolCurve
        {
            get { return _toolCurve; }
            set { _toolCurve = value; }
        }
        /// <summary>
        /// 文字工具
        /// </summary>
        public ToolText ToolText
        {
            get { return _toolText; }
            set { _toolText = value; }
        }

        /// <summary>
        /// 组合文字工具
        /// </summary>
        public ToolBase ToolTextArrangement
        {
            get { return _toolTextArrangement; }
            set { _toolTextArrangement = value; }
        }
        /// <summary>
        /// 创建矩形
        /// </summary>
        public ToolRectangle ToolRectangle
        {
            get { return _toolRectangle; }
            set { _toolRectangle = value; }
        }
        /// <summary>
        /// 圆角距离
        /// </summary>
        public ToolBase ToolRoundRectangle
        {
            get { return _toolRoundRectangle; }
            set { _toolRoundRectangle = value; }
        }
        /// <summary>
        /// 椭圆
        /// </summary>
        public ToolEllipse ToolEllipse
        {
            get { return _toolEllipse; }
            set { _toolEllipse = value; }
        }
        /// <summary>
        /// 填充饼图
        /// </summary>
        public ToolFillPie ToolFillPie
        {
            get { return _toolFillPie; }
            set { _toolFillPie = value; }
        }
        /// <summary>
        /// 多边形
        /// </summary>
        public ToolPolygon ToolPolygon
        {
            get { return _toolPolygon; }
            set { _toolPolygon = value; }
        }
        /// <summary>
        /// 箭头
        /// </summary>
        public ToolArrow ToolArrow
        {
            get { return _toolArrow; }
            set { _toolArrow = value; }
        }
        /// <summary>
        /// 三角形
        /// </summary>
        public ToolTriangle ToolTriangle { get; private set; }
        /// <summary>
        /// 边角切割
        /// </summary>
        public ToolRectangleShear ToolRectangleShear { get; set; }
        /// <summary>
        /// 椭圆边角切割
        /// </summary>
        public ToolEllipseShear ToolEllipseShear { get; set; }
        /// <summary>
        /// 圆形边角切割
        /// </summary>
        public ToolFillPieShear ToolFillPieShear { get; set; }
        /// <summary>
        /// 三角形边角切割
        /// </summary>
        public ToolTriangleShear ToolTriangleShear { get; private set; }
        /// <summary>
        /// 圆角边角切割
        /// </summary>
        public ToolRoundRectangleShear ToolRoundRectangleShear { get; private set; }


        /// <summary>
        /// 默认线条颜色
        /// </summary>
        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; }
        }
        /// <summary>
        /// 默认填充颜色
        /// </summary>
        public Color FillColor
        {
            get { return _fillColor; }
            set { _fillColor = value; }
        }
        /// <summary>
        /// 是否填充
        /// </summary>
        public bool DrawFilled
        {
            get { return _drawFilled; }
            set { _drawFilled = value; }
        }
        /// <summary>
        /// 默认线条宽度
        /// </summary>
        public int LineWidth
        {
            get { return _lineWidth; }
            set { _lineWidth = value; }
        }

        /// <summary>
        /// 鼠标做移动
        /// </summary>
        private bool Panning
        {
            get { return false; }
        }


        /// <summary>
        /// 是否正在初始化
        /// </summary>
        public bool Initing { get; set; } = false;
        /// <summary>
        /// Blocks shortcut handling while a key stays down; set in OnKeyDown and cleared by any
        /// KeyUp.
        /// </summary>
        private bool _hotkeyLocker = false;

        private Color _lineColor = Color.Black;
        private Color _fillColor = Color.Transparent;
        /// <summary>
        /// DrawFilled and LineWidth are the defaults ConvertShape passes when it builds a new
        /// ellipse, rectangle, square, triangle or pie.
        /// </summary>
        private bool _drawFilled = true;
        private int _lineWidth = 1;

        /// <summary>
        /// 获取或设置当前画笔
        /// </summary>
        public Pen CurrentPen
        {
            get { return _currentPen; }
            set { _currentPen = value; }
        }

        private Pen _currentPen;

        /// <summary>
        /// 文本图元默认格式
        /// </summary>
        public FontFormat DefaultFontFormat { get; set; }

        /// <summary>
        /// 填充图元默认格式
        /// </summary>
        public FillFormat DefaultFillFormat { get; set; }

        /// <summary>
        /// 颜色图元默认格式
        /// </summary>
        public ColorFormat DefaultColorFormat { get { return _defaultColorFormat; } set { _defaultColorFormat = value; DefaultColorFormatChanged?.Invoke(this, EventArgs.Empty); } }

        /// <summary>
        /// Copied into _Is690 on every new text and applied to the selection by Command690Line.
        /// </summary>
        public bool Line690 { get; set; }

        /// <summary>
        /// 标签种类
        /// </summary>
        public LabelKindVO LabelKind { get; set; }

        /// <summary>
        /// 底片模型数据
        /// </summary>
        public PageModelData PageModel { get; set; }

        /// <summary>
        /// 当前页面
        /// </summary>
        public PageVO CurrentPageVO { get; private set; }

        /// <summary>
        /// 是否打印预览
        /// </summary>
        public bool IsPrintPreview { get; set; }

        /// <summary>
        /// 页面是否自适应内容
        /// </summary>
        public bool PageAutoSize { get; set; }

        /// <summary>
        /// 10Mils像素数
        /// </summary>
        public float DPI { get; set; } = 8;

        public int AdjustDistance { get; set; } = 5;

        #endregion

        #region 构造
        public DrawArea()
        {
            InitializeComponent();

            // Tools must be created before _activeTool is assigned below, because ToolPointer is
            // still null until InitDrawTools runs.
            InitDrawTools();

            // User painting with optimized double buffering means all drawing happens in
            // DrawArea_Paint on an off-screen buffer, and ResizeRedraw repaints the whole control
            // after every resize.
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.Selectable |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer
                , true);

            _layers = new Layers();
            // The undo manager is given the same Layers instance the control uses, and a layer
            // must exist before ActiveLayer or any command is used.
            _undoManager = new UndoManager(_layers);
            _layers.CreateNewLayer("Default");
            BackColor = DEFAULT_BACKCOLOR;
            // The field is set directly, so no tool's Active runs and ActiveToolChanged is not
            // raised for the initial pointer tool.
            _activeTool = ToolPointer;
            this.ItemsChanged += new ItemsChangedEventHandler(DrawArea_ItemsChanged);
            this.ItemsDoubleChanged += new ItemsDoubleChangedEventHandler(DrawArea_ItemsDoubleChanged);

            // 初始化imc
            try
            {
                // Reading Handle creates the window handle here in the constructor if it does not
                // exist yet.
                m_hImc = Ime32.ImmGetContext(this.Handle);
            }
            catch (Exception)
            {
                // imm32 exists only on Windows; without it the IME context stays zero.
            }
            // Text from every ImeReceiveInput source, typed, composed or pasted, reaches the text
            // tool through this handler.
            this.ImeReceiveInput += new ImeInputEventHandler(OnImeReceiveInput);
            //添加文本与键盘联动
            SetImePickWordWindowDefaultPostion();
        }

        /// <summary>
        /// 初始化绘图工具
        /// </summary>
        private void InitDrawTools()
        {
            // One tool of each kind, each bound to this control; the public setters can replace
            // them later, and ActiveTool compares against whichever instances are current.
            _toolPointer = new ToolPointer(this);
            _toolText = new ToolText(this);
            _toolTextArrangement = new ToolTextArrangement(this);
            _toolLine = new ToolLine(this);
            _toolGuideLine = new ToolGuideLine(this);
            _toolCurve = new ToolCurve(this);
            _toolRectangle = new ToolRectangle(this);
            _toolFillPie = new ToolFillPie(this);
            _toolRoundRectangle = new ToolRoundRectangle(this);
            _toolEllipse = new ToolEllipse(this);
            _toolPolygon = new ToolPolygon(this);
            ToolTriangle = new ToolTriangle(this);
            _toolArrow = new ToolArrow(this);
            ToolRectangleShear = new ToolRectangleShear(this);
            ToolRoundRectangleShear = new ToolRoundRectangleShear(this);
            ToolEllipseShear = new ToolEllipseShear(this);
            ToolFillPieShear = new ToolFillPieShear(this);
            ToolTriangleShear = new ToolTriangleShear(this);
        }
        #endregion

        #region 文字编辑联动

        /// <summary>
        /// IME context for this window, or zero when the constructor could not obtain it;
        /// WM_IME_SETCONTEXT re-attaches it only when it is non-zero.
        /// </summary>
        private nint m_hImc;
        /// <summary>
        /// 新增元素
        /// </summary>
        private void DrawArea_ItemsDoubleChanged(object sender, EventArgs e)
        {
        }

        private void DrawArea_ItemsChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 获取绘制对象的左右的距离
        /// </summary>
        /// <returns></returns>
        public float GetByDrawObjectsBoundsLength()
        {
            // availableArea is false, so every object counts, not only those inside the printable
            // area.
            RectangleF rf = this.GetDrawObjectsBounds(false);

            // The length runs from 0 to the far edge, not across the objects only. Rightmost edge
            // 203 at DPI 8 gives 25.375, rounded to 25.4; a vertical page uses the bottom edge
            // instead.
            float width = (float)((rf.X + rf.Width) / this.DPI);
            float height = (float)((rf.Y + rf.Height) / this.DPI);

            float first = PageBackground.Orientation == Orientation.Horizontal ? width : height;
            first = (float)Math.Round(first, 1);
            return first;
        }

        /// <summary>
        /// 获取所有图元的外接矩形框
        /// </summary>
        /// <returns></returns>
        public RectangleF GetCablePortBounds()
        {
            // Union of every object's bounds on the active layer; unlike GetDrawObjectsBounds,
            // zero-width or zero-height objects are added without being widened to 1.
            using (GraphicsPath path = new GraphicsPath())
            {
                for (int i = 0; i < this.ActiveLayer.Graphics.Count; i++)
                {
                    DrawObject drawObject = this.ActiveLayer.Graphics[i];
                    path.AddRectangle(drawObject.Bounds);
                }
                return path.GetBounds();
            }
        }

        /// <summary>
        /// 输入文本更新
        /// </summary>
        private void OnImeReceiveInput(object sender, ImeReceiveEventArgs e)
        {
            if (_activeTool is ToolText)
            {
                var toolText = (ToolText)_activeTool;
                string str = e.InputStr;
                // Acts only while the text tool is active. An empty string skips insertion but
                // still moves the composition window to the caret.
                if (!string.IsNullOrEmpty(str))
                {
                    toolText.HandleInputStr(str);
                }
                // The composition window goes to the top-right of the character at the caret,
                // offset by the pan; CharIndex must be a valid index into CharacterAttributes.
                var rect = toolText.DrawText.CharacterAttributes[toolText.DrawText.BlinkCursorPos.CharIndex].Bounds;
                Point pos = new Point((int)rect.Right, (int)rect.Top);
                SetImePickWordWindowPostion(this.PanX + pos.X, this.PanY + pos.Y);
            }
        }
        #endregion

        #region 底片
        /// <summary>
        /// 给底片赋值
        /// </summary>
        public void BuildPageBackground(bool isFalse = false)
        {
            // Any exception, from a missing PrinterSerie to a class name that does not resolve, is
            // swallowed, so a failed build leaves whatever state had been reached and raises no
            // PageBackgroundModified.
            try
            {
                // Without PageModel nothing is rebuilt and no event is raised.
                if (this.PageModel == null)
                    return;
                // The names are made assembly-qualified with Vellevia.LibCore, so both types are
                // looked up in that assembly.
                System.Type type1 = System.Type.GetType(this.PageModel.ModelClass + ",Vellevia.LibCore");
                System.Type type2 = System.Type.GetType(this.PageModel.ShapeClass + ",Vellevia.LibCore");
                // ModelJson is read as the ModelClass type and cast, so ModelClass must name
                // GeneralModel or a subclass of it.
                var model = (GeneralModel)JsonConvert.DeserializeObject(this.PageModel.ModelJson, type1);
                // Page length is reconciled with the model only once a page has been loaded.
                if (CurrentPageVO is not null)
                {
                    //ktp打印机时读取标签的实际尺寸，文档需要
                    if (CheckMaterial(model))
                    {
                        // For variable-length paper these four printer series take the length from
                        // the model, and the others keep the page's length and write it into the
                        // model; fixed-size paper always takes the model's length.
                        if (PrinterSerie.PrinterSerie == PrinterSeries.T50Pro || PrinterSerie.PrinterSerie == PrinterSeries.T50Plus || PrinterSerie.PrinterSerie == PrinterSeries.T50S || PrinterSerie.PrinterSerie == PrinterSeries.T80Pro)
                        {
                            // The cast truncates: a tape length of 25.9 becomes a page length of
                            // 25.
                            CurrentPageVO.PageLength = (int)model.TapeLength;
                        }
                        else
                        {
                            model.TapeLength = CurrentPageVO.PageLength;
                        }
                    }
                    else
                    {
                        CurrentPageVO.PageLength = (int)model.TapeLength;
                    }
                }

                var orientation = model.Orientation;
                // The shape type must have a public constructor taking the model; the previous
                // background object is replaced, not updated.
                this._paperBackground = (GeneralShape)Activator.CreateInstance(type2, new object[] { model });
                // Border holes are shown only for the LCP series and are switched off for every
                // other series.
                this._paperBackground.ShowBorderHole = this.PrinterSerie.PrinterSerie == PrinterSeries.LCP;
                if (PrinterSerie.PrinterSerie == PrinterSeries.T80Pro)
                {
                    // For T80Pro each padding is raised to at least 1.5 while larger values are
                    // kept: padding 0.5 becomes 1.5 and 2 stays 2.
                    this._paperBackground.Padding.Left = Math.Max(_paperBackground.Padding.Left, 1.5f);
                    this._paperBackground.Padding.Top = Math.Max(_paperBackground.Padding.Top, 1.5f);
                    this._paperBackground.Padding.Right = Math.Max(_paperBackground.Padding.Right, 1.5f);
                    this._paperBackground.Padding.Bottom = Math.Max(_paperBackground.Padding.Bottom, 1.5f);
                }
                // DPI, orientation and direction are copied onto the new shape before InitPage
                // runs.
                this._paperBackground.DPI = this.DPI;
                this._paperBackground.Orientation = orientation;
                this._paperBackground.Direction = model.PaperDirection;
                this._paperBackground.InitPage();
                // UpdateAreaSize also pushes the new printable area into every object on the
                // active layer.
                this.UpdateAreaSize();
                if (PageBackgroundModified != null)
                {
                    PageBackgroundModified(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 标签类型是否为可变长度（连续纸等）
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool CheckMaterial(GeneralModel model)
        {
            // The nine paper types listed count as variable-length; any other paper type returns
            // false.
            bool isVariableLength = false;
            if (model.PaperType == PaperType.Tube
                 || model.PaperType == PaperType.Continuous
                 || model.PaperType == PaperType.ContinuousHole
                 || model.PaperType == PaperType.ReflectLight
                 || model.PaperType == PaperType.LaminatedWrapContinuous
                 || model.PaperType == PaperType.LaminatedAluminum
                 || model.PaperType == PaperType.MarkerTap
                 || model.PaperType == PaperType.ShrinkTube
                 || model.PaperType == PaperType.BoxShrinkTube_4_8
                )
            {
                isVariableLength = true;
            }
            return isVariableLength;
        }
        /// <summary>
        /// 自适应内容宽度
        /// </summary>
        public void AutoAdjustPage()
        {
            // Runs only with PageAutoSize on and one of the same nine variable-length paper types
            // that CheckMaterial lists; otherwise the page length is left as it is.
            if (PageAutoSize
                && (this.PageBackground.Model.PaperType == PaperType.Tube
                 || this.PageBackground.Model.PaperType == PaperType.Continuous
                 || this.PageBackground.Model.PaperType == PaperType.ContinuousHole
                 || this.PageBackground.Model.PaperType == PaperType.ReflectLight
                 || this.PageBackground.Model.PaperType == PaperType.LaminatedWrapContinuous
                 || this.PageBackground.Model.PaperType == PaperType.LaminatedAluminum
                 || this.PageBackground.Model.PaperType == PaperType.MarkerTap
                 || this.PageBackground.Model.PaperType == PaperType.ShrinkTube
                 || this.PageBackground.Model.PaperType == PaperType.BoxShrinkTube_4_8)
            )
            {
                float first = GetByDrawObjectsBoundsLength();
                // For the TP, TP2000 and LP series the content length never goes below 6.
                if (PrinterSerie.PrinterSerie == PrinterSeries.TP || PrinterSerie.PrinterSerie == PrinterSeries.TP2000 || PrinterSerie.PrinterSerie == PrinterSeries.LP)
                {
                    if (first < 6)
                        first = 6;
                }
                // The tape length is the content length plus the right padding: content reaching
                // 25.4 with padding 2 gives 27.4.
                this.PageBackground.Model.TapeLength = first + PageBackground.Padding.Right;
                // RefreshPageBackground re-lays out the page and resizes the control before the
                // repaint is scheduled.
                this.RefreshPageBackground();
                this.Invalidate();
            }
        }
        /// <summary>
        /// 刷新底片
        /// </summary>
        public void RefreshPageBackground()
        {
            // Unlike BuildPageBackground, the existing shape object is kept and only its layout is
            // recomputed.
            this._paperBackground.InitPage();
            this.UpdateAreaSize();
            if (PageBackgroundModified != null)
            {
                PageBackgroundModified(this, new EventArgs());
            }
        }

        private void UpdateAreaSize()
        {
            Rectangle rect = _paperBackground.PaperBounds;
            // The control's base size is the paper plus a margin of 200 in each direction: paper
            // 400 by 120 gives 600 by 320.
            BaseWidth = rect.Width + 200;
            BaseHeight = rect.Height + 200;
            // MinimumSize must be set on the UI thread, so a call from another thread is
            // marshalled with Invoke, which waits until the UI thread has run it.
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    MinimumSize = new Size(BaseWidth, BaseHeight);
                }));
            }
            else
            {
                // Zoom is not applied here; the ZoomScale setter applies it the next time it is
                // assigned.
                MinimumSize = new Size(BaseWidth, BaseHeight);
            }

            // Only the first object is compared; if it already matches, no object is updated, so
            // all objects are expected to hold the same printable area.
            if (items != null && items.Count > 0 && items[0].PaperAvailableBounds != PaperAvailableBounds)
            {
                foreach (DrawObject drawObject in items)
                {
                    drawObject.PaperAvailableBounds = PaperAvailableBounds;
                }
            }
        }
        #endregion

        #region 输入法
        protected override void WndProc(ref Message m)
        {
            try
            {
                // IME handling runs before the default processing and its exceptions are
                // swallowed; base.WndProc runs in finally, so every message still reaches normal
                // Windows Forms handling.
                HandleImeInput(ref m);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// 设置输入法选字窗口的位置
        /// </summary>
        /// <param name="x">窗口所在X坐标</param>
        /// <param name="y">窗口所在Y坐标</param>
        public void SetImePickWordWindowPostion(int x, int y)
        {
            // Passes the stored IME context and this window's handle to ImeHelper with the given
            // position.
            ImeHelper.ImmSetCompositionWindow(m_hImc, this.Handle, x, y);
        }


        /// <summary>
        /// 设置时输入法选字窗口初始化位置，一般只要执行此函数即可，最好在构造函数中执行。
        /// </summary>
        public void SetImePickWordWindowDefaultPostion()
        {
            // Called from the constructor, where Width and Height are still the initial size, so
            // the window starts at the center of that size.
            this.SetImePickWordWindowPostion(this.Width / 2, this.Height / 2);
        }

        /// <summary>
        /// 设置输入法文字样式，可根据需要扩展此函数传入字体名称及大小等参数，
        /// 或者直接传入一个Font对象。
        /// </summary>
        public void ImmSetCompositionFont()
        {
            // Only with the text tool active: the composition font is matched to the edited text's
            // family and size, then the window moves to the caret in the same way as in
            // OnImeReceiveInput.
            if (_activeTool is ToolText)
            {
                var toolText = (ToolText)_activeTool;
                // The Font is needed only to fill the LOGFONT and is disposed immediately after.
                using (Font font = new Font(toolText.DrawText.FontFormat.FontFamily, (float)(toolText.DrawText.FontSize), FontStyle.Regular))
                {
                    Ime32.LOGFONT lf = new Ime32.LOGFONT();
                    lf.lfPitchAndFamily = 49;
                    font.ToLogFont(lf);
                    ImeHelper.ImmSetCompositionFont(m_hImc, this.Handle, lf);
                }
                var rect = toolText.DrawText.CharacterAttributes[toolText.DrawText.BlinkCursorPos.CharIndex].Bounds;
                Point pos = new Point((int)(rect.Right), (int)(rect.Top));
                this.SetImePickWordWindowPostion(this.PanX + pos.X, this.PanY + pos.Y);
            }
        }

        /// <summary>
        /// 判断是否有元素有可用面积位于层显示区域（AvailableBounds）内
        /// </summary>
        /// <returns></returns>
        public bool HasItemInAvailableBounds()
        {
            for (int i = 0; i < this.ActiveLayer.Graphics.Count; i++)
            {
                DrawObject drawObject = this.ActiveLayer.Graphics[i];
                // Bounds are rounded to whole numbers first. Rectangle.IntersectsWith needs a real
                // overlap, so an object that only touches the printable edge does not count.
                if (this.PaperAvailableBounds.IntersectsWith(Rectangle.Round(drawObject.Bounds)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only inspects messages and raises ImeReceiveInput; it never marks a message handled, so
        /// WndProc passes every message on afterwards.
        /// </summary>
        private void HandleImeInput(ref Message m)
        {
            uint imeMessage = 0;
            string st = string.Empty;
            switch (m.Msg)
            {
                case Ime32.WM_IME_SETCONTEXT:
                    // When WParam is 1 and a context exists, the stored context is attached to
                    // this window again.
                    if (m.WParam.ToInt32() == 1 && m_hImc != IntPtr.Zero)
                    {
                        Ime32.ImmAssociateContext(this.Handle, m_hImc);
                    }
                    break;

                case Ime32.WM_CHAR:
                    if (m.LParam.ToInt32() != 1)
                    {
                        // Messages whose LParam is not 1 are turned into a KeyEventArgs that
                        // combines the character code in WParam with the current modifier keys.
                        KeyEventArgs e = new KeyEventArgs((Keys)((int)m.WParam | (int)Control.ModifierKeys));
                        // Casting KeyData to char keeps only its low 16 bits; the modifier flags
                        // lie above them and drop out, so 'a' with Shift held still gives 'a'.
                        char ctrl_c = (char)(int)e.KeyData;
                        // A character code of 22 is dropped without being raised.
                        if (ctrl_c == (char)22)
                        {
                            return;
                        }
                        imeMessage = (uint)m.WParam.ToInt32();
                        st = ctrl_c.ToString();
                        if (ImeReceiveInput != null)
                        {
                            ImeReceiveInput(this, new ImeReceiveEventArgs(st));
                        }
                    }
                    else if (m.WParam.ToInt32() == 1)
                    {
                        // With an LParam of 1, only a WParam of 1 under the Chinese language
                        // setting is raised, as the character with code 1.
                        if (MultiLanguage.DefaultLanguage == "Chinese")
                        {
                            imeMessage = (uint)m.WParam.ToInt32();
                            st = ((char)imeMessage).ToString();
                            if (ImeReceiveInput != null)
                            {
                                ImeReceiveInput(this, new ImeReceiveEventArgs(st));
                            }
                        }
                    }
                    break;
                case Ime32.WM_KEYFIRST:
                    //获取字符
                    break;
                case Ime32.WM_IME_CHAR://组合完成输出字符
                    // Composed characters from WM_IME_CHAR are raised only when running as the
                    // Hangul editor package and only if the character is Korean; other packages
                    // receive IME text when composition ends.
                    if (ShareMemery.PackageName == ShareMemery.PackageName_HangulEditor)
                    {
                        imeMessage = (uint)m.WParam.ToInt32();
                        st = ((char)imeMessage).ToString();
                        if (HangulInputHelper.IsKoreanCharacter(st))
                        {
                            if (ImeReceiveInput != null)
                            {
                                ImeReceiveInput(this, new ImeReceiveEventArgs(st));
                            }
                        }
                    }
                    break;
                case 269: // WM_IME_STARTCOMPOSITION，IME开始组合
                    if (ShareMemery.PackageName == ShareMemery.PackageName_HangulEditor)//判断韩文
                    {
                        // The composition font is set as composition starts, so the IME shows its
                        // candidate text in the edited text's font.
                        ImmSetCompositionFont();
                    }
                    break;
                case 270: // WM_IME_ENDCOMPOSITION，组合结束读取结果串
                    // Outside the Hangul editor, the finished composition is read in one piece
                    // when composition ends.
                    if (ShareMemery.PackageName != ShareMemery.PackageName_HangulEditor)
                    {
                        // 2048 = GCS_RESULTSTR
                        int strLen = Ime32.ImmGetCompositionStringW(m_hImc, 2048, null, 0);
                        // The first call, with a null buffer, returns the result size in bytes,
                        // which sizes the buffer for the second call; a result of length zero is
                        // raised as an empty string.
                        byte[] inputStr = new byte[strLen];
                        Ime32.ImmGetCompositionStringW(m_hImc, 2048, inputStr, strLen);
                        // The bytes are UTF-16, two per code unit, so Encoding.Unicode turns them
                        // back into the composed string.
                        st = Encoding.Unicode.GetString(inputStr);
                        if (ImeReceiveInput != null)
                        {
                            ImeReceiveInput(this, new ImeReceiveEventArgs(st));
                        }
                    }
                    break;
            }
        }
        #endregion

        #region 剪贴板
        /// <summary>
        /// 处理剪贴板输入
        /// </summary>
        /// <param name="p">粘贴起始点 地址考虑图层的移动</param>
        public void HandleClipboardInput(System.Drawing.Point p)
        {
            try
            {
                // Every exception in this method is swallowed, so a failing paste stops wherever
                // it failed without telling the caller.
                IDataObject iData = Clipboard.GetDataObject();
                // Text takes priority over a bitmap, and both over the control's own format, so
                // data carrying several formats is pasted as the first one found.
                if (iData.GetDataPresent(DataFormats.Text) | iData.GetDataPresent(DataFormats.UnicodeText))
                {
                    // The data is read as Unicode text even when only the plain Text format was
                    // announced.
                    string str = (string)iData.GetData(DataFormats.UnicodeText);
                    //多选等情况
                    if (string.IsNullOrEmpty(str))
                        return;
                    // While a text or table is in edit, the pasted string is passed through
                    // ImeReceiveInput as if it had been typed.
                    DrawObject drawObject = EditObject;
                    if (drawObject != null)
                    {
                        if (ImeReceiveInput != null)
                        {
                            ImeReceiveInput(this, new ImeReceiveEventArgs(str));
                        }
                    }
                    else
                    {
                        // Cable-port paste applies when the first selected object is a cable port,
                        // or is bound to a cell while some cable port exists on the page.
                        if (FirstSelectionObject != null && (FirstSelectionObject.GetType() == typeof(DrawCablePort) || (!string.IsNullOrEmpty(FirstSelectionObject.CellKey) && this.items.Exists(g => g is DrawCablePort))))
                        {
                            // The selected object's position limits the cells used: only cells at
                            // or right of its X and at or below its Y are filled, each limit
                            // applying only when positive.
                            int x = (int)FirstSelectionObject.X;
                            int y = (int)FirstSelectionObject.Y;
                            // Rows 0 to 2 are collected separately, so a paste can fill at most
                            // three rows of cells; further lines are ignored.
                            List<CableCell> row0Cells = GetCableCells(0, x, y);
                            List<CableCell> row1Cells = GetCableCells(1, x, y);
                            List<CableCell> row2Cells = GetCableCells(2, x, y);
                            List<string> row0Values = new List<string>();
                            List<string> row1Values = new List<string>();
                            List<string> row2Values = new List<string>();
                            string[] strArray = null;
                            // Windows line breaks are tried first, plain LF otherwise; a trailing
                            // break produces an empty final line, which becomes an empty row.
                            if (str.Contains("\r\n"))
                            {
                                strArray = str.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                            }
                            else
                            {
                                strArray = str.Split(new string[] { "\n" }, StringSplitOptions.None);
                            }
                            if (strArray == null) return;
                            if (strArray.Count() > 0)
                            {
                                // Values within a line are separated by tabs; an empty line
                                // becomes an empty list rather than a list holding one empty
                                // value.
                                row0Values = strArray[0].Split('\t').ToList();
                                if (row0Values.Count == 1 && string.IsNullOrEmpty(row0Values[0]))
                                {
                                    row0Values.Clear();
                                }
                            }
                            if (strArray.Count() > 1)
                            {
                                row1Values = strArray[1].Split('\t').ToList();
                                if (row1Values.Count == 1 && string.IsNullOrEmpty(row1Values[0]))
                                {
                                    row1Values.Clear();
                                }
                            }
                            if (strArray.Count() > 2)
                            {
                                row2Values = strArray[2].Split('\t').ToList();
                                if (row2Values.Count == 1 && string.IsNullOrEmpty(row2Values[0]))
                                {
                                    row2Values.Clear();
                                }
                            }
                            // When no row 0 cells are in range, pasted rows move down one: with
                            // "a\tb\nc" row 1 gets a and b and row 2 gets c. A missing row 1 then
                            // moves what row 1 holds into row 2.
                            if (row0Cells.Count == 0)
                            {
                                row2Values = row1Values;
                                row1Values = row0Values;
                            }
                            if (row1Cells.Count == 0)
                            {
                                row2Values = row1Values;
                            }
                            // Object events are suppressed while cells are filled;
                            // DrawObject.IgnoreEvent is reset after all three rows.
                            DrawObject.IgnoreEvent = true;
                            // Only as many values as there are cells are used; extra values in a
                            // row are ignored.
                            for (int i = 0; i < row0Values.Count; i++)
                            {
                                if (row0Cells.Count > i)
                                {
                                    Rectangle bounds = new Rectangle(row0Cells[i].Bounds.X, row0Cells[i].Bounds.Y, row0Cells[i].Bounds.Width, row0Cells[i].Bounds.Height);
                                    // A cell's text is found by CellKey. An existing text is
                                    // rewritten and fitted to the cell, or deleted when the pasted
                                    // value is empty.
                                    DrawObject cellItem = GetDrawObjectByCellKey(row0Cells[i].Key);

                                    if (cellItem != null && cellItem is DrawText)
                                    {
                                        if (!string.IsNullOrEmpty(row0Values[i]))
                                        {
                                            (cellItem as DrawText).InitText(row0Values[i]);
                                            (cellItem as DrawText).ChangeBounds(bounds);
                                            (cellItem as DrawText).BuildCharacterAttributes();
                                        }
                                        else
                                        {
                                            this.DeleteDrawObject(cellItem);
                                        }
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(row0Values[i]))
                                        {
                                            // A non-empty value with no text yet creates one in
                                            // the cell's rectangle, marked IsCell and bound to the
                                            // cell through CellKey.
                                            cellItem = AddNewDrawText(bounds, row0Values[i]);
                                            (cellItem as DrawText).FitBounds = true;
                                            (cellItem as DrawText).FitFontSize = true;//避免文本区域显示不全部                                     
                                            (cellItem as DrawText).IsCell = true;
                                            cellItem.CellKey = row0Cells[i].Key;
                                        }
                                    }
                                }
                            }
                            // Rows 1 and 2 follow exactly the same rules as row 0, each against
                            // its own filtered cells.
                            for (int i = 0; i < row1Values.Count; i++)
                            {
                                if (row1Cells.Count > i)
                                {
                                    Rectangle bounds = new Rectangle(row1Cells[i].Bounds.X, row1Cells[i].Bounds.Y, row1Cells[i].Bounds.Width, row1Cells[i].Bounds.Height);
                                    DrawObject cellItem = GetDrawObjectByCellKey(row1Cells[i].Key);
                                    if (cellItem != null && cellItem is DrawText)
                                    {
                                        if (!string.IsNullOrEmpty(row1Values[i]))
                                        {
                                            (cellItem as DrawText).InitText(row1Values[i]);
                                            (cellItem as DrawText).ChangeBounds(bounds);
                                            (cellItem as DrawText).BuildCharacterAttributes();
                                        }
                                        else
                                        {
                                            this.DeleteDrawObject(cellItem);
                                        }
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(row1Values[i]))
                                        {
                                            cellItem = AddNewDrawText(bounds, row1Values[i]);
                                            (cellItem as DrawText).FitBounds = true;
                                            (cellItem as DrawText).FitFontSize = true;//避免文本区域显示不全部                                     
                                            (cellItem as DrawText).IsCell = true;
                                            cellItem.CellKey = row1Cells[i].Key;
                                        }

                                    }
                                }
                            }
                            // Row 2 values here may come from row 1 or row 0 after the shifting
                            // above.
                            for (int i = 0; i < row2Values.Count; i++)
                            {
                                if (row2Cells.Count > i)
                                {
                                    Rectangle bounds = new Rectangle(row2Cells[i].Bounds.X, row2Cells[i].Bounds.Y, row2Cells[i].Bounds.Width, row2Cells[i].Bounds.Height);
                                    DrawObject cellItem = GetDrawObjectByCellKey(row2Cells[i].Key);

                                    if (cellItem != null && cellItem is DrawText)
                                    {
                                        if (!string.IsNullOrEmpty(row2Values[i]))
                                        {
                                            (cellItem as DrawText).InitText(row2Values[i]);
                                            (cellItem as DrawText).ChangeBounds(bounds);
                                            (cellItem as DrawText).BuildCharacterAttributes();
                                        }
                                        else
                                        {
                                            this.DeleteDrawObject(cellItem);
                                        }
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(row2Values[i]))
                                        {
                                            cellItem = AddNewDrawText(bounds, row2Values[i]);
                                            (cellItem as DrawText).FitBounds = true;
                                            (cellItem as DrawText).FitFontSize = true;//避免文本区域显示不全部                                     
                                            (cellItem as DrawText).IsCell = true;
                                            cellItem.CellKey = row2Cells[i].Key;
                                        }
                                    }
                                }
                            }
                            // The first Invalidate runs while events are still suppressed and the
                            // second after they are restored; both only schedule a repaint.
                            this.Invalidate();
                            DrawObject.IgnoreEvent = false;
                            this.Invalidate();
                        }
                        else
                        {
                            // Any other text becomes a new text object spanning the whole
                            // printable area, left-aligned and vertically centered, with its font
                            // size fitted and its bounds fixed.
                            DrawText dt = AddNewDrawText(new System.Drawing.Rectangle(
                                       this.PaperAvailableBounds.Location.X, this.PaperAvailableBounds.Location.Y, this.PaperAvailableBounds.Width, this.PaperAvailableBounds.Height)); //新标签还是信号端子区域 新标签不判断无效区域
                            System.Drawing.PointF offset = System.Drawing.Point.Empty;
                            dt.FontFormat.HorizontalAlignment = HorizontalAlignment.Left;
                            dt.FontFormat.VerticalAlignment = VerticalAlignment.Middle;
                            dt.FitFontSize = true;
                            dt.FitBounds = false;
                            string tmp = str;
                            // Line endings are reduced to LF and one trailing LF is removed:
                            // "ab\r\ncd\r\n" becomes "ab\ncd", and a lone "\r\n" becomes empty.
                            tmp = tmp.Replace("\r\n", "\n");
                            if (tmp.Substring(tmp.Length - 1, 1).Equals("\n"))
                            {
                                tmp = tmp.Substring(0, tmp.Length - 1);
                            }
                            dt.InitText(tmp);
                            dt.BuildCharacterAttributes();
                            // offset is (0, 0), which equals PointF.Empty, so AutoAdjust places
                            // the text beside or below the existing objects instead of shifting
                            // it.
                            AutoAdjust(dt, offset);
                            dt.ApplyChanged();
                            this.Invalidate();
                        }
                    }

                }
                else if (iData.GetDataPresent(DataFormats.Bitmap))
                {
                    // A bitmap on the clipboard becomes an image object built from the bytes of
                    // the clipboard image.
                    var pictureObj = new DrawImage(CommonUtil.BitmapToBytes(Clipboard.GetImage()));
                    this.AddNewObject(pictureObj, false, true);
                    this.AddCommandToHistory(new CommandAdd(pictureObj));
                    this.Invalidate();
                }
                else if (iData.GetDataPresent(CLIPBOARD_USERPRESENTKEY))
                {
                    var dataObj = iData.GetData(CLIPBOARD_USERPRESENTKEY);
                    string objJson = (string)dataObj;
                    // The outer list is read with default settings, which ignore type names; each
                    // item's Json then passes the type scan in DeserializeDrawObject.
                    var drawItemVOs = JsonConvert.DeserializeObject<List<DrawItemVO>>(objJson);
                    List<DrawObject> newDrawItems = new List<DrawObject>();
                    DrawObject drawItem1 = this.EditObject;
                    //文本编辑中
                    if (drawItem1 != null)
                    {
                        // While editing, only the first copied item is used, and only its text is
                        // inserted: a DrawText's Text or, for a table, the text of its cell in
                        // edit.
                        if (drawItemVOs != null && drawItemVOs.Count > 0)
                        {
                            DrawObject drawObject = DeserializeDrawObject(drawItemVOs[0].Json);
                            if (drawObject is DrawText)
                            {
                                var imeReceiveInput = this.ImeReceiveInput;
                                // If no handler is attached to ImeReceiveInput, the code continues
                                // to the normal object paste below.
                                if (imeReceiveInput != null)
                                {
                                    imeReceiveInput(this, new ImeReceiveEventArgs((drawObject as DrawText).Text));
                                    return;
                                }
                            }
                            else if (drawObject is DrawTable)
                            {
                                //输入法会有问题
                                var imeReceiveInput = this.ImeReceiveInput;
                                if (imeReceiveInput != null)
                                {
                                    imeReceiveInput(this, new ImeReceiveEventArgs((drawObject as DrawTable).GetInEditDrawText().Text));
                                    return;
                                }
                            }
                        }
                    }
                    // Pasted objects replace the current selection.
                    this.ClearSelection();
                    DrawObject.IgnoreEvent = true;
                    var tempList = new List<DrawObject>();
                    foreach (DrawItemVO drawItemVO1 in drawItemVOs)
                    {
                        // Every item is deserialized before any is added, so a rejected item ends
                        // the paste with nothing added to the page.
                        tempList.Add(DeserializeDrawObject(drawItemVO1.Json));
                    }

                    // The copied group's bounds are computed while the objects are not yet on the
                    // page.
                    var rect1 = GetDrawObjectsBounds(tempList);
                    // With several items and no target point, the offset is the group's own right
                    // edge: items spanning X 10 to 60 each move 60 right. A single item gets
                    // offset 0, which AutoAdjust treats as finding a free place.
                    float xval = drawItemVOs.Count > 1 ? rect1.Right : 0;
                    float yval = 0f;
                    // A target point overrides this and becomes the group's new top-left corner.
                    if (p != System.Drawing.Point.Empty)
                    {
                        xval = p.X;
                        yval = p.Y;
                    }

                    // The horizontal target is clamped to the printable area's right edge.
                    if (xval > this.PaperAvailableBounds.Right)
                    {
                        xval = this.PaperAvailableBounds.Right;
                    }

                    var offset = new System.Drawing.PointF(xval, yval);
                    foreach (DrawObject drawItem in tempList)
                    {
                        // initFlag true leaves the selection alone and skips a DrawText with one
                        // character or less, though that object is still positioned and selected
                        // below; a CommandAdd is recorded for each item.
                        this.AddNewObject(drawItem, true, true);
                        // Relative layout is kept: with the group at (10, 20), an item at (30, 20)
                        // and target (100, 50), the item lands at (120, 50).
                        if (p != System.Drawing.Point.Empty)
                            drawItem.ChangeBounds(new System.Drawing.RectangleF(offset.X + (drawItem.X - rect1.X),
                                                                                offset.Y + (drawItem.Y - rect1.Y),
                                                                                drawItem.Bounds.Width, drawItem.Bounds.Height));
                        else
                        {
                            // Without a target, AutoAdjust shifts each item by the offset, or
                            // finds a place for it when the offset is zero.
                            this.AutoAdjust(drawItem, offset);
                        }
                        newDrawItems.Add(drawItem);
                        // Arranged text and bar codes are refreshed after being positioned, so
                        // their content matches the new bounds.
                        if (drawItem is DrawArrangeText)
                            drawItem.ApplyChanged();
                        if (drawItem is DrawBarCode)
                            (drawItem as DrawBarCode).InitBitmap();
                    }

                    // Events are restored before the pasted objects are selected.
                    DrawObject.IgnoreEvent = false;
                    foreach (DrawObject drawObject1 in newDrawItems)
                    {
                        drawObject1.Selected = true;
                    }
                    this.Invalidate();
                }
            }
            catch (Exception e)
            {
            }
        }

        public void FillDrawCablePort(DrawCablePort drawCablePort, List<string> oldCellKeys = null)
        {
            if (drawCablePort == null) return;

            // Keeps one DrawText per cable cell, matched by CellKey: the port's cells and texts
            // are rebuilt, each cell's text is created, updated or deleted to match, and texts for
            // keys in oldCellKeys that the port no longer has are deleted.
            drawCablePort.BuildCells();

            drawCablePort.BuildCellText();

            List<CableCell> dataCells = drawCablePort.CableCells;

            // A port without cells leaves existing texts untouched, including those listed in
            // oldCellKeys.
            if (dataCells == null || dataCells.Count == 0) return;

            for (int i = 0; i < dataCells.Count; i++)
            {
                Rectangle bounds = new Rectangle(dataCells[i].Bounds.X, dataCells[i].Bounds.Y, dataCells[i].Bounds.Width, dataCells[i].Bounds.Height);
                DrawObject drawObject = GetDrawObjectByCellKey(dataCells[i].Key);
                // A non-empty cell text updates or creates its text; an empty one deletes the
                // existing text, and only DrawText objects are ever touched.
                if (!string.IsNullOrEmpty(dataCells[i].Text))
                {
                    if (drawObject != null && drawObject is DrawText)
                    {
                        (drawObject as DrawText).InitText(dataCells[i].Text);
                        (drawObject as DrawText).ChangeBounds(bounds);
                        (drawObject as DrawText).BuildCharacterAttributes();
                    }
                    else
                    {
                        drawObject = AddNewDrawText(bounds, dataCells[i].Text);
                        (drawObject as DrawText).FitBounds = true;
                        (drawObject as DrawText).FitFontSize = true; //避免文本区域显示不全部
                        (drawObject as DrawText).IsCell = true;
                        drawObject.CellKey = dataCells[i].Key;
                    }
                }
                else
                {
                    if (drawObject != null && drawObject is DrawText)
                    {
                        this.DeleteDrawObject(drawObject);
                    }
                }
            }

            // Keys that disappeared are found by comparing oldCellKeys with the port's new cell
            // keys.
            if (oldCellKeys != null && oldCellKeys.Count > 0)
            {
                var rCells = dataCells.Select(g => g.Key).ToList();
                foreach (var old in oldCellKeys)
                {
                    if(!rCells.Contains(old))
                    {
                        var drawItem = GetDrawObjectByCellKey(old);
                        if(drawItem!=null && drawItem is DrawText)
                        {
                            this.DeleteDrawObject(drawItem);
                        }
                    }
                }
            }

        }

        private List<CableCell> GetCableCells(int rowNum, int x = 0, int y = 0)
        {
            // Collects matching cells from every cable port on the page, in layer order. x and y
            // are lower limits on a cell's left and top, applied only when positive, so 0 means no
            // limit.
            var listCells = new List<CableCell>();
            foreach (var item in this.items)
            {
                if (item is DrawCablePort)
                {
                    var tmps = ((DrawCablePort)item).CableCells.Where(g => g.RowNum == rowNum);

                    if (x > 0)
                        tmps = tmps.Where(g => g.Bounds.X >= x);
                    if (y > 0)
                        tmps = tmps.Where(g => g.Bounds.Y >= y);
                    if (tmps.Count() > 0)
                        listCells.AddRange(tmps);
                }
            }
            return listCells;
        }

        /// <summary>
        /// 自动调整偏移
        /// </summary>
        /// <param name="drawItem"></param>
        /// <param name="offset"></param>
        public void AutoAdjust(DrawObject drawItem, System.Drawing.PointF offset)
        {
            // On a page with more than 100 objects nothing is moved, not even by a given offset.
            if (this.ActiveLayer.Graphics.Count > 100)
                return;
            // A non-zero offset is a plain shift: (60, 0) moves an object at (10, 5) to (70, 5).
            if (offset != System.Drawing.PointF.Empty)
            {
                drawItem.ChangeBounds(new System.Drawing.RectangleF(
                offset.X + drawItem.X,
                offset.Y + drawItem.Y,
                drawItem.Bounds.Width, drawItem.Bounds.Height));
                return;
            }
            // The other objects' combined bounds, inside the printable area or not, are the
            // reference for placement.
            RectangleF group1 = this.GetDrawObjectsBounds(false, drawItem);
            //超长 字符或者表格
            if (_paperBackground.Model.TapeLength > 20)
            {
                // On tape longer than 20 a table goes to the right of the others, at its own
                // current height.
                if (drawItem is DrawTable)
                {
                    //表格 横向追加
                    drawItem.ChangeBounds(new System.Drawing.RectangleF(group1.Right, drawItem.Bounds.Y,
                       drawItem.Bounds.Width, drawItem.Bounds.Height));
                    return;
                }
                // Other objects are first set below the others at their left edge with SetBounds,
                // then tested against the printable area.
                drawItem.SetBounds(new System.Drawing.RectangleF(group1.X, group1.Bottom,
                       drawItem.Bounds.Width, drawItem.Bounds.Height));
                //超出 有效范围判断
                if (drawItem.IsOutOfRect(PaperAvailableBounds))
                {
                    // If that does not fit, the object goes right of the others, at their top,
                    // with X clamped to the printable right edge: others ending at 80 on a page
                    // ending at 70 give X 70.
                    drawItem.ChangeBounds(new System.Drawing.RectangleF(Math.Min(PaperAvailableBounds.Right, group1.Right), group1.Y,
                           drawItem.Bounds.Width, drawItem.Bounds.Height));
                }
                else
                {
                    drawItem.ChangeBounds(new System.Drawing.RectangleF(group1.X, group1.Bottom,
                     drawItem.Bounds.Width, drawItem.Bounds.Height));
                }
            }
            else
            {
                // On tape of 20 or less the object always goes right of the others, clamped the
                // same way.
                drawItem.ChangeBounds(new System.Drawing.RectangleF(Math.Min(PaperAvailableBounds.Right, group1.Right), group1.Y,
                           drawItem.Bounds.Width, drawItem.Bounds.Height));
            }
        }
        #endregion

        #region 点测试
        /// <summary>
        /// 获取点测试的图元
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public DrawObject HitTest(Point pt, Type type)
        {
            // Candidates come from HitTest(pt, false), which already leaves out locked objects, in
            // layer order; the first one that matches wins.
            List<DrawObject> drawObjects = HitTest(pt, false);
            if (drawObjects != null && drawObjects.Count > 0)
            {
                for (int i = 0; i < drawObjects.Count; i++)
                {
                    DrawObject drawObject = drawObjects[i];
                    if (drawObject.Locked)
                    {
                        continue;
                    }
                    // Asking for a DrawText over a table returns the table's cell text under the
                    // point and clears the table's cell selection first; a cable does the same
                    // without clearing.
                    if (drawObject is DrawTable && type.Equals(typeof(DrawText)))
                    {
                        DrawTable drawTable = drawObject as DrawTable;
                        drawTable.ClearCellSelection();
                        return drawTable.HitTestObject(pt);
                    }
                    else if (drawObject is DrawCable && type.Equals(typeof(DrawText)))
                    {
                        DrawCable DrawCable = drawObject as DrawCable;
                        return DrawCable.HitTestObject(pt);
                    }
                    else
                    {
                        // Other objects must be exactly of the requested type; subclasses do not
                        // match.
                        if (drawObject.GetType().Equals(type))
                        {
                            return drawObject;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取点测试的图元
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="blnscale">zone缩放影响</param>
        /// <returns></returns>
        public List<DrawObject> HitTest(Point pt, bool blnscale=true)
        {
            Point pt1 = new Point(pt.X,pt.Y);

            // Returns every unlocked object whose Contains accepts the point, in layer order; the
            // point is not transformed here.
            List<DrawObject> onHitTestObjs = new List<DrawObject>();
            for (int i = 0; i < this.ActiveLayer.Graphics.Count; i++)
            {
                DrawObject drawObject = this.ActiveLayer.Graphics[i];
                // 包含坐标  且非锁定的图元
                if (drawObject.Contains(pt1) && !drawObject.Locked)
                {
                    // 包含测试的图元集合
                    onHitTestObjs.Add(drawObject);
                }
            }
            return onHitTestObjs;
        }
        #endregion

        #region 键盘
        /// <summary>
        /// 按键切换工具
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Arrow keys are handled before the lock check, so holding one repeats the 2-unit move
            // on every auto-repeated KeyDown.
            base.OnKeyDown(e);

            HandleKeyDown(e);

            // Shortcuts fire once per physical press. The lock is set after the first KeyDown of a
            // key other than Ctrl or Shift and cleared only on KeyUp, so holding Ctrl+Z undoes one
            // step.
            if (_hotkeyLocker)
            {
                return;
            }

            HandleKeyPress(e);

            // Ctrl and Shift alone do not take the lock, so pressing Ctrl and then Z still lets
            // the Z press through.
            if (e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.ShiftKey)
                _hotkeyLocker = true;

            // The tool hears about Shift only when no other key holds the lock; KeyData then
            // equals ShiftKey plus the Shift modifier.
            if (e.KeyData == (Keys.ShiftKey | Keys.Shift))
            {
                _activeTool.OnShiftKeyDown();
            }
        }
        /// <summary>
        /// 按键弹起
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // ShiftUp goes to the tool only for a bare Shift release.
            if (e.KeyData == Keys.ShiftKey)
            {
                _activeTool.ShiftUp();
            }
            // Any key release, not only the one that set the lock, clears it.
            _hotkeyLocker = false;
        }

        /// <summary>
        /// 按键处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Every command key reaches the active tool before normal processing; the base result
            // is returned, so the key is not consumed here.
            _activeTool.HandleCmdKey(keyData);
            // Backspace or Delete deletes the selection only under the pointer tool, so under the
            // text tool they do not delete objects.
            if ((keyData == Keys.Back || keyData == Keys.Delete) && ActiveTool == ToolPointer)
            {
                this.CommandDelete();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// 按下键
        /// </summary>
        public void HandleKeyDown(KeyEventArgs e)
        {
            // Each arrow moves the selection 2 units, and each press becomes its own undo step.
            if (e.KeyCode == Keys.Up)
            {
                this.CommandUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                this.CommandDown();
            }
            if (e.KeyCode == Keys.Left)
            {
                this.CommandLeft();
            }
            if (e.KeyCode == Keys.Right)
            {
                this.CommandRight();
            }
        }

        /// <summary>
        /// 快捷键处理
        /// </summary>
        public void HandleKeyPress(KeyEventArgs e)
        {
            // Shortcuts are tested independently: Ctrl+G groups and Ctrl+Shift+G ungroups.
            if (e.KeyCode == Keys.Escape)
            {
                this.CommandEscape();
            }
            if (e.KeyCode == Keys.A && e.Control)
            {
                this.CommandSelectAll();
            }
            if (e.KeyCode == Keys.Z && e.Control)
            {
                this.CommandUndo();
            }
            if (e.KeyCode == Keys.Y && e.Control)
            {
                this.CommandRedo();
            }
            if (e.KeyCode == Keys.G && e.Control && !e.Shift)
            {
                this.CommandGroup();
            }
            if (e.KeyCode == Keys.G && e.Control && e.Shift)
            {
                this.CommandUnGroup();
            }
        }
        #endregion

        #region 移动旋转缩放
        /// <summary>
        /// 向上
        /// </summary>
        public void CommandUp()
        {
            bool somethingSelected = false;
            // The snapshot is taken before any object moves; NewState completes it afterwards, and
            // it joins history only if something was selected.
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                // Moving clears IsCenterY, so the object no longer counts as vertically centered.
                drawObject.IsCenterY = false;
                // Moves up by 2 units: Y 30 becomes 28. Nothing keeps the object on the page.
                var rectf = new RectangleF(new PointF(drawObject.Bounds.X, drawObject.Bounds.Y - 2), drawObject.Bounds.Size);

                drawObject.ChangeBounds(rectf);
                somethingSelected = true;

            }
            // With nothing selected no history entry is added, no event is raised and nothing
            // repaints.
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 向下
        /// </summary>
        public void CommandDown()
        {
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                drawObject.IsCenterY = false;
                // Same as CommandUp, 2 units down.
                var rectf = new System.Drawing.RectangleF(new PointF(drawObject.Bounds.X, drawObject.Bounds.Y + 2), drawObject.Bounds.Size);

                drawObject.ChangeBounds(rectf);
                somethingSelected = true;

            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 向左
        /// </summary>
        public void CommandLeft()
        {
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                // Horizontal moves clear IsCenterX instead of IsCenterY.
                drawObject.IsCenterX = false;
                var rectf = new System.Drawing.RectangleF(new PointF(drawObject.Bounds.X - 2, drawObject.Bounds.Y), drawObject.Bounds.Size);

                drawObject.ChangeBounds(rectf);
                somethingSelected = true;

            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 向右
        /// </summary>
        public void CommandRight()
        {
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                drawObject.IsCenterX = false;
                // Same as CommandLeft, 2 units right.
                var rectf = new System.Drawing.RectangleF(new PointF(drawObject.Bounds.X + 2, drawObject.Bounds.Y), drawObject.Bounds.Size);

                drawObject.ChangeBounds(rectf);
                somethingSelected = true;

            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 逆时针90度
        /// </summary>
        public void CommandRotateLeft()
        {
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                // Arranged text and decorative frames are never rotated.
                if (drawObject is DrawArrangeText || drawObject is DrawDecorativeFrame)
                {
                    continue;
                }
                // Subtracts 90 from the angle's integer value and wraps below 0 to 270: 0 becomes
                // 270 and 180 becomes 90.
                int rotation = (int)drawObject.RotationAngle - 90;
                if (rotation < 0) rotation = 270;
                if (rotation > 270) rotation = 0;

                drawObject.ChangeRotationAngle((RotationAngle)rotation);
                somethingSelected = true;

            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 顺时针90度
        /// </summary>
        public void CommandRotateRight()
        {
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                if (drawObject is DrawArrangeText || drawObject is DrawDecorativeFrame)
                {
                    continue;
                }
                // Locked objects keep their rotation.
                if (drawObject.Locked)
                {
                    continue;
                }
                // Adds 90 and wraps above 270 to 0: 270 becomes 0 and 90 becomes 180.
                int rotation = (int)drawObject.RotationAngle + 90;
                if (rotation < 0) rotation = 270;
                if (rotation > 270) rotation = 0;

                drawObject.ChangeRotationAngle((RotationAngle)rotation);
                somethingSelected = true;

            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 旋转
        /// </summary>
        /// <param name="rotation"></param>
        public void CommandRotate(RotationAngle rotation)
        {
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                // Sets the given angle on every selected object, including arranged text, frames
                // and locked objects.
                drawObject.ChangeRotationAngle(rotation);
                somethingSelected = true;

            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 横向追加
        /// </summary>
        /// <param name="drawObject"></param>
        public void AutoSetLocation(DrawObject drawObject)
        {
            // Places the object at the printable left edge just below the lowest object inside the
            // printable area: objects ending at Y 80 put it at Y 80.
            System.Drawing.RectangleF col1 = this.GetDrawObjectsBounds();
            float maxLocationY = col1.Y + col1.Height;
            System.Drawing.RectangleF newBounds = new System.Drawing.RectangleF(
               new System.Drawing.PointF(PaperAvailableBounds.X, maxLocationY), drawObject.Bounds.Size);
            drawObject.ChangeBounds(newBounds);
        }

        public void AutoSetLocation(RectangleF rf, DrawObject drawObject)
        {
            // Only objects lying inside rf count; the new object goes at rf's left edge just below
            // their lowest bottom.
            System.Drawing.RectangleF col1 = rf;
            GraphicsPath path = new GraphicsPath();
            for (int i = 0; i < this.ActiveLayer.Graphics.Count; i++)
            {
                DrawObject drawObject1 = this.ActiveLayer.Graphics[i];
                // DrawHelper.BoundsInRectangle decides which objects count as inside rf.
                if (!DrawHelper.BoundsInRectangle(drawObject1.Bounds, col1))
                {
                    continue;
                }
                path.AddRectangle(drawObject1.Bounds);
            }
            System.Drawing.RectangleF collectionBounds;
            collectionBounds = path.GetBounds();
            float maxLocationY = collectionBounds.Y + collectionBounds.Height;

            System.Drawing.RectangleF newBounds = new System.Drawing.RectangleF(new System.Drawing.PointF(rf.X, maxLocationY), drawObject.Bounds.Size);
            drawObject.ChangeBounds(newBounds);
        }
        /// <summary>
        /// 增大尺寸
        /// </summary>
        public void CommandZoomIn()
        {
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                // Text gets FitBounds true and FitFontSize false, and is skipped once its font
                // size reaches the largest FontSizeOptions entry; an empty FontSizeOptions makes
                // Max throw.
                if (drawObject is DrawText)
                {
                    (drawObject as DrawText).FitBounds = true;
                    (drawObject as DrawText).FitFontSize = false;
                    if ((drawObject as DrawText).FontSize >= FontSizeOptions.Max())
                    {
                        continue;
                    }
                }

                // Bounds are truncated to whole numbers first, so fractions are lost on every
                // step.
                var rect = Rectangle.Truncate(drawObject.Bounds);
                // Grows by 10% of the size on each side around the center: 100 by 50 at (10, 10)
                // becomes 120 by 60 at (0, 5). Sizes below 10 truncate the step to 0.
                rect.Inflate((int)(rect.Width * 0.1f), (int)(rect.Height * 0.1f));
                drawObject.ChangeBounds(rect);

                somethingSelected = true;

            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }


        /// <summary>
        /// 减小尺寸
        /// </summary>
        public void CommandZoomOut()
        {
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                if (drawObject is DrawText)
                {
                    (drawObject as DrawText).FitBounds = true;
                    (drawObject as DrawText).FitFontSize = false;
                    // Text stops shrinking at the smallest FontSizeOptions entry.
                    if ((drawObject as DrawText).FontSize <= FontSizeOptions.Min())
                    {
                        continue;
                    }
                }

                var rect = Rectangle.Truncate(drawObject.Bounds);
                // Shrinks by 10% on each side: 100 by 50 at (10, 10) becomes 80 by 40 at (20, 15).
                rect.Inflate(-(int)(rect.Width * 0.1f), -(int)(rect.Height * 0.1f));
                drawObject.ChangeBounds(rect);
                somethingSelected = true;


            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        #endregion

        #region 相对标签对齐
        /// <summary>
        /// 顶端对齐
        /// </summary>
        public void CommandPaperAlginTop()
        {
            // With a cable port selected on a horizontal page nothing moves.
            if (this.SelectionObjects.Exists(g => g is DrawCablePort) && this.PageBackground.Orientation == Orientation.Horizontal)
                return;
            var rect = this.PaperAvailableBounds;
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                somethingSelected = true;
                RectangleF rect1;
                // A line moves as a whole so its upper endpoint lands on the printable top:
                // endpoints at Y 30 and 50 with top 10 move to 10 and 30.
                if (drawObject is DrawLine line)
                {
                    float newCenterY1 = rect.Y;
                    float dY1 = System.Math.Min(line.StartPoint.Y, line.EndPoint.Y);
                    float dY =newCenterY1-  dY1;
                    line.StartPoint = new PointF(line.StartPoint.X, line.StartPoint.Y + dY);
                    line.EndPoint = new PointF(line.EndPoint.X, line.EndPoint.Y + dY);
                    line.Invalidate();
                }
                else
                {
                    rect1 = drawObject.Bounds;
                    // Objects bound to a cell keep their place here; they follow their cable port
                    // below.
                    if (string.IsNullOrEmpty(drawObject.CellKey))
                    {
                        if (!(drawObject is DrawText))
                        {
                            // Non-text objects sit one pen width below the edge, text exactly on
                            // it: top 10 and pen 2 give Y 12.
                            rect1.Y = rect.Y + drawObject.PenWidth;
                        }
                        else
                        {
                            rect1.Y = rect.Y;
                        }
                        drawObject.IsCenterY = false;
                        drawObject.ChangeBounds(rect1);
                    }

                    // A moved cable port rebuilds its cells and moves each cell's text to the new
                    // cell bounds, keeping port and texts together.
                    if (drawObject is DrawCablePort)
                    {
                        (drawObject as DrawCablePort).BuildCells();
                        foreach (var cell in (drawObject as DrawCablePort).CableCells)
                        {
                            var drawItem = GetDrawObjectByCellKey(cell.Key);
                            if (drawItem != null)
                            {
                                drawItem.ChangeBounds(cell.Bounds);
                            }
                        }
                    }

                }
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 垂直居中
        /// </summary>
        public void CommandPaperAlginMiddle()
        {
            // Refused for auto-sized vertical pages and for cable ports on vertical pages.
            if (PageAutoSize && PageBackground.Orientation == Orientation.Vertical)
                return;
            if (this.SelectionObjects.Exists(g => g is DrawCablePort) && this.PageBackground.Orientation == Orientation.Vertical)
                return;
            var rect = this.PaperAvailableBounds;
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                somethingSelected = true;
                if (drawObject is DrawLine line)
                {
                    // A line's midpoint moves to the printable area's vertical center.
                    float newCenterY = rect.Y + rect.Height / 2.0F;
                    float oldCenterY = (line.StartPoint.Y + line.EndPoint.Y) / 2.0F;
                    float dY = newCenterY - oldCenterY;
                    line.StartPoint = new PointF(line.StartPoint.X, line.StartPoint.Y + dY);
                    line.EndPoint = new PointF(line.EndPoint.X, line.EndPoint.Y + dY);
                    line.Invalidate();
                }
                else
                {
                    if (string.IsNullOrEmpty(drawObject.CellKey))
                    {
                        // A text without a known printable area receives the current one first.
                        if (drawObject is DrawText && drawObject.PaperAvailableBounds.Height == 0)
                        {
                            drawObject.PaperAvailableBounds = PaperAvailableBounds;
                        }
                        int lw = 0;
                        if (drawObject is DrawTable)
                        {
                            // Tables shift down by half their line weight, truncated to a whole
                            // number.
                            lw = (int)drawObject.FillFormat.LineWeight.Value / 2;
                        }
                        RectangleF rect1 = drawObject.Bounds;
                        // rect is a Rectangle, so rect.Height / 2 divides whole numbers: top 10,
                        // height 101 and object height 30 give 10 + 50 - 15 = 45.
                        rect1.Y = rect.Y + lw + rect.Height / 2 - rect1.Height / 2.0F;
                        // IsCenterY marks the object as centered; an arrow-key move clears it
                        // again.
                        drawObject.IsCenterY = true;
                        drawObject.ChangeBounds(rect1);
                    }

                    if (drawObject is DrawCablePort)
                    {
                        (drawObject as DrawCablePort).BuildCells();
                        foreach (var cell in (drawObject as DrawCablePort).CableCells)
                        {
                            var drawItem = GetDrawObjectByCellKey(cell.Key);
                            if (drawItem != null)
                            {
                                drawItem.ChangeBounds(cell.Bounds);
                            }
                        }
                    }
                }
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 底部对齐
        /// </summary>
        public void CommandPaperAlginBottom()
        {
            // Refused for auto-sized vertical pages and whenever a cable port is selected.
            if (PageAutoSize && PageBackground.Orientation == Orientation.Vertical)
                return;
            if (this.SelectionObjects.Exists(g => g is DrawCablePort))
                return;
            var rect = this.PaperAvailableBounds;
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                somethingSelected = true;
                RectangleF rect1;
                if (drawObject is DrawLine line)
                {
                    // The lower endpoint plus half the pen width lands on the bottom: bottom 110,
                    // endpoints at 40 and 60 and pen 4 move the line by 48, to 88 and 108.
                    float newCenterY1 = rect.Y + rect.Height;
                    float dY1 = System.Math.Max(line.StartPoint.Y, line.EndPoint.Y);
                    //topleft数据二次偏移
                    float dY1_1 = dY1 + line.PenWidth / 2.0F;
                    float dY1_2 = newCenterY1 - dY1_1;

                    line.StartPoint = new PointF(line.StartPoint.X, line.StartPoint.Y + dY1_2);
                    line.EndPoint = new PointF(line.EndPoint.X, line.EndPoint.Y + dY1_2);
                    line.Invalidate();
                }
                else
                {
                    rect1 = drawObject.Bounds;

                    if (!(drawObject is DrawText))
                    {
                        // Non-text objects end one pen width above the bottom edge; text ends on
                        // it.
                        rect1.Y = rect.Y + rect.Height - rect1.Height - drawObject.PenWidth;
                    }
                    else
                    {
                        rect1.Y = rect.Y + rect.Height - rect1.Height;
                    }
                    drawObject.IsCenterY = false;
                    drawObject.ChangeBounds(rect1);
                }
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 左对齐
        /// </summary>
        public void CommandPaperAlginLeft()
        {
            // An empty selection returns here; items.Min needs at least one element.
            var items = this.SelectionObjects;
            if (items.Count == 0) return;//修复单机用表格编辑文字，另一标签会选中表格的标签表格
            var rect = PaperAvailableBounds;

            // offset is how far the leftmost selected object sits right of the printable edge,
            // truncated: leftmost X 30.7 with edge 10 gives 20.
            int offset = (int)(items.Min(g => g.X) - rect.X);
            // With a cable port in the selection every object shifts by the same offset, keeping
            // their layout; otherwise each object goes to the edge separately.
            var isItemsExistColumn = items.Exists(g => g is DrawCablePort);

            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in items)
            {
                somethingSelected = true;
                RectangleF rect1;
                if (drawObject is DrawLine line)
                {
                    // A line's leftmost endpoint lands on the edge in either mode.
                    float dx = rect.X - System.Math.Min(line.StartPoint.X, line.EndPoint.X);
                    line.StartPoint = new PointF(line.StartPoint.X + dx, line.StartPoint.Y);
                    line.EndPoint = new PointF(line.EndPoint.X + dx, line.EndPoint.Y);
                    line.Invalidate();
                }
                else
                {
                    rect1 = drawObject.Bounds;
                    if (isItemsExistColumn)
                    {
                        if (!(drawObject is DrawText))
                        {
                            // Subtracting offset - PenWidth shifts by the offset and adds the pen
                            // width back: X 50, offset 20 and pen 2 give 32.
                            rect1.X -= offset - drawObject.PenWidth;
                        }
                        else
                        {
                            rect1.X -= offset;
                        }
                    }
                    else
                    {
                        if (!(drawObject is DrawText))
                        {
                            rect1.X = rect.X + drawObject.PenWidth;
                        }
                        else
                        {
                            rect1.X = rect.X;
                        }
                    }

                    drawObject.IsCenterX = false;
                    drawObject.ChangeBounds(rect1);
                }

            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 水平居中
        /// </summary>
        public void CommandPaperAlginCenter()
        {
            // Refused for auto-sized horizontal pages and for cable ports on horizontal pages.
            if (PageAutoSize && PageBackground.Orientation == Orientation.Horizontal)
                return;
            if (this.SelectionObjects.Exists(g => g is DrawCablePort) && this.PageBackground.Orientation == Orientation.Horizontal)
                return;
            var rect = this.PaperAvailableBounds;
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                somethingSelected = true;
                if (drawObject is DrawLine line)
                {
                    float newCenterX = rect.X + rect.Width / 2.0F;
                    float oldCenterX = (line.StartPoint.X + line.EndPoint.X) / 2.0F;
                    float dX = newCenterX - oldCenterX;
                    line.StartPoint = new PointF(line.StartPoint.X + dX, line.StartPoint.Y);
                    line.EndPoint = new PointF(line.EndPoint.X + dX, line.EndPoint.Y);
                    line.Invalidate();
                }
                else
                {
                    if (string.IsNullOrEmpty(drawObject.CellKey))
                    {
                        if (drawObject is DrawText && drawObject.PaperAvailableBounds.Width == 0)
                        {
                            drawObject.PaperAvailableBounds = PaperAvailableBounds;
                        }
                        int lw = 0;
                        if (drawObject is DrawTable)
                        {
                            lw = (int)drawObject.FillFormat.LineWeight.Value / 2;
                        }
                        RectangleF rect1 = drawObject.Bounds;
                        // Whole-number halving as in vertical centering, plus a table's half line
                        // weight: left 10, width 200 and a 50-wide object give 10 + 100 - 25 = 85.
                        rect1.X = lw + rect.X + rect.Width / 2 - rect1.Width / 2.0F;
                        // IsCenterX is kept only when the object's own printable width equals the
                        // current one.
                        drawObject.IsCenterX = drawObject.PaperAvailableBounds.Width == rect.Width;
                        drawObject.ChangeBounds(rect1);
                    }

                    if (drawObject is DrawCablePort)
                    {
                        (drawObject as DrawCablePort).BuildCells();
                        foreach (var cell in (drawObject as DrawCablePort).CableCells)
                        {
                            var drawItem = GetDrawObjectByCellKey(cell.Key);
                            if (drawItem != null)
                            {
                                drawItem.ChangeBounds(cell.Bounds);
                            }
                        }
                    }
                }
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 右对齐
        /// </summary>
        public void CommandPaperAlginRight()
        {
            // Refused for auto-sized horizontal pages and whenever a cable port is selected.
            if (PageAutoSize && PageBackground.Orientation == Orientation.Horizontal)
                return;
            if (this.SelectionObjects.Exists(g => g is DrawCablePort))
                return;
            var rect = this.PaperAvailableBounds;
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                somethingSelected = true;
                RectangleF rect1;
                if (drawObject is DrawLine line)
                {
                    float newCenterX1 = rect.X + rect.Width;
                    // A line's rightmost endpoint lands on the right edge; its pen width is not
                    // considered.
                    float dX1 = System.Math.Max(line.StartPoint.X, line.EndPoint.X);
                    float dX1_1 = newCenterX1 - dX1;

                    line.StartPoint = new PointF(line.StartPoint.X + dX1_1, line.StartPoint.Y);
                    line.EndPoint = new PointF(line.EndPoint.X + dX1_1, line.EndPoint.Y);
                    line.Invalidate();
                }
                else
                {
                    rect1 = drawObject.Bounds;
                    // Other objects end exactly at the right edge, without pen width.
                    rect1.X = rect.X + rect.Width - rect1.Width;
                    drawObject.IsCenterX = false;
                    drawObject.ChangeBounds(rect1);
                }
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取当前页json数据
        /// </summary>
        /// <returns></returns>
        public string GetModelJson()
        {
            try
            {
                // The live model is modified, not a copy, so the orientation and any derived
                // length remain after the call.
                var model = this.PageBackground.Model;
                model.Orientation = PageBackground.Orientation;
                if (model.PaperType == PaperType.Continuous)
                {
                    // For continuous paper with no tape length, the length is derived from the
                    // paper width: width 200 at DPI 8 gives 25.
                    model.TapeLength = model.TapeLength == 0 ? PageBackground.PaperWidth / DPI : model.TapeLength;
                    model.Orientation = PageBackground.Orientation;


                }
                return JsonConvert.SerializeObject(model);
            }
            catch (Exception ex)
            {
            }
            // Any failure during serialization yields an empty string instead of an exception.
            return string.Empty;
        }
        #endregion

        #region 矢量方式

        /// <summary>
        /// 已选择矩形框
        /// </summary>
        public Rectangle GetSelectedObjectsBounds()
        {
            // Lines with zero or negative width or height are counted as 1 unit thick, so they
            // still widen the union.
            using (GraphicsPath tmpPath = new GraphicsPath())
            {
                foreach (DrawObject drawObject in this.SelectionObjects)
                {
                    if (drawObject is DrawLine)
                    {
                        tmpPath.AddRectangle(new RectangleF(drawObject.Bounds.X, drawObject.Bounds.Y, drawObject.Bounds.Width <= 0 ? 1 : drawObject.Bounds.Width,
                            drawObject.Bounds.Height <= 0 ? 1 : drawObject.Bounds.Height));
                    }
                    else
                    {
                        tmpPath.AddRectangle(drawObject.Bounds);
                    }

                }
                // Truncation drops fractions toward zero: 10.8 becomes 10.
                return System.Drawing.Rectangle.Truncate(tmpPath.GetBounds());
            }
        }

        /// <summary>
        /// 计算出选择对象的最小矩形框
        /// </summary>
        /// <returns></returns>
        public Rectangle CalcSelectedObjectsBounds()
        {
            // Unlike the path-based helpers, lines get no minimum size and each edge is handled
            // separately.
            if (SelectionObjects.Count == 0)
            {
                return Rectangle.Empty;
            }

            bool anySelected = false;
            int left = int.MaxValue;
            int top = int.MaxValue;
            int right = int.MinValue;
            int bottom = int.MinValue;

            foreach (DrawObject obj in this.ActiveLayer.Graphics.Selection)
            {

                RectangleF bounds = obj.Bounds;
                // Each edge is cast to int as it is compared, so fractions are dropped while the
                // edges are gathered.
                left = (int)System.Math.Min(left, bounds.Left);
                top = (int)System.Math.Min(top, bounds.Top);
                right = (int)System.Math.Max(right, bounds.Right);
                bottom = (int)System.Math.Max(bottom, bounds.Bottom);
                anySelected = true;
            }

            return anySelected ? Rectangle.FromLTRB(left, top, right, bottom) : Rectangle.Empty;
        }

        /// <summary>
        /// 检测鼠标是否点中了矩形编辑框
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public int HitTestRectangle(Point point, int cornerSize = 8)
        {
            // Returns 1 when the point lies in a square twice cornerSize wide centered on the
            // selection's bottom-right corner, otherwise 0.
            if (SelectionObjects.Count < 1)
            {
                return 0;
            }
            Rectangle rect = CalcSelectedObjectsBounds();

            // With corner (200, 100) and cornerSize 8 the square spans (192, 92) to (208, 108); at
            // zoom 1 with no pan, Paint draws its handle over the same square.
            var controlRect = new Rectangle(rect.Right - cornerSize, rect.Bottom - cornerSize, cornerSize * 2, cornerSize * 2);
            if (controlRect.Contains(point))
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// 获取图元集合的矩形框
        /// </summary>
        /// <param name="drawObjects"></param>
        /// <returns></returns>
        public Rectangle GetDrawObjectsBounds(List<DrawObject> drawObjects)
        {
            // Same union as GetSelectedObjectsBounds for any list; HandleClipboardInput uses it on
            // objects not yet on the page.
            using (GraphicsPath tmpPath = new GraphicsPath())
            {
                foreach (DrawObject drawObject in drawObjects)
                {
                    if (drawObject is DrawLine)
                    {
                        tmpPath.AddRectangle(new RectangleF(drawObject.Bounds.X, drawObject.Bounds.Y, drawObject.Bounds.Width <= 0 ? 1 : drawObject.Bounds.Width,
                            drawObject.Bounds.Height <= 0 ? 1 : drawObject.Bounds.Height));
                    }
                    else
                    {
                        tmpPath.AddRectangle(drawObject.Bounds);
                    }
                }
                return System.Drawing.Rectangle.Truncate(tmpPath.GetBounds());
            }

        }

        /// <summary>
        /// 已选择矩形框 带小数
        /// </summary>
        public RectangleF GetSelectedObjectsBoundF()
        {
            // Keeps fractions, which centering between objects needs for exact halves.
            using (GraphicsPath tmpPath = new GraphicsPath())
            {
                foreach (DrawObject drawObject in this.SelectionObjects)
                {
                    if (drawObject is DrawLine)
                    {
                        tmpPath.AddRectangle(new RectangleF(drawObject.Bounds.X, drawObject.Bounds.Y, drawObject.Bounds.Width <= 0 ? 1 : drawObject.Bounds.Width,
                            drawObject.Bounds.Height <= 0 ? 1 : drawObject.Bounds.Height));
                    }
                    else
                    {
                        tmpPath.AddRectangle(drawObject.Bounds);
                    }

                }
                return tmpPath.GetBounds();
            }
        }

        /// <summary>
        /// 获取所有图元的矩形框
        /// </summary>
        /// <param name="availableArea">是否考虑标签有效区域</param>
        /// <returns></returns>
        public RectangleF GetDrawObjectsBounds(bool availableArea = true, DrawObject drawObject = null)
        {
            // Union of the active layer's objects, optionally leaving out one object by Id and,
            // when availableArea is true, any object that BoundsInRectangle does not place inside
            // the printable area.
            var rect = PaperAvailableBounds;
            using (GraphicsPath path = new GraphicsPath())
            {
                for (int i = 0; i < this.ActiveLayer.Graphics.Count; i++)
                {
                    DrawObject drawObject1 = this.ActiveLayer.Graphics[i];
                    // Objects are compared by Id rather than by reference.
                    if (drawObject != null && drawObject1.Id.Equals(drawObject.Id))
                    {
                        continue;
                    }
                    if (availableArea && !DrawHelper.BoundsInRectangle(drawObject1.Bounds, rect))
                    {
                        continue;
                    }
                    // Zero-size objects count as at least 1 unit in each direction.
                    if (drawObject1.Bounds.Width > 0 && drawObject1.Bounds.Height > 0)
                        path.AddRectangle(drawObject1.Bounds);
                    else
                    {
                        path.AddRectangle(new RectangleF(drawObject1.Bounds.X, drawObject1.Bounds.Y, System.Math.Max(1, drawObject1.Bounds.Width),
                           System.Math.Max(1, drawObject1.Bounds.Height)));
                    }
                }
                return path.GetBounds();
            }
        }
        #endregion

        #region 菜单--统一调用--下面是菜单不用调用的;和菜单维度相同 全部权限图元

        /// <summary>
        /// 顶端对齐
        /// </summary>
        public void CommandAlginTop()
        {
            // A selection containing a cable port is never aligned here; a single object is
            // aligned to the page instead.
            if (this.SelectionObjects.Exists(g => g is DrawCablePort))
                return;
            if (this.SelectionObjects.Count == 1)
            {
                CommandPaperAlginTop();
                return;
            }
            // Several objects align to the top of their combined, truncated bounds.
            var rect = this.GetSelectedObjectsBounds();
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);


            foreach (DrawObject item in this.SelectionObjects)
            {
                var collectionBounds = item.Bounds;
                collectionBounds.Y = rect.Y;
                item.ChangeBounds(collectionBounds);

                somethingSelected = true;
            }

            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 垂直居中
        /// </summary>
        public void CommandAlginMiddle()
        {
            // Centering between objects is refused only for cable ports on vertical pages.
            if (this.SelectionObjects.Exists(g => g is DrawCablePort) && this.PageBackground.Orientation == Orientation.Vertical)
                return;

            if (this.SelectionObjects.Count == 1)
            {
                CommandPaperAlginMiddle();
                return;
            }
            // Each object's center goes to the center of the combined fractional bounds: bounds
            // from Y 0 to 100 put a 20-high object at Y 40.
            var rect = this.GetSelectedObjectsBoundF();
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);


            foreach (DrawObject item in this.SelectionObjects)
            {
                var collectionBounds = item.Bounds;
                collectionBounds.Y = rect.Y + rect.Height / 2.0F - collectionBounds.Height / 2.0F;
                item.ChangeBounds(collectionBounds);
                somethingSelected = true;
            }

            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 底部对齐
        /// </summary>
        public void CommandAlginBottom()
        {
            if (this.SelectionObjects.Exists(g => g is DrawCablePort))
                return;

            if (this.SelectionObjects.Count == 1)
            {
                CommandPaperAlginBottom();
                return;
            }
            // Bounds from Y 0 to 100 put a 20-high object's top at Y 80.
            var rect = this.GetSelectedObjectsBounds();
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);


            foreach (DrawObject item in this.SelectionObjects)
            {
                var collectionBounds = item.Bounds;
                collectionBounds.Y = rect.Y + rect.Height - collectionBounds.Height;
                item.ChangeBounds(collectionBounds);
                somethingSelected = true;
            }

            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 左对齐
        /// </summary>
        public void CommandAlginLeft()
        {
            // Zero or one selected objects align to the page; left alignment has no cable-port
            // check.
            if (this.SelectionObjects.Count <= 1)
            {
                CommandPaperAlginLeft();
                return;
            }
            var items = SelectionObjects;
            var rect = this.GetSelectedObjectsBounds();
            // offset is the truncated distance from the leftmost object to the combined left edge.
            int offset = (int)(items.Min(g => g.X) - rect.X);
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);


            foreach (DrawObject item in items)
            {
                var collectionBounds = item.Bounds;
                // Objects not exactly at the truncated left edge snap to it; those already there
                // move by offset.
                if (rect.X != item.Bounds.X)
                {
                    collectionBounds.X = rect.X;
                }
                else
                {
                    collectionBounds.X -= offset;
                }

                item.IsCenterX = false;
                item.ChangeBounds(collectionBounds);
                somethingSelected = true;
            }

            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 水平居中
        /// </summary>
        public void CommandAlginCenter()
        {
            // Refused for cable ports on horizontal pages.
            if (this.SelectionObjects.Exists(g => g is DrawCablePort) && this.PageBackground.Orientation == Orientation.Horizontal)
                return;
            if (this.SelectionObjects.Count == 1)
            {
                CommandPaperAlginCenter();
                return;
            }

            var rect = this.GetSelectedObjectsBoundF();
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);


            foreach (DrawObject item in this.SelectionObjects)
            {
                var collectionBounds = item.Bounds;
                // Bounds 0 to 100 wide put a 30-wide object at X 35.
                collectionBounds.X = rect.X + rect.Width / 2.0F - collectionBounds.Width / 2.0F;
                item.ChangeBounds(collectionBounds);
                somethingSelected = true;
            }

            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 右对齐
        /// </summary>
        public void CommandAlginRight()
        {
            // Refused whenever a cable port is selected.
            if (this.SelectionObjects.Exists(g => g is DrawCablePort))
                return;
            if (this.SelectionObjects.Count == 1)
            {
                CommandPaperAlginRight();
                return;
            }
            var rect = this.GetSelectedObjectsBounds();
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);


            foreach (DrawObject item in this.SelectionObjects)
            {
                var collectionBounds = item.Bounds;
                // Bounds ending at 100 put a 30-wide object at X 70.
                collectionBounds.X = rect.X + rect.Width - collectionBounds.Width;
                item.IsCenterX = false;
                item.ChangeBounds(collectionBounds);
                somethingSelected = true;
            }

            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// 横向间距相同 等间距
        /// </summary>
        public void CommandHorizontalSplit()
        {
            // Needs at least two objects; they are ordered by X and spread so the gaps between
            // them are equal while the outer edges stay where the selection's bounds were.
            if (this.SelectionObjects.Count <= 1)
            {
                return;
            }
            // The combined bounds fix the first object's left edge and the last object's right
            // edge.
            var rect = this.GetSelectedObjectsBounds();
            var sumLength = 0.0f;
            //根据x排序
            var tmpList = SelectionObjects.OrderBy(m => m.X).ToList();
            foreach (DrawObject drawObject in tmpList)
            {
                //图元总长度包括间距
                sumLength += drawObject.Bounds.Width;
            }

            //父容器除去图元尺寸的 剩余空白尺寸
            //间距=剩余空白尺寸/（所有元素-1）
            float space = ((sumLength - rect.Width) * 1.0f) / (tmpList.Count - 1);
            //叠加的矩形框宽度
            float overSpace = 0;
            bool somethingSelected = false;
            var cmd = new CommandChangeState(TheLayers);
            // space is negative, minus the gap: widths 10, 20 and 10 in bounds 0 to 100 give (40 -
            // 100) / 2 = -30, so X becomes 0, then 10 + 30 = 40, then 30 + 60 = 90, leaving two
            // gaps of 30.
            for (int i = 0; i < tmpList.Count; i++)
            {
                DrawObject item = tmpList[i];

                var collectionBounds = item.Bounds;
                //xs=最左边下坐标X+偏移-减少的间距（偏移已经包括了宽度）
                collectionBounds.X = rect.X + (int)(overSpace * 1.0f - i * space);
                item.ChangeBounds(collectionBounds);
                //偏移叠加
                overSpace += item.Bounds.Width;
                somethingSelected = true;
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                AddCommandToHistory(cmd);
                if (ItemsChanged != null)
                {
                    ItemsChanged(this, new System.EventArgs());
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 垂直间距相同 等间距
        /// </summary>
        public void CommandVercitalSplit(bool usePaperAvailableBounds = false)
        {
            // Same method along Y with objects ordered by Y.
            if (this.SelectionObjects.Count <= 1)
            {
                return;
            }
            // With usePaperAvailableBounds the objects spread over the whole printable height
            // instead of their own bounds.
            var rect = usePaperAvailableBounds ? PaperAvailableBounds : this.GetSelectedObjectsBounds();
            var sumLength = 0.0f;
            var tmpList = SelectionObjects.OrderBy(m => m.Y).ToList();
            foreach (DrawObject drawObject in tmpList)
            {
                sumLength += drawObject.Bounds.Height;
            }

            // Heights 20 and 20 over a printable height 100 from Y 0 give space -60, placing the
            // objects at 0 and 80.
            float space = ((sumLength - rect.Height) * 1.0f) / (tmpList.Count - 1);

            float overSpace = 0;
            bool somethingSelected = false;
            var cmd = new CommandChangeState(TheLayers);
            for (int i = 0; i < tmpList.Count; i++)
            {
                DrawObject item = tmpList[i];

                var collectionBounds = item.Bounds;
                collectionBounds.Y = rect.Y + (int)(overSpace * 1.0f - i * space);
                item.ChangeBounds(collectionBounds);
                overSpace += item.Bounds.Height;
                somethingSelected = true;
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                AddCommandToHistory(cmd);
                if (ItemsChanged != null)
                {
                    ItemsChanged(this, new System.EventArgs());
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 表格操作
        /// </summary>
        /// <param name="drawTable"></param>
        /// <param name="tableChanged"></param>
        /// <param name="param"></param>
        public void CommandChangedTable(DrawTable drawTable, TableChanged tableChanged, int param = 0)
        {
            // Acts only when exactly one table is selected; the drawTable argument is replaced by
            // it, and any other selection returns without change.
            if (SelectionObjects.Count == 1 && SelectionObjects[0] is DrawTable)
            {
                drawTable = SelectionObjects[0] as DrawTable;
            }
            else
            {
                return;
            }
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            // param is a row height, column width, count, line weight or, for KeepTableBounds, a
            // flag where any value above 0 means true.
            switch (tableChanged)
            {
                case TableChanged.InsertRow:
                    drawTable.CommandInsertRow();
                    break;
                case TableChanged.InsertColumn:
                    drawTable.CommandInsertColumn();
                    break;
                case TableChanged.DeleteRow:
                    drawTable.CommandDeleteRow();
                    break;
                case TableChanged.DeleteColumn:
                    drawTable.CommandDeleteColumn();
                    break;
                case TableChanged.Join:
                    drawTable.CommandJoin();
                    break;
                case TableChanged.Split:
                    drawTable.CommandSplit();
                    break;
                case TableChanged.SetRowHeight:
                    drawTable.CommandSetRowHeight(param);
                    break;
                case TableChanged.SetColumnWidth:
                    drawTable.CommandSetColumnWidth(param);
                    break;
                case TableChanged.SameColumnWidth:
                    drawTable.CommandSameColumnWidth();
                    break;
                case TableChanged.SameRowHeight:
                    drawTable.CommandSameRowHeight();
                    break;
                case TableChanged.SetColumnNum:
                    drawTable.CommandSetColumnNumber(param);
                    break;
                case TableChanged.SetRowNum:
                    drawTable.CommandSetRowNumber(param);
                    break;
                case TableChanged.SetLineWidth:
                    drawTable.FillFormat.LineWeight = param;
                    break;
                case TableChanged.KeepTableBounds:
                    drawTable.IsKeepTableBounds = param > 0;
                    break;
                // An unknown operation returns before any history is recorded.
                default:
                    return;
            }
            // History is recorded even if the table operation changed nothing.
            this.Invalidate();
            cmd.NewState(TheLayers);
            this.AddCommandToHistory(cmd);
            if (this.ItemsChanged != null)
            {
                this.ItemsChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 清空单元格
        /// </summary>
        /// <param name="drawTable"></param>
        public void CommandClearCell(DrawTable drawTable)
        {
            // Delegates to the table, passing the table to itself; no history is recorded.
            drawTable.GetInEditTableCellText(drawTable);
        }

        /// <summary>
        /// 置于顶层
        /// </summary>
        public void CommandZIndexTop()
        {
            // The four z-order commands only reorder the selection in the layer; none records undo
            // history.
            this.ActiveLayer.Graphics.MoveSelectionToBack(0);
            if (this.ItemsChanged != null)
            {
                this.ItemsChanged(this, new EventArgs());
            }
            this.Invalidate();
        }

        /// <summary>
        /// 置于底层
        /// </summary>
        public void CommandZIndexBottom()
        {
            this.ActiveLayer.Graphics.MoveSelectionToFront(0);
            if (this.ItemsChanged != null)
            {
                this.ItemsChanged(this, new EventArgs());
            }
            this.Invalidate();
        }

        /// <summary>
        /// 上移一层
        /// </summary>
        public void CommandZIndexFront()
        {
            this.ActiveLayer.Graphics.MoveSelectionToBack(1);
            if (this.ItemsChanged != null)
            {
                this.ItemsChanged(this, new EventArgs());
            }
            this.Invalidate();
        }

        /// <summary>
        /// 下移一层
        /// </summary>
        public void CommandZIndexBack()
        {
            this.ActiveLayer.Graphics.MoveSelectionToFront(1);
            if (this.ItemsChanged != null)
            {
                this.ItemsChanged(this, new EventArgs());
            }
            this.Invalidate();
        }

        /// <summary>
        /// 填充标签有效区域
        /// </summary>
        public void CommandFill()
        {
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            Rectangle rect = PageBackground.PaperAvailableBounds;
            // Inflate(-1, -1) on 300 by 100 at (10, 10) gives 298 by 98 at (11, 11).
            rect.Inflate(-1, -1);
            bool useFirstSubBounds = true;
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                if (drawObject is DrawTable)
                {
                    // Tables get one unit less again, so 297 by 97 in that example.
                    drawObject.ChangeBounds(new Rectangle(rect.Location, new Size(rect.Width - 1, rect.Height - 1)));
                }
                else if (PageBackground is FlagShape)
                {
                    // On a flag-shaped background, FlagShape must supply at least two sub-areas
                    // when a decorative frame is selected.
                    FlagShape flagShape = PageBackground as FlagShape;
                    List<Rectangle> subBounds = flagShape.PaperAvailableSubBounds;
                    if (drawObject is DrawDecorativeFrame)
                    {
                        // Frames alternate between the first and second sub-area in Id order, so
                        // three frames go to areas 0, 1 and 0; other objects fill the inset area.
                        if (useFirstSubBounds)
                        {
                            drawObject.ChangeBounds(subBounds[0]);
                            useFirstSubBounds = false;
                        }
                        else
                        {
                            drawObject.ChangeBounds(subBounds[1]);
                            useFirstSubBounds = true;
                        }
                    }
                    else
                    {
                        drawObject.ChangeBounds(rect);
                    }
                }
                else
                {
                    drawObject.ChangeBounds(rect);
                }
                somethingSelected = true;
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 反色
        /// </summary>
        public void CommandReverseColor()
        {
            // Toggles each unlocked object's reversed colors, so running it twice restores them.
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                if (drawObject.Locked)
                {
                    continue;
                }
                drawObject.ReverseColor = !drawObject.ReverseColor;
                somethingSelected = true;
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 翻转
        /// </summary>
        /// <param name="overturn"></param>
        /// <param name="auto">是否依次切换</param>
        public void CommandOverturn(int overturn, bool auto = false)
        {
            // Any exception is swallowed; objects changed before it stay changed and no history is
            // recorded.
            try
            {
                bool somethingSelected = false;
                CommandChangeState cmd = new CommandChangeState(TheLayers);
                foreach (DrawObject drawObject in this.SelectionObjects)
                {
                    if (drawObject.Locked)
                    {
                        continue;
                    }
                    // In auto mode the value cycles 0, 1, 2, 3 and back to 0.
                    if (auto)
                    {
                        drawObject.Overturn++;
                        if (drawObject.Overturn == 4)
                        {
                            drawObject.Overturn = 0;
                        }
                    }
                    else
                    {
                        // Choosing the current value resets it: Overturn 2 with overturn 2 gives
                        // 0, with overturn 1 gives 1.
                        if (overturn == drawObject.Overturn)
                        {
                            drawObject.Overturn = 0;
                        }
                        else
                        {
                            drawObject.Overturn = overturn;
                        }
                    }
                    somethingSelected = true;
                }
                if (somethingSelected)
                {
                    cmd.NewState(TheLayers);
                    this.AddCommandToHistory(cmd);
                    if (this.ItemsChanged != null)
                    {
                        this.ItemsChanged(this, new EventArgs());
                    }
                    this.Invalidate();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 镜像
        /// </summary>
        /// <param name="MirrorImage"></param>
        public void CommandMirror(int MirrorImage)
        {
            try
            {
                bool somethingSelected = false;
                CommandChangeState cmd = new CommandChangeState(TheLayers);
                foreach (DrawObject drawObject in this.SelectionObjects)
                {
                    if (drawObject.Locked)
                    {
                        continue;
                    }
                    // MirrorImage is set, not toggled, on every unlocked object.
                    drawObject.MirrorImage = MirrorImage;
                    somethingSelected = true;
                }
                if (somethingSelected)
                {
                    cmd.NewState(TheLayers);
                    this.AddCommandToHistory(cmd);
                    if (this.ItemsChanged != null)
                    {
                        this.ItemsChanged(this, new EventArgs());
                    }
                    this.Invalidate();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 自动换行切换
        /// </summary>
        public void CommandAutoText()
        {
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                if (drawObject is DrawText)
                {
                    (drawObject as DrawText).IsWordWrap = !(drawObject as DrawText).IsWordWrap;
                    (drawObject as DrawText).FitFontSize = true;
                }
                // Word wrap toggles only on text, but ApplyChanged runs on every selected object
                // and each counts as a change.
                drawObject.ApplyChanged();
                somethingSelected = true;
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 生成镜像副本
        /// </summary>
        public void CommandMirrorImage()
        {
            // SelectionObjects is evaluated once here, so adding each copy, which changes the
            // selection, does not alter the loop.
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                if (drawObject.Locked)
                {
                    continue;
                }
                DrawObject mirror = drawObject.Clone();
                // The copy is flagged MirrorImage 1 and placed directly right of the original: 40
                // wide at X 10 gives X 50.
                mirror.MirrorImage = 1;
                mirror.Bounds = new RectangleF(mirror.Bounds.X + mirror.Bounds.Width, mirror.Bounds.Y, mirror.Bounds.Width, mirror.Bounds.Height);
                // With initFlag false each copy becomes the only selection and one CommandAdd per
                // copy is recorded.
                this.AddNewObject(mirror, false, true);
                mirror.ApplyChanged();
            }
            if (this.ItemsChanged != null)
            {
                this.ItemsChanged(this, new EventArgs());
            }
            this.Invalidate();
        }

        /// <summary>
        /// 6和9下划线
        /// </summary>
        public void Command690Line()
        {
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                if (drawObject is DrawText)
                {
                    DrawText drawText = drawObject as DrawText;
                    // Copies Line690 to each selected text's _Is690 and rebuilds its characters;
                    // tables apply it through CommandSet690Line.
                    drawText._Is690 = this.Line690;
                    drawText.BuildCharacterAttributes();
                }
                else if (drawObject is DrawTable)
                {
                    DrawTable drawTable = drawObject as DrawTable;
                    drawTable.CommandSet690Line(this.Line690);
                }
                somethingSelected = true;
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置文本方向
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="rotation"></param>
        public void SetTextDirection(int direction, int rotation = 0)
        {
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            // Only texts change; each gets the direction and the rotation, which defaults to 0 and
            // so resets any existing rotation.
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                if (drawObject is DrawText)
                {
                    (drawObject as DrawText).Direction = direction;
                    drawObject.ChangeRotationAngle((RotationAngle)rotation);
                    drawObject.ApplyChanged();
                    somethingSelected = true;
                }
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置文本横竖排
        /// </summary>
        /// <param name="orientation"></param>
        /// <param name="rotation"></param>
        /// <param name="direction"></param>
        public void SetTextOrientation(int orientation, int rotation = 0, int direction = 0)
        {
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                if (drawObject is DrawText)
                {
                    DrawText drawText = drawObject as DrawText;
                    // keepLocation holds for horizontal text turned vertical with a rotation, or
                    // vertical text turned horizontal without one; the original top-left,
                    // truncated, is then restored.
                    bool keepLocation = drawText.Orientation == Orientation.Horizontal && orientation == 1 && rotation != 0;
                    if (!keepLocation)
                        keepLocation = drawText.Orientation == Orientation.Vertical && orientation == 0 && rotation == 0;
                    PointF location = drawText.Bounds.Location;
                    drawText.Orientation = (Orientation)orientation;
                    drawText.Direction = direction;
                    drawObject.ChangeRotationAngle((RotationAngle)rotation);
                    if (keepLocation)
                    {
                        drawText.ChangeBounds(new RectangleF((int)location.X, (int)location.Y, drawText.Bounds.Width, drawText.Bounds.Height));
                    }
                    drawObject.ApplyChanged();
                    somethingSelected = true;
                }
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 等比例填充标签有效区域
        /// </summary>
        public void CommandFillKeepProportion()
        {
            // Scales each selected object uniformly to fit the printable area and centers it on
            // the other axis; no history is recorded and ItemsChanged is not raised.
            Rectangle rect = PageBackground.PaperAvailableBounds;
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                Rectangle newBounds = default(Rectangle);
                // A wider aspect than the area fits by width: 100 by 50 in a 200 by 200 area
                // scales by 2 to 200 by 100, 50 down.
                if (drawObject.Bounds.Width / drawObject.Bounds.Height > (float)rect.Width / rect.Height)
                {
                    float scale = rect.Width * 1f / drawObject.Bounds.Width;
                    SizeF size = new SizeF(drawObject.Bounds.Width * scale, drawObject.Bounds.Height * scale);
                    newBounds.Size = Size.Truncate(size);
                    newBounds.Location = new Point(0, (rect.Height - newBounds.Height) / 2);
                }
                else
                {
                    float scale = rect.Height * 1f / drawObject.Bounds.Height;
                    SizeF size = new SizeF(drawObject.Bounds.Width * scale, drawObject.Bounds.Height * scale);
                    newBounds.Size = Size.Truncate(size);
                    newBounds.Location = new Point((rect.Width - newBounds.Width) / 2, 0);
                }
                // The position is built relative to (0, 0) and then moved by the area's location.
                newBounds.Offset(rect.Location);
                drawObject.ChangeBounds(newBounds);
            }
            this.Invalidate();
        }
        #endregion

        #region 格式
        /// <summary>
        /// 是否有序列号图元
        /// </summary>
        /// <returns></returns>
        public bool HasSerialNumber()
        {
            return GetSerialNumber() != null;
        }

        /// <summary>
        /// 获取序列号图元
        /// </summary>
        /// <returns></returns>
        public DrawSerialNumber GetSerialNumber()
        {
            // Returns the first serial-number object; HasSerialNumber depends on it.
            for (int i = 0; i < this.ActiveLayer.Graphics.Count; i++)
            {
                DrawObject drawItem = this.ActiveLayer.Graphics[i];
                if (drawItem is DrawSerialNumber)
                {
                    return drawItem as DrawSerialNumber;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取选中对象的字体格式
        /// </summary>
        /// <returns></returns>
        public FontFormat GetFontFormatBySelectionObjects()
        {
            // With a selection, the result is a clone of the first selected object that has a
            // FontFormat, because the loop breaks after it.
            FontFormat format = null;
            if (this.ActiveLayer.Graphics.Selection.Count() > 0)
            {
                foreach (DrawObject drawObject in this.ActiveLayer.Graphics.Selection)
                {
                    if (drawObject.FontFormat == null)
                    {
                        continue;
                    }
                    if (format == null)
                    {
                        format = drawObject.FontFormat.Clone();
                    }
                    if (format.Bold != drawObject.FontFormat.Bold)
                    {
                        format.Bold = null;
                    }
                    if (format.Italic != drawObject.FontFormat.Italic)
                    {
                        format.Italic = null;
                    }
                    if (format.Underline != drawObject.FontFormat.Underline)
                    {
                        format.Underline = null;
                    }
                    // A positive FontSize reported by the object replaces the cloned format's
                    // size.
                    if (drawObject.FontSize > 0)
                    {
                        if (format.FontSize != drawObject.FontSize)
                            format.FontSize = drawObject.FontSize;
                    }
                    else
                    {
                        if (format.FontSize != drawObject.FontFormat.FontSize)
                        {
                            format.FontSize = null;
                        }
                    }
                    if (format.FontName != drawObject.FontFormat.FontName)
                        format.FontName = "Arial";
                    if (format.HorizontalAlignment != drawObject.FontFormat.HorizontalAlignment)
                    {
                        format.HorizontalAlignment = null;
                    }
                    if (format.VerticalAlignment != drawObject.FontFormat.VerticalAlignment)
                    {
                        format.VerticalAlignment = null;
                    }
                    break;
                }
            }
            else
            {
                // Without a selection, the edited object's FontFormat instance itself is returned,
                // so changing the result changes that object.
                DrawObject editObject = EditObject;
                if (editObject != null)
                {
                    format = editObject.FontFormat;
                }
            }
            return format == null ? DefaultFontFormat : format;
        }

        /// <summary>
        /// 取消全部选择
        /// </summary>
        public void UnselectAll()
        {
            this.ActiveLayer.Graphics.UnselectAll();
        }

        /// <summary>
        /// 是否正在编辑文本
        /// </summary>
        private bool IsEditingDrawText
        {
            // True only when exactly one object is selected and it is a DrawText in edit.
            get
            {
                if (this.ActiveLayer.Graphics.SelectionCount == 1)
                {
                    DrawObject drawObject = this.ActiveLayer.Graphics.GetSelectedObject(0);
                    if (drawObject is DrawText)
                    {
                        return (drawObject as DrawText).InEdit;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 设置选中对象的字体格式
        /// </summary>
        /// <param name="format"></param>
        public void SetSelectionObjectsFontFormat(FontFormat format)
        {
            // Applies format to every selected object with a font format and records one undo step
            // for all of them.
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            // Object events are suppressed during the loop; each change is reported explicitly
            // through DispatchModifiedEvent.
            DrawObject.IgnoreEvent = true;
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                if (drawObject.FontFormat == null)
                {
                    continue;
                }
                if (drawObject is DrawText)
                {
                    // A font change needs a size and a different size or family; free text then
                    // refits its font and, unless it wraps, stops fitting bounds. Cell text keeps
                    // its settings.
                    bool fontChanged = format.FontSize.HasValue
                        && (drawObject.FontFormat.FontSize != format.FontSize || drawObject.FontFormat.FontFamily != format.FontFamily);
                    if (fontChanged && !((DrawText)drawObject).IsCell)
                    {
                        ((DrawText)drawObject).FitFontSize = true;
                        if (!((DrawText)drawObject).IsWordWrap)
                        {
                            ((DrawText)drawObject).FitBounds = false;
                        }
                    }
                }
                drawObject.SetFontFormat(format);
                drawObject.DispatchModifiedEvent();
                somethingSelected = true;
            }
            DrawObject.IgnoreEvent = false;
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                // Focus returns to the canvas, and the selection-changed event is raised unless a
                // text is in edit.
                this.Refresh();
                this.Focus();
                if (!IsEditingDrawText)
                    DispatchItemSelectedChangedEvent();
            }
        }

        /// <summary>
        /// 设置选中对象的字体格式（不获取焦点）
        /// </summary>
        /// <param name="format"></param>
        public void SetSelectionObjectsFontFormatNoFocus(FontFormat format)
        {
            // Same as SetSelectionObjectsFontFormat without focus, event suppression or modified
            // dispatch, and FitBounds is cleared even on wrapping text.
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                if (drawObject.FontFormat == null)
                {
                    continue;
                }
                if (drawObject is DrawText)
                {
                    bool fontChanged = format.FontSize.HasValue
                        && (drawObject.FontFormat.FontSize != format.FontSize || drawObject.FontFormat.FontFamily != format.FontFamily);
                    if (fontChanged && !((DrawText)drawObject).IsCell)
                    {
                        ((DrawText)drawObject).FitFontSize = true;
                        ((DrawText)drawObject).FitBounds = false;
                    }
                }
                drawObject.SetFontFormat(format);
                somethingSelected = true;
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                this.Refresh();
                if (!IsEditingDrawText)
                    DispatchItemSelectedChangedEvent();
            }
        }

        /// <summary>
        /// 获取选中对象的填充格式
        /// </summary>
        /// <returns></returns>
        public FillFormat GetFillFormatBySelectionObjects()
        {
            // The first format is cloned; any field differing in a later object becomes null,
            // meaning mixed, so line weights 1 and 2 give null.
            FillFormat format = null;
            foreach (DrawObject drawObject in this.ActiveLayer.Graphics.Selection)
            {
                if (drawObject.FillFormat == null)
                {
                    continue;
                }
                if (format == null)
                {
                    format = drawObject.FillFormat.Clone();
                }
                else
                {
                    if (format.FillPattern != drawObject.FillFormat.FillPattern)
                    {
                        format.FillPattern = null;
                    }
                    if (format.FillTexture != drawObject.FillFormat.FillTexture)
                    {
                        format.FillTexture = null;
                    }
                    if (format.LineStyle != drawObject.FillFormat.LineStyle)
                    {
                        format.LineStyle = null;
                    }
                    if (format.LineWeight != drawObject.FillFormat.LineWeight)
                    {
                        format.LineWeight = null;
                    }
                }
            }
            // With no selected object having a fill format, DefaultFillFormat itself is returned.
            return format == null ? DefaultFillFormat : format;
        }

        /// <summary>
        /// 设置选中对象的填充格式
        /// </summary>
        /// <param name="format"></param>
        public void SetSelectionObjectsFillFormat(FillFormat format)
        {
            // Only fields with a value are applied; no undo history is recorded.
            foreach (DrawObject drawObject in this.SelectionObjects)
            {
                if (drawObject.FillFormat == null)
                {
                    continue;
                }
                if (format.FillPattern.HasValue)
                    drawObject.FillFormat.FillPattern = format.FillPattern;
                if (format.FillTexture.HasValue)
                    drawObject.FillFormat.FillTexture = format.FillTexture;
                if (format.LineStyle.HasValue)
                    drawObject.FillFormat.LineStyle = format.LineStyle;
                if (format.LineWeight.HasValue)
                    drawObject.FillFormat.LineWeight = format.LineWeight;
                drawObject.DispatchModifiedEvent();
            }
            this.Refresh();
        }

        /// <summary>
        /// 设置选中对象的形状
        /// </summary>
        /// <param name="shape"></param>
        public void SetSelectionObjectsShape(int shape)
        {
            // count is fixed at the start while SelectionObjects is rebuilt on each access.
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            int count = this.SelectionObjects.Count;
            for (int i = 0; i < count; i++)
            {
                DrawObject drawObject = this.SelectionObjects[i];
                // Objects already of the requested shape are skipped.
                if (GetShape(drawObject) == shape)
                {
                    continue;
                }
                DrawObject newObject = ConvertShape(drawObject, shape);
                drawObject.Selected = false;
                newObject.Selected = true;
                // The replacement takes the old Id and stays selected, so the Id-sorted list keeps
                // its order for later iterations.
                newObject.Id = drawObject.Id;
                ReplaceDrawObject(drawObject, newObject);
                somethingSelected = true;
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取图元形状：1 圆 2 正方形 3 三角形 4 矩形 5 椭圆 6 横线 7 竖线 8 斜线
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private int GetShape(DrawObject o)
        {
            if (o is DrawLine)
            {
                DrawLine line = o as DrawLine;
                // A line is horizontal (6) when its endpoints differ in Y by less than the pen
                // width, vertical (7) likewise in X, else diagonal (8): pen 2 and Y difference 1
                // give 6.
                if (Math.Abs(line.StartPoint.Y - line.EndPoint.Y) < line.PenWidth)
                {
                    return 6;
                }
                else if (Math.Abs(line.StartPoint.X - line.EndPoint.X) < line.PenWidth)
                {
                    return 7;
                }
                else
                {
                    return 8;
                }
            }
            else if (o is DrawEllipse)
            {
                return 5;
            }
            else if (o is DrawTriangle)
            {
                return 3;
            }
            else if (o is DrawFillPie)
            {
                return 1;
            }
            else if (o is DrawRectangle)
            {
                if ((o as DrawRectangle).IsSquare)
                {
                    return 2;
                }
                return 4;
            }
            // Any other object type is reported as a rectangle (4).
            return 4;
        }

        /// <summary>
        /// 转换图元形状
        /// </summary>
        /// <param name="o"></param>
        /// <param name="shape"></param>
        /// <returns></returns>
        private DrawObject ConvertShape(DrawObject o, int shape)
        {
            if (shape == 8)
            {
                // A diagonal runs down and right by the smaller printable dimension; vertical and
                // horizontal lines span the full printable height or width from the object's
                // position.
                int length = Math.Min(o.PaperAvailableBounds.Width, o.PaperAvailableBounds.Height);
                DrawLine line = new DrawLine((int)o.X, (int)o.Y, (int)o.X + length, (int)o.Y + length);
                line.ColorFormat = o.ColorFormat;
                line.FillFormat = o.FillFormat;
                line.PaperAvailableBounds = o.PaperAvailableBounds;
                return line;
            }
            else if (shape == 7)
            {
                DrawLine line = new DrawLine((int)o.X, (int)o.Y, (int)o.X, o.PaperAvailableBounds.Height + (int)o.Y);
                line.ColorFormat = o.ColorFormat;
                line.FillFormat = o.FillFormat;
                line.PaperAvailableBounds = o.PaperAvailableBounds;
                return line;
            }
            else if (shape == 6)
            {
                DrawLine line = new DrawLine((int)o.X, (int)o.Y, o.PaperAvailableBounds.Width + (int)o.X, (int)o.Y);
                line.ColorFormat = o.ColorFormat;
                line.FillFormat = o.FillFormat;
                line.PaperAvailableBounds = o.PaperAvailableBounds;
                return line;
            }
            else if (shape == 5)
            {
                // Closed shapes get fixed sizes, 200 by 150, or 150 by 150 for square and circle;
                // LineColor and FillColor must be set, since reading Value on an empty nullable
                // throws.
                DrawEllipse ellipse = new DrawEllipse((int)o.X, (int)o.Y, 200, 150, o.ColorFormat.LineColor.Value, o.ColorFormat.FillColor.Value, DrawFilled, LineWidth);
                ellipse.PaperAvailableBounds = o.PaperAvailableBounds;
                ellipse.FillFormat = o.FillFormat;
                ellipse.ColorFormat = o.ColorFormat;
                return ellipse;
            }
            else if (shape == 4)
            {
                DrawRectangle rectangle = new DrawRectangle((int)o.X, (int)o.Y, 200, 150, o.ColorFormat.LineColor.Value, o.ColorFormat.FillColor.Value, DrawFilled, LineWidth);
                rectangle.ColorFormat = o.ColorFormat;
                rectangle.FillFormat = o.FillFormat;
                rectangle.PaperAvailableBounds = o.PaperAvailableBounds;
                rectangle.IsSquare = false;
                return rectangle;
            }
            else if (shape == 3)
            {
                DrawTriangle triangle = new DrawTriangle((int)o.X, (int)o.Y, 200, 150, o.ColorFormat.LineColor.Value, o.ColorFormat.FillColor.Value, DrawFilled, LineWidth);
                triangle.ColorFormat = o.ColorFormat;
                triangle.FillFormat = o.FillFormat;
                triangle.PaperAvailableBounds = o.PaperAvailableBounds;
                return triangle;
            }
            else if (shape == 2)
            {
                DrawRectangle square = new DrawRectangle((int)o.X, (int)o.Y, 150, 150, o.ColorFormat.LineColor.Value, o.ColorFormat.FillColor.Value, DrawFilled, LineWidth);
                square.ColorFormat = o.ColorFormat;
                square.FillFormat = o.FillFormat;
                square.PaperAvailableBounds = o.PaperAvailableBounds;
                square.IsSquare = true;
                return square;
            }
            else if (shape == 1)
            {
                DrawFillPie fillPie = new DrawFillPie((int)o.X, (int)o.Y, 150, 150, o.ColorFormat.LineColor.Value, o.ColorFormat.FillColor.Value, DrawFilled, LineWidth);
                fillPie.ColorFormat = o.ColorFormat;
                fillPie.FillFormat = o.FillFormat;
                fillPie.PaperAvailableBounds = o.PaperAvailableBounds;
                return fillPie;
            }
            // An unknown shape code returns an unchanged copy of the object.
            return o.Clone();
        }

        /// <summary>
        /// 获取选中对象的颜色格式
        /// </summary>
        /// <returns></returns>
        public ColorFormat GetColorFormatBySelectionObjects()
        {
            // Same merging as the fill format: differing colors become null, and
            // DefaultColorFormat is returned when nothing qualifies.
            ColorFormat format = null;
            foreach (DrawObject drawObject in this.ActiveLayer.Graphics.Selection)
            {
                if (drawObject.ColorFormat == null)
                {
                    continue;
                }
                if (format == null)
                {
                    format = drawObject.ColorFormat.Clone();
                }
                else
                {
                    if (format.FontColor != drawObject.ColorFormat.FontColor)
                    {
                        format.FontColor = null;
                    }
                    if (format.FillColor != drawObject.ColorFormat.FillColor)
                    {
                        format.FillColor = null;
                    }
                    if (format.LineColor != drawObject.ColorFormat.LineColor)
                    {
                        format.LineColor = null;
                    }
                    if (format.BackColor != drawObject.ColorFormat.BackColor)
                    {
                        format.BackColor = null;
                    }
                }
            }
            return format == null ? DefaultColorFormat : format;
        }

        /// <summary>
        /// 设置选中对象的颜色格式
        /// </summary>
        /// <param name="format"></param>
        public void SetSelectionObjectsColorFormat(ColorFormat format)
        {
            bool somethingSelected = false;
            CommandChangeState cmd = new CommandChangeState(TheLayers);
            // Iterates Selection directly; only colors with a value are applied.
            foreach (DrawObject drawObject in this.ActiveLayer.Graphics.Selection)
            {
                if (drawObject.ColorFormat == null)
                {
                    continue;
                }
                if (format.FontColor.HasValue)
                    drawObject.ColorFormat.FontColor = format.FontColor;
                if (format.FillColor.HasValue)
                    drawObject.ColorFormat.FillColor = format.FillColor;
                if (format.LineColor.HasValue)
                    drawObject.ColorFormat.LineColor = format.LineColor;
                if (format.BackColor.HasValue)
                    drawObject.ColorFormat.BackColor = format.BackColor;
                // Text in edit gets the colors on its selected characters only; otherwise on all
                // of them.
                if (drawObject is DrawText)
                {
                    DrawText drawText = drawObject as DrawText;
                    if (drawText.InEdit)
                    {
                        drawText.SetSelectionTextColorFormat(format);
                    }
                    else
                    {
                        drawText.SetAllTextColorFormat(format);
                    }
                }
                drawObject.DispatchModifiedEvent();
                somethingSelected = true;
            }
            if (somethingSelected)
            {
                cmd.NewState(TheLayers);
                this.AddCommandToHistory(cmd);
                this.Refresh();
            }
        }

        /// <summary>
        /// 设置所有对象的颜色格式
        /// </summary>
        /// <param name="format"></param>
        public void SetAllObjectsColorFormat(ColorFormat format)
        {
            // Same as the selection version for every object on the active layer, without undo
            // history.
            foreach (DrawObject drawObject in this.ActiveLayer.Graphics.Items)
            {
                if (drawObject.ColorFormat == null)
                {
                    continue;
                }
                if (format.FontColor.HasValue)
                    drawObject.ColorFormat.FontColor = format.FontColor;
                if (format.FillColor.HasValue)
                    drawObject.ColorFormat.FillColor = format.FillColor;
                if (format.LineColor.HasValue)
                    drawObject.ColorFormat.LineColor = format.LineColor;
                if (format.BackColor.HasValue)
                    drawObject.ColorFormat.BackColor = format.BackColor;
                if (drawObject is DrawText)
                {
                    DrawText drawText = drawObject as DrawText;
                    if (drawText.InEdit)
                    {
                        drawText.SetSelectionTextColorFormat(format);
                    }
                    else
                    {
                        drawText.SetAllTextColorFormat(format);
                    }
                }
                drawObject.DispatchModifiedEvent();
            }
            this.Refresh();
        }
        #endregion

        #region 绘制

        /// <summary>
        /// 绘制选择网格
        /// </summary>
        /// <param name="g"></param>
        public void DrawNetSelection(System.Drawing.Graphics g)
        {
            //拖动范围框
            if (!DrawNetRectangle) return;
            // Dotted 1-pixel outline of NetRectangle, drawn only while DrawNetRectangle is set.
            using (Pen DrawPen = new Pen(Color.FromArgb(8, 102, 222), 1))
            {
                DrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                GdiHelper.DrawXORRectangle(g, DrawPen, NetRectangle);
            }
        }
        /// <summary>
        /// 通过鼠标拖动进行多选 进行绘制方式
        /// </summary>
        /// <param name="g"></param>
        public void DrawRealTimeMultiSelectBounds(System.Drawing.Graphics g)
        {
            // An empty rectangle means no drag selection is in progress.
            if (RealTimeMultiSelectBounds == System.Drawing.Rectangle.Empty)
            {
                return;
            }

            using (Pen DrawPen = new Pen(Color.FromArgb(8, 102, 222), 2))
            {
                DrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                GdiHelper.DrawSelectRectangle(g, DrawPen, RealTimeMultiSelectBounds);
            }
        }

        /// <summary>
        /// 缩放选中的图元
        /// </summary>
        public void ResizeAndZoomSelectedItems()
        {
            // Needs a selection and a live rectangle at least 1 in each direction;
            // MultiSelectBounds must have a value, since it is read with Value.
            if (SelectionObjects.Count == 0)
                return;
            if (RealTimeMultiSelectBounds.Width < 1 || RealTimeMultiSelectBounds.Height < 1)
                return;

            foreach (DrawObject drawObject in SelectionObjects)
            {
                // MultiSelectBounds is in model units and is scaled by the zoom before being
                // compared with the live rectangle.
                RectangleF rfbounds = MultiSelectBounds.Value;
                RectangleF mouseBounds = new RectangleF(rfbounds.X * GdiHelper.ZoomScale,
                                       rfbounds.Y * GdiHelper.ZoomScale,
                                       rfbounds.Width * GdiHelper.ZoomScale,
                                       rfbounds.Height * GdiHelper.ZoomScale);
                RectangleF newBounds = RealTimeMultiSelectBounds;
                float scaleX = mouseBounds.Width != 0 ? newBounds.Width / mouseBounds.Width : 1;
                float scaleY = mouseBounds.Height != 0 ? newBounds.Height / mouseBounds.Height : 1;

                var location = rfbounds.Location;

                // Old bounds at (10, 10) 100 wide, new width 200 at zoom 1: an object at X 30, 20
                // wide, moves to X 50, 40 wide.
                float subX = rfbounds.X + (drawObject.X - location.X) * scaleX;
                float subY = rfbounds.Y + (drawObject.Y - location.Y) * scaleY;
                float subWidth = drawObject.Bounds.Width * scaleX;
                float subHeight = drawObject.Bounds.Height * scaleY;

                if (drawObject is DrawText)
                {
                    (drawObject as DrawText).FitBounds = true;
                    (drawObject as DrawText).FitFontSize = false;
                }
                // No undo history is recorded for the resize.
                drawObject.ChangeBounds(new RectangleF(subX, subY, subWidth, subHeight));
            }
            this.Invalidate();
            if (ItemsChanged != null)
            {
                ItemsChanged(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// 拖动选择的数据，进行位置补偿
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public Point BackTrackMouse(Point p)
        {
            // Builds the paint transform and inverts it, turning a control point into model
            // coordinates.
            Point[] points = new Point[] { p };
            using (Matrix matrix = new Matrix())
            {
                matrix.Translate(-this.ClientSize.Width / 2f, -this.ClientSize.Height / 2f, MatrixOrder.Append);
                matrix.Rotate(_rotation, MatrixOrder.Append);
                matrix.Translate(this.ClientSize.Width / 2F + PanX, this.ClientSize.Height / 2F + PanY, MatrixOrder.Append);
                // Scaling comes last, so with no rotation, pan (10, 0) and zoom 2, control X 50
                // maps back to 50 / 2 - 10 = 15.
                matrix.Scale(_zoomScale, _zoomScale, MatrixOrder.Append);
                matrix.Invert();
                matrix.TransformPoints(points);
            }

            return points[0];
        }

        /// <summary>
        /// 控制方向切换
        /// </summary>
        /// <param name="direction"></param>
        public void MakeDrawTextsDirection(Vellevia.LibCore.DrawObjects.Orientation direction)
        {
            // Non-text objects in the selection are skipped; no history is recorded.
            for (int index = 0; index < this.SelectionObjects.Count; ++index)
            {
                DrawText drawText = this.SelectionObjects[index] as DrawText;
                if (drawText != null)
                    drawText.ChangeOrientation(direction);
            }
            this.Invalidate();
            if (this.ItemsChanged == null)
                return;
            this.ItemsChanged((object)this, new EventArgs());
        }
        #endregion

        #region  鼠标事件
        /// <summary>
        /// 鼠标操作
        /// </summary>
        private void DrawArea_MouseDown(object sender, MouseEventArgs e)
        {
            // lastPoint starts in control coordinates and is converted to model coordinates only
            // for the text tool.
            lastPoint = e.Location;
            if (this.ActiveTool is ToolText)
            {
                lastPoint = this.BackTrackMouse(e.Location);
                var toolText = (ToolText)this.ActiveTool;
                // While text is in edit, if no unlocked object's HitTest returns 0 for the point,
                // editing ends with CommandEscape and the click does not reach the tool; an empty
                // layer skips this check.
                if (toolText.DrawText != null && toolText.DrawText.InEdit)
                {
                    int actIndex = this.TheLayers.ActiveLayerIndex;
                    int X = this.TheLayers[actIndex].Graphics.Count;
                    DrawObject drawItem = null;
                    if (X > 0)
                    {
                        for (int index = 0; index < X; index++)
                        {
                            DrawObject item = this.TheLayers[actIndex].Graphics[index];
                            if (!item.Locked && item.HitTest(lastPoint) == 0)
                            {
                                drawItem = this.TheLayers[actIndex].Graphics[index];
                                break;
                            }
                        }
                        if (drawItem == null)
                        {
                            this.CommandEscape();
                            return;
                        }
                    }
                }

            }

            if (this.ActiveTool is ToolPointer)
            {
                _readydrawMove = true;
            }
            ActiveTool.OnMouseDown(e);
        }

        private void DrawArea_MouseEnter(object sender, EventArgs e)
        {
            // Entering the control takes keyboard focus, so shortcuts and arrow keys work without
            // a click first.
            this.Focus();
        }

        private void DrawArea_MouseMove(object sender, MouseEventArgs e)
        {
            // Only left-button drags and plain hovering reach the tool; moves with other buttons
            // just reset the cursor.
            if (e.Button == System.Windows.Forms.MouseButtons.Left || e.Button == System.Windows.Forms.MouseButtons.None)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left && this.Panning && ActiveTool is ToolPointer)
                {
                    Point newMouse = e.Location;
                    if (newMouse.X != lastPoint.X || newMouse.Y != lastPoint.Y)
                    {
                        this.PanX += newMouse.X - lastPoint.X;
                        this.PanY += newMouse.Y - lastPoint.Y;
                        this.PageBackground.X = PanX;
                        this.PageBackground.Y = PanY;
                        _drawMove = true;
                        GdiHelper.DrawMove = _drawMove;
                        Invalidate();
                    }
                    lastPoint.X = newMouse.X;
                    lastPoint.Y = newMouse.Y;
                    return;
                }
                else
                    ActiveTool.OnMouseMove(e);
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            // Every move not consumed by panning clears the drag flag and stores lastPoint in
            // model coordinates.
            _drawMove = false;
            GdiHelper.DrawMove = _drawMove;
            lastPoint = this.BackTrackMouse(e.Location);
        }



        /// <summary>
        /// 创建一个可撤销的命令，加到历史列表中
        /// </summary>
        /// <param name="command"></param>
        internal void AddCommandToHistory(Command command)
        {
            // Commands reach the undo manager only through here.
            _undoManager.AddCommandToHistory(command);
        }
        internal void RemoveLatestCmdHistory()
        {
            _undoManager.RemoveLatestCmdHistory();
        }

        private void DrawArea_MouseUp(object sender, MouseEventArgs e)
        {
            lastPoint = this.BackTrackMouse(e.Location);
            this._readydrawMove = false;
            // Right or middle button releases never reach the tool.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // A drag that moved the view ends here with LocationChanged, and the tool's
                // mouse-up is skipped.
                if (_drawMove)
                {
                    this._drawMove = false;
                    GdiHelper.DrawMove = _drawMove;
                    if (this.LocationChanged != null)
                    {
                        this.LocationChanged(this, new EventArgs());
                    }
                }
                else
                    ActiveTool.OnMouseUp(e);
            }
        }

        #endregion

        #region 重绘
        private void DrawArea_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            System.Drawing.Drawing2D.SmoothingMode oldSmooth = g.SmoothingMode;
            System.Drawing.Drawing2D.Matrix oldMatrix = null;
            // Drawing errors are swallowed so one failing object does not break the paint; finally
            // restores the graphics state.
            try
            {
                // Graphics.Transform returns a copy, which finally puts back and disposes, even on
                // the print-preview return.
                oldMatrix = g.Transform; // save the old unzoomed graphics to save time
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                // Assigning Graphics.Transform copies the matrix, so disposing it after the
                // assignment is allowed.
                using (var matrix = new Matrix())
                {
                    matrix.Translate(-this.ClientSize.Width / 2f, -this.ClientSize.Height / 2f, MatrixOrder.Append);
                    matrix.Rotate(_rotation, MatrixOrder.Append);
                    matrix.Translate(this.ClientSize.Width / 2f + PanX, this.ClientSize.Height / 2f + PanY, MatrixOrder.Append);
                    matrix.Scale(_zoomScale, _zoomScale, MatrixOrder.Append);
                    g.Transform = matrix;
                }


                // In print preview nothing is drawn, not even the background fill.
                if (IsPrintPreview)
                    return;

                using (SolidBrush drawBg = new SolidBrush(this.BackColor))
                {
                    g.FillRectangle(drawBg, this.ClientRectangle);
                }

                // The input hint shows only while the page has no objects.
                PageBackground.ShowHitInput = this.items.Count == 0;
                PageBackground.HitText = MultiLanguage.GetContorlText("双击输入");
                // The hint size is the default font size minus 8, capped at 44: 20 gives 12 and 60
                // gives 44; at 8 or less the previous hint size is kept.
                if (this.DefaultFontFormat.FontSize > 8)
                {
                    PageBackground.HitTextFontSize = this.DefaultFontFormat == null
                                                     ? 10
                                                     : (((int)this.DefaultFontFormat.FontSize.Value - 8) > 44
                                                            ? 44
                                                            : ((int)this.DefaultFontFormat.FontSize.Value - 8));
                }
                // The background draws first, then each visible layer in index order, so higher
                // layers paint over lower ones.
                PageBackground.Draw(g, this.GridLinesWidth);

                if (_layers != null)
                {
                    for (int i = _layers.Count, j = 0; j < i; j++)
                    {
                        if (_layers[j].IsVisible)
                            _layers[j].Graphics?.Draw(g, false);
                    }
                }
                // MultiSelectBounds is recomputed on every paint with several objects selected,
                // and ResizeAndZoomSelectedItems relies on it.
                if (SelectionObjects.Count > 1)
                {
                    MultiSelectBounds = CalcSelectedObjectsBounds();
                    if (MultiSelectBounds != null)
                    {
                        var rf = MultiSelectBounds.Value;
                        RectangleF mouseBounds = new RectangleF(rf.X * GdiHelper.ZoomScale, rf.Y * GdiHelper.ZoomScale, rf.Width * GdiHelper.ZoomScale
                            , rf.Height * GdiHelper.ZoomScale);
                        using (Pen pen = new Pen(Color.FromArgb(8, 102, 222), 2))
                        {
                            pen.DashStyle = DashStyle.Dash;
                            // The outline is drawn without the view transform, scaled by
                            // GdiHelper.ZoomScale only.
                            g.ResetTransform();
                            g.DrawRectangle(pen, mouseBounds.X, mouseBounds.Y, mouseBounds.Width, mouseBounds.Height);
                            // A white circle twice cornerSize across, centered on the bottom-right
                            // corner, marks the handle HitTestRectangle tests.
                            float cornerSize = 4.0f * 2;

                            float handleX = mouseBounds.Right - cornerSize;
                            float handleY = mouseBounds.Bottom - cornerSize;
                            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                            using (Brush brush = new SolidBrush(Color.White))
                            {
                                g.FillEllipse(brush, handleX, handleY, cornerSize * 2, cornerSize * 2);
                                g.DrawEllipse(pen, handleX, handleY, cornerSize * 2, cornerSize * 2);
                            }
                        }
                    }
                }
                else
                {
                    // With one or no object selected the bounds become an empty rectangle, not
                    // null.
                    MultiSelectBounds = Rectangle.Empty;
                }
                this.DrawNetSelection(g);
                //鼠标拖动选择 绘制矩形
                this.DrawRealTimeMultiSelectBounds(g);
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Smoothing and transform are restored for whatever paints after this handler.
                g.SmoothingMode = oldSmooth;
                if (oldMatrix != null)
                {
                    g.Transform = oldMatrix; // reset Matrix
                    oldMatrix.Dispose();
                }
            }
        }


        /// <summary>
        /// 获取所有选中图元
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<DrawItemVO> GetSelectionDrawItems()
        {
            try
            {
                // Each object is serialized with its type names, which DeserializeDrawObject
                // checks on paste; any failure gives an empty list.
                var list = new System.Collections.Generic.List<DrawItemVO>();
                foreach (DrawObject selectionObject in this.ActiveLayer.Graphics.Selection)
                {
                    string className = selectionObject.GetType().FullName;
                    var jsonSerializerSettings = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.All };
                    string json = JsonConvert.SerializeObject(selectionObject, jsonSerializerSettings);
                    var drawItem = new DrawItemVO { ClassName = className, Json = json };
                    // Insert at 0 reverses the Selection enumeration order.
                    list.Insert(0, drawItem);
                }
                return list;
            }
            catch (Exception e)
            {
            }
            return new System.Collections.Generic.List<DrawItemVO>();
        }

        #endregion

        #region 菜单命令
        /// <summary>
        /// 全选
        /// </summary>
        public void CommandSelectAll()
        {
            this.ActiveLayer.Graphics.SelectAll();
            this.Invalidate();
        }
        /// <summary>
        /// 剪切
        /// </summary>
        public void CommandCut()
        {
            // A serial-number object in the selection cancels the whole cut with a message;
            // otherwise copy then delete.
            foreach (var tmpItem in SelectionObjects)
            {
                if (tmpItem is DrawSerialNumber)
                {
                    System.Windows.Forms.MessageBox.Show(MultiLanguage.GetContorlText("该对象不能进行复制！"),
                                                         MultiLanguage.GetContorlText("错误"),
                                                         System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
            }
            this.CommandCopy();
            this.CommandDelete();
        }
        /// <summary>
        /// 拷贝
        /// </summary>
        public void CommandCopy()
        {
            try
            {
                // Without a selection nothing is copied and the clipboard keeps its content.
                if (this.ActiveLayer.Graphics.SelectionCount == 0)
                {
                    return;
                }

                DrawText drawItem3 = null;
                System.Windows.Forms.IDataObject iData = new System.Windows.Forms.DataObject();
                // A single text in edit with selected characters copies just those characters,
                // followed by a space, as plain text.
                if (SelectionObjects.Count == 1 && SelectionObjects[0] is DrawText)
                {
                    drawItem3 = SelectionObjects[0] as DrawText;
                    var text = drawItem3.GetSelectionText();
                    if (drawItem3.InEdit && !string.IsNullOrEmpty(text))
                    {
                        iData.SetData(DataFormats.Text, false, text + " ");
                        // copy is false, so the data stays on the clipboard only while this
                        // process runs.
                        System.Windows.Forms.Clipboard.SetDataObject(iData, false);
                        return;
                    }
                }
                var drawItemVOs = GetSelectionDrawItems();
                // Otherwise the selection is stored as a JSON list under the control's own format
                // name.
                iData.SetData(CLIPBOARD_USERPRESENTKEY, false, JsonConvert.SerializeObject(drawItemVOs));
                System.Windows.Forms.Clipboard.SetDataObject(iData, false);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        public void CommandPaste(bool fixlocation = false)
        {
            System.Drawing.Point p = System.Drawing.Point.Empty;
            // fixlocation pastes at the pointer tool's last recorded point, which becomes the
            // group's top-left.
            if (fixlocation)
            {
                p = (this.ToolPointer).lastPoint;
            }
            // In cable-port context the selection is kept, since the cell paste starts from the
            // first selected object; otherwise it is cleared, sending text to the new-text branch
            // unless a text is in edit.
            if (this.FirstSelectionObject != null && (this.FirstSelectionObject is DrawCablePort || (!string.IsNullOrEmpty(this.FirstSelectionObject.CellKey) && this.items.Exists(g => g is DrawCablePort))))
            {
                HandleClipboardInput(p);
                // ItemsChanged is raised even when nothing was pasted.
                ItemsChanged?.Invoke(this, new EventArgs());
            }
            else
            {
                UnselectAll();
                HandleClipboardInput(p);
                ItemsChanged?.Invoke(this, new EventArgs());
            }
        }
        /// <summary>
        /// 撤销
        /// </summary>
        public void CommandUndo()
        {
            // Refresh repaints at once rather than waiting for the next paint message.
            this._undoManager.Undo();
            this.Refresh();
            if (this.ItemsChanged != null)
            {
                this.ItemsChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 重做
        /// </summary>
        public void CommandRedo()
        {
            this._undoManager.Redo();
            this.Refresh();
            if (this.ItemsChanged != null)
            {
                this.ItemsChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void CommandDelete()
        {
            // The delete command is built from the layers before anything is removed and joins
            // history only if something was deleted.
            var cmd = new Commands.CommandDelete(_layers);
            if (this.DeleteSelection())
            {
                this.Refresh();
                this.AddCommandToHistory(cmd);
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                if (this.ItemsDelete != null)
                {
                    this.ItemsDelete(this, new EventArgs());
                }
            }
        }


        /// <summary>
        /// 删除全部（不记录历史）
        /// </summary>
        public void CommandDeleteAll()
        {
            // Deletes every unlocked object through DeleteAll without adding to history.
            var cmd = new Commands.CommandDelete(_layers, true);
            if (this.DeleteAll())
            {
                this.Refresh();

                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
                if (this.ItemsDelete != null)
                {
                    this.ItemsDelete(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 删除所有图元
        /// </summary>
        /// <returns></returns>
        public bool DeleteAll()
        {
            bool deletedSomething = false;
            int count = this.ActiveLayer.Graphics.Count;
            // Walks backwards so removals do not shift indexes still to be visited.
            for (int i = count - 1; i >= 0; i--)
            {
                DrawObject drawObject = this.ActiveLayer.Graphics[i];
                if (drawObject.Locked)
                {
                    continue;
                }

                if (drawObject is DrawTable)
                {
                    DrawTable drawTable = (DrawTable)drawObject;
                    // A table that deletes selected rows ends the whole pass: the table stays and
                    // lower-index objects are not reached.
                    if (drawTable.DeleteSelectedRows())
                    {
                        deletedSomething = true;
                        break;
                    }
                }

                // A group's children are deleted with it.
                if (drawObject is DrawGroup)
                {
                    this.ActiveLayer.Graphics.DeleteChilds((DrawGroup)drawObject);
                }
                RemoveDrawItemEvents(this.ActiveLayer.Graphics[i]);
                this.ActiveLayer.Graphics.RemoveAt(i);
                deletedSomething = true;
            }
            if (deletedSomething)
                this.ActiveLayer.Graphics.Dirty = true;
            return deletedSomething;
        }

        /// <summary>
        /// 删除被选中的图元
        /// </summary>
        /// <returns></returns>
        public bool DeleteSelection()
        {
            // Same backward walk over selected objects only, with the same table rule.
            bool deletedSomething = false;
            int count = this.ActiveLayer.Graphics.Count;
            for (int i = count - 1; i >= 0; i--)
            {
                DrawObject drawObject = this.ActiveLayer.Graphics[i];
                if (drawObject != null && drawObject.Selected)
                {
                    if (drawObject is DrawTable)
                    {
                        DrawTable drawTable = (DrawTable)drawObject;
                        if (drawTable.DeleteSelectedRows())
                        {
                            deletedSomething = true;
                            break;
                        }
                    }

                    if (drawObject is DrawGroup)
                    {
                        this.ActiveLayer.Graphics.DeleteChilds((DrawGroup)drawObject);
                    }

                    // Deleting a cable port frees its cell texts by clearing their CellKey; the
                    // texts stay on the page.
                    if (drawObject is DrawCablePort)
                    {
                        foreach (var cell in (drawObject as DrawCablePort).CableCells)
                        {
                            DrawObject drawItem = this.GetDrawObjectByCellKey(cell.Key);
                            if (drawItem != null)
                            {
                                drawItem.CellKey = string.Empty;
                            }
                        }
                    }

                    RemoveDrawItemEvents(drawObject);


                    this.ActiveLayer.Graphics.Remove(drawObject);
                    deletedSomething = true;
                }
            }
            if (deletedSomething)
                this.ActiveLayer.Graphics.Dirty = true;
            return deletedSomething;
        }

        /// <summary>
        /// 退出
        /// </summary>
        public void CommandEscape()
        {
            // The pointer tool always ends up active and receives Escape.
            if (ActiveTool == _toolPointer)
            {
                ActiveTool.Escape();
            }
            else
            {
                ActiveTool = _toolPointer;
                ActiveTool.Escape();
            }
            this.Refresh();
        }

        /// <summary>
        /// 组合成组
        /// </summary>
        public void CommandGroup()
        {
            // 初始化组
            int actIndex = TheLayers.ActiveLayerIndex;
            // Nothing happens without a selection.
            if (_layers[actIndex].Graphics.SelectionCount == 0)
            {
                return;
            }

            var dg = new DrawGroup();
            // 组添加到图层
            while (_layers[actIndex].Graphics.Selection.Count() > 0)
            {
                // Objects are taken from the end of the selection until none is left; each
                // deletion removes one, so the loop ends.
                var drawObject = _layers[actIndex].Graphics.Selection.LastOrDefault();
                // Shear boxes are only deselected and stay on the page outside the group.
                if (drawObject is DrawShearBox)
                {
                    drawObject.Selected = false;
                    continue;
                }
                // The original gets the group as parent before its clone joins the group, then the
                // original is removed.
                drawObject.Parent = dg;
                drawObject.ParentId = dg.Id;

                var subDrawObject = drawObject.Clone();
                subDrawObject.IsCenterX = false;
                subDrawObject.IsCenterY = false;
                dg.AddChild(subDrawObject);
                //从图层去掉
                DeleteDrawObject(drawObject);
            }

            _layers[actIndex].Graphics.UnselectAll();
            // Bounds come from the children; adding the group records one CommandAdd and selects
            // it.
            dg.ComputeBounds();
            this.AddNewObject(dg, false, true);
            dg.Selected = true;

            this.Invalidate();
            if (this.ItemsChanged != null)
            {
                this.ItemsChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 取消组合
        /// </summary>
        public void CommandUnGroup()
        {
            int actIndex = TheLayers.ActiveLayerIndex;

            // Only selected groups are dissolved; other selected objects are untouched.
            var dgs = _layers[actIndex].Graphics.Selection.OfType<DrawGroup>().ToList();
            if (dgs.Count == 0)
            {
                return;
            }


            // 循环组 解散
            foreach (var dgItem in dgs)
            {
                RectangleF oldBounds = dgItem.GetOriginalBounds();
                RectangleF newBounds = dgItem.Bounds;

                // Original bounds (0, 0) 100 wide, now at X 10 and 200 wide: a child at X 20, 30
                // wide, goes to X 50, 60 wide.
                float scaleX = oldBounds.Width != 0 ? newBounds.Width / oldBounds.Width : 1;
                float scaleY = oldBounds.Height != 0 ? newBounds.Height / oldBounds.Height : 1;
                var location = oldBounds.Location;

                foreach (DrawObject di in dgItem.Childs.ToList())
                {
                    // 子集   放到图层上
                    di.Parent = null;
                    di.ParentId = -1;

                    float subX = dgItem.X + (di.X - location.X) * scaleX;
                    float subY = dgItem.Y + (di.Y - location.Y) * scaleY;
                    float subWidth = di.Bounds.Width * scaleX;
                    float subHeight = di.Bounds.Height * scaleY;

                    if (di is DrawText)
                    {
                        (di as DrawText).FitBounds = true;
                        (di as DrawText).FitFontSize = false;
                    }

                    di.ChangeBounds(new RectangleF(subX, subY, subWidth, subHeight));

                    di.Selected = false;
                    // AddNewObject with initFlag false makes each child in turn the only
                    // selection, gives it a new Id and records a CommandAdd.
                    this.AddNewObject(di, false, true);

                }
                // The group itself is removed without a history entry.
                DeleteDrawObject(dgItem);
            }

            Invalidate();

            if (ItemsChanged != null)
            {
                ItemsChanged(this, System.EventArgs.Empty);
            }
        }

        #endregion

        #region 增加图元操作
        /// <summary>
        /// 增加文本，用来实现鼠标选中何种文字时创建编辑框的位置
        /// </summary>
        /// <param name="p"></param>
        /// <param name="isVertical"></param>
        /// <returns></returns>
        public DrawText AddNewDrawText(System.Drawing.Point p, bool isVertical = false)
        {
            // The default size is the printable area's, but never below 1.5 times the default font
            // size: font 12 gives at least 18.
            var rect = PaperAvailableBounds;

            var dt = new DrawText(p.X, p.Y,
                Math.Max(rect.Width, (int)(this.DefaultFontFormat.FontSize * 1.5f)), Math.Max(rect.Height, (int)(this.DefaultFontFormat.FontSize * 1.5f)));

            // TP, TP2000 and LP text stretches from the point to the printable right edge.
            if (PrinterSerie.PrinterSerie == PrinterSeries.TP || PrinterSerie.PrinterSerie == PrinterSeries.TP2000 || PrinterSerie.PrinterSerie == PrinterSeries.LP)
            {
                dt = new DrawText(p.X, p.Y, Math.Max(rect.Width + rect.X - p.X, (int)(this.DefaultFontFormat.FontSize * 1.5f)),
                Math.Max(rect.Height, (int)(this.DefaultFontFormat.FontSize * 1.5f)));
                //只有TP打印会显示出横向无线延长问题
                dt.FitFontSize = true;
                dt.FitBounds = false;
            }
            else if (PrinterSerie.PrinterSerie == PrinterSeries.T80Pro || PrinterSerie.PrinterSerie == PrinterSeries.SP || PrinterSerie.PrinterSerie == PrinterSeries.LCP)
            {
                // T80Pro, SP and LCP start as a square 1.5 times the font size.
                dt = new DrawText(p.X, p.Y, (int)(this.DefaultFontFormat.FontSize * 1.5f), (int)(this.DefaultFontFormat.FontSize * 1.5f));
                dt.FitFontSize = true;
                dt.FitBounds = false;
            }

            dt.PaperAvailableBounds = PaperAvailableBounds;
            dt.FontFormat = this.DefaultFontFormat.Clone();
            dt.FontFormat.SSScript = SSScript.None;
            dt.FillFormat = new Vellevia.LibCore.DrawObjects.FillFormat();
            dt.FillFormat.LineStyle = LineStyle.None;
            dt.ColorFormat = this.DefaultColorFormat.Clone();
            dt._Is690 = this.Line690;
            // FitBounds ends true for every printer series, since it is set after the branches.
            dt.FitBounds = true;
            dt.AddTermChar();
            dt.BuildCharacterAttributes();
            // AddNewObject selects the text, records a CommandAdd and raises ItemsChanged;
            // orientation is applied afterwards.
            this.AddNewObject(dt);
            if (isVertical) dt.Orientation = Orientation.Vertical;
            return dt;
        }
        /// <summary>
        /// 添加文本 指定范围
        /// </summary>
        /// <param name="content"></param>
        /// <param name="rectangle"></param>
        /// <param name="isVertical"></param>
        /// <returns></returns>
        public DrawText AddNewDrawText(System.Drawing.Rectangle rectangle, string content = "", string name = "", bool isVertical = false)
        {
            // Fixed font size with bounds following the text; content goes in before the
            // terminating character is appended.
            var dt = new DrawText(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
            dt.FitFontSize = false;
            dt.FitBounds = true;
            dt.FontFormat = this.DefaultFontFormat.Clone();
            dt.FontFormat.SSScript = SSScript.None;
            dt.FillFormat = new Vellevia.LibCore.DrawObjects.FillFormat();
            dt.FillFormat.LineStyle = LineStyle.None;
            dt.ColorFormat = this.DefaultColorFormat.Clone();
            dt._Is690 = this.Line690;
            dt.PaperAvailableBounds = PaperAvailableBounds;
            if (!string.IsNullOrEmpty(name))
            {
                dt.Name = name;
            }
            if (!string.IsNullOrEmpty(content))
            {
                //内容
                dt.InitText(content);
            }
            // 增加结束符
            dt.AddTermChar();
            dt.BuildCharacterAttributes();
            this.AddNewObject(dt);
            if (isVertical) dt.Orientation = Orientation.Vertical;
            return dt;
        }
        /// <summary>
        /// 绘制完成后，进行更新之前的历史撤销
        /// </summary>
        /// <param name="dt"></param>
        public bool UpateDrawTextHistory(DrawText dt)
        {
            //历史记录只维护最近固定个数，所以获取最后一条数据 先删历史记录 图形增加一个字符添加添加历史记录 然后删除历史记录 操作可能计快捷键
            if (this._undoManager.HistoryList.Count > 0)
            {
                // Only a CommandAdd at the end of history is updated; any other latest command
                // gives false.
                var cmd = this._undoManager.HistoryList[this._undoManager.HistoryList.Count - 1];
                if (cmd is CommandAdd)
                {
                    var cmdadd = cmd as CommandAdd;
                    return cmdadd.UpdateDrawText(dt);
                }
            }
            return false;
        }

        /// <summary>
        /// 位置移动
        /// </summary>
        private void DrawText_BlinkPositionChanged(object sender, System.EventArgs e)
        {
            if (this.ItemBlinkPositionChanged != null)
                this.ItemBlinkPositionChanged(this, new Vellevia.LibCore.Events.ItemBlinkPositionChangedEventArgs((DrawText)sender));
        }
        /// <summary>
        /// 增加图元
        /// </summary>
        /// <param name="o"></param>
        /// <param name="initFlag">初始化</param>
        public void AddNewObject(DrawObject o, bool initFlag = false, bool bAddToHistory = true)
        {
            //空对象删除
            if (initFlag && o is DrawText && ((DrawText)o).Text.Length <= 1)
            {
                // With initFlag true, a DrawText of one character or less is dropped without being
                // added.
                return;
            }

            // 创建图元后处理
            if (!initFlag)
            {
                // A user-added object becomes the only selection.
                ActiveLayer.Graphics.UnselectAll();
                o.Selected = true;
            }

            // 创建图元

            o.Dirty = true;
            // 增加编号
            int count = 0;
            // The new Id is one more than the largest Id on any layer. Ids start at 1.
            for (int i = 0; i < TheLayers.Count; i++)
            {
                // Existing Ids 1, 4 and 2 give 5; an empty page gives 1.
                for (int j = 0; j < TheLayers[i].Graphics.Count; j++)
                    count = Math.Max(count, (int)TheLayers[i].Graphics[j].Id);
            }
            count++;
            o.Id = count;//编号从1开始         
            // Shear boxes go to index 0 of the layer; everything else is appended.
            if (o is DrawShearBox)
            {
                this.ActiveLayer.Graphics.Insert(o, 0);
            }
            else
            {
                ActiveLayer.Graphics.Add(o);

            }

            // Handlers are attached so object changes raise ItemsChanged and text edit state
            // switches tools.
            AddDrawItemEvents(o);
            if (!initFlag)
                ItemsChanged?.Invoke(this, new EventArgs());
            if (bAddToHistory)
            {
                this.AddCommandToHistory(new CommandAdd(o));
            }

            // Adding anything but text ends the text tool.
            if (!(o is DrawText) && _activeTool is ToolText)
            {
                this.ActiveTool = this.ToolPointer;
            }
        }

        /// <summary>
        /// 根据名字查找图形
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DrawObject GetDrawObject(string name)
        {
            foreach (var item in this.items)
            {
                // name must not be null, since Equals is called on it; the first match wins.
                if (name.Equals(item.Name))
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// 根据单元格键查找图形
        /// </summary>
        /// <param name="cellKey"></param>
        /// <returns></returns>
        public DrawObject GetDrawObjectByCellKey(string cellKey)
        {
            foreach (var item in this.items)
            {
                // cellKey must not be null; the first object bound to it is returned.
                if (cellKey.Equals(item.CellKey))
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// 替换对象
        /// </summary>
        /// <param name="oldObj"></param>
        /// <param name="newObj"></param>
        public void ReplaceDrawObject(DrawObject oldObj, DrawObject newObj)
        {
            // Handlers move from the old object to the new before the swap; no history is
            // recorded.
            RemoveDrawItemEvents(oldObj);
            AddDrawItemEvents(newObj);
            this.ActiveLayer.Graphics.Replace(oldObj, newObj);
            if (ItemsChanged != null)
            {
                ItemsChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 移除对象
        /// </summary>
        /// <param name="obj"></param>
        public void RemoveObject(DrawObject obj)
        {
            // Also leaves the text tool, even when the removed object is not text.
            RemoveDrawItemEvents(obj);
            this.ActiveLayer.Graphics.Remove(obj);
            if (ItemsChanged != null)
            {
                ItemsChanged(this, new EventArgs());
            }
            if (_activeTool is ToolText)
            {
                this.ActiveTool = this.ToolPointer;
            }

        }
        private void RemoveDrawItemEvents(DrawObject o)
        {
            if (o is DrawText)
            {
                DrawText item = o as DrawText;
                item.EditStateChanged -= new DrawText.EditStateChangedHandle(DrawText_EditStateChanged);
            }
            o.Modified -= new DrawObject.ModifiedHandle(DrawObject_Modified);
        }
        private void AddDrawItemEvents(DrawObject o)
        {
            if (o is DrawText)
            {
                DrawText item = o as DrawText;
                item.EditStateChanged += new DrawText.EditStateChangedHandle(DrawText_EditStateChanged);
                item.BlinkPositionChanged += new DrawText.BlinkPositionChangedHandle(DrawText_BlinkPositionChanged);
            }
            o.Modified += new DrawObject.ModifiedHandle(DrawObject_Modified);
        }

        private void DrawObject_Modified(object sender, EventArgs e)
        {
            if (ItemsChanged != null)
            {
                ItemsChanged(this, new EventArgs());
            }
        }
        public void DeleteDrawObject(DrawObject o)
        {
            // Unlike RemoveObject, the active tool is left as it is.
            this.ActiveLayer.Graphics.Remove(o);
            RemoveDrawItemEvents(o);
            if (ItemsChanged != null)
            {
                ItemsChanged(this, new EventArgs());
            }
        }

        private void DrawText_EditStateChanged(object sender, System.EventArgs e)
        {
            DrawText drawText = sender as DrawText;
            // Entering edit switches to the text tool and matches its vertical mode to the text.
            if (drawText.InEdit)
            {
                this.ActiveTool = this.ToolText;
                ToolText.IsVertical = drawText.Orientation == Orientation.Vertical;
                if (this.ActiveToolChanged != null)
                {
                    this.ActiveToolChanged(this, new EventArgs());
                }
            }
            // A text that leaves edit empty is deleted, unless it belongs to a table.
            if (!drawText.InEdit && drawText.IsEmpty && !(drawText.Parent is DrawTable))
            {
                DeleteDrawObject(drawText);
            }
            if (ItemsChanged != null)
            {
                ItemsChanged(this, new EventArgs());
            }
        }
        public void DispatchItemSelectedChangedEvent()
        {
            if (ItemSelectedChanged != null)
                ItemSelectedChanged(this, new System.EventArgs());
        }

        public void DrawItemSelectedChangedEvent()
        {
            // Raises ItemsChanged, not ItemSelectedChanged.
            if (ItemsChanged != null)
                ItemsChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// 输入框显示处理
        /// </summary>
        /// <param name="item"></param>
        public void DispatchItemBlinkPositionChangedEvent(DrawText item)
        {
            if (ItemBlinkPositionChanged != null)
                ItemBlinkPositionChanged(this, new Vellevia.LibCore.Events.ItemBlinkPositionChangedEventArgs(item));
        }
        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="item"></param>
        public void DispatchItemDoubleClick(DrawObject item)
        {
            // The object, not this control, is passed as sender.
            if (ItemDbClick != null)
            {
                ItemDbClick(item, new EventArgs());
            }
        }
        /// <summary>
        /// 激活时分发图元事件
        /// </summary>
        public void OnActivated()
        {
            DispatchItemEvents();
        }
        private void DispatchItemEvents()
        {
            // Activation re-announces the selection and, with exactly one text selected, its caret
            // position.
            DispatchItemSelectedChangedEvent();

            if (SelectionObjects.Count == 1 && SelectionObjects[0] is DrawText)
            {
                DispatchItemBlinkPositionChangedEvent(SelectionObjects[0] as DrawText);
            }
        }

        /// <summary>
        /// 字符增大
        /// </summary>
        public void FontSizeIncrease()
        {
            // Only selected texts change; no history is recorded.
            for (int i = 0; i < this.SelectionObjects.Count; ++i)
            {
                DrawText drawText = this.SelectionObjects[i] as DrawText;
                if (drawText != null)
                    drawText.TextFontSizeIncrease();
            }
            this.Invalidate();
            if (this.ItemsChanged == null)
                return;
            this.ItemsChanged((object)this, new EventArgs());
        }

        /// <summary>
        /// 字符减小
        /// </summary>
        public void FontSizeDiscrease()
        {
            // Same as FontSizeIncrease in the other direction.
            for (int i = 0; i < this.SelectionObjects.Count; ++i)
            {
                DrawText drawText = this.SelectionObjects[i] as DrawText;
                if (drawText != null)
                    drawText.TextFontSizeDiscrease();
            }
            this.Invalidate();
            if (this.ItemsChanged == null)
                return;
            this.ItemsChanged((object)this, new EventArgs());
        }

        /// <summary>
        /// 双击创建一个文本
        /// </summary>
        private void DrawArea_DoubleClick(object sender, System.EventArgs e)
        {

            // On an empty page with the pointer tool and no drag rectangle, a text starts at the
            // printable top-left; _activeTool is set directly, so the pointer's End does not run.
            if (_activeTool == ToolPointer && items.Count == 0 && NetRectangle.Width == 0 && NetRectangle.Height == 0)
            {
                ToolText.IsVertical = false;
                _activeTool = _toolText;
                _activeTool.Active();
                // The synthetic click goes straight to the tool, bypassing DrawArea_MouseDown.
                _activeTool.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, PaperAvailableBounds.X, PaperAvailableBounds.Y, 1));
                if (this.ActiveToolChanged != null)
                {
                    this.ActiveToolChanged(this, new EventArgs());
                }
            }
            else
                _activeTool.OnDoubleClick(e);
        }
        /// <summary>
        /// 显示网格线
        /// </summary>
        /// <param name="showgridLine"></param>
        public void SetGridLineVisible(bool showgridLine)
        {
            // Takes effect on the next repaint; nothing is invalidated here.
            this._paperBackground.ShowGridLine = showgridLine;
        }
        public void DeleteExcelDrawObject()
        {
            // items builds a fresh copy on each call, so after a removal the index steps back to
            // read the next object at the same position.
            if (this.items.Count() > 0)
            {
                for (int i = 0; i < this.items.Count(); i++)
                {
                    var item = this.items.ElementAt(i);
                    if (item.IsBdExcel)
                    {
                        this.ActiveLayer.Graphics.Remove(item);
                        i--;
                    }
                }
                this.Refresh();
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, new EventArgs());
                }
            }
        }

        #endregion

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the paint, double-click and mouse handlers; the constructor later replaces the
        /// back color with DEFAULT_BACKCOLOR.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(175, 175, 175);
            this.Font = new System.Drawing.Font("宋体", 9f);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DrawArea";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawArea_Paint);
            this.DoubleClick += new System.EventHandler(this.DrawArea_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrawArea_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DrawArea_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DrawArea_MouseUp);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
