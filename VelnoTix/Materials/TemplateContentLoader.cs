/*
 * Loads a template file's first page of drawing objects into a live label canvas, replacing
 * whatever the canvas held. ApplyToDrawArea reads and normalises the project JSON and rebuilds
 * each element through a type-restricted serializer. It then measures the elements' combined
 * bounds, derives one uniform scale and a centring origin from the canvas's printable area, and
 * moves and resizes every element. Ribbon colour substitution runs next, and only then is the page
 * cleared and refilled, so every early failure leaves the canvas untouched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;

namespace VelnoTix.Materials
{
    /// <summary>
    /// 把模板的打印元素装进当前标签画布：清空当前页后按可打印区域等比缩放、居中落位，不改变页面大小。
    /// </summary>
    public static class TemplateContentLoader
    {
        /// <summary>模板元素带类型信息，反序列化时按 $type 还原具体图元。</summary>
        private static readonly JsonSerializerSettings ItemJsonSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.All,
            SerializationBinder = new DrawItemBinder()
        };

        /// <summary>只允许还原图元库及常用集合、值类型、绘图类型和条码选项，其余类型名一律拒绝。</summary>
        internal sealed class DrawItemBinder : ISerializationBinder
        {
            /// <summary>
            /// Resolution itself is left to the default binder; this class only vetoes the resolved
            /// type afterwards.
            /// </summary>
            private readonly DefaultSerializationBinder inner = new DefaultSerializationBinder();

            public Type BindToType(string assemblyName, string typeName)
            {
                // The type is resolved first so that the allow-list check runs on a real Type, not
                // on the raw name string.
                Type type = inner.BindToType(assemblyName, typeName);
                if (!IsAllowed(type))
                    throw new JsonSerializationException("Type not allowed: " + typeName);
                return type;
            }

            public void BindToName(Type serializedType, out string assemblyName, out string typeName)
            {
                // Writing type names is passed straight through, so output written with this
                // binder carries the same type names as the default binder would produce.
                inner.BindToName(serializedType, out assemblyName, out typeName);
            }

            private static bool IsAllowed(Type t)
            {
                if (t == null) return false;
                // Arrays are judged by their element type, so DrawObject[] passes while an array
                // of a rejected type does not.
                if (t.IsArray) return IsAllowed(t.GetElementType());
                if (t.IsGenericType)
                {
                    // Every generic argument must pass on its own. For example, List<Color> passes
                    // because Color is a value type, and a dictionary fails if either its key or
                    // its value type is rejected.
                    foreach (Type arg in t.GetGenericArguments())
                        if (!IsAllowed(arg)) return false;
                    Type def = t.GetGenericTypeDefinition();
                    // Generic definitions outside these namespaces are not rejected here; they
                    // fall through to the general check below.
                    if (def == typeof(Nullable<>) || def.Namespace == "System.Collections.Generic" || def.Namespace == "System.Collections.ObjectModel")
                        return true;
                }
                // Any value type is accepted, as is any type whose namespace starts with one of
                // the listed prefixes, or that lives in the drawing-object or barcode assemblies.
                return t.IsPrimitive || t.IsEnum || t.IsValueType || t == typeof(string)
                    || t.Assembly == typeof(DrawObject).Assembly
                    || (t.Namespace != null && t.Namespace.StartsWith("Vellevia."))
                    || (t.Namespace != null && t.Namespace.StartsWith("System.Drawing"))
                    || t.Assembly == typeof(ZXing.Common.EncodingOptions).Assembly || t == typeof(object);
            }
        }

        /// <summary>把模板装进目标画布；返回实际装入的对象数，失败返回 0 并经 error 说明原因。</summary>
        public static int ApplyToDrawArea(string templateFilePath, DrawArea drawArea, ProjectVO targetProject, out string error)
        {
            // The out parameter is cleared up front, so a success path leaves it null.
            error = null;
            if (drawArea == null)
            {
                error = MultiLanguage.GetContorlText("当前没有可编辑的标签");
                return 0;
            }
            if (string.IsNullOrEmpty(templateFilePath) || !File.Exists(templateFilePath))
            {
                error = MultiLanguage.GetContorlText("模板文件不存在") + "：" + templateFilePath;
                return 0;
            }

            // Unreadable or unparsable files come back as null instead of throwing, so they end up
            // in the same "empty" error as a template with no pages.
            ProjectVO template = ReadTemplate(templateFilePath);
            if (template == null || template.Pages == null || template.Pages.Count == 0)
            {
                error = MultiLanguage.GetContorlText("模板内容为空");
                return 0;
            }

            // Only the first page is used; any further template pages are ignored.
            List<DrawObject> srcObjects = DeserializeItems(template.Pages[0]);
            if (srcObjects.Count == 0)
            {
                error = MultiLanguage.GetContorlText("模板内容为空");
                return 0;
            }

            // Bounds are measured in the template's own coordinates and act as the reference frame
            // for both scaling and translation.
            RectangleF box = GetBounds(srcObjects);
            if (box.Width <= 0f || box.Height <= 0f)
            {
                error = MultiLanguage.GetContorlText("模板内容为空");
                return 0;
            }

            Rectangle avail = drawArea.PaperAvailableBounds;
            // Worked example: template DPI 200 and target DPI 300 give 1.5, so a 100x40 box
            // becomes 150x60. A 300x180 available area then gives fit = min(300/150, 180/60) = 2,
            // for a final scale of 3.
            float scale = CalcScale(template, targetProject, box, avail);
            PointF origin = CalcOrigin(box, avail, scale);

            // Every element is offset by the same box origin and scaled by the same factor, so
            // spacing between elements is kept.
            foreach (DrawObject o in srcObjects)
                Transform(o, box, origin, scale, avail);

            // 当前标签的墨带不是黑色时，把模板中的黑色替换为墨带颜色
            Color ribbon = drawArea.EffectiveRibbonColor;
            // An empty or fully transparent ribbon colour counts as "no ribbon", just like black.
            if (ribbon != Color.Empty && ribbon != Color.Black && ribbon.A != 0)
            {
                foreach (DrawObject o in srcObjects)
                {
                    // Barcodes are redrawn again here because their bitmap was already built in
                    // ApplyTypeFixes with the old colours.
                    if (DrawArea.ReplaceRibbonColor(o, Color.Black, ribbon) && o is DrawBarCode bc)
                        bc.InitBitmap();
                }
            }

            // Clearing happens only after every element is prepared, so all earlier returns leave
            // the current page as it was.
            drawArea.CommandSelectAll();
            drawArea.CommandDelete();                       // 清空当前页

            foreach (DrawObject o in srcObjects)
                drawArea.AddNewObject(o, false, true);

            drawArea.UnselectAll();
            drawArea.Invalidate();
            return srcObjects.Count;
        }

        /// <summary>读取并规整模板 JSON：HandyLabels->Vellevia、MirrorImage bool->int。</summary>
        private static ProjectVO ReadTemplate(string path)
        {
            try
            {
                string json = File.ReadAllText(path);
                if (string.IsNullOrEmpty(json)) return null;
                // The namespace prefix is rewritten in the raw text so that embedded $type names
                // resolve against the current library names.
                if (json.Contains("HandyLabels."))
                    json = json.Replace("HandyLabels.", "Vellevia.");
                if (json.Contains("MirrorImage"))
                {
                    // The escaped-quote patterns match MirrorImage inside the nested item JSON
                    // strings, turning the boolean into 0 or 1.
                    json = json.Replace("\\\"MirrorImage\\\":false", "\\\"MirrorImage\\\":0");
                    json = json.Replace("\\\"MirrorImage\\\":true", "\\\"MirrorImage\\\":1");
                }
                return JsonConvert.DeserializeObject<ProjectVO>(json);
            }
            catch { return null; }
        }

        private static List<DrawObject> DeserializeItems(PageVO page)
        {
            List<DrawObject> objects = new List<DrawObject>();
            if (page == null || page.Items == null) return objects;
            foreach (DrawItemVO item in page.Items)
            {
                // A corrupt or disallowed item is silently skipped, so a template can load
                // partially. The returned count then reflects only the items that deserialised.
                if (item == null || string.IsNullOrEmpty(item.Json)) continue;
                try
                {
                    if (JsonConvert.DeserializeObject(item.Json, typeof(DrawObject), ItemJsonSettings) is DrawObject drawObject)
                        objects.Add(drawObject);
                }
                catch { }
            }
            return objects;
        }

        private static RectangleF GetBounds(List<DrawObject> objects)
        {
            float left = float.MaxValue, top = float.MaxValue;
            float right = float.MinValue, bottom = float.MinValue;
            foreach (DrawObject o in objects)
            {
                RectangleF r = o.Bounds;
                // Zero-width or zero-height items such as straight lines are counted as 1 unit
                // thick, so they still widen the box.
                float w = r.Width <= 0f ? 1f : r.Width;
                float h = r.Height <= 0f ? 1f : r.Height;
                if (r.X < left) left = r.X;
                if (r.Y < top) top = r.Y;
                if (r.X + w > right) right = r.X + w;
                if (r.Y + h > bottom) bottom = r.Y + h;
            }
            // With no objects the min/max sentinels stay inverted, and an empty rectangle is
            // returned.
            if (left > right || top > bottom) return RectangleF.Empty;
            return new RectangleF(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// 缩放比例：先按模板与目标工程的 DPI 换算，再按 PaperAvailableBounds 等比适配可打印区域（不改画布）。
        /// </summary>
        private static float CalcScale(ProjectVO template, ProjectVO targetProject, RectangleF box, Rectangle avail)
        {
            float scale = 1f;
            try
            {
                float srcDpi = template.DPI;
                float dstDpi = targetProject != null ? targetProject.DPI : 0f;
                if (srcDpi > 0f && dstDpi > 0f) scale = dstDpi / srcDpi;
            }
            catch { }

            // Without a usable printable area, only the DPI ratio is applied.
            if (avail.Width > 0 && avail.Height > 0)
            {
                float sw = box.Width * scale;
                float sh = box.Height * scale;
                if (sw > 0f && sh > 0f)
                {
                    float fit = Math.Min(avail.Width / sw, avail.Height / sh);
                    scale *= fit;
                }
            }
            // A non-positive result falls back to 1 so that elements never collapse or flip.
            return scale > 0f ? scale : 1f;
        }

        private static PointF CalcOrigin(RectangleF box, Rectangle avail, float scale)
        {
            float sw = box.Width * scale;
            float sh = box.Height * scale;
            // Worked example: a scaled 300x120 box in an area at (10,20) sized 300x180 gives the
            // origin (10, 20+30) = (10,50). An overflowing dimension is clamped to the area's edge
            // instead of going negative.
            return new PointF(avail.X + Math.Max(0f, (avail.Width - sw) / 2f),
                              avail.Y + Math.Max(0f, (avail.Height - sh) / 2f));
        }

        /// <summary>移动定位 + 缩放字号/线宽，并修正各类对象的状态。</summary>
        private static void Transform(DrawObject o, RectangleF box, PointF origin, float scale, Rectangle avail)
        {
            if (o is DrawText t)
            {
                // 退出编辑态，并以当前字体格式的字号为准
                t.InEdit = false;
                // Applying the current format's size before scaling means the later multiplication
                // scales the size the text actually shows.
                if (t.CurrentFontFormat != null && t.CurrentFontFormat.FontSize != o.FontFormat.FontSize)
                    o.FontFormat.FontSize = t.CurrentFontFormat.FontSize;
            }
            // 表格：退出正在编辑的单元格
            if (o is DrawTable dt)
            {
                DrawText cell = dt.GetInEditDrawText();
                if (cell != null) cell.InEdit = false;
            }

            RectangleF b = o.Bounds;
            o.ChangeBounds(new RectangleF(
                origin.X + (b.X - box.X) * scale,
                origin.Y + (b.Y - box.Y) * scale,
                b.Width * scale,
                b.Height * scale));
            // Only objects that already carried a printable area get the target canvas's area.
            if (!o.PaperAvailableBounds.IsEmpty)
                o.PaperAvailableBounds = avail;

            if (o.FontFormat != null && o.FontFormat.FontSize.HasValue)
            {
                o.FontFormat.FontSize = o.FontFormat.FontSize.Value * scale;
                o.SetFontFormat(o.FontFormat);
            }
            if (o.FillFormat != null && o.FillFormat.LineWeight.HasValue)
                o.FillFormat.LineWeight = DrawObject.SnapPenWidth(o.FillFormat.LineWeight.Value * scale);

            ApplyTypeFixes(o, avail);
        }

        private static void ApplyTypeFixes(DrawObject o, Rectangle avail)
        {
            if (o is DrawArrangeText at)
            {
                at.Zoom(at.Bounds);
            }
            else if (o is DrawKTFrame kt)
            {
                // The float bounds are truncated to integers when passed as the frame rectangle.
                kt.SetDirection(0, new Rectangle((int)o.Bounds.X, (int)o.Bounds.Y, (int)o.Bounds.Width, (int)o.Bounds.Height));
            }
            else if (o is DrawBarCode bc)
            {
                bc.InitBitmap();
            }
            else if (o is DrawDecorativeFrame deco)          // 装饰边框：缩放后超出可打印区域则收进区域内
            {
                // This check runs on the already scaled bounds. Worked example: an area of
                // (10,20,400,200) shrinks to (11,21,398,198).
                if (o.Bounds.Width > avail.Width || o.Bounds.Height > avail.Height)
                {
                    Rectangle r = avail;
                    r.Inflate(-1, -1);
                    o.ChangeBounds(r);
                }
            }
        }
    }
}
