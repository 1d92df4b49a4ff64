/*
 * Sends a page image to a layout-analysis HTTP service and turns its JSON answer into drawing
 * objects on a DrawArea canvas: tables with grid lines and merged cells, barcodes, cropped images
 * and free text lines. Entry points may first post the image to a correction service, falling back
 * to the source image if that fails, then shrink the image until its PNG encoding fits the upload
 * limit and run the recognition pipeline. The pipeline parses the response, derives one scale from
 * page-image pixels to the paper bounds, and on the canvas thread adds tables, then image blocks,
 * then any remaining text lines that overlap none of those regions. One shared result object
 * counts every added object; when the total is zero the whole image is placed on the paper
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using ZXing;
using ZXing.Common;

namespace VelnoTix.Utils
{
    /// <summary>
    /// AI 文档识别工具类
    /// 核心逻辑：调用后端 analyze_structure 接口，对识别结果进行“二次深度解析”，
    /// 将其中的 image 块识别为条码/二维码，并把同一空间范围内的水平文本合入条码内容，
    /// 最终将带有嵌套关系的真实对象添加到打印纸画布 DrawArea。
    ///
    /// 坐标转换关系:
    ///   scale = min(CanvasBounds.Width / PageImageWidth, CanvasBounds.Height / PageImageHeight)
    ///   Canvas.X = CanvasBounds.X + Pos.X * scale
    ///   Canvas.Y = CanvasBounds.Y + Pos.Y * scale
    ///
    /// 表格分割线策略:
    ///   对列/行维度上每一个边界，分别收集所有覆盖该边界的单元格外接矩形对应的 start/end，
    ///   取其中位数作为该边界的«主导边界»。这样即使相邻单元格存在 3~5 像素级别的边界抖动，
    ///   也能画出几何上等间距的网格线，不会因为局部噪声出现"只有交点、没有线段"的视觉效果。
    /// </summary>
    public static class AIRecognitionUtil
    {
        /// <summary>
        /// Recognition service URL, used by RecognizeAndApplyCore whenever the caller passes a null
        /// or empty endpoint.
        /// </summary>
        public const string DEFAULT_ENDPOINT = "http://ocr.example:22434/ai/service/v1/analyze_structure";
        /// <summary>
        /// Correction service URL; the pre-correction step and every CorrectImage overload always
        /// post here, and no caller can override it.
        /// </summary>
        public const string DEFAULT_CORRECTION_ENDPOINT = "http://ocr.example:22434/ai/service/v1/layout_detection";

        /// <summary>
        /// 120000 ms is two minutes; it is set as both Timeout and ReadWriteTimeout on the
        /// recognition request and is the default correction timeout.
        /// </summary>
        private const int HTTP_TIMEOUT_MS = 120000;
        /// <summary>
        /// 4 * 1024 * 1024 = 4,194,304 bytes, compared against the PNG-encoded size, not the raw
        /// pixel size, in CreateUploadBitmapWithinLimit.
        /// </summary>
        private const int MAX_UPLOAD_IMAGE_BYTES = 4 * 1024 * 1024;

        /// <summary>
        /// Multipart field name for the recognition upload; the correction request writes the same
        /// name as a literal.
        /// </summary>
        private const string FORM_FIELD_NAME = "file";
        /// <summary>
        /// CollectContent drops blocks whose bounding width or height is &lt;= this value, so a
        /// 1-pixel-wide block is skipped and a 2-pixel-wide one is kept.
        /// </summary>
        private const int MIN_BLOCK_SIZE = 1;
        /// <summary>
        /// Serves two roles: the minimum canvas width and height of an added text box, and the Y
        /// tolerance in ConcatInnerTexts for treating two text lines as one row.
        /// </summary>
        private const int MIN_TEXT_BOX_SIZE = 5;

        #region 内部数据结构

        /// <summary>
        /// Image block taken from the response: the raw JSON item, its point list (at least 8
        /// numbers, as x,y pairs) and the axis-aligned bounding box in page-image pixels.
        /// </summary>
        private class ImageBlock
        {
            public JToken Item;
            public int[] Pos;
            public Rectangle Rect;
        }

        // 识别出的水平文本候选
        private class TextCandidate
        {
            public JToken Item;
            public int[] Pos;
            public Rectangle Rect;
            /// <summary>
            /// Always non-empty, because CollectContent only creates candidates for "line" items
            /// that carry text.
            /// </summary>
            public string Text;
        }

        #endregion

        #region 公开入口

        /// <summary>
        /// Validation problems and load failures are reported through ErrorMessage rather than
        /// thrown. Correction is enabled, so the file's image is first sent to the correction
        /// endpoint.
        /// </summary>
        public static AIRecognitionResult RecognizeAndApply(DrawArea drawArea, string imagePath, string endpointUrl = null)
        {
            var result = new AIRecognitionResult();

            if (drawArea == null)
            {
                result.ErrorMessage = "画布不存在";
                return result;
            }

            if (string.IsNullOrEmpty(imagePath) || !File.Exists(imagePath))
            {
                result.ErrorMessage = "图片文件不存在";
                return result;
            }

            Bitmap srcBitmap;
            // Loaded as an independent copy so the file on disk is not kept locked while the
            // service round-trips run.
            try { srcBitmap = LoadBitmapNoLock(imagePath); }
            catch (Exception ex)
            {
                result.ErrorMessage = "源图片加载失败：" + ex.Message;
                return result;
            }
            // The loaded bitmap belongs to this method and is disposed once the core pipeline has
            // returned.
            using (srcBitmap)
            {
                // 应用内导入AI通常以原图为源；公开接口默认会先在服务端做版面纠正再识别
                return RecognizeAndApplyCore(drawArea, srcBitmap, endpointUrl, result, true);
            }
        }

        /// <summary>
        /// 识别图片并应用到画布
        /// </summary>
        public static AIRecognitionResult RecognizeAndApply(DrawArea drawArea, Bitmap srcBitmap, string endpointUrl = null)
        {
            // Unlike the path overload, the caller keeps ownership of srcBitmap; nothing here
            // disposes it.
            var result = new AIRecognitionResult();

            if (drawArea == null)
            {
                result.ErrorMessage = "画布不存在";
                return result;
            }

            if (srcBitmap == null)
            {
                result.ErrorMessage = "源图片为空";
                return result;
            }

            // Passing true makes the core attempt server-side correction before recognition.
            return RecognizeAndApplyCore(drawArea, srcBitmap, endpointUrl, result, true);
        }

        /// <summary>
        /// 使用服务端已经纠正过版面的图片继续识别，避免同一张图再次纠正
        /// </summary>
        public static AIRecognitionResult RecognizeCorrectedAndApply(DrawArea drawArea, Bitmap correctedBitmap, string endpointUrl = null)
        {
            // For a bitmap that already came back from CorrectImage; the caller still owns it.
            var result = new AIRecognitionResult();

            if (drawArea == null)
            {
                result.ErrorMessage = "画布不存在";
                return result;
            }

            if (correctedBitmap == null)
            {
                result.ErrorMessage = "纠正后的图片为空";
                return result;
            }

            // Passing false skips the correction request, though the bitmap may still be shrunk
            // into a temporary copy for upload.
            return RecognizeAndApplyCore(drawArea, correctedBitmap, endpointUrl, result, false);
        }

        /// <summary>
        /// 只进行图像纠正，不调用 OCR。
        /// </summary>
        public static Bitmap CorrectImage(string imagePath)
        {
            // Uses the same two-minute timeout as the recognition request.
            return CorrectImage(imagePath, HTTP_TIMEOUT_MS);
        }

        /// <summary>
        /// 使用指定超时只进行图像纠正，不调用 OCR
        /// </summary>
        public static Bitmap CorrectImage(string imagePath, int timeoutMs)
        {
            // Unlike RecognizeAndApply, this path reports a missing file by throwing
            // FileNotFoundException.
            if (string.IsNullOrEmpty(imagePath) || !File.Exists(imagePath))
                throw new FileNotFoundException("图片文件不存在", imagePath);

            // The loaded source is disposed on return; the corrected bitmap is decoded from the
            // response into a new object, so it stays valid for the caller.
            using (Bitmap srcBitmap = LoadBitmapNoLock(imagePath))
            {
                return CorrectImage(srcBitmap, timeoutMs);
            }
        }

        /// <summary>
        /// 只进行图像纠正，不调用 OCR
        /// </summary>
        public static Bitmap CorrectImage(Bitmap source)
        {
            return CorrectImage(source, HTTP_TIMEOUT_MS);
        }

        /// <summary>
        /// 使用指定超时只进行图像纠正，不调用 OCR
        /// </summary>
        public static Bitmap CorrectImage(Bitmap source, int timeoutMs)
        {
            if (source == null) throw new ArgumentNullException("source");
            // A zero or negative timeout is rejected before any encoding or network work starts.
            if (timeoutMs <= 0) throw new ArgumentOutOfRangeException("timeoutMs");

            Bitmap uploadBitmap = null;
            try
            {
                // May return source itself when its PNG already fits, which is why the finally
                // block compares references before disposing.
                uploadBitmap = CreateUploadBitmapWithinLimit(source);
                // Network, decoding and service errors propagate to the caller unchanged; the
                // caller owns and must dispose the returned bitmap.
                return RequestCorrectedBitmap(DEFAULT_CORRECTION_ENDPOINT, uploadBitmap, timeoutMs);
            }
            finally
            {
                if (uploadBitmap != null && !ReferenceEquals(uploadBitmap, source)) uploadBitmap.Dispose();
            }
        }
        #endregion

        #region 核心流水线

        /// <summary>
        /// Shared by all recognition entry points, which pass in the result object they may already
        /// have filled. Order: optional correction, shrink for upload, recognition, full-image
        /// fallback when nothing was added, Success flag, canvas repaint, then release of the
        /// corrected bitmap.
        /// </summary>
        private static AIRecognitionResult RecognizeAndApplyCore(DrawArea drawArea, Bitmap srcBitmap, string endpointUrl, AIRecognitionResult ret, bool correctBeforeRecognition)
        {
            // A null or empty endpoint falls back to the default recognition service URL.
            string url = string.IsNullOrEmpty(endpointUrl) ? DEFAULT_ENDPOINT : endpointUrl;
            Bitmap correctedBitmap = null;
            Bitmap uploadBitmap = null;

            try
            {
                if (correctBeforeRecognition)
                {
                    // 图像纠正是增益步骤：失败时仍用原图继续 OCR，避免中断核心识别。
                    Bitmap correctorInput = null;
                    // Any exception from shrinking, posting or decoding the correction response is
                    // swallowed here, leaving correctedBitmap null so recognition continues on the
                    // original image.
                    try
                    {
                        correctorInput = CreateUploadBitmapWithinLimit(srcBitmap);
                        correctedBitmap = RequestCorrectedBitmap(DEFAULT_CORRECTION_ENDPOINT, correctorInput, HTTP_TIMEOUT_MS);
                    }
                    catch
                    {
                        correctedBitmap = null;
                    }
                    finally
                    {
                        // Only the temporary shrunk copy is disposed; srcBitmap belongs to the
                        // caller.
                        if (correctorInput != null && !ReferenceEquals(correctorInput, srcBitmap)) correctorInput.Dispose();
                    }
                }

                // When correction succeeded, the service coordinates refer to the corrected image,
                // so every later step works from that image.
                Bitmap recognitionSource = correctedBitmap ?? srcBitmap;
                // The same upload bitmap is both posted and later cropped for barcode and image
                // blocks, so response coordinates and crop coordinates share one pixel space.
                uploadBitmap = CreateUploadBitmapWithinLimit(recognitionSource);
                RunRecognitionPipeline(drawArea, uploadBitmap, url, ret);
            }
            catch (WebException ex)
            {
                // Objects already added to the canvas before an exception stay in place, and their
                // counters remain set, which can still make the run succeed.
                ret.ErrorMessage = "AI 识别网络异常：" + ex.Message;
            }
            catch (Exception ex)
            {
                ret.ErrorMessage = "AI 识别异常：" + ex.Message;
            }
            finally
            {
                // 仅在我们自己生成的缩略图时才释放；
                // 若没有缩略或返回的是同一个 bitmap，释放会抛异常
                if (uploadBitmap != null
                    && !ReferenceEquals(uploadBitmap, srcBitmap)
                    && !ReferenceEquals(uploadBitmap, correctedBitmap))
                {
                    uploadBitmap.Dispose();
                }
            }

            // 识别零产出回退为整图
            if (TotalAdded(ret) == 0)
            {
                // Runs after any error as well, so a failed service call still leaves the picture
                // on the paper; a successful fallback clears the error message.
                try
                {
                    ExecuteOnDrawAreaThread(drawArea, delegate
                    {
                        // Prefers the corrected image when correction succeeded, otherwise the
                        // caller's source bitmap.
                        PlaceFullImage(drawArea, correctedBitmap ?? srcBitmap);
                        ret.AddedImageCount = 1;
                        ret.FallbackPlacedFullImage = true;
                        ret.ErrorMessage = null;
                    });
                }
                catch (Exception placeEx)
                {
                    // An earlier recognition error is kept in preference to the fallback error,
                    // since it explains why the fallback was needed.
                    if (string.IsNullOrEmpty(ret.ErrorMessage))
                        ret.ErrorMessage = "整图回退失败：" + placeEx.Message;
                }
            }

            // Success depends only on whether at least one object was added, never on
            // ErrorMessage.
            ret.Success = TotalAdded(ret) > 0;

            // The repaint happens on every path, including total failure, so partially added
            // objects become visible.
            ExecuteOnDrawAreaThread(drawArea, delegate
            {
                drawArea.Invalidate();
            });

            if (correctedBitmap != null) correctedBitmap.Dispose();
            return ret;
        }

        /// <summary>
        /// Posts the upload bitmap, checks the response envelope, derives the page-to-paper scale
        /// and adds all objects in one delegate on the canvas thread. Envelope failures set
        /// ErrorMessage and return without touching the canvas.
        /// </summary>
        private static void RunRecognitionPipeline(DrawArea drawArea, Bitmap srcBitmap, string url, AIRecognitionResult ret)
        {
        // Blocking call; HTTP failures raise WebException, which RecognizeAndApplyCore turns into
        // an error message.
        string responseText = PostImageMultipart(url, srcBitmap);

            if (string.IsNullOrEmpty(responseText))
            {
                ret.ErrorMessage = "AI 识别请求失败：响应为空";
                return;
            }

            JObject root = JObject.Parse(responseText);
            // A missing ResultCode is treated as -1 and so as failure; only exactly 0 counts as
            // success.
            int resultCode = root["ResultCode"] != null ? (int)root["ResultCode"] : -1;
            if (resultCode != 0)
            {
                ret.ErrorMessage = "AI 识别失败：" + (string)root["ErrorMsg"];
                return;
            }

            // ResultValue.result holds both the "detail" array used for tables and the "pages"
            // array used for images and text lines.
            JToken result = root["ResultValue"] != null ? root["ResultValue"]["result"] : null;
            if (result == null)
            {
                ret.ErrorMessage = "AI 识别结果为空";
                return;
            }

            int imgW;
            int imgH;
            // Only the first metrics entry is read; a missing or non-positive size falls back to
            // the upload bitmap's pixel size.
            ExtractImageMetrics(root, out imgW, out imgH);
            if (imgW <= 0 || imgH <= 0)
            {
                // 兜底：metrics 缺失时用原图尺寸
                imgW = srcBitmap.Width;
                imgH = srcBitmap.Height;
            }

            // Filled by ApplyTables and read by ApplyTexts, so text lines lying over a table are
            // not added twice.
            List<Rectangle> tableRects = new List<Rectangle>();

            // All canvas mutation happens inside this one delegate, on the thread that owns the
            // canvas.
            ExecuteOnDrawAreaThread(drawArea, delegate
            {
                Rectangle paperBounds = drawArea.PaperAvailableBounds;
                // Uniform fit: paper 800x1000 and page 1600x1200 give min(0.5, 0.833) = 0.5, so
                // the page fills the paper width and page x 400 lands at paper X + 200.
                float scale = Math.Min((float)paperBounds.Width / imgW, (float)paperBounds.Height / imgH);

                // Tables run first so their rectangles are known before text lines are filtered.
                ApplyTables(drawArea, result, scale, paperBounds, tableRects, ret);

                // 收集图片/条码候选，水平文本候选
                List<ImageBlock> images = new List<ImageBlock>();
                List<TextCandidate> texts = new List<TextCandidate>();
                CollectContent(result, images, texts);

                // 图片/条码处理：尝试解码 BarCode，文本命中时注入内容并吃掉文本块
                List<Rectangle> imageRects = new List<Rectangle>();
                List<Rectangle> codeRects = new List<Rectangle>();
                // Matched by object reference, since TextCandidate does not override equality.
                HashSet<TextCandidate> consumed = new HashSet<TextCandidate>();
                // Must run before ApplyTexts, because it fills consumed, imageRects and codeRects,
                // which ApplyTexts uses to skip text lines.
                ApplyImagesAndBarcodes(drawArea, srcBitmap, images, texts, scale, paperBounds, imageRects, codeRects, consumed, ret);

                // 剩余的文本按矩形添加为 DrawText
                ApplyTexts(drawArea, texts, consumed, scale, paperBounds, tableRects, imageRects, codeRects, ret);
            });
        }

        /// <summary>
        /// Marshals to the canvas's UI thread when needed. Invoke waits for the delegate, so
        /// counters it sets are visible on return and its exceptions surface in the caller.
        /// </summary>
        private static void ExecuteOnDrawAreaThread(DrawArea drawArea, Action action)
        {
            if (drawArea.InvokeRequired)
                drawArea.Invoke(action);
            else
                action();
        }

        #endregion

        #region 整图回退
        /// <summary>
        /// Places the whole image at the paper's top-left, shrunk to fit but never enlarged. A
        /// 2000x1000 image on 800x600 paper gives min(0.4, 0.6) = 0.4, i.e. 800x400.
        /// </summary>
        private static void PlaceFullImage(DrawArea drawArea, Bitmap srcBitmap)
        {
            Rectangle paperBounds = drawArea.PaperAvailableBounds;

            float scale = Math.Min((float)paperBounds.Width / srcBitmap.Width, (float)paperBounds.Height / srcBitmap.Height);
            // Clamping to 1 keeps small images at their pixel size instead of stretching them over
            // the paper.
            if (scale > 1.0f) scale = 1.0f;   // 不放大

            int newW = Math.Max(1, (int)Math.Round(srcBitmap.Width * scale));
            int newH = Math.Max(1, (int)Math.Round(srcBitmap.Height * scale));

            Rectangle canvasRect = new Rectangle(
                paperBounds.X,
                paperBounds.Y,
                newW,
                newH
            );

            DrawImage drawImage = new DrawImage(srcBitmap, canvasRect);
            drawImage.SetBounds(canvasRect);
            drawImage.IsCustomeSymbol = false;
            drawArea.AddNewObject(drawImage, false, true);
        }
        #endregion

        /// <summary>
        /// Sum of all four counters; zero triggers the full-image fallback and decides Success.
        /// </summary>
        private static int TotalAdded(AIRecognitionResult r)
        {
            return r.AddedTableCount + r.AddedTextCount + r.AddedBarcodeCount + r.AddedImageCount;
        }

        #region 图片加载：不持有文件句柄（规避 GDI+ 句柄锁）
        /// <summary>
        /// GDI+ needs the source stream for the lifetime of an Image built from it; copying into a
        /// new Bitmap lets both the stream and the file handle close right away.
        /// </summary>
        private static Bitmap LoadBitmapNoLock(string path)
        {
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            using (var image = Image.FromStream(fs))
            {
                return new Bitmap(image);
            }
        }
        #endregion

        #region 表格处理
        /// <summary>
        /// Each "table" block with cells and a position becomes one DrawTable. Size comes from the
        /// cells' row/col plus spans, lines come from median-aligned edges, then merges are
        /// applied, cell text written and long text hard-wrapped. Blocks that fail a check are
        /// skipped without stopping the others.
        /// </summary>
        private static void ApplyTables(DrawArea drawArea, JToken result, float scale, Rectangle paperBounds,
            List<Rectangle> tableRects, AIRecognitionResult ret)
        {
            JArray detail = result["detail"] as JArray;
            if (detail == null) return;

            foreach (JToken block in detail)
            {
                if ((string)block["type"] != "table") continue;

                JArray cellsArr = block["cells"] as JArray;
                if (cellsArr == null || cellsArr.Count == 0) continue;

                // Position must hold at least 8 numbers; otherwise the block is skipped.
                int[] tablePos = ToIntArray(block["position"] as JArray);
                if (tablePos == null) continue;
                // Recorded before the size checks below, so text lines over a table that is then
                // skipped are still suppressed.
                tableRects.Add(BoundingRect(tablePos));

                // 逻辑尺寸 = 各 cell (row+span, col+span) 最大值
                // 每行/列在画布上至少占 1 像素，超出可用区域的行列数无法呈现，整表跳过
                int rowCount = 0, colCount = 0;
                bool oversized = false;
                foreach (JToken c in cellsArr)
                {
                    int row = (int)c["row"];
                    int rs = GetSpan(c["row_span"]);
                    int col = (int)c["col"];
                    int cs = GetSpan(c["col_span"]);
                    // A cell at row 3 with row_span 2 needs 5 rows. The long casts keep the sum
                    // from overflowing, and a table needing more rows or columns than the paper
                    // has pixels is skipped whole.
                    if ((long)row + rs > paperBounds.Height || (long)col + cs > paperBounds.Width)
                    {
                        oversized = true;
                        break;
                    }
                    if (row + rs > rowCount) rowCount = row + rs;
                    if (col + cs > colCount) colCount = col + cs;
                }
                // Also skips tables whose cells yield no rows or columns.
                if (oversized || rowCount == 0 || colCount == 0) continue;

                Rectangle tableRect = BoundingRect(tablePos);

                // 分割线：基于每条边界各自候选 cell 的中位数构造等距网格
                float[] colEdges = BuildGridEdges(cellsArr, "col", "col_span", colCount, true,
                    tableRect.Left, tableRect.Right);
                float[] rowEdges = BuildGridEdges(cellsArr, "row", "row_span", rowCount, false,
                    tableRect.Top, tableRect.Bottom);

                DrawTable drawTable = new DrawTable(rowCount, colCount, false);
                // Clones keep later edits to this table's formats from changing the canvas
                // defaults.
                drawTable.FontFormat = drawArea.DefaultFontFormat.Clone();
                drawTable.ColorFormat = drawArea.DefaultColorFormat.Clone();
                drawTable.FillFormat = drawArea.DefaultFillFormat.Clone();

                // Either edge array is null when its edges are not strictly increasing; the table
                // then just uses the scaled bounding box.
                if (colEdges != null && rowEdges != null)
                {
                    // 用网格直接设置表格 bounds，保证行/列线能均匀铺满
                    drawTable.ChangeBounds(RectangleF.FromLTRB(
                        paperBounds.X + colEdges[0] * scale,
                        paperBounds.Y + rowEdges[0] * scale,
                        paperBounds.X + colEdges[colCount] * scale,
                        paperBounds.Y + rowEdges[rowCount] * scale));

                    ApplyGridLines(drawTable, colEdges, rowEdges, scale, paperBounds);
                }
                else
                {
                    drawTable.ChangeBounds(ToCanvasRect(tablePos, scale, paperBounds));
                }

                // Populates the Cells dictionary, which ApplyMergedCells and GetCellDrawText look
                // up by "row-col" key.
                drawTable.BuildCells();

                // 可靠合并单元格：识别结果里只要同一 cell 占用了多个 (row,col)，就建一条 MergedCell
                ApplyMergedCells(drawTable, cellsArr);

                // 合并后重建 Cells 字典
                drawTable.BuildCells();

                // Added before text is written, and the text is then set on the table's own cell
                // objects.
                drawArea.AddNewObject(drawTable, false, true);

                // Text goes to the visible text box of each cell's start position; if two cells
                // resolve to the same merged box, the later one's text wins.
                foreach (JToken c in cellsArr)
                {
                    int row = (int)c["row"];
                    int col = (int)c["col"];
                    string cellText = (string)c["text"] ?? string.Empty;
                    DrawText textBox = GetCellDrawText(drawTable, row, col);
                    if (textBox != null) textBox.InitText(cellText);
                }

                drawTable.BuildCells();

                // 文本过长时按字符粒度断行，避免依赖 DrawText 的 Word 组合布局
                HardWrapOverflowCells(drawTable);

                // Counted only after the table and its text were fully set up.
                ret.AddedTableCount++;
            }
        }

        /// <summary>
        /// Cells 只索引当前 MergedUuid 中的那一项。合并后 MergedCell.DrawText 才是真正挂载文本的对象，
        /// 因此渲染前必须先把单元格坐标解析到当前可见文本框。
        /// </summary>
        private static DrawText GetCellDrawText(DrawTable drawTable, int row, int col)
        {
            // Resolves a row/column pair to the text box actually shown: the cell's own box, or
            // the merged cell's box when the cell was merged. Returns null for negative indexes,
            // unknown keys or a missing merged cell.
            if (row < 0 || col < 0) return null;
            TableCell cell;
            if (!drawTable.Cells.TryGetValue(row + "-" + col, out cell)) return null;
            if (cell == null) return null;

            if (!cell.IsMerged) return cell.DrawText;

            MergedCell merged = drawTable.GetMergedCellByUuid(cell.MergedCellUuid);
            return merged != null ? merged.DrawText : null;
        }

        /// <summary>
        /// A missing or non-integer span counts as 1, and 0 or negative values are raised to 1, so
        /// every cell covers at least one row and column.
        /// </summary>
        private static int GetSpan(JToken token)
        {
            if (token == null || token.Type != JTokenType.Integer) return 1;
            return Math.Max(1, (int)token);
        }

        #region 网格边界构造

        /// <summary>
        /// 为某一轴（列轴 horizontal=true / 行轴 horizontal=false）构造等距网格边界数组。
        /// 长度 = count + 1，结果为对齐到表格外接矩形坐标的浮点数组。
        ///
        /// 具体做法：
        ///   1. 每条边界 i（i=0..count）收集「边界左/上坐标 = i」或「边界右/下坐标 = i」的值；
        ///   2. 取该边界上所有值的中位数作为该边界的主导坐标；
        ///   3. 若某边界始终没有候选值，用表格外接矩形端点补齐，再用主导边界线性插值；
        ///   4. 确保边界单调递增。
        /// </summary>
        private static float[] BuildGridEdges(JArray cellsArr, string indexKey, string spanKey,
            int count, bool horizontal, float outerStart, float outerEnd)
        {
            // One candidate list per edge: count cells need count + 1 edges, from 0 through count.
            List<float>[] candidates = new List<float>[count + 1];
            for (int i = 0; i <= count; i++) candidates[i] = new List<float>();

            foreach (JToken c in cellsArr)
            {
                int[] pos = ToIntArray(c["position"] as JArray);
                if (pos == null) continue;

                Rectangle r = BoundingRect(pos);
                int start = (int)c[indexKey];
                int end = start + GetSpan(c[spanKey]);
                // Cells whose span reaches past the last edge, or that start below 0, give no
                // candidates.
                if (start < 0 || end > count) continue;

                // 起始边界：左/上坐标；结束边界：右/下坐标
                candidates[start].Add(horizontal ? r.Left : r.Top);
                candidates[end].Add(horizontal ? r.Right : r.Bottom);
            }

            // 每条边界取中位数作为主导坐标
            float[] master = new float[count + 1];
            bool[] filled = new bool[count + 1];
            for (int i = 0; i <= count; i++)
            {
                if (candidates[i].Count == 0) continue;
                candidates[i].Sort();
                // Upper median: left edges [10, 12] give 12, and right edges [48, 49, 50, 52] give
                // 50, so a single noisy cell cannot move the line.
                master[i] = candidates[i][candidates[i].Count / 2];
                filled[i] = true;
            }

            // 外圈补齐：若边界 0 或 count 始终没候选，用表格外接矩形对应边界补齐
            if (!filled[0]) { master[0] = outerStart; filled[0] = true; }
            if (!filled[count]) { master[count] = outerEnd; filled[count] = true; }

            // 对未填充的内部边界按相邻已填充边界线性插值
            int prev = 0;
            for (int i = 1; i <= count; i++)
            {
                if (!filled[i]) continue;
                for (int j = prev + 1; j < i; j++)
                {
                    master[j] = master[prev] + (master[i] - master[prev]) * (j - prev) / (i - prev);
                }
                prev = i;
            }

            // 保证单调递增，否则放弃网格对齐
            for (int i = 1; i <= count; i++)
            {
                // Any edge at or before its predecessor aborts with null, and ApplyTables then
                // falls back to the bounding box.
                if (master[i] <= master[i - 1]) return null;
            }

            return master;
        }

        #endregion

        /// <summary>
        /// Moves only interior lines; edges 0 and count are already the table bounds. Vertical line
        /// i is placed at edge i + 1, so the table's lines must be ordered left to right and top to
        /// bottom.
        /// </summary>
        private static void ApplyGridLines(DrawTable drawTable, float[] colEdges, float[] rowEdges,
            float scale, Rectangle paperBounds)
        {
            RectangleF bounds = drawTable.Bounds;

            // 竖线：画布 X = edges[1..colCount-1] * scale，由构造函数按序生成
            for (int i = 0; i < drawTable.TableLinesVertical.Count && i + 1 < colEdges.Length - 1; i++)
            {
                float x = paperBounds.X + colEdges[i + 1] * scale;
                drawTable.TableLinesVertical[i].StartPoint = new PointF(x, bounds.Top);
                drawTable.TableLinesVertical[i].EndPoint = new PointF(x, bounds.Bottom);
            }

            // 横线
            for (int i = 0; i < drawTable.TableLinesHorizontal.Count && i + 1 < rowEdges.Length - 1; i++)
            {
                float y = paperBounds.Y + rowEdges[i + 1] * scale;
                drawTable.TableLinesHorizontal[i].StartPoint = new PointF(bounds.Left, y);
                drawTable.TableLinesHorizontal[i].EndPoint = new PointF(bounds.Right, y);
            }
        }

        #region 合并单元格

        /// <summary>
        /// Creates a MergedCell for every cell spanning more than one row or column that fits the
        /// table. All covered positions must exist and be unmerged, so when two spans overlap the
        /// one listed first wins.
        /// </summary>
        private static void ApplyMergedCells(DrawTable drawTable, JArray cellsArr)
        {
            foreach (JToken c in cellsArr)
            {
                int row = (int)c["row"];
                int rowSpan = GetSpan(c["row_span"]);
                int col = (int)c["col"];
                int colSpan = GetSpan(c["col_span"]);

                if (rowSpan == 1 && colSpan == 1) continue;
                // Spans that run off the table or start at a negative index are ignored rather
                // than clipped.
                if (row < 0 || col < 0 || row + rowSpan > drawTable.RowNum || col + colSpan > drawTable.ColumnNum) continue;

                // 所有参与合并的 cell 必须当前未被其它合并占用，否则跳过（保留字典中已合并的结果）
                List<TableCell> participants = new List<TableCell>();
                bool ok = true;
                // The inner break only leaves the column loop; the && ok in this loop's condition
                // stops the row loop as well.
                for (int rr = row; rr < row + rowSpan && ok; rr++)
                {
                    for (int cc = col; cc < col + colSpan; cc++)
                    {
                        TableCell tc;
                        if (drawTable.Cells.TryGetValue(rr + "-" + cc, out tc) && tc != null && tc.IsMerged == false)
                        {
                            participants.Add(tc);
                        }
                        else
                        {
                            ok = false;
                            break;
                        }
                    }
                }
                // With a span of 2 or more and ok set, participants holds at least two cells, and
                // the first one is the top-left cell, whose text box becomes the merged box.
                if (!ok || participants[0].DrawText == null) continue;

                MergedCell merged = new MergedCell();
                foreach (TableCell tc in participants)
                {
                    tc.MergedCellUuid = merged.Uuid;
                    merged.Cells.Add(tc);
                }
                merged.DrawText = participants[0].DrawText;
                drawTable.MergedCells.Add(merged);
            }
        }

        #endregion

        #region 按字符粒度硬换行
        /// <summary>
        /// 依赖 DrawText 的 Word 组合布局来判断断行位置不稳定，
        /// 因此改为基于每个字符宽度自行断行。
        /// </summary>
        private static void HardWrapOverflowCells(DrawTable drawTable)
        {
            // Unmerged cells are wrapped through their own box, merged areas through the merged
            // box; BuildCells runs once at the end, only if any text changed.
            bool changed = false;

            foreach (TableCell tc in drawTable.Cells.Values)
            {
                if (tc == null || tc.IsMerged || tc.DrawText == null) continue;
                string wrapped = BuildWrappedText(tc.DrawText);
                if (wrapped == null) continue;
                // 先基于当前坐标系手动断行，再让 DrawText 只负责排版已经断好行的文本
                tc.DrawText.InitText(wrapped);
                changed = true;
            }

            foreach (MergedCell mc in drawTable.MergedCells)
            {
                if (mc == null || mc.DrawText == null) continue;
                string wrapped = BuildWrappedText(mc.DrawText);
                if (wrapped == null) continue;
                mc.DrawText.InitText(wrapped);
                changed = true;
            }

            if (changed) drawTable.BuildCells();
        }

        /// <summary>
        /// Greedy per-character wrapping against the box width; returns null when nothing needed
        /// wrapping, so the box is left untouched. With width 30 and characters 12 wide, the third
        /// character (24 + 12 = 36 &gt; 30) starts a new line.
        /// </summary>
        private static string BuildWrappedText(DrawText cellText)
        {
            float width = cellText.Bounds.Width;
            // A box with no width cannot be wrapped against, so it is left as is.
            if (width <= 0) return null;

            // 刚写入的新文本仍是换行符压缩后的单行状态，先按当前宽度重排一次
            cellText.EnsureLayout(false);

            List<CharacterAttribute> characters = cellText.CharacterAttributes;
            if (characters == null || characters.Count == 0) return null;

            StringBuilder result = new StringBuilder();
            float lineWidth = 0;
            bool lineHasContent = false;
            bool hasWrap = false;

            for (int i = 0; i < characters.Count; i++)
            {
                CharacterAttribute ca = characters[i];
                if (ca == null) continue;
                // 结束符不参与断行
                if (ca.IsTermChar) continue;

                // Existing line breaks are copied through and restart the width count.
                if (ca.IsRNChar)
                {
                    result.Append(ca.Content);
                    lineWidth = 0;
                    lineHasContent = false;
                    continue;
                }

                float charWidth = ca.CharSize.Width;
                // A line always takes at least one character, so a glyph wider than the box sits
                // alone on its line instead of looping.
                if (lineHasContent && lineWidth + charWidth > width)
                {
                    result.Append('\n');
                    lineWidth = 0;
                    lineHasContent = false;
                    hasWrap = true;
                }

                result.Append(ca.Content);
                lineWidth += charWidth;
                lineHasContent = true;
            }

            return hasWrap ? result.ToString() : null;
        }
        #endregion

        #endregion

        #region 内容块拆分

        /// <summary>
        /// Walks pages[].content[] and sorts items into image blocks (type "image", or any item
        /// carrying a data.path string) and horizontal text lines (type "line" with text); other
        /// items are dropped.
        /// </summary>
        private static void CollectContent(JToken result, List<ImageBlock> imageBlocks, List<TextCandidate> textCandidates)
        {
            JArray pages = result["pages"] as JArray;
            if (pages == null) return;

            foreach (JToken page in pages)
            {
                JArray content = page["content"] as JArray;
                if (content == null) continue;

                foreach (JToken item in content)
                {
                    int[] pos = ToIntArray(item["pos"] as JArray);
                    if (pos == null) continue;

                    Rectangle rect = BoundingRect(pos);
                    // Degenerate boxes, such as a zero-height line, are discarded before
                    // classification.
                    if (rect.Width <= MIN_BLOCK_SIZE || rect.Height <= MIN_BLOCK_SIZE) continue;

                    string type = (string)item["type"] ?? string.Empty;
                    string text = (string)item["text"] ?? string.Empty;

                    bool isImageType = type == "image";
                    // 后端有的 type 不返回 image，但会在 data.path 里给出 png 路径
                    JToken data = item["data"];
                    bool hasImagePath = data != null && data.Type == JTokenType.Object
                        && !string.IsNullOrEmpty((string)data["path"]);

                    if (isImageType || hasImagePath)
                    {
                        imageBlocks.Add(new ImageBlock { Item = item, Pos = pos, Rect = rect });
                        continue;
                    }

                    if (type == "line" && !string.IsNullOrEmpty(text))
                    {
                        textCandidates.Add(new TextCandidate { Item = item, Pos = pos, Rect = rect, Text = text });
                    }
                }
            }
        }

        #endregion

        #region 图片/条码处理（条码识别尝试 + 内嵌文本注入 + 文本命中吃掉）

        /// <summary>
        /// Each image block is cropped from the upload bitmap and read as a barcode. If decoding
        /// fails, unconsumed text lines inside it become the barcode content; with no text either,
        /// the crop is added as a picture. The block's page rectangle goes into codeRects or
        /// imageRects.
        /// </summary>
        private static void ApplyImagesAndBarcodes(DrawArea drawArea, Bitmap srcBitmap,
            List<ImageBlock> imageBlocks, List<TextCandidate> textCandidates,
            float scale, Rectangle paperBounds,
            List<Rectangle> imageRects, List<Rectangle> codeRects,
            HashSet<TextCandidate> consumedTexts, AIRecognitionResult ret)
        {
            foreach (ImageBlock ib in imageBlocks)
            {
                Rectangle canvasRect = ToCanvasRect(ib.Pos, scale, paperBounds);
                // Cropping uses page-pixel coordinates; a box wholly outside the bitmap yields
                // null and the block is skipped.
                Bitmap piece = CropBitmap(srcBitmap, ib.Rect);
                if (piece == null) continue;

                try
                {
                    string barText = null;
                    // Placeholder only; overwritten by a successful decode or by
                    // GuessBarcodeFormat.
                    BarcodeFormat barFmt = BarcodeFormat.CODE_128;
                    List<TextCandidate> innerTexts = null;
                    if (!TryDecodeBarcode(piece, out barText, out barFmt))
                    {
                        // 解码失败：以外接矩形内的水平文本作为条码内容
                        innerTexts = FindInnerTexts(ib.Rect, textCandidates, consumedTexts);
                        if (innerTexts.Count > 0)
                        {
                            barText = ConcatInnerTexts(innerTexts);
                            // Format is guessed from the joined text, e.g. 13 digits become
                            // EAN_13.
                            barFmt = GuessBarcodeFormat(barText);
                        }
                    }

                    if (!string.IsNullOrEmpty(barText))
                    {
                        DrawBarCode barCode = new DrawBarCode();
                        barCode.BarcodeFormat = barFmt;
                        barCode.Content = barText;
                        barCode.Bounds = canvasRect;
                        barCode.InitBitmap();
                        barCode.ApplyChanged();
                        drawArea.AddNewObject(barCode, false, true);
                        // Stored in page pixels, the same space as text candidate boxes, so
                        // ApplyTexts can compare them directly.
                        codeRects.Add(ib.Rect);
                        ret.AddedBarcodeCount++;

                        // 已注入条码的文本块不再单独添加
                        if (innerTexts != null)
                        {
                            // Marked consumed so later image blocks cannot reuse them; after a
                            // real decode the texts are not consumed, but codeRects still hides
                            // overlapping ones.
                            for (int i = 0; i < innerTexts.Count; i++) consumedTexts.Add(innerTexts[i]);
                        }
                    }
                    else
                    {
                        // 既无条码也无内嵌文本：作为 DrawImage
                        DrawImage drawImage = new DrawImage(piece, canvasRect);
                        drawImage.SetBounds(canvasRect);
                        drawImage.IsCustomeSymbol = false;
                        drawArea.AddNewObject(drawImage, false, true);
                        // Later text lines intersecting this picture are not added as separate
                        // text.
                        imageRects.Add(ib.Rect);
                        ret.AddedImageCount++;
                    }
                }
                finally
                {
                    // Each crop is released once its block is handled, whatever branch was taken.
                    piece.Dispose();
                }
            }
        }

        /// <summary>
        /// A text line counts as inside when fully contained or at least half covered; consumed
        /// lines are skipped, so one line feeds at most one barcode.
        /// </summary>
        private static List<TextCandidate> FindInnerTexts(Rectangle outerRect, List<TextCandidate> textCandidates, HashSet<TextCandidate> consumedTexts)
        {
            List<TextCandidate> inner = new List<TextCandidate>();
            for (int i = 0; i < textCandidates.Count; i++)
            {
                TextCandidate tc = textCandidates[i];
                if (consumedTexts.Contains(tc)) continue;

                // 判定：文本框完全位于外接矩形内，或至少一半面积被外接矩形覆盖视为“在内部”
                if (outerRect.Contains(tc.Rect) || IsMostlyInside(tc.Rect, outerRect))
                {
                    inner.Add(tc);
                }
            }
            return inner;
        }

        /// <summary>
        /// Compares areas as long to avoid overflow. A 10x10 box with a 10x5 overlap gives 50 * 2
        /// &gt;= 100, so exactly half counts as inside.
        /// </summary>
        private static bool IsMostlyInside(Rectangle inner, Rectangle outer)
        {
            Rectangle intersect = Rectangle.Intersect(inner, outer);
            if (intersect.IsEmpty) return false;

            long innerArea = (long)inner.Width * inner.Height;
            if (innerArea <= 0) return false;
            long interArea = (long)intersect.Width * intersect.Height;
            return interArea * 2 >= innerArea;
        }

        /// <summary>
        /// Sorts the caller's list in place, then joins the texts with no separator. Boxes at Y 100
        /// and 103 are within 5, so they are ordered by X; Y 100 and 110 are ordered by Y.
        /// </summary>
        private static string ConcatInnerTexts(List<TextCandidate> texts)
        {
            // 先按照 Y 分桶（轻微 Y 差异视为同一行），再按 X 升序
            texts.Sort(delegate(TextCandidate a, TextCandidate b)
            {
                if (Math.Abs(a.Rect.Y - b.Rect.Y) > MIN_TEXT_BOX_SIZE)
                    return a.Rect.Y.CompareTo(b.Rect.Y);
                return a.Rect.X.CompareTo(b.Rect.X);
            });

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < texts.Count; i++) sb.Append(texts[i].Text);
            return sb.ToString();
        }

        /// <summary>
        /// Digit-only text of length 8, 12 or 13 maps to EAN_8, UPC_A or EAN_13; every other value,
        /// including empty text, becomes CODE_128.
        /// </summary>
        private static BarcodeFormat GuessBarcodeFormat(string text)
        {
            if (string.IsNullOrEmpty(text)) return BarcodeFormat.CODE_128;
            bool allDigit = true;
            for (int i = 0; i < text.Length; i++)
            {
                if (!char.IsDigit(text[i])) { allDigit = false; break; }
            }
            if (allDigit)
            {
                if (text.Length == 8) return BarcodeFormat.EAN_8;
                if (text.Length == 12) return BarcodeFormat.UPC_A;
                if (text.Length == 13) return BarcodeFormat.EAN_13;
            }
            return BarcodeFormat.CODE_128;
        }

        #endregion

        #region 文本处理

        /// <summary>
        /// Adds each leftover text line as a DrawText unless it was consumed or intersects any
        /// table, image or barcode rectangle; all comparisons use page-pixel boxes.
        /// </summary>
        private static void ApplyTexts(DrawArea drawArea, List<TextCandidate> textCandidates,
            HashSet<TextCandidate> consumedTexts, float scale, Rectangle paperBounds,
            List<Rectangle> tableRects, List<Rectangle> imageRects, List<Rectangle> codeRects,
            AIRecognitionResult ret)
        {
            foreach (TextCandidate tc in textCandidates)
            {
                if (consumedTexts.Contains(tc)) continue;
                if (IsOverlap(tc.Rect, tableRects)) continue;
                if (IsOverlap(tc.Rect, imageRects)) continue;
                if (IsOverlap(tc.Rect, codeRects)) continue;

                Rectangle canvasRect = ToCanvasRect(tc.Pos, scale, paperBounds);
                // Scaling can shrink a box to a few pixels; each side is raised to at least 5
                // canvas pixels.
                if (canvasRect.Width < MIN_TEXT_BOX_SIZE) canvasRect.Width = MIN_TEXT_BOX_SIZE;
                if (canvasRect.Height < MIN_TEXT_BOX_SIZE) canvasRect.Height = MIN_TEXT_BOX_SIZE;

                drawArea.AddNewDrawText(canvasRect, tc.Text, "", false);
                ret.AddedTextCount++;
            }
        }

        #endregion

        #region 上传缩小
        /// <summary>
        /// Returns source itself when its PNG fits the limit, otherwise a new resized bitmap the
        /// caller must dispose. Each round scales by sqrt(limit / size) * 0.95, held to [0.05,
        /// 0.9]; a 16 MiB PNG gives 0.5 * 0.95 = 0.475, so 2000x1500 becomes 950x712. After 12
        /// rounds it gives up and throws.
        /// </summary>
        private static Bitmap CreateUploadBitmapWithinLimit(Bitmap source)
        {
            if (source == null) throw new ArgumentNullException("source");

            Bitmap current = source;
            bool temporary = false;

            try
            {
                for (int attempt = 0; attempt < 12; attempt++)
                {
                    int byteLength = GetPngByteLength(current);
                    if (byteLength <= MAX_UPLOAD_IMAGE_BYTES)
                    {
                        return current;
                    }

                    // A 1x1 image cannot shrink further, so the loop stops with an exception.
                    if (current.Width <= 1 && current.Height <= 1)
                    {
                        throw new InvalidOperationException("图片缩小后仍超过3MB上传限制");
                    }

                    double factor = Math.Sqrt((double)MAX_UPLOAD_IMAGE_BYTES / byteLength) * 0.95d;
                    // The 0.9 cap guarantees at least a 10% shrink per round even when the
                    // estimate is close to the limit.
                    factor = Math.Min(0.9d, Math.Max(0.05d, factor));

                    int nextWidth = Math.Max(1, (int)Math.Floor(current.Width * factor));
                    int nextHeight = Math.Max(1, (int)Math.Floor(current.Height * factor));

                    // 极端打包图会增长时至少收缩一个非最小边，避免死循环
                    if (nextWidth == current.Width && current.Width > 1) nextWidth--;
                    if (nextHeight == current.Height && current.Height > 1) nextHeight--;

                    Bitmap resized = ResizeBitmap(current, nextWidth, nextHeight);
                    // Only intermediate copies are disposed; the caller's source never is.
                    if (temporary)
                    {
                        current.Dispose();
                    }

                    current = resized;
                    temporary = true;
                }

                throw new InvalidOperationException("图片无法缩小到3MB上传限制以内");
            }
            catch
            {
                // Any failure releases the current intermediate copy before rethrowing, so no
                // temporary bitmap escapes.
                if (temporary)
                {
                    current.Dispose();
                }
                throw;
            }
        }

        /// <summary>
        /// Encodes the whole image to PNG each time it is measured; the checked cast throws
        /// OverflowException above int.MaxValue bytes.
        /// </summary>
        private static int GetPngByteLength(Bitmap bitmap)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Png);
                return checked((int)ms.Length);
            }
        }

        /// <summary>
        /// Output is 24-bit RGB drawn over white, so transparent areas come out white. Source DPI
        /// is kept, with 96 used when it is missing or zero.
        /// </summary>
        private static Bitmap ResizeBitmap(Bitmap source, int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            float hr = source.HorizontalResolution > 0 ? source.HorizontalResolution : 96f;
            float vr = source.VerticalResolution > 0 ? source.VerticalResolution : 96f;
            bitmap.SetResolution(hr, vr);

            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                graphics.DrawImage(source,
                    new Rectangle(0, 0, width, height),
                    0, 0, source.Width, source.Height,
                    GraphicsUnit.Pixel);
            }

            return bitmap;
        }
        #endregion

        #region HTTP multipart POST

        /// <summary>
        /// Encodes the bitmap as PNG and posts it as one multipart file part, then returns the
        /// response body as UTF-8 text. A non-success status makes GetResponse throw WebException.
        /// </summary>
        private static string PostImageMultipart(string url, Bitmap bitmap)
        {
            byte[] bitmapData;
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Png);
                bitmapData = ms.ToArray();
            }

            // The boundary only needs to be absent from the body; the tick count in hex makes each
            // request's value differ.
            string boundary = "----VelleviaAI" + DateTime.Now.Ticks.ToString("x");
            // Starts with CRLF before the first boundary; multipart parsers treat the bytes before
            // it as a preamble.
            byte[] beginBoundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] endBoundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            request.Method = "POST";
            request.KeepAlive = true;
            request.Timeout = HTTP_TIMEOUT_MS;
            request.ReadWriteTimeout = HTTP_TIMEOUT_MS;

            string partHeader = "Content-Disposition: form-data; name=\"" + FORM_FIELD_NAME
                              + "\"; filename=\"upload.png\"\r\nContent-Type: image/png\r\n\r\n";
            byte[] partHeaderBytes = Encoding.UTF8.GetBytes(partHeader);

            using (Stream writer = request.GetRequestStream())
            {
                writer.Write(beginBoundaryBytes, 0, beginBoundaryBytes.Length);
                writer.Write(partHeaderBytes, 0, partHeaderBytes.Length);
                writer.Write(bitmapData, 0, bitmapData.Length);
                writer.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Posts the image to the correction service and turns the reply into a bitmap. Order:
        /// empty reply fails; an image content type is decoded directly; any other reply is first
        /// tried as image bytes, then parsed as JSON, checked for an error code, and the first
        /// image-like string found is downloaded or Base64-decoded.
        /// </summary>
        private static Bitmap RequestCorrectedBitmap(string url, Bitmap bitmap, int timeoutMs)
        {
            byte[] bitmapData;
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Png);
                bitmapData = ms.ToArray();
            }

            string boundary = "----VelleviaCorrection" + DateTime.Now.Ticks.ToString("x");
            // Unlike the recognition request, the body starts directly with the boundary, with no
            // leading CRLF.
            byte[] beginBoundaryBytes = Encoding.ASCII.GetBytes("--" + boundary + "\r\n");
            byte[] endBoundaryBytes = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
            byte[] partHeaderBytes = Encoding.UTF8.GetBytes("Content-Disposition: form-data; name=\"file\"; filename=\"upload.png\"\r\nContent-Type: image/png\r\n\r\n");

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            request.Method = "POST";
            request.KeepAlive = true;
            request.Timeout = timeoutMs;
            request.ReadWriteTimeout = timeoutMs;

            using (Stream writer = request.GetRequestStream())
            {
                writer.Write(beginBoundaryBytes, 0, beginBoundaryBytes.Length);
                writer.Write(partHeaderBytes, 0, partHeaderBytes.Length);
                writer.Write(bitmapData, 0, bitmapData.Length);
                writer.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                byte[] responseBytes = ms.ToArray();
                if (responseBytes.Length == 0)
                {
                    throw new InvalidOperationException("图像纠正响应为空");
                }

                // 兼容 image/png、image/jpeg 等二进制响应；部分服务即使 Content-Type 错误也会直接返回图片字节。
                string contentType = response.ContentType ?? string.Empty;
                if (contentType.StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                {
                    return BitmapFromBytes(responseBytes);
                }

                try
                {
                    // Decode failure here is expected for JSON replies and falls through to JSON
                    // parsing below.
                    return BitmapFromBytes(responseBytes);
                }
                catch
                {
                    // 继续尝试按 JSON 协议解析
                }

                string responseText = Encoding.UTF8.GetString(responseBytes);
                JObject root = JObject.Parse(responseText);
                JToken codeToken = root["ResultCode"] ?? root["code"];
                // Error code may sit under ResultCode or code; only integer values other than 0
                // and 200 count as failure, so a missing or string code passes.
                if (codeToken != null && codeToken.Type == JTokenType.Integer && (int)codeToken != 0 && (int)codeToken != 200)
                {
                    // Uses ErrorMsg or message from the reply, or a fixed text when both are
                    // absent.
                    throw new InvalidOperationException((string)(root["ErrorMsg"] ?? root["message"]) ?? "图像纠正失败");
                }

                string imageData = FindImageValue(root);
                if (string.IsNullOrEmpty(imageData))
                {
                    throw new InvalidOperationException("图像纠正结果中没有图片");
                }

                // 有些图像纠正接口返回的是图片 URL，不是 Base64。
                if (imageData.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                    || imageData.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    // A URL reply is fetched in a second request, and the downloaded bytes are
                    // decoded as the image.
                    using (WebClient imageDownloader = new WebClient())
                    {
                        return BitmapFromBytes(imageDownloader.DownloadData(imageData));
                    }
                }

                int commaIndex = imageData.IndexOf(',');
                // For "data:image/png;base64,AAAA" only the text after the first comma, "AAAA", is
                // Base64-decoded.
                if (imageData.StartsWith("data:image/", StringComparison.OrdinalIgnoreCase) && commaIndex >= 0)
                {
                    imageData = imageData.Substring(commaIndex + 1);
                }

                return BitmapFromBytes(Convert.FromBase64String(imageData.Trim()));
            }
        }

        /// <summary>
        /// Copies the decoded image so the memory stream can be closed, as in LoadBitmapNoLock.
        /// </summary>
        private static Bitmap BitmapFromBytes(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            using (Image image = Image.FromStream(ms))
            {
                return new Bitmap(image);
            }
        }

        /// <summary>
        /// 从图像纠正响应中递归寻找图片数据（data URI、URL 或较长的 Base64 字符串）。
        /// </summary>
        private static string FindImageValue(JToken token)
        {
            if (token == null) return null;

            if (token.Type == JTokenType.String)
            {
                string value = (string)token;
                if (!string.IsNullOrEmpty(value)
                    && (value.StartsWith("data:image/", StringComparison.OrdinalIgnoreCase)
                        || value.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                        || value.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                        || value.Length > 256))
                {
                    return value;
                }
                return null;
            }

            foreach (JToken child in token.Children())
            {
                string found = FindImageValue(child);
                if (!string.IsNullOrEmpty(found)) return found;
            }
            return null;
        }


        /// <summary>
        /// Reads the page size from the first metrics entry only; either output stays 0 when
        /// missing or null, which tells the caller to use the bitmap size.
        /// </summary>
        private static void ExtractImageMetrics(JObject root, out int imgW, out int imgH)
        {
            imgW = 0;
            imgH = 0;
            JArray metrics = root["ResultValue"] != null ? root["ResultValue"]["metrics"] as JArray : null;
            if (metrics == null || metrics.Count == 0) return;

            JToken m = metrics[0];
            JToken wToken = m["page_image_width"];
            JToken hToken = m["page_image_height"];
            if (wToken != null && wToken.Type != JTokenType.Null) imgW = (int)wToken;
            if (hToken != null && hToken.Type != JTokenType.Null) imgH = (int)hToken;
        }

        #endregion

        #region 坐标工具

        /// <summary>
        /// Fewer than 8 numbers, i.e. under four x,y points, gives null, and callers skip the item.
        /// </summary>
        private static int[] ToIntArray(JArray arr)
        {
            if (arr == null || arr.Count < 8) return null;
            int[] ints = new int[arr.Count];
            for (int i = 0; i < arr.Count; i++) ints[i] = (int)arr[i];
            return ints;
        }

        /// <summary>
        /// Axis-aligned box over all x,y pairs: points (10,20), (50,20), (50,40), (10,40) give X
        /// 10, Y 20, width 40, height 20.
        /// </summary>
        private static Rectangle BoundingRect(int[] pos)
        {
            int minX = pos[0], maxX = pos[0], minY = pos[1], maxY = pos[1];
            for (int i = 0; i < pos.Length; i += 2)
            {
                if (pos[i] < minX) minX = pos[i];
                if (pos[i] > maxX) maxX = pos[i];
                if (pos[i + 1] < minY) minY = pos[i + 1];
                if (pos[i + 1] > maxY) maxY = pos[i + 1];
            }
            return new Rectangle(minX, minY, maxX - minX, maxY - minY);
        }

        /// <summary>
        /// Scales the page box and offsets it by the paper origin: box (10,20,40,20) at scale 0.5
        /// on paper X 30 gives X 35, width 20, height 10. Sizes never fall below 1 pixel.
        /// </summary>
        private static Rectangle ToCanvasRect(int[] pos, float scale, Rectangle paperBounds)
        {
            Rectangle r = BoundingRect(pos);
            int cx = paperBounds.X + (int)Math.Round(r.X * scale);
            int cy = paperBounds.Y + (int)Math.Round(r.Y * scale);
            int cw = Math.Max(1, (int)Math.Round(r.Width * scale));
            int ch = Math.Max(1, (int)Math.Round(r.Height * scale));
            return new Rectangle(cx, cy, cw, ch);
        }

        #endregion

        #region 图片裁剪 & 条码解码

        /// <summary>
        /// Clamps the origin to 0 and trims width and height to the bitmap's edge; returns null
        /// when nothing of the box lies inside. The copy is 24-bit RGB.
        /// </summary>
        private static Bitmap CropBitmap(Bitmap src, Rectangle rect)
        {
            int x = Math.Max(0, rect.X);
            int y = Math.Max(0, rect.Y);
            int w = Math.Min(rect.Width, src.Width - x);
            int h = Math.Min(rect.Height, src.Height - y);
            if (w <= 0 || h <= 0) return null;

            Rectangle r = new Rectangle(x, y, w, h);
            Bitmap cropped = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(cropped))
            {
                g.DrawImage(src, new Rectangle(0, 0, w, h), r, GraphicsUnit.Pixel);
            }
            return cropped;
        }

        // 尝试用 ZXing 解主流一维 / 二维码；失败返回 false
        private static bool TryDecodeBarcode(Bitmap bmp, out string text, out BarcodeFormat fmt)
        {
            // Defaults returned when every decode attempt fails.
            text = null;
            fmt = BarcodeFormat.CODE_128;

            BarcodeReader reader = new BarcodeReader();
            reader.AutoRotate = true;
            reader.TryInverted = true;
            // No format list is set; rotation, inverted colours and TryHarder widen the search at
            // the cost of speed.
            reader.Options = new DecodingOptions
            {
                TryHarder = true,
            };

            // 原图尝试
            if (DecodeOnce(reader, bmp, out text, out fmt)) return true;

            // 小图放大后再试（ZXing 对过小 bitmap 的多格式识别不稳定）
            if (bmp.Width < 200 || bmp.Height < 200)
            {
                Bitmap scaled = null;
                try
                {
                    scaled = new Bitmap(bmp.Width * 2, bmp.Height * 2, PixelFormat.Format24bppRgb);
                    using (Graphics g = Graphics.FromImage(scaled))
                    {
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                        g.DrawImage(bmp, 0, 0, scaled.Width, scaled.Height);
                    }
                    if (DecodeOnce(reader, scaled, out text, out fmt)) return true;
                }
                catch { /* 放大失败忽略 */ }
                finally { if (scaled != null) scaled.Dispose(); }
            }

            return false;
        }

        /// <summary>
        /// One decode attempt; an empty decoded text counts as failure, and reader exceptions are
        /// swallowed so callers only see true or false.
        /// </summary>
        private static bool DecodeOnce(BarcodeReader reader, Bitmap bmp, out string text, out BarcodeFormat fmt)
        {
            text = null;
            fmt = BarcodeFormat.CODE_128;
            try
            {
                Result result = reader.Decode(bmp);
                if (result != null && !string.IsNullOrEmpty(result.Text))
                {
                    text = result.Text;
                    fmt = result.BarcodeFormat;
                    return true;
                }
            }
            catch
            {
                // 解码失败本身就是正常情况
            }
            return false;
        }

        #endregion

        #region 其他

        /// <summary>
        /// True if r intersects any rectangle in the list; a null or empty list never blocks a text
        /// line.
        /// </summary>
        private static bool IsOverlap(Rectangle r, List<Rectangle> rects)
        {
            if (rects == null || rects.Count == 0) return false;
            for (int i = 0; i < rects.Count; i++)
            {
                if (r.IntersectsWith(rects[i])) return true;
            }
            return false;
        }

        #endregion
    }
}
