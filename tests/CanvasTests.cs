using System.Collections.Generic;
using System.Drawing;
using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Xunit;

namespace Vellevia.Tests
{
    public class CanvasTests
    {
        static string Json(object o) =>
            JsonConvert.SerializeObject(o, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All });

        [Fact]
        public void AddedObjectIsUndoneAndRedone()
        {
            using (var area = new DrawArea())
            {
                area.AddNewObject(new DrawRectangle(10, 10, 50, 20, Color.Black, Color.White, false, 1));
                Assert.Equal(1, area.ActiveLayer.Graphics.Count);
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
                area.InitByPageVO(page);
                Assert.Equal(1, area.ActiveLayer.Graphics.Count);
                var loaded = (DrawRectangle)area.ActiveLayer.Graphics[0];
                Assert.Equal(rect.Bounds, loaded.Bounds);

                page.Items[0].Json = foreign;
                area.InitByPageVO(page);
                Assert.Equal(0, area.ActiveLayer.Graphics.Count);
            }
        }
    }
}
