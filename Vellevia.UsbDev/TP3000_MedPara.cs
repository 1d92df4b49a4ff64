/*
 * Holds a medium parameter record and converts it to and from a fixed 48-byte layout. Med_Sn sits
 * at 0, Med_Type at 1 and a 32-byte name at 2 through 33, followed by seven 16-bit values at 34
 * through 47 in declaration order, low byte first. ToBytes and FromBytes use the same offsets, so
 * a buffer written by one reads back through the other. Clone copies the name into the copy's own
 * array, so the two never share it.
 */
using Vellevia.Utils;
using System;

namespace Vellevia.UsbDev {
	public class TP3000_MedPara
	{
		public byte Med_Sn{get;set;} =1;
		public byte Med_Type{get;set;}=0;
		public byte[] Med_Name{get;set;} = new byte[32];
		public Int16 FeedErrRate{get;set;}=0;
		public UInt16 JackTopStep{get;set;}=430;
		public UInt16 JackLowStep{get;set;}=430;
		public UInt16 H0CutStep{get;set;}=260;
		public UInt16 H1CutStep{get;set;}=260;
		public UInt16 FCutStep{get;set;}=785;
		public UInt16 CutToHead{get;set;}=785;//切刀到打印头距离
		public byte[] ToBytes()
		{
			byte[] bytes = new byte[48];
			bytes[0] = Med_Sn;
			bytes[1] = Med_Type;
			// With the default 32-byte name, this fills offsets 2 through 33 exactly.
			Array.Copy(Med_Name, 0, bytes, 2, Med_Name.Length);
			bytes[34] = (byte)FeedErrRate;
			bytes[35] = (byte)(FeedErrRate >> 8);
			// Low byte first: the default 430 (0x01AE) becomes 0xAE at 36 and 0x01 at 37.
			bytes[36] = (byte)JackTopStep;
			bytes[37] = (byte)(JackTopStep>>8);
			bytes[38] = (byte)JackLowStep;
			bytes[39] = (byte)(JackLowStep>>8);
			bytes[40] = (byte)H0CutStep;
			bytes[41] = (byte)(H0CutStep>>8);
			bytes[42] = (byte)H1CutStep;
			bytes[43] = (byte)(H1CutStep>>8);
			bytes[44] = (byte)FCutStep;
			bytes[45] = (byte)(FCutStep>>8);
			bytes[46] = (byte)CutToHead;
			bytes[47] = (byte)(CutToHead>>8);
			return bytes;
		}
		public TP3000_MedPara Clone()
		{
			TP3000_MedPara copy  =new TP3000_MedPara();
			copy.Med_Sn = Med_Sn;
			copy.Med_Type = Med_Type;
			Array.Copy(Med_Name, copy.Med_Name, Med_Name.Length);
			copy.FeedErrRate = FeedErrRate;
			copy.JackTopStep = JackTopStep;
			copy.JackLowStep = JackLowStep;
			copy.H0CutStep = H0CutStep;
			copy.H1CutStep = H1CutStep;
			copy.FCutStep = FCutStep;
			copy.CutToHead = CutToHead;
			return copy;
		}
		public void FromBytes(byte[] b)
		{
			int pos = 0;
			// Shorter input returns at once and leaves every property at its previous value.
			if(b.Length<48+pos)
				return;
			Med_Sn = b[0+pos];
			Med_Type = b[1+pos];
			Array.Copy(b, 2+pos, Med_Name, 0, Med_Name.Length);
			// The sum is cast to short, so bytes 0xFE, 0xFF give 65534, which becomes -2.
			FeedErrRate = (short)(b[34+pos]+(b[35+pos]<<8));
			JackTopStep= (UInt16)((b[36+pos]&0xFF)+((b[37+pos]&0xFF)<<8));
			JackLowStep =  (UInt16)((b[38+pos]&0xFF)+((b[39+pos]&0xFF)<<8));
			H0CutStep =  (UInt16)((b[40+pos]&0xFF)+((b[41+pos]&0xFF)<<8));
			H1CutStep =  (UInt16)((b[42+pos]&0xFF)+((b[43+pos]&0xFF)<<8));
			FCutStep =  (UInt16)((b[44+pos]&0xFF)+((b[45+pos]&0xFF)<<8));
			CutToHead =  (UInt16)((b[46+pos]&0xFF)+((b[47+pos]&0xFF)<<8));
		}
	}
}
