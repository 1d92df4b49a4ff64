/*
 * Defines the byte layouts for RFID commands and results. TP3000_RfidCmdData packs read and write
 * settings into 48 bytes, while TP3000_RFID_WRLab_Opt_t and RFID_PwAndLockLab_t pack fixed records
 * of 8 and 6 bytes. RFID_OptResult_t parses a reply into two counts plus one RFID_FailedLabInfo
 * per failed label. Multi-byte numbers are low byte first, both when packing and when parsing.
 */
using Vellevia.Utils;
using System;
using System.Collections.Generic;

namespace Vellevia.UsbDev {
	public class TP3000_RfidCmdData
	{
		public byte RFIDWorkMode { get; set; } = 0;
		public byte ReadBank { get; set; } = 0;
		public byte[] WriteData = new byte[32];
		public byte ReadAddr{get;set;} = 0;
		public byte ReadLen { get; set; } = 0;
		public byte WriteBank{get;set;} = 0;
		public byte WriteAddr{get;set;} = 0;
		public byte Writelen{get;set;} = 0;
		public int AccessPassword { get; set; } = 0;
		public byte IncType{get;set;} = 0;
		public byte IncStringPos{get;set;} = 0;
		public byte IncStringLen{get;set;} = 0;
		public short IncStep{get;set;} = 0;
		public byte[] ToBytes()
		{
			byte[] bytes  =new byte[48];
			bytes[0] = RFIDWorkMode;
			bytes[1] = ReadBank;
			bytes[2] = ReadAddr;
			bytes[3] = ReadLen;
			bytes[4] = WriteBank;
			bytes[5] = WriteAddr;
			bytes[6] = Writelen;
			// Four bytes, lowest first: 0x12345678 is written as 78 56 34 12 at offsets 7 to 10.
			bytes[7] =(byte)AccessPassword;
			bytes[8] = (byte)(AccessPassword>>8);
			bytes[9] = (byte)(AccessPassword>>16);
			bytes[10] = (byte)(AccessPassword>>24);
			// With its default 32-byte length, WriteData fills 11 through 42, just before IncType
			// at 43.
			Array.Copy(WriteData, 0, bytes, 11, WriteData.Length);
			bytes[43] = IncType;
			bytes[44] = IncStringPos;
			bytes[45] = IncStringLen;
			bytes[46] = (byte)IncStep;
			bytes[47] =  (byte)(IncStep>>8);
			return bytes;
		}
		public TP3000_RfidCmdData Clone()
		{
			TP3000_RfidCmdData copy = new TP3000_RfidCmdData();
			copy.RFIDWorkMode = RFIDWorkMode;
			copy.ReadBank = ReadBank;
			// Copies into the new object's own array, so the copy and the original do not share
			// write data.
			Array.Copy(WriteData, copy.WriteData, WriteData.Length);
			copy.ReadAddr = ReadAddr;
			copy.ReadLen = ReadLen;
			copy.WriteBank = WriteBank;
			copy.WriteAddr = WriteAddr;
			copy.Writelen = Writelen;
			copy.AccessPassword = AccessPassword;
			copy.IncType = IncType;
			copy.IncStringPos = IncStringPos;
			copy.IncStringLen = IncStringLen;
			copy.IncStep = IncStep;
			return copy;
		}
	}
	public class TP3000_RFID_WRLab_Opt_t
	{
		public byte RFIDWorkMode { get; set; } = 1;
		public byte StartBlock{get;set;}=0;
		public byte ByteNum{get;set;}=0;
		public byte Area{get;set;}=1;
		public byte[]  AccessPassWord{get;set;} = new byte[4];
		public byte[] ToBytes()
		{
			byte[] bytes = new byte[8];
			bytes[0] = RFIDWorkMode;
			bytes[1] = StartBlock;
			bytes[2] = ByteNum;
			bytes[3] = Area;
			// AccessPassWord needs at least four bytes, and only the first four are sent.
			bytes[4] = AccessPassWord[0] ;
			bytes[5] = AccessPassWord[1];
			bytes[6] = AccessPassWord[2];
			bytes[7] = AccessPassWord[3];
			return bytes;
		}
	}
	public class RFID_PwAndLockLab_t
	{
		public byte OperationMode{get;set;}
		public byte OperationnArea{get;set;} 
		public byte[] Password{get;set;} = new byte[4];
		public byte[] ToBytes()
		{
			byte[] bytes = new byte[6];
			bytes[0] = OperationMode;
			bytes[1] = OperationnArea;
			// Password needs at least four bytes, and only the first four are sent.
			bytes[2] = Password[0];
			bytes[3] = Password[1];
			bytes[4] = Password[2];
			bytes[5] = Password[3];
			return bytes;
		}
	}
	public class RFID_OptResult_t
	{
		//写入次数
		public uint OptCount{get;set;}
		//失败次数
		public uint FailCount{get;set;}
		//写入失败的标签信息
		public List<RFID_FailedLabInfo> FailedLabInfo{get;set;}= new List<RFID_FailedLabInfo>();
		//从数据中读取
		public void FromBytes(byte[] b)
		{
			// Under 8 bytes, the method returns without touching the counts or the list.
			if(b.Length<8)
				return;
			// Bytes 03 00 00 00 give an OptCount of 3.
			OptCount = ((uint)b[0])+((uint)(b[1] <<8))+((uint)(b[2]<<16))+((uint)(b[3]<<24));
			FailCount  =((uint)b[4])+((uint)(b[5]<<8))+((uint)(b[6]<<16))+((uint)(b[7]<<24));
			int pos  =8;
			// Failure records start at offset 8, each 36 bytes long (a 4-byte OrderId, then 32
			// bytes of content), so 44 is room for one record.
			if(FailCount>0&&b.Length>=44)
			{
				for(int i=0;i<FailCount;i++)
				{
					// A record is read only if all 36 of its bytes fit. With FailCount 3 and 80
					// bytes, records 0 and 1 need 44 and 80 bytes and are added, while record 2
					// needs 116 and is skipped.
					if(b.Length>=(pos+i*36+4+32))
					{
						RFID_FailedLabInfo info = new RFID_FailedLabInfo();
						info.OrderId  =(uint)b[pos + i*36 +0 ]+((uint)b[pos + i*36  +1]<<8)+((uint)b[pos+i*36+2]<<16)+((uint)b[pos+i*36+3 ]<<24); 
						Array.Copy(b,pos + i*36 +4,info.Content,0,32);
						// Entries are appended without clearing the list first, so parsing twice
						// into the same object adds to earlier results.
						FailedLabInfo.Add(info);
					}
				}
			}
		}
	}
	public class RFID_FailedLabInfo
	{
		public uint OrderId{get;set;}
		/// <summary>
		/// 32 bytes, matching the copy length used in RFID_OptResult_t.FromBytes.
		/// </summary>
		public byte[] Content = new byte[32];
	}
}
