/*
 * Defines a byte-packed device parameter block and two generic helpers that convert any
 * marshalable struct to a byte array and back. Both helpers work through a temporary unmanaged
 * buffer sized by Marshal.SizeOf, which is freed in a finally block. StructToBytes gives the raw
 * layout, and BytesToStruct rebuilds the struct from such bytes.
 */
using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;

namespace Vellevia.UsbDev
{
    public class P100DeviceUtil
    {
        /// <summary>
        /// Pack = 1 removes padding, so the unmanaged size is the plain sum of field sizes: 14
        /// bytes of arrays, 4 zero offsets, 10 depths, 12 ushorts (24 bytes) and 6 flag bytes, 58
        /// bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DEV_INFO
        {
            /// <summary>
            /// ByValArray stores the array inline with a fixed length of 4 bytes, not as a pointer,
            /// so the array counts toward the 58-byte layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public sbyte[] lrYinWei;//左右边偏移值
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public sbyte[] udYinWei;//上下偏移值
            public byte TCutZero;// 切零位置偏移值 
            public byte LCutZero;//切零位置偏移值 
            public byte SCutZero;//切零位置偏移值 
            public byte PCutZero;//切零位置偏移值 
            public sbyte L1CutDepth; //常规切刀压力深度，
            public sbyte L2CutDepth; //常规切刀压力深度，
            public sbyte L3CutDepth; //常规切刀压力深度，
            public sbyte T1CutDepth;//带孔切刀压力深度，
            public sbyte T2CutDepth;//带孔切刀压力深度，
            public sbyte T3CutDepth;//带孔切刀压力深度，
            public sbyte S1CutDepth;//虚线切刀压力深度，
            public sbyte S2CutDepth;//虚线切刀压力深度，
            public sbyte S3CutDepth;//虚线切刀压力深度，
            public sbyte P1CutDepth;//虚线切刀压力深度，
            public ushort T_DPI; /*带孔比例系数*/
            public ushort L_DPI; /*常规比例系数*/
            public ushort S_DPI; /*虚线比例系数*/
            public ushort P_DPI; /*压痕比例系数*/
            public ushort TQCutZero;//切金额外上 送痕迹多切点
            public ushort LQCutZero;// 切口往走纸垂直方向偏移
            public ushort SQCutZero;//切金额外下 打孔痕迹多切点
            public ushort PQCutZero;// 切口往走纸水平平行
            public ushort LabOptVal; //剥离设置 生产控制 1--标签退出时剥离 2--标签打印时剥离 
            public ushort Htime_Cs;//加热时间
            public ushort Temper;// 温度控制
            public ushort Vol; // 最大电量   // 固定3900mah 
            public byte H_Type;//开机头型
            public byte Blt_open_flg;//蓝牙开放标记0--不开放 1-
            public byte LabOpt; //剥离设置 1--剥离开启 0--剥离关闭
            public byte RibOpt;// 0-- 标准色带 1--传统色带
            public byte CoverChk;// 开盖检查 0--打开 1-- 关闭
            public byte FreePrtFunEn;//自由打印功能使能
        };
        /// <summary>
        /// Marshal.SizeOf(structure) measures the unmanaged layout of the struct's runtime type.
        /// For DEV_INFO this returns a 58-byte array in field order.
        /// </summary>
        public static byte[] StructToBytes<T>(T structure)
        {
            int size = Marshal.SizeOf(structure);
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structure, ptr, true);
                Marshal.Copy(ptr, bytes, 0, size);
            }
            finally
            {
                // Runs even if marshalling throws, so the unmanaged buffer is released on every
                // path.
                Marshal.FreeHGlobal(ptr);
            }
            return bytes;
        }

        /// <summary>
        /// The input must hold at least Marshal.SizeOf(T) bytes, or Marshal.Copy throws. Any extra
        /// bytes are ignored, so a DEV_INFO read uses only the first 58.
        /// </summary>
        public static T BytesToStruct<T>(byte[] bytes) where T : struct
        {
            T structure = new T();
            int size = Marshal.SizeOf(structure);
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(bytes, 0, ptr, size);
                // GetType on the default instance yields typeof(T), and PtrToStructure returns a
                // boxed copy that is unboxed here.
                structure = (T)Marshal.PtrToStructure(ptr, structure.GetType());
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return structure;
        }
    }

}
