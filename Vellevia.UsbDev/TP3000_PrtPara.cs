/*
 * Holds print parameters and packs them into a 20-byte buffer. Single bytes go at offsets 0 to 3,
 * 8 and 9, and Speed and HeatTime are written as low-byte-first 16-bit values at 4–5 and 6–7.
 * Offsets 10 to 19 stay zero. Clone copies all eight properties.
 */
using Vellevia.Utils;
using System;
namespace Vellevia.UsbDev {
    public class TP3000_PrtPara
    {
        //介质编号
        public byte MediumSn{get;set;} =1;
        //介质类型
        public byte MediumType{get;set;} =0;
        public byte SeparLins{get;set;} =4;
        public byte ChanNum{get;set;} =1;
        //速度
        public UInt16 Speed{get;set;} =0;
        //加热时间
        public UInt16 HeatTime{get;set;} =15;
        //打印方式
        public byte PrtMode{get;set;} =0;
        public byte Rev{get;set;} =0;
        public byte[] ToBytes()
        {
            byte[] bytes = new byte[20];
            bytes[0] = MediumSn;
            bytes[1] = MediumType;
            bytes[2] = SeparLins;
            bytes[3] = ChanNum;
            bytes[4] = (byte)Speed;
            bytes[5] = (byte)(Speed>>8);
            // The default HeatTime of 15 gives 0x0F at 6 and 0x00 at 7.
            bytes[6] = (byte)(HeatTime);
            bytes[7] = (byte)(HeatTime>>8);
            bytes[8] = PrtMode;
            bytes[9] = Rev;
            return bytes;
        }
        public TP3000_PrtPara Clone()
        {
            TP3000_PrtPara copy  =new TP3000_PrtPara();
            copy.MediumSn = MediumSn;
            copy.MediumType = MediumType;
            copy.SeparLins = SeparLins;
            copy.ChanNum = ChanNum;
            copy.Speed = Speed;
            copy.HeatTime = HeatTime;
            copy.PrtMode = PrtMode;
            copy.Rev = Rev;
            return copy;
        }
    }
}
