// 替身：发热表报文与缓存的加密编码。它是程序自己对数据的隐藏，这里不写解码器：
// Decode 一律解不出（返回 null），Encode 拒绝编码；MatHeatTable 于是走它自己的失败路径
// （“发热表报文解密失败”、缓存当作没有），打印用打印机自身的发热参数。
using System;

namespace Vellevia.UsbDev
{
    internal static class SecurePayloadCodec
    {
        /// <summary>
        /// The payload argument is never read, so a null or empty payload also yields null rather
        /// than an exception.
        /// </summary>
        public static string Decode(string payload)
        {
            return null;
        }

        /// <summary>
        /// Throws before json is read, so any caller that writes an encoded cache must catch
        /// NotSupportedException.
        /// </summary>
        public static string Encode(string json)
        {
            throw new NotSupportedException("SecurePayloadCodec");
        }
    }
}
