/*
 * Wraps an inserted Office file as an image element. The displayed picture comes from the base
 * DrawImage data, and the original file bytes and file type travel with the element.
 */
using Newtonsoft.Json;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 插入的 OLE 对象（Word/Excel/PowerPoint 文件）：显示其图片，原文件内容随对象保存
    /// </summary>
    public class DrawOleObject : DrawImage
    {
        public DrawOleObject()
        {
        }

        /// <param name="pictureData">对象的显示图片（图元文件或位图数据）</param>
        /// <param name="fileType">文件类型</param>
        public DrawOleObject(byte[] pictureData, OleFileType fileType) : base(pictureData)
        {
            FileType = fileType;
        }

        public override string Title => "OLE对象";

        /// <summary>
        /// 文件类型
        /// </summary>
        public OleFileType FileType { get; set; } = OleFileType.Unknown;

        /// <summary>
        /// 原文件内容
        /// </summary>
        public byte[] SourceFileData { get; set; }

        public override DrawObject Clone()
        {
            // The element is cloned through JSON with the shared serializer settings. FileData and
            // SourceFileData are then assigned from the source, so the clone and the original
            // refer to the same byte arrays.
            DrawOleObject cloned = JsonConvert.DeserializeObject<DrawOleObject>(JsonConvert.SerializeObject(this, _jsonSerializerSettings), _jsonSerializerSettings);
            if (cloned != null)
            {
                cloned.FileData = FileData;
                cloned.SourceFileData = SourceFileData;
            }
            return cloned;
        }
    }
}
