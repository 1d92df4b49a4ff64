/*
 * These xUnit tests drive the drawing library with no window: a `DrawArea`, plain draw objects and
 * page value objects. Most tests build an object, turn it into JSON with `Json`, and wrap that in
 * a `PageVO` item. They load the page through `DrawArea.InitByPageVO` and compare the loaded
 * object with the source by bounds, texts or type. Other tests render onto a `Bitmap` and read
 * pixels back, or call undo, redo, delete and z-order commands and check the layer's graphics
 * afterwards. `PlateHoles` rasterises a plate background and groups its grey pixels into hole
 * boxes, which the plate test checks against expected positions and print bounds.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Xunit;
using PB = Vellevia.LibCore.DrawObjects.PageBackgrounds;

namespace Vellevia.Tests
{
    public class CanvasTests
    {
        /// <summary>
        /// `TypeNameHandling.All` writes a `$type` entry for every object, giving the full type and
        /// assembly name. The foreign-type test rewrites exactly that entry, so it depends on this
        /// setting.
        /// </summary>
        static string Json(object o) =>
            JsonConvert.SerializeObject(o, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All });

        [Fact]
        public void AddedObjectIsUndoneAndRedone()
        {
            using (var area = new DrawArea())
            {
                // The argument list is x, y, width, height, two colours, a flag and a width; the
                // other rectangle tests reuse this pattern.
                area.AddNewObject(new DrawRectangle(10, 10, 50, 20, Color.Black, Color.White, false, 1));
                Assert.Equal(1, area.ActiveLayer.Graphics.Count);
                // Undo has to take the added object back out of the active layer, not just
                // deselect it, so the count falls from 1 to 0; redo puts it back.
                area.CommandUndo();
                Assert.Equal(0, area.ActiveLayer.Graphics.Count);
                area.CommandRedo();
                Assert.Equal(1, area.ActiveLayer.Graphics.Count);
            }
        }

        [Fact]
        public void PageLoadsItsItemsAndRefusesForeignTypes()
        {
            var rect = new DrawRectangle(5, 6, 40, 30, Color.Black, Color.White, true, 2);
            // This is a copy of the same rectangle JSON whose `$type` now names a framework class
            // outside the drawing library.
            string foreign = Json(rect).Replace("Vellevia.LibCore.DrawObjects.DrawRectangle, Vellevia.LibCore",
                                                 "System.IO.FileInfo, mscorlib");
            var page = new PageVO(1)
            {
                PageLength = 100,
                Items = new List<DrawItemVO>
                {
                    new DrawItemVO { ClassName = typeof(DrawRectangle).FullName, Json = Json(rect) },
                },
            };
            using (var area = new DrawArea())
            {
                // The first load uses the unmodified JSON, so exactly one rectangle comes back,
                // with its bounds unchanged.
                area.InitByPageVO(page);
                Assert.Equal(1, area.ActiveLayer.Graphics.Count);
                var loaded = (DrawRectangle)area.ActiveLayer.Graphics[0];
                Assert.Equal(rect.Bounds, loaded.Bounds);

                // Only the item's JSON changes; its `ClassName` still says `DrawRectangle`, so the
                // type embedded in the JSON is what has to be refused.
                page.Items[0].Json = foreign;
                // After the failed load the layer must be empty and `Initing` must be false. A
                // load that fails partway must not leave the previous rectangle behind or the area
                // stuck in its loading state.
                Assert.Throws<JsonSerializationException>(() => area.InitByPageVO(page));
                Assert.Equal(0, area.ActiveLayer.Graphics.Count);
                Assert.False(area.Initing);
            }
        }
        [Fact]
        public void CutFrameOutlineIsKeptThroughSaveAndLoad()
        {
            var outline = new System.Drawing.Drawing2D.GraphicsPath();
            outline.AddPolygon(new[] { new PointF(10, 10), new PointF(60, 10), new PointF(35, 50) });
            // A frame built from an arbitrary path is expected to report the `Custom` type.
            var frame = new DrawCutFrame(outline);
            Assert.Equal(CutFrameType.Custom, frame.Type);
            // The triangle's corners run from (10,10) to (60,50), so its bounds are x 10, y 10,
            // width 60-10=50 and height 50-10=40.
            Assert.Equal(new RectangleF(10, 10, 50, 40), frame.Bounds);
            var page = new PageVO(1)
            {
                PageLength = 100,
                Items = new List<DrawItemVO> { new DrawItemVO { ClassName = typeof(DrawCutFrame).FullName, Json = Json(frame) } },
            };
            using (var area = new DrawArea())
            using (var image = new Bitmap(80, 80))
            using (var g = Graphics.FromImage(image))
            {
                area.InitByPageVO(page);
                var loaded = (DrawCutFrame)area.ActiveLayer.Graphics[0];
                Assert.Equal(CutFrameType.Custom, loaded.Type);
                Assert.Equal(frame.Bounds, loaded.Bounds);
                g.Clear(Color.White);
                loaded.Draw(g);
                // Pixel (35,10) lies on the triangle's top edge, which runs from (10,10) to
                // (60,10). It only darkens if the loaded frame still draws the custom outline.
                Assert.True(image.GetPixel(35, 10).GetBrightness() < 0.9f);
            }
        }
        [Fact]
        public void DateTextFollowsItsFormatAndOffset()
        {
            // `true` in the next call builds the text from the fixed `Datetime`, not the clock, so
            // the expected string does not change between runs.
            var fixedDate = new DrawDatetime { DateFormat = "m3d1y4", TimeFormat = "HH:mm", SplitChar = "", Datetime = new System.DateTime(2026, 3, 5, 14, 7, 0) };
            fixedDate.BuildDatetimeStr(true);
            // Texts can carry trailing NUL characters, so each comparison in these tests trims
            // them first.
            Assert.Equal("Mar.05,2026 14:07", fixedDate.Text.TrimEnd((char)0));

            var dueDate = new DrawDatetime { DateFormat = "y4m2d2", TimeFormat = "无", SplitChar = "-", UseSystemTime = true, TimeOffsetUnit = TimeOffsetUnit.Week, TimeOffsetCycle = 2 };
            dueDate.BuildDatetimeStr();
            // A `Week` offset with cycle 2 is 2 × 7 = 14 days from now, so the result is compared
            // against `Now.AddDays(14)`. `Trim` removes the padding left after the date.
            Assert.Equal(System.DateTime.Now.AddDays(14).ToString("yyyy-MM-dd"), dueDate.Text.TrimEnd((char)0).Trim());
        }
        [Fact]
        public void TableKeepsItsCellTextsThroughSaveAndLoad()
        {
            // The table has 2 rows and 2 columns; `false` is passed as the constructor's third
            // argument.
            var table = new DrawTable(2, 2, false);
            table.ChangeBounds(new Rectangle(10, 10, 200, 80));
            string[] cells = { "Part", "Qty", "Bolt", "12" };
            // `DrawTexts` holds one text per cell, filled here in index order 0 to 3. `BuildCells`
            // then runs after the texts are set.
            for (int i = 0; i < cells.Length; i++) table.DrawTexts[i].InitText(cells[i]);
            table.BuildCells();
            var page = new PageVO(1)
            {
                PageLength = 100,
                Items = new List<DrawItemVO> { new DrawItemVO { ClassName = typeof(DrawTable).FullName, Json = Json(table) } },
            };
            using (var area = new DrawArea())
            {
                area.InitByPageVO(page);
                var loaded = (DrawTable)area.ActiveLayer.Graphics[0];
                // The loaded cell texts are compared in the same index order, so a swapped or
                // dropped cell fails the test.
                Assert.Equal(cells, loaded.DrawTexts.Select(x => x.Text.TrimEnd((char)0)).ToArray());
                Assert.Equal(table.Bounds, loaded.Bounds);
            }
        }
        [Fact]
        public void DeletingEveryRowOfATableKeepsOneRowToAddTo()
        {
            using (var area = new DrawArea())
            {
                var table = new DrawTable(2, 2, false);
                table.ChangeBounds(new Rectangle(10, 10, 200, 80));
                table.BuildCells();
                area.AddNewObject(table);
                table.Selected = true;
                // The net selection covers the whole table bounds, so every cell, and therefore
                // every row, is picked for deletion.
                table.NetSelectCells(table.Bounds);
                area.DeleteSelection();
                // After the delete the same table instance is still the first graphic in the
                // layer, so deleting all its cells does not remove the table object.
                Assert.Same(table, area.ActiveLayer.Graphics[0]);
                table.CommandInsertRow();
                // One row must survive the delete: inserting a row onto it gives 2. Had the table
                // been left with no rows, the count would differ.
                Assert.Equal(2, table.RowNum);
            }
        }
        [Fact]
        public void OneLayerDownWithTheTopThreeSelectedKeepsEveryObject()
        {
            using (var area = new DrawArea())
            {
                // The rectangles sit at x 0, 10, 20 and 30, so X identifies each one in the checks
                // below.
                for (int i = 0; i < 4; i++) area.AddNewObject(new DrawRectangle(10 * i, 10, 5, 5, Color.Black, Color.White, false, 1));
                var items = area.ActiveLayer.Graphics.Items.ToList();
                // Every object except the first (the backmost) is selected.
                for (int i = 0; i < 4; i++) items[i].Selected = i > 0;
                area.CommandZIndexBack();
                // Ordering both lists by X ignores z-order and only checks that the same four
                // instances remain; none is lost or duplicated when moved back past an unselected
                // neighbour.
                Assert.Equal(items.OrderBy(o => o.X), area.ActiveLayer.Graphics.Items.OrderBy(o => o.X));
            }
        }
        [Fact]
        public void TagMarkOutlineCoversTheDrawnMark()
        {
            var source = new System.Drawing.Drawing2D.GraphicsPath();
            source.AddRectangle(new RectangleF(5, 5, 20, 20));
            // The mark takes only the path data of a 20 × 20 square. Setting `Bounds` to 100 × 50
            // afterwards leaves scaling the drawing to those bounds to the mark itself.
            var mark = new DrawTagMark(source.PathData);
            mark.Bounds = new RectangleF(0, 0, 100, 50);
            mark.PreviewFlag = true;
            using (var canvas = new Bitmap(120, 80))
            using (var g = Graphics.FromImage(canvas))
            {
                g.Clear(Color.White);
                mark.Draw(g);
                // `left` and `right` are the first and last canvas columns that contain any pixel
                // with red below 128, which is the horizontal extent of what was drawn.
                int left = Enumerable.Range(0, 120).First(x => Enumerable.Range(0, 80).Any(y => canvas.GetPixel(x, y).R < 128));
                int right = Enumerable.Range(0, 120).Last(x => Enumerable.Range(0, 80).Any(y => canvas.GetPixel(x, y).R < 128));
                RectangleF outline = mark.GetGraphicsPath().GetBounds();
                // The outline from `GetGraphicsPath` may differ from the drawn left edge by one
                // pixel either way.
                Assert.InRange(outline.Left, left - 1, left + 1);
                // On the right, the outline may extend up to two pixels past the last dark column
                // but must not end before it. This allows for a path's right bound falling after
                // the last pixel it fills.
                Assert.InRange(outline.Right, right, right + 2);
            }
        }
        [Fact]
        public void ImageKeepsItsPictureThroughSaveAndLoad()
        {
            byte[] png;
            using (var picture = new Bitmap(40, 20))
            using (var g = Graphics.FromImage(picture))
            using (var stream = new System.IO.MemoryStream())
            {
                g.Clear(Color.Red);
                // The picture is saved as PNG bytes, so `DrawImage` receives encoded image data
                // rather than a `Bitmap`.
                picture.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                png = stream.ToArray();
            }
            var image = new DrawImage(png);
            // The image is placed at its own pixel size, 40 × 20, so its centre lands on canvas
            // pixel (20,10).
            image.SetBounds(new RectangleF(0, 0, 40, 20));
            var page = new PageVO(1)
            {
                PageLength = 100,
                Items = new List<DrawItemVO> { new DrawItemVO { ClassName = typeof(DrawImage).FullName, Json = Json(image) } },
            };
            using (var area = new DrawArea())
            using (var canvas = new Bitmap(60, 40))
            using (var g = Graphics.FromImage(canvas))
            {
                area.InitByPageVO(page);
                g.Clear(Color.White);
                area.ActiveLayer.Graphics[0].Draw(g);
                Color middle = canvas.GetPixel(20, 10);
                // The centre pixel must still be clearly red after a JSON round trip. The colour
                // goes into the failure message.
                Assert.True(middle.R > 200 && middle.G < 60 && middle.B < 60, middle.ToString());
            }
        }

        [Fact]
        public void DeletingAnEmptyPageKeepsTheSameNamedPageWithObjects()
        {
            var rect = new DrawRectangle(5, 6, 40, 30, Color.Black, Color.White, true, 2);
            // The new project's first page already exists, and the rectangle is added to it, so
            // that page holds one item before the empty page is appended.
            var project = ProjectManager.CreateNewProject(null);
            project.Pages[0].Items.Add(new DrawItemVO { ClassName = typeof(DrawRectangle).FullName, Json = Json(rect) });
            var empty = new PageVO(1);
            project.Pages.Add(empty);

            // Removing the empty page must leave only the first page, and its one item, in place.
            project.RemovePageVO(empty);
            Assert.Single(project.Pages);
            Assert.Single(project.Pages[0].Items);
        }

        [Fact]
        public void ReverseAreaKeepsItsShapeThroughLoadAndCopyAndSurvivesAZeroWidthResize()
        {
            var outline = new System.Drawing.Drawing2D.GraphicsPath();
            outline.AddPolygon(new[] { new PointF(10, 10), new PointF(60, 10), new PointF(35, 50) });
            var page = new PageVO(1)
            {
                PageLength = 100,
                Items = new List<DrawItemVO> { new DrawItemVO { ClassName = typeof(DrawReverseColor).FullName, Json = Json(new DrawReverseColor(outline)) } },
            };
            // `_tmpPath` is private, so it is read through reflection from the clone below.
            var path = typeof(DrawReverseColor).GetField("_tmpPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            using (var area = new DrawArea())
            {
                area.InitByPageVO(page);
                // The cloned area, not the loaded one, is checked, so both loading and `Clone`
                // must keep the triangle.
                var copy = area.ActiveLayer.Graphics[0].Clone();
                Assert.Equal(new RectangleF(10, 10, 50, 40), copy.Bounds);
                // a corner of the bounds lies outside the triangle
                Assert.False(((System.Drawing.Drawing2D.GraphicsPath)path.GetValue(copy)).IsVisible(12, 48));
            }

            // dragging the right edge onto the left one, then out again, then turning the area
            var area2 = new DrawReverseColor();
            // The handle is moved with index 4; the same handle and y are used twice, first to x
            // 100 and then to x 180.
            area2.MoveHandleTo(new Point(100, 150), 4, false);
            area2.ApplyChanged();
            area2.MoveHandleTo(new Point(180, 150), 4, false);
            area2.ApplyChanged();
            area2.ChangeRotationAngle(RotationAngle.Angle_90);
            // `Size.Round` makes the comparison ignore any fractional size left over from the drag
            // and the turn.
            Assert.Equal(new Size(100, 80), Size.Round(area2.Bounds.Size));
        }

        [Fact]
        public void RoundRectangleTakesTheGivenColours()
        {
            using (var canvas = new Bitmap(100, 80))
            using (var g = Graphics.FromImage(canvas))
            {
                g.Clear(Color.White);
                // Pen colour red, fill colour blue, and a pen width of 3.
                new DrawRoundRectangle(10, 10, 60, 40, Color.Red, Color.Blue, true, 3).Draw(g);
                // (40,30) is well inside the 60 × 40 shape, so it must carry the fill colour.
                Assert.Equal(Color.Blue.ToArgb(), canvas.GetPixel(40, 30).ToArgb());
                // (40,10) lies on the top edge at y 10, so it must carry the pen colour.
                Assert.Equal(Color.Red.ToArgb(), canvas.GetPixel(40, 10).ToArgb());
            }
        }

        // Bounding boxes of the hole outlines drawn inside a plate's paper (its border left out), top to bottom.
        static Rectangle[] PlateHoles(PB.PlateModel model, Orientation orientation)
        {
            // At 4 dots per millimetre each millimetre of the model becomes 4 pixels.
            // `ShowHitInput` is turned off before drawing.
            var plate = new PB.Plate(model) { DPI = 4, ShowHitInput = false };
            plate.Orientation = orientation;
            var paper = plate.PaperBounds;
            var holes = new List<Rectangle>();
            // The canvas is larger than the paper so nothing drawn near its right or bottom edge
            // is clipped.
            using (var canvas = new Bitmap(paper.Width + 10, paper.Height + 30))
            using (var g = Graphics.FromImage(canvas))
            {
                g.Clear(Color.White);
                plate.Draw(g, 0);
                // Only pixels of exactly this grey count. The scan starts 4 pixels inside each
                // paper edge, x 4 to Width-5 and y 4 to Height-5, so the border is left out.
                var grey = new HashSet<Point>(from x in Enumerable.Range(4, paper.Width - 8) from y in Enumerable.Range(4, paper.Height - 8)
                                              where canvas.GetPixel(x, y).ToArgb() == Color.FromArgb(0x68, 0x68, 0x68).ToArgb() select new Point(x, y));
                // A depth-first flood fill takes one grey pixel at a time and collects all grey
                // pixels joined to it through any of the 8 neighbours. Each of these pixels is
                // removed from the set, so each one belongs to exactly one hole.
                while (grey.Count > 0)
                {
                    var todo = new Stack<Point>(new[] { grey.First() });
                    var box = new Rectangle(todo.Peek(), Size.Empty);
                    grey.Remove(todo.Peek());
                    while (todo.Count > 0)
                    {
                        var p = todo.Pop();
                        // A union with zero-size rectangles gives the span between pixel
                        // coordinates. Pixels from x 90 to 110 give X 90 and Width 20, not 21, and
                        // the expected rectangles use that convention.
                        box = Rectangle.Union(box, new Rectangle(p, Size.Empty));
                        for (int dx = -1; dx <= 1; dx++)
                            for (int dy = -1; dy <= 1; dy++)
                                if (grey.Remove(new Point(p.X + dx, p.Y + dy))) todo.Push(new Point(p.X + dx, p.Y + dy));
                    }
                    holes.Add(box);
                }
            }
            // Holes are sorted top to bottom, then left to right, which gives the order of the
            // expected arrays.
            return holes.OrderBy(r => r.Y).ThenBy(r => r.X).ToArray();
        }

        [Fact]
        public void PlateHolesSitOnTheirEdgesInBothLayouts()
        {
            // 50 x 30 mm at 4 dots/mm, holes 20 x 16 dots, 3 mm (12 dots) from the edges and 5 mm (20) from the bottom one;
            // a second label cell 5 mm further along the length
            PB.PlateModel Model(PB.HoleStyle style, int cells = 1) =>
                new PB.PlateModel
                {
                    TapeLength = 50, TapeWidth = 30, HoleWidth = 10, HoleHeight = 4, HoleMarginBottom = 5, HCount = cells, HSpace = 5,
                    PaperType = PB.PaperType.Plate, HoleStyle = style,
                };
            Rectangle Hole(int x, int y) => new Rectangle(x, y, 16, 20);
            // In the horizontal layout the 50 mm length is 200 pixels, and x 90 to 110 is centred
            // on it. The box ends at y 100, which is 20 pixels (5 mm) above the 120-pixel width.
            Assert.Equal(new[] { new Rectangle(90, 84, 20, 16) }, PlateHoles(Model(PB.HoleStyle.Single4), Orientation.Horizontal));
            // Turned, the length runs down the screen, and each hole turns with its label cell.
            Assert.Equal(new[] { Hole(20, 90) }, PlateHoles(Model(PB.HoleStyle.Single4), Orientation.Vertical));
            // With two cells, the second cell's holes repeat 220 pixels further down (90 to 310).
            Assert.Equal(new[] { Hole(12, 90), Hole(84, 90), Hole(12, 310), Hole(84, 310) },
                PlateHoles(Model(PB.HoleStyle.Double6, 2), Orientation.Vertical));
            Assert.Equal(new[] { Hole(12, 40), Hole(84, 40), Hole(12, 140), Hole(84, 140), Hole(12, 260), Hole(84, 260), Hole(12, 360), Hole(84, 360) },
                PlateHoles(Model(PB.HoleStyle.Four2, 2), Orientation.Vertical));
            Assert.Equal(new[] { Hole(20, 40), Hole(20, 140) }, PlateHoles(Model(PB.HoleStyle.Double4), Orientation.Vertical));
            Assert.Equal(new[] { Hole(52, 12), Hole(12, 90), Hole(84, 90), Hole(52, 168), Hole(52, 232), Hole(12, 310), Hole(84, 310), Hole(52, 388) },
                PlateHoles(Model(PB.HoleStyle.Four3, 2), Orientation.Vertical));
            // The print bounds are trimmed on the edges that hold the holes, for every style that draws them (Single1 to Four3, Single5).
            foreach (var style in Enumerable.Range(1, 14).Select(i => (PB.HoleStyle)i))
                foreach (var orientation in new[] { Orientation.Horizontal, Orientation.Vertical })
                {
                    // A fresh plate is built for each style and orientation, so no print bounds
                    // carry over from the previous pass.
                    var plate = new PB.Plate(Model(style)) { DPI = 4 };
                    plate.Orientation = orientation;
                    plate.SetPaperPrintBounds();
                    var bounds = plate.PaperPrintBounds;
                    // A hole's box that overlaps the trimmed print bounds fails the test, and the
                    // message names the style and orientation.
                    Assert.False(PlateHoles(Model(style), orientation).Any(h => bounds.IntersectsWith(h)), $"{style} {orientation}: {bounds}");
                }
        }

        [Fact]
        public void UndoingAMoveAfterDeleteAndAddLeavesTheOtherObjectsAlone()
        {
            using (var area = new DrawArea())
            {
                var first = new DrawRectangle(10, 10, 50, 20, Color.Black, Color.White, false, 1);
                var second = new DrawRectangle(100, 10, 50, 20, Color.Black, Color.White, false, 1);
                area.AddNewObject(first);
                area.AddNewObject(second);
                // Only `first` is selected before the delete, so the delete removes just that
                // rectangle.
                area.ActiveLayer.Graphics.UnselectAll();
                first.Selected = true;
                area.CommandDelete();
                area.AddNewObject(new DrawRectangle(10, 100, 50, 20, Color.Black, Color.White, false, 1));
                // This moves whatever is selected at this point, presumably the object just added,
                // so the undo has a move to reverse after a delete and an add.
                area.CommandRight();
                area.CommandUndo();
                // After the undo, `second` must still be at its original bounds and the added
                // rectangle back at (10,100). Undoing the move must not restore or shift anything
                // else.
                Assert.Contains(area.ActiveLayer.Graphics.Items, o => o.Bounds == new RectangleF(100, 10, 50, 20));
                Assert.Contains(area.ActiveLayer.Graphics.Items, o => o.Bounds == new RectangleF(10, 100, 50, 20));
            }
        }
    }
}
