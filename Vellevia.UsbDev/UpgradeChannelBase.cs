/*
 * Implements the shared half of IUpgradeChannel, leaving opening, identification and all transfers
 * abstract for each model's channel. Its helpers pack little-endian parameter blocks for the auth
 * and packet commands, and they unpack the four-field version answer. They also check whether any
 * network is available and throttle heat-table updates to once per 24 hours per device. That
 * throttle uses a stamp file under local application data, written by SaveHeatTableUpdateTime and
 * read by CanUpdateHeatTable. Commands returns one static UpgradeCommandSet, shared by every
 * channel that does not override it.
 */
using System;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// 升级通道的共用部分：参数组装、版本解析、联网探测、热敏表更新记录；
    /// 收发由各机型的通道实现。
    /// </summary>
    public abstract class UpgradeChannelBase : IUpgradeChannel
    {
        /// <summary>
        /// A single instance shared by all channels, so setting a property on the object returned
        /// by Commands changes it for every channel that does not override Commands.
        /// </summary>
        private static readonly UpgradeCommandSet DefaultCommands = new UpgradeCommandSet();

        public abstract bool Open();
        public abstract void Close();
        public abstract string GetDeviceSn();
        public abstract int GetDeviceType();
        public abstract bool SendCmd(byte cmd, byte[] param);
        public abstract byte[] SendCmdReturn(byte cmd, byte[] param, int readLen);
        public abstract bool BulkWrite(byte[] data);
        public abstract bool BulkRead(byte[] buffer, int length);
        public abstract bool BulkRead(byte[] buffer, int length, int timeoutMs);

        public virtual UpgradeCommandSet Commands { get { return DefaultCommands; } }

        /// <summary>子命令(1) + 数据长度(2，小端)</summary>
        public virtual byte[] BuildAuthParam(byte subCmd, int dataSize)
        {
            // Only the low 16 bits of dataSize are kept. Example: subCmd 0x02 with 300 (0x012C)
            // gives {0x02, 0x2C, 0x01}.
            return new byte[] { subCmd, (byte)dataSize, (byte)(dataSize >> 8) };
        }

        /// <summary>包长(2) + 偏移(4) + 升级类别(1)，小端</summary>
        public virtual byte[] BuildPacketParam(int dataSize, int offset, byte updateIndex)
        {
            // Seven bytes: a 16-bit size, then a 32-bit offset. Example: 4096, 8192, index 1 gives
            // {0x00, 0x10, 0x00, 0x20, 0x00, 0x00, 0x01}.
            return new byte[] { (byte)dataSize, (byte)(dataSize >> 8), (byte)offset, (byte)(offset >> 8), (byte)(offset >> 16), (byte)(offset >> 24), updateIndex };
        }

        /// <summary>应答：色带版本、耗材版本、PCB 版本、本地数据版本，各 2 字节小端</summary>
        public virtual bool FillVersion(FirmwareVersionParam param, byte[] answer)
        {
            // Fewer than 8 bytes, or a null argument, leaves param untouched and returns false.
            // Bytes after the eighth are ignored.
            if (param == null || answer == null || answer.Length < 8) return false;
            // Each version is the decimal text of a 16-bit value read in machine byte order
            // (little-endian on x86/x64). Example: bytes 0x0A, 0x01 become "266".
            param.RibbonVerNo = BitConverter.ToUInt16(answer, 0).ToString();
            param.LabelVerNo = BitConverter.ToUInt16(answer, 2).ToString();
            param.PcbVerNo = BitConverter.ToUInt16(answer, 4).ToString();
            param.LocalDataVerNo = BitConverter.ToUInt16(answer, 6).ToString();
            return true;
        }

        public virtual bool CheckNet()
        {
            try
            {
                // Any exception from the network query is reported as "no network" instead of
                // being thrown.
                return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>同一设备的热敏表一天内只更新一次（记录在本机应用数据目录）</summary>
        public virtual bool CanUpdateHeatTable(string deviceSn)
        {
            try
            {
                string f = HeatStampFile(deviceSn);
                // Only the file's last write time is used, not its text. A missing file, or one 24
                // or more hours old, allows an update, and any error also allows it.
                return !System.IO.File.Exists(f) || (DateTime.Now - System.IO.File.GetLastWriteTime(f)).TotalHours >= 24;
            }
            catch (Exception) { return true; }
        }

        public virtual void SaveHeatTableUpdateTime(string deviceSn)
        {
            try
            {
                string f = HeatStampFile(deviceSn);
                // Creates the folder on first use. Failures are swallowed, so an unrecorded update
                // lets the next CanUpdateHeatTable call return true again.
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(f));
                System.IO.File.WriteAllText(f, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            catch (Exception) { }
        }

        private static string HeatStampFile(string deviceSn)
        {
            // Characters invalid in file names are dropped. Example: "AB:12" becomes "AB12". A
            // null or empty serial gives ".txt", shared by all such devices.
            string name = string.Concat((deviceSn ?? "").Split(System.IO.Path.GetInvalidFileNameChars()));
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelnoTix", "HeatTable", name + ".txt");
        }
    }
}
