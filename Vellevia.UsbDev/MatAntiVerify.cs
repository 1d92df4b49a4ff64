/*
 * Reads one combined label-and-ribbon consumable record from the printer over the upgrade channel
 * and splits it into a DeviceMatInfo for each kind that is present. It then asks the cloud service
 * to verify each consumable against a device-issued nonce and writes each signed verdict back to
 * the printer. Verify drives the whole sequence: network check, open, serial read, info read,
 * ParseMats, nonce fetch, then VerifyOnCloud and SendResultToPrinter for each consumable, with the
 * channel closed on every path. Mats and Results are instance state cleared at the start of each
 * Verify and filled in step, so Results[i] belongs to Mats[i] for every consumable reached before
 * an early return. ParseMats also publishes the parsed MedIDs to ShareMemery.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// 耗材云端验证结果
    /// </summary>
    public class MatVerifyResult
    {
        /// <summary>
        /// TID
        /// </summary>
        public string TID { get; set; }        

        /// <summary>
        /// 0成功，其他 校验失败
        /// </summary>
        public int VerifyResult { get; set; }

        /// <summary>
        /// 风险等级
        /// </summary>
        public int RiskLevel { get; set; }

        /// <summary>
        /// 签名过期时间
        /// </summary>
        public int ExpireTime { get; set; }

        /// <summary>
        /// 签名数据
        /// </summary>
        public string Signature { get; set; }

        /// <summary>
        /// 风险原因
        /// </summary>
        public string RiskReason { get; set; }

        /// <summary>
        /// 传给设备的密文
        /// </summary>
        public string DeviceData { get; set; }

    }

    /// <summary>
    /// 设备上报的耗材信息
    /// </summary>
    public class DeviceMatInfo
    {
        /// <summary>
        /// 1标签 2色带
        /// </summary>
        public int MatKind { get; set; }
        /// <summary>
        /// 耗材UUID(32字符Hex)
        /// </summary>
        public string Tid { get; set; }
        /// <summary>
        /// 耗材代码(16字符Hex)
        /// </summary>
        public string MatCode { get; set; }
        /// <summary>
        /// 生产时间(12字符yyMMddHHmmss)
        /// </summary>
        public string TimeStamp { get; set; }
        /// <summary>
        /// 剩余使用时间 ，单位为10min
        /// </summary>
        public int RemainUsage { get; set; }
        /// <summary>
        /// 标签宽
        /// </summary>
        public int CustomID { get; set; }
        /// <summary>
        /// 原厂ID
        /// </summary>
        public int MedID { get; set; }
        /// <summary>
        /// MAT Data(Hex)
        /// </summary>
        public string MatData { get; set; }
        /// <summary>
        /// 完整原始数据
        /// </summary>
        public byte[] Raw { get; set; }
        /// <summary>
        /// 是否为空（全0）
        /// </summary>
        public bool IsEmpty { get; set; }

    }

    /// <summary>
    /// 耗材原厂校验
    /// </summary>
    public class MatAntiVerify
    {
        /// <summary>
        /// 标签信息总长度
        /// </summary>
        public const int LabelInfoLength = 160;
        /// <summary>
        /// 色带信息总长度
        /// </summary>
        public const int RibbonInfoLength = 152;
        /// <summary>
        /// 耗材信息总长度
        /// </summary>
        public const int MatInfoTotalLength = LabelInfoLength + RibbonInfoLength;

        /// <summary>
        /// 耗材UUID长度
        /// </summary>
        private const int UuidLength = 16;
        /// <summary>
        /// 工厂数据长度
        /// </summary>
        private const int MainDataLength = 64;
        /// <summary>
        /// 耗材代码长度
        /// </summary>
        private const int MatCodeLength = 8;
        /// <summary>
        /// 签名长度
        /// </summary>
        private const int SignLength = 64;
        /// <summary>
        /// 扩展数据长度（标签）
        /// </summary>
        private const int MetaLength = 4;
        /// <summary>
        /// 输入区域长度（标签）
        /// </summary>
        private const int InputAreaLength = 4;
        /// <summary>
        /// 随机数长度
        /// </summary>
        private const int NonceLength = 32;

        /// <summary>
        /// 标签签名在上报包MatData中的偏移
        /// </summary>
        private const int MatDataSignStart = 64;
        /// <summary>
        /// 标签扩展在上报包MatData中的偏移
        /// </summary>
        private const int MatDataMetaStart = 128;
        /// <summary>
        /// 标签输入区域在上报包MatData中的偏移
        /// </summary>
        private const int MatDataInputStart = 138;
        /// <summary>
        /// 标签上报包MatData总长
        /// </summary>
        private const int LabelMatDataLength = 142;

        /// <summary>
        /// 标签主数据起始
        /// </summary>
        private const int LabelMainStart = 16;
        /// <summary>
        /// 标签输入区域起始
        /// </summary>
        private const int LabelMarginStart = 80;
        /// <summary>
        /// 标签签名起始
        /// </summary>
        private const int LabelSignStart = 92;
        /// <summary>
        /// 标签扩展起始
        /// </summary>
        private const int LabelMetaStart = 156;

        // 偏移量（主数据）
        /// <summary>
        /// 耗材代码偏移
        /// </summary>
        private const int OffMatCode = 0;
        /// <summary>
        /// 生产时间偏移
        /// </summary>
        private const int OffTimeStamp = 24;
        /// <summary>
        /// 标签剩余使用时间偏移
        /// </summary>
        private const int LabelOffRemain = 16;
        /// <summary>
        /// 标签宽度偏移（低字节）
        /// </summary>
        private const int LabelOffCustomIdL = 13;
        /// <summary>
        /// 标签宽度偏移（高字节）
        /// </summary>
        private const int LabelOffCustomIdH = 56;
        /// <summary>
        /// 标签原厂ID偏移
        /// </summary>
        private const int LabelOffMedId = 58;
        /// <summary>
        /// 色带耗材代码偏移
        /// </summary>
        private const int RibbonOffMatCode = 16;
        /// <summary>
        /// 色带剩余使用时间偏移
        /// </summary>
        private const int RibbonOffRemain = 32;
        /// <summary>
        /// 色带尺寸偏移
        /// </summary>
        private const int RibbonOffCustomId = 34;
        /// <summary>
        /// 色带原厂ID偏移
        /// </summary>
        private const int RibbonOffMedId = 36;
        /// <summary>
        /// 色带生产时间偏移
        /// </summary>
        private const int RibbonOffTimeStamp = 40;

        /// <summary>
        /// 标签
        /// </summary>
        public const int MatKindLabel = 1;
        /// <summary>
        /// 色带
        /// </summary>
        public const int MatKindRibbon = 2;

        /// <summary>
        /// 日志
        /// </summary>
        public List<string> Logs { get; private set; }
        /// <summary>
        /// 设备上报的耗材列表
        /// </summary>
        public List<DeviceMatInfo> Mats { get; private set; }
        /// <summary>
        /// 每种耗材的云端验证结果（与Mats一一对应）
        /// </summary>
        public List<MatVerifyResult> Results { get; private set; }

        /// <summary>
        /// 构造
        /// </summary>
        public MatAntiVerify(IUpgradeChannel channel)
        {
            _channel = channel;
            // The command set is taken from the channel at construction; every command code and
            // the status-block length used later come from this object.
            _cmd = channel.Commands;
            Logs = new List<string>();
            Mats = new List<DeviceMatInfo>();
            Results = new List<MatVerifyResult>();
        }

        /// <summary>
        /// Connection to the printer; Verify opens it and its finally block closes it, so the
        /// helpers it calls assume an open channel.
        /// </summary>
        private readonly IUpgradeChannel _channel;
        private readonly UpgradeCommandSet _cmd;

        /// <summary>
        /// Base of the cloud verification API; VerifyOnCloud appends the action name to it.
        /// </summary>
        private const string ApiBase = "https://api.labelcloud.example:8788/api/matanti/";

        /// <summary>
        /// 执行耗材原厂校验流程
        /// </summary>
        /// <param name="errMsg">出错信息</param>
        /// <returns>true 验证通过</returns>
        public bool Verify(out string errMsg)
        {
            errMsg = "";
            // Clearing both lists first means a failed run leaves only what it gathered before
            // failing, never entries from a previous call.
            Mats.Clear();
            Results.Clear();
            try
            {
                // Checked before the device is opened so an offline PC fails without any USB
                // traffic; the finally block still calls Close.
                if (!_channel.CheckNet())
                {
                    errMsg = MultiLanguage.GetContorlText("请检查网络连接！");
                    return false;
                }

                Log("1.打开设备");
                if (!_channel.Open())
                {
                    errMsg = MultiLanguage.GetContorlText("无可用设备！");
                    return false;
                }

                // An empty serial is treated like a missing device, because the serial is sent to
                // the cloud with every verification.
                string deviceSn = _channel.GetDeviceSn();
                if (string.IsNullOrEmpty(deviceSn))
                {
                    errMsg = MultiLanguage.GetContorlText("无可用设备！");
                    return false;
                }

                Log("2.读取耗材信息");
                // 同一条命令取回标签和色带两组信息
                byte[] all = _channel.SendCmdReturn(_cmd.CmdReturnMat, null, MatInfoTotalLength);
                // The reply must hold at least 160 label bytes plus 152 ribbon bytes (312);
                // ParseMats copies fixed ranges and would throw on a shorter array, while bytes
                // beyond 312 are ignored.
                if (all == null || all.Length < MatInfoTotalLength)
                {
                    errMsg = MultiLanguage.GetContorlText("读取耗材信息失败！");
                    return false;
                }
                ParseMats(all);
                // Both blocks all zero means nothing is loaded, and the nonce is then never
                // requested.
                if (Mats.Count == 0)
                {
                    errMsg = MultiLanguage.GetContorlText("未检测到耗材！");
                    return false;
                }

                Log("3.取云端验证随机数");
                // The nonce is fetched once per Verify and the same value is sent to the cloud for
                // every consumable in the loop below.
                byte[] trnData = _channel.SendCmdReturn(_cmd.CmdEccAuthen, _channel.BuildAuthParam(_cmd.SubCmdGetCloudVerifyTrn, NonceLength), NonceLength);
                if (trnData == null || trnData.Length < NonceLength)
                {
                    errMsg = MultiLanguage.GetContorlText("取验证随机数失败！");
                    return false;
                }
                // Becomes 64 upper-case hex characters for the 32 bytes.
                string nonce = BytesToHex(trnData, 0, NonceLength);

                // allPass stays true only if every consumable comes back with VerifyResult 0;
                // transport, cloud or device errors return false at once instead of clearing it.
                bool allPass = true;
                string msgs = "";
                foreach (DeviceMatInfo mat in Mats)
                {
                    string kind = mat.MatKind == MatKindLabel ? "标签" : "色带";
                    Log("4.云端验证 " + kind);
                    // A null result means the cloud call itself failed and errMsg already holds
                    // its reason; the loop stops without sending anything for this or any later
                    // consumable.
                    MatVerifyResult result = VerifyOnCloud(mat, deviceSn, nonce, out errMsg);
                    if (result == null)
                    {
                        return false;
                    }
                    Results.Add(result);

                    Log("5.回传结果 " + result.VerifyResult);
                    // The verdict is written back even when VerifyResult is non-zero, so the
                    // printer receives failures as well as passes; a failed write aborts the
                    // remaining consumables.
                    if (!SendResultToPrinter(mat, result, out errMsg))
                    {
                        return false;
                    }

                    if (result.VerifyResult != 0)
                    {
                        allPass = false;
                        string m = kind + "：" + (string.IsNullOrEmpty(result.RiskReason)
                            ? MultiLanguage.GetContorlText("耗材验证未通过！")
                            : result.RiskReason);
                        // Reasons are joined with a full-width semicolon, so a failed label and
                        // ribbon give "标签：reason；色带：reason"; the cloud's RiskReason is used when
                        // present, otherwise a generic text.
                        msgs = string.IsNullOrEmpty(msgs) ? m : (msgs + "；" + m);
                    }
                }
                // After a full pass errMsg is empty; after a verification failure it carries the
                // joined reasons while the return value is false.
                errMsg = msgs;
                return allPass;
            }
            catch (Exception ex)
            {
                // Any exception, such as a JSON error or a short array during parsing, is reported
                // through its message only.
                errMsg = ex.Message;
                return false;
            }
            finally
            {
                // Runs on every path, including each early return above, so Verify never leaves
                // the channel open.
                _channel.Close();
            }
        }

        /// <summary>
        /// 云端验证单种耗材
        /// </summary>
        private MatVerifyResult VerifyOnCloud(DeviceMatInfo mat, string deviceSn, string nonce, out string errMsg)
        {
            errMsg = "";
            // Newtonsoft serializes the anonymous members under these exact names, which become
            // the JSON keys; besides the parsed consumable fields it sends the PC ID, nonce,
            // device serial and the user's region from ShareMemery.
            object param = new
            {
                TID = mat.Tid,
                MatCode = mat.MatCode,
                TimeStamp = mat.TimeStamp,
                RemainUsage = mat.RemainUsage,
                CustomID = mat.CustomID,
                MatData = mat.MatData,
                PCid = ShareMemery.ID,
                Nonce = nonce,
                DeviceSn = deviceSn,
                Province = ShareMemery.PCUserAction.Province,
                City = ShareMemery.PCUserAction.City,
                Area = ShareMemery.PCUserAction.Area
            };
            string resultUrl = ApiBase + "VerifyAntiMat";
            // A null or empty response is treated as a failed verification and returns null.
            string res = WebApiUtils.HttpPost(resultUrl, JsonConvert.SerializeObject(param));
            if (string.IsNullOrEmpty(res))
            {
                errMsg = MultiLanguage.GetContorlText("耗材验证失败！");
                return null;
            }
            Result result = JsonConvert.DeserializeObject<Result>(res);
            // Only ResultCode 0 with a non-null ResultValue is accepted; otherwise the server's
            // ErrorMsg is preferred over the generic text.
            if (result == null || result.ResultCode != 0 || result.ResultValue == null)
            {
                errMsg = (result != null && !string.IsNullOrEmpty(result.ErrorMsg))
                    ? result.ErrorMsg : MultiLanguage.GetContorlText("耗材验证失败！");
                return null;
            }
            // ResultValue is round-tripped through JSON so its fields bind onto MatVerifyResult
            // whatever type the first deserialization gave it.
            return JsonConvert.DeserializeObject<MatVerifyResult>(JsonConvert.SerializeObject(result.ResultValue));
        }

        /// <summary>
        /// 解析设备返回的完整耗材信息，拆出标签和色带两组
        /// </summary>
        private void ParseMats(byte[] all)
        {
            // The label block is bytes 0..159 of the reply and the ribbon block 160..311; each is
            // copied to its own array so the parsers can use block-relative offsets.
            byte[] l = new byte[LabelInfoLength];
            Array.Copy(all, 0, l, 0, LabelInfoLength);
            DeviceMatInfo labelMat = ParseLabel(l);
            // Empty blocks are skipped, so Mats holds zero, one or two entries, and a present
            // label always precedes the ribbon.
            if (!labelMat.IsEmpty)
            {
                Mats.Add(labelMat);
            }

            byte[] r = new byte[RibbonInfoLength];
            Array.Copy(all, LabelInfoLength, r, 0, RibbonInfoLength);
            DeviceMatInfo ribbonMat = ParseRibbon(r);
            if (!ribbonMat.IsEmpty)
            {
                Mats.Add(ribbonMat);
            }

            // 耗材信息同步到共享内存
            ShareMemery.MatLabelMedID = labelMat.IsEmpty ? 0 : labelMat.MedID;
            // An empty block publishes 0 instead of leaving a previous MedID in shared memory.
            ShareMemery.MatRibbonMedID = ribbonMat.IsEmpty ? 0 : ribbonMat.MedID;
        }

        /// <summary>
        /// 解析标签信息（160字节）
        /// </summary>
        private static DeviceMatInfo ParseLabel(byte[] raw)
        {
            // An all-zero block returns with only kind, Raw and IsEmpty set, leaving Tid and the
            // other strings null and the numbers 0.
            DeviceMatInfo mat = new DeviceMatInfo
            {
                MatKind = MatKindLabel,
                Raw = raw,
                IsEmpty = IsAllZero(raw)
            };
            if (mat.IsEmpty)
            {
                return mat;
            }

            // Block layout as read here: 0..15 TID, 16..79 main data, 80..83 input area, 92..155
            // signature, 156..159 meta; bytes 84..91 are not used.
            byte[] main = new byte[MainDataLength];
            Array.Copy(raw, LabelMainStart, main, 0, MainDataLength);

            // 上报包 MatData = main(64) + sign(64) + meta(4) + input(4)
            byte[] matData = new byte[LabelMatDataLength];
            // In the rebuilt MatData the meta ends at 131 and the input area starts at 138, so
            // bytes 132..137 stay zero.
            Array.Copy(main, 0, matData, 0, MainDataLength);
            Array.Copy(raw, LabelSignStart, matData, MatDataSignStart, SignLength);
            Array.Copy(raw, LabelMetaStart, matData, MatDataMetaStart, MetaLength);
            Array.Copy(raw, LabelMarginStart, matData, MatDataInputStart, InputAreaLength);

            // The TID is the first 16 bytes of the block, outside the main data, as 32 hex
            // characters.
            mat.Tid = BytesToHex(raw, 0, UuidLength);
            mat.MatCode = BytesToHex(main, OffMatCode, MatCodeLength);
            mat.TimeStamp = ParseTimeStamp(main, OffTimeStamp);
            // Read as 32 bits little-endian from main[16..19].
            mat.RemainUsage = ReadInt32Le(main, LabelOffRemain); // 10分钟计剩余打印时长
            // The width is split: low byte at main[13], high byte at main[56]; for example 0x32
            // and 0x01 give 0x0132 = 306.
            mat.CustomID = main[LabelOffCustomIdL] | (main[LabelOffCustomIdH] << 8); // 标签宽
            // MedID occupies main[58..61], little-endian.
            mat.MedID = ReadInt32Le(main, LabelOffMedId);
            // Hex of all 142 bytes, so the cloud receives 284 characters.
            mat.MatData = BytesToHex(matData, 0, matData.Length);
            return mat;
        }

        /// <summary>
        /// 解析色带信息（152字节）
        /// </summary>
        private static DeviceMatInfo ParseRibbon(byte[] raw)
        {
            DeviceMatInfo mat = new DeviceMatInfo
            {
                MatKind = MatKindRibbon,
                Raw = raw,
                IsEmpty = IsAllZero(raw)
            };
            if (mat.IsEmpty)
            {
                return mat;
            }

            // Ribbon fields are read straight from the 152-byte block: TID 0..15, code 16..23,
            // remaining usage 32..33, size 34..35, MedID 36..39, time stamp 40..45.
            mat.Tid = BytesToHex(raw, 0, UuidLength);
            mat.MatCode = BytesToHex(raw, RibbonOffMatCode, MatCodeLength);
            mat.TimeStamp = ParseTimeStamp(raw, RibbonOffTimeStamp);
            // Unlike the label's 32-bit value, this is 16 bits, so it ranges 0..65535.
            mat.RemainUsage = ReadUInt16Le(raw, RibbonOffRemain); // 10分钟计剩余打印时长
            mat.CustomID = ReadUInt16Le(raw, RibbonOffCustomId);
            mat.MedID = ReadInt32Le(raw, RibbonOffMedId);
            // The ribbon's MatData is the whole block unchanged, TID included, as 304 hex
            // characters.
            mat.MatData = BytesToHex(raw, 0, RibbonInfoLength);
            return mat;
        }

        /// <summary>
        /// 解析6字节时间戳为yyMMddHHmmss
        /// </summary>
        private static string ParseTimeStamp(byte[] data, int start)
        {
            // Each byte is printed in decimal with at least two digits, so bytes 1,2,3,4,5,6 give
            // "010203040506"; a byte above 99 prints three digits and lengthens the string.
            return string.Format("{0:D2}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                data[start], data[start + 1], data[start + 2],
                data[start + 3], data[start + 4], data[start + 5]);
        }

        /// <summary>
        /// An empty array counts as all zero.
        /// </summary>
        private static bool IsAllZero(byte[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Little-endian, e.g. 0x10,0x27,0x00,0x00 gives 10000; a top byte of 0x80 or more gives a
        /// negative int.
        /// </summary>
        private static int ReadInt32Le(byte[] d, int i)
        {
            return d[i] | (d[i + 1] << 8) | (d[i + 2] << 16) | (d[i + 3] << 24);
        }

        /// <summary>
        /// Two bytes little-endian, always 0..65535.
        /// </summary>
        private static int ReadUInt16Le(byte[] d, int i)
        {
            return d[i] | (d[i + 1] << 8);
        }

        /// <summary>
        /// 将云端验证结果发送给打印机
        /// </summary>
        private bool SendResultToPrinter(DeviceMatInfo mat, MatVerifyResult result, out string errMsg)
        {
            errMsg = "";
            // The cloud signature must decode to exactly 64 bytes; null, odd-length or non-hex
            // text makes HexToBytes return null and stops here.
            byte[] sign = HexToBytes(result.Signature);
            if (sign == null || sign.Length != SignLength)
            {
                errMsg = MultiLanguage.GetContorlText("云端结果签名异常！");
                return false;
            }
            // Tid was built by BytesToHex from 16 bytes, so it normally decodes back to 16.
            byte[] tid = HexToBytes(mat.Tid);
            if (tid == null)
            {
                errMsg = MultiLanguage.GetContorlText("耗材标识异常！");
                return false;
            }

            // 下发包 = TID(16) + 验证结果(1) + 签名(64)
            byte[] data = new byte[UuidLength + 1 + SignLength];
            // Math.Min bounds the copy; a shorter TID leaves the rest of the 16-byte field zero.
            Array.Copy(tid, 0, data, 0, Math.Min(tid.Length, UuidLength));
            // Only the low byte of VerifyResult is sent.
            data[UuidLength] = (byte)result.VerifyResult;
            Array.Copy(sign, 0, data, UuidLength + 1, SignLength);

            // 认证指令后发送包、再读执行结果
            byte[] resp = _channel.SendCmdReturn(_cmd.CmdEccAuthen, _channel.BuildAuthParam(_cmd.SubCmdCloudVerify, data.Length), data.Length);
            // The order matters: the auth command announces an 81-byte (16+1+64) CloudVerify
            // payload, then the payload goes out by bulk write, then a status block is read back.
            // Only a null reply counts as failure here; its contents are not inspected.
            if (resp == null)
            {
                errMsg = MultiLanguage.GetContorlText("回传验证结果失败！");
                return false;
            }
            if (!_channel.BulkWrite(data))
            {
                errMsg = MultiLanguage.GetContorlText("回传验证结果失败！");
                return false;
            }
            // The status block size comes from the command set; the first two bytes must both be
            // zero for the device to accept the verdict.
            byte[] resultData = new byte[_cmd.ResultReadLength];
            if (!_channel.BulkRead(resultData, resultData.Length))
            {
                errMsg = MultiLanguage.GetContorlText("回传验证结果失败！");
                return false;
            }
            if (resultData[0] != 0 || resultData[1] != 0)
            {
                errMsg = MultiLanguage.GetContorlText("设备认证失败！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 字节转Hex
        /// </summary>
        private static string BytesToHex(byte[] data, int start, int length)
        {
            // Stops at the array end, so a range past it gives a shorter string instead of
            // throwing; each byte becomes two upper-case hex digits.
            StringBuilder sb = new StringBuilder(length * 2);
            for (int i = start; i < start + length && i < data.Length; i++)
            {
                sb.Append(data[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Hex转字节
        /// </summary>
        private static byte[] HexToBytes(string hex)
        {
            if (string.IsNullOrEmpty(hex))
            {
                return null;
            }
            // Spaces and hyphens are stripped, so "0A-1B" and "0A 1B" both give 0x0A,0x1B; an odd
            // character count or any non-hex pair returns null.
            string h = hex.Replace(" ", "").Replace("-", "").Trim();
            if (h.Length % 2 != 0)
            {
                return null;
            }
            byte[] b = new byte[h.Length / 2];
            for (int i = 0; i < b.Length; i++)
            {
                if (!byte.TryParse(h.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b[i]))
                {
                    return null;
                }
            }
            return b;
        }

        private void Log(string step)
        {
            // Each entry is the step text, a colon and the local time of day, e.g.
            // "2.读取耗材信息:14:03:22".
            Logs.Add(step + ":" + DateTime.Now.ToString("HH:mm:ss"));
        }
    }
}
