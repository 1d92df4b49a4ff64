/*
 * Json.NET converter for FontFormat that deserializes the object normally and then puts Arial back
 * when the font name came out null or empty. Writing is left to the serializer.
 */
using Newtonsoft.Json;
using System;
namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 解决Json读取时当字体名称属性为空时强制赋值为默认字体的问题。
    /// </summary>
    public class FontFormatConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(FontFormat);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            FontFormat fontFormat = new FontFormat();
            fontFormat = (FontFormat)serializer.Deserialize(reader, objectType);
            // A null object is returned unchanged. For input such as {"FontName":""} or a JSON
            // null, the name that was read over the Arial default is replaced.
            if (fontFormat != null && String.IsNullOrEmpty(fontFormat.FontName))
                fontFormat.FontName = "Arial";//这里：判断属性是否为空，如为空赋值为默认字体。
            return fontFormat;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            FontFormat fontFormat = (FontFormat)value;
            fontFormat.FontName = fontFormat.FontName;
            serializer.Serialize(writer, value);
        }
    }
}
