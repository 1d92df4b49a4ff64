/*
 * Binds functions of the native zint barcode library through P/Invoke with the cdecl convention,
 * and mirrors its segment, structured-append and vector structs for marshalling. A handle from
 * ZBarcode_Create is encoded with ZBarcode_Encode, then rendered to a file by ZBarcode_Print or to
 * memory by ZBarcode_Buffer, and is freed with ZBarcode_Delete.
 */
using System;
using System.Runtime.InteropServices;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// zint.dll 接口
    /// </summary>
    public static class ZintNative
    {
        [DllImport("zint.dll", EntryPoint = "ZBarcode_Create", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ZBarcode_Create();

        [DllImport("zint.dll", EntryPoint = "ZBarcode_Clear", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ZBarcode_Clear(IntPtr symbol);

        [DllImport("zint.dll", EntryPoint = "ZBarcode_Reset", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ZBarcode_Reset(IntPtr symbol);

        [DllImport("zint.dll", EntryPoint = "ZBarcode_Delete", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ZBarcode_Delete(IntPtr symbol);

        /// <summary>
        /// length is the number of bytes of source to encode, and the array is passed as a pointer
        /// to its first element. The result is zint's status code, zero when there is no warning or
        /// error.
        /// </summary>
        [DllImport("zint.dll", EntryPoint = "ZBarcode_Encode", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ZBarcode_Encode(IntPtr symbol, byte[] source, int length);

        [DllImport("zint.dll", EntryPoint = "ZBarcode_Print", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ZBarcode_Print(IntPtr symbol, int rotate_angle);

        /// <summary>
        /// rotate_angle takes 0, 90, 180 or 270 degrees.
        /// </summary>
        [DllImport("zint.dll", EntryPoint = "ZBarcode_Buffer", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ZBarcode_Buffer(IntPtr symbol, int rotate_angle);
    }

    /// <summary>
    /// 分段数据
    /// </summary>
    public struct ZintSeg
    {
        /// <summary>
        /// Without a StructLayout attribute these fields are laid out in declaration order, which
        /// must match the native struct. source must point at unmanaged bytes that stay valid for
        /// length bytes while zint reads them.
        /// </summary>
        public IntPtr source;
        public int length;
        public int eci;
    }

    /// <summary>
    /// 结构化追加
    /// </summary>
    public struct ZintStructapp
    {
        public int index;
        public int count;
        /// <summary>
        /// id is marshalled as an inline 32-character buffer whose last slot holds the terminator,
        /// so longer ids are cut short.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string id;
    }

    /// <summary>
    /// 矢量数据
    /// </summary>
    public struct ZintVector
    {
        public float width;
        public float height;
        /// <summary>
        /// Each pointer is the head of a chain of the matching vector struct, linked through its
        /// next field.
        /// </summary>
        public IntPtr rectangles;
        public IntPtr hexagons;
        public IntPtr strings;
        public IntPtr circles;
    }

    /// <summary>
    /// 矢量圆
    /// </summary>
    public struct ZintVectorCircle
    {
        public float x;
        public float y;
        public float diameter;
        public float width;
        public int colour;
        public IntPtr next;
    }

    /// <summary>
    /// 矢量六边形
    /// </summary>
    public struct ZintVectorHexagon
    {
        public float x;
        public float y;
        public float diameter;
        public int rotation;
        public IntPtr next;
    }

    /// <summary>
    /// 矢量矩形
    /// </summary>
    public struct ZintVectorRect
    {
        public float x;
        public float y;
        public float height;
        public float width;
        public int colour;
        public IntPtr next;
    }

    /// <summary>
    /// 矢量文本
    /// </summary>
    public struct ZintVectorString
    {
        public float x;
        public float y;
        public float fsize;
        public float width;
        public int length;
        public int rotation;
        public int halign;
        public IntPtr text;
        public IntPtr next;
    }
}
