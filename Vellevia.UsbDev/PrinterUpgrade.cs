using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;

namespace Vellevia.UsbDev
{
	/// <summary>
	/// Printer firmware / heat-table upgrade engine.
	/// </summary>
	public class PrinterUpgrade
	{
		/// <summary>Service base plus API paths.</summary>
		public static class Api
		{
			public const string Base = "https://api.upgrade-service.example:8788/api/upgrade/";

			public const string GetMatHeatServerAuth          = "GetMatHeatServerAuth";
			public const string GetMatHeatParamFirmwareData   = "GetMatHeatParamFirmwareData";

			/// <summary>
			/// The firmware actions from FwVerifyDevice through FwGetSm4IV are listed in the order
			/// Authenticate calls them; FwCheckVersion, FwGetCertUpdate and FwGetFirmwareData are
			/// called from FirmwareUpgrade and GetCertUpdate.
			/// </summary>
			public const string FwCheckVersion                = "CheckFirmwareVersion";
			public const string FwVerifyDevice                = "VerifyDevice";
			public const string FwGetServerAuth               = "GetServerAuth";
			public const string FwGetChallenge                = "GetChallenge";
			public const string FwVerifyChallengeSign         = "VerifyChallengeSign";
			public const string FwSignRandom                  = "SignRandom";
			public const string FwGetEphemeralPub             = "GetEphemeralPub";
			public const string FwAgreement                   = "Agreement";
			public const string FwSignAgreeKey                = "SignAgreeKey";
			public const string FwVerifyAgreeKeySign          = "VerifyAgreeKeySign";
			public const string FwGetSm4IV                    = "GetSm4IV";
			public const string FwGetFirmwareData             = "GetFirmwareData";
			public const string FwGetCertUpdate               = "GetCertUpdate";

			/// <summary>Build the full URL for an action with optional query string.</summary>
			public static string Url(string action, string query = "")
			{
				// The query is appended as given after a "?", so callers must build it already in
				// key=value form; an empty or null query gives just Base plus the action.
				return string.IsNullOrEmpty(query) ? Base + action : Base + action + "?" + query;
			}
		}

		/// <summary>
		/// A serial number shorter than this is treated the same as having no device attached.
		/// </summary>
		private const int    DeviceSnMinLength = 16;
		/// <summary>
		/// Pause after the final device command succeeds, before the method reports success and the
		/// finally block closes the channel.
		/// </summary>
		private const int    FinishSettleMs    = 1000;
		private const int    ResultCodeSize    = 2;

		/// <summary>
		/// The channel is the only path to the device and to the network check; both public flows
		/// open it at the start and close it in their finally blocks.
		/// </summary>
		private readonly IUpgradeChannel   _channel;
		private readonly UpgradeCommandSet _cmd;

		/// <summary>Step-by-step progress log.</summary>
		public List<string> Logs { get; private set; }

		/// <summary>
		/// Commands are cached from the channel once, so every size and opcode used later comes
		/// from this single command set; a null channel throws here.
		/// </summary>
		public PrinterUpgrade(IUpgradeChannel channel)
		{
			_channel = channel;
			_cmd     = channel.Commands;
			Logs     = new List<string>();
		}

		/// <summary>Update the heat-parameter ("发热表") table.</summary>
		public bool HeatTableUpdate(out string errMsg)
		{
			// errMsg is cleared first because the finally block reads it to decide whether the
			// closing log line carries a message.
			errMsg = "";
			try
			{
				Log("======== 耗材发热表升级 ========");
				Log("1.打开设备");
				// Failures from here on return through Fail, which sets a localized message; the
				// finally block still runs Close even when Open failed.
				if (!_channel.Open()) return Fail(out errMsg, "无可用设备！");
				var deviceSn = _channel.GetDeviceSn();
				if (string.IsNullOrEmpty(deviceSn) || deviceSn.Length < DeviceSnMinLength)
					return Fail(out errMsg, "无可用设备！");
				// The channel keeps a per-device rate limit, which is recorded only by
				// SaveHeatTableUpdateTime on the success path below.
				if (!_channel.CanUpdateHeatTable(deviceSn))
				{
					errMsg = Text("该设备24小时内已下发过发热表！");
					return false;
				}

				Log("2.读发热表摘要");
				// The digest is optional: if the reply is missing or shorter than DigestSize, an
				// empty string is still sent, because BuildVersionParam only skips a null digest.
				var digestData = "";
				var sum = _channel.SendCmdReturn(_cmd.CmdMatTableDigest, null, _cmd.ResultReadLength);
				if (sum != null && sum.Length >= _cmd.DigestSize)
					digestData = BytesToHex(sum, 0, _cmd.DigestSize);

				Log("3.读取固件版本");
				byte[] answer;
				if (!TryRead(_cmd.CmdGetVersion, null, _cmd.VersionReadLength, out answer, out errMsg)) return false;

				var versionParam = BuildVersionParam(deviceSn, answer, true, digestData, false);
				if (versionParam == null) return Fail(out errMsg, "更新失败");

				Log("5.联网获取发热表");
				if (!CheckNet()) return Fail(out errMsg, "更新失败");

				var jsonResult = WebApiUtils.HttpPost(Api.Url(Api.GetMatHeatParamFirmwareData),
					JsonConvert.SerializeObject(versionParam));
				if (string.IsNullOrEmpty(jsonResult)) return Fail(out errMsg, "更新失败");

				var result = JsonConvert.DeserializeObject<Result>(jsonResult);
				// A ResultCode of -1 is reported as already up to date, while any other code falls
				// through and is judged by the decoded ResultValue.
				if (result == null || result.ResultCode == -1) return Fail(out errMsg, "当前已是最新版本");

				// ResultValue is re-serialized and parsed again to turn the loosely typed payload
				// into a FirmwareVersion.
				var fw = JsonConvert.DeserializeObject<FirmwareVersion>(
					JsonConvert.SerializeObject(result.ResultValue));
				// This "nothing to do" case returns true but still fills errMsg, so callers must
				// read both the return value and the message.
				if (fw == null || !fw.NeedUpdate || fw.FirmwareData == null || fw.FirmwareData.Length == 0)
				{
					errMsg = Text("当前已是最新版本");
					return true;
				}

				Log("4.服务器认证VERIFYSERVER");
				// The server key is pushed only once an update is known to exist; it must reach
				// the device before the packets are sent.
				if (!VerifyServerToDevice(out errMsg)) return false;

				Log("6.下发发热表");
				// Each element of FirmwareData is narrowed to a byte by a plain cast, with no hex
				// decoding as in the firmware flow.
				var data = new byte[fw.FirmwareData.Length];
				for (var i = 0; i < data.Length; i++) data[i] = (byte)fw.FirmwareData[i];
				if (!SendPackets(data, _cmd.UpdateIndexHeatTable, out errMsg)) return false;

				Log("7.完成升级");
				var finish = _channel.SendCmdReturn(_cmd.CmdHeatFinish, null, _cmd.ResultReadLength);
				// Success here is a null reply to the finish command; any returned bytes lead to
				// failure instead of the timestamp being saved.
				if (finish == null)
				{
					System.Threading.Thread.Sleep(FinishSettleMs);
					_channel.SaveHeatTableUpdateTime(deviceSn);
					return true;
				}
				return Fail(out errMsg, "更新失败");
			}
			catch (Exception e)
			{
				// Any exception, including Array.Copy size errors in the helpers, ends up here as
				// a false result carrying the exception message.
				errMsg = e.Message;
				Log("发热表升级异常：" + e);
				return false;
			}
			finally
			{
				Log("发热表升级结束" + (string.IsNullOrEmpty(errMsg) ? "" : "，提示：" + errMsg));
				_channel.Close();
			}
		}

		/// <summary>Ask the server for its public key and push it to the device.</summary>
		private bool VerifyServerToDevice(out string errMsg)
		{
			errMsg = "";
			// Fields are decoded from hex with exact sizes; a wrong length in any one of them
			// rejects the whole reply.
			if (!CheckNet()) return Fail(out errMsg, "更新失败");
			var json = WebApiUtils.HttpGet(Api.Url(Api.GetMatHeatServerAuth));
			if (string.IsNullOrEmpty(json)) return Fail(out errMsg, "更新失败");
			var result = JsonConvert.DeserializeObject<Result>(json);
			if (result == null || result.ResultCode != 0 || result.ResultValue == null)
				return Fail(out errMsg, "更新失败");
			var auth = JsonConvert.DeserializeObject<MatHeatServerAuth>(
				JsonConvert.SerializeObject(result.ResultValue));
			if (auth == null) return Fail(out errMsg, "更新失败");
			var publicKey = HexToBytesExact(auth.PublicKey, _cmd.PublicKeySize);
			var serverId = HexToBytesExact(auth.ServerId, _cmd.ServerIdSize);
			var signature = HexToBytesExact(auth.Signature, _cmd.SignSize);
			if (publicKey == null || serverId == null || signature == null)
				return Fail(out errMsg, "更新失败");

			// The device payload is publicKey, then serverId, then signature laid end to end;
			// ServerAuthSize must be at least their sum or Array.Copy throws.
			var serverAuth = new byte[_cmd.ServerAuthSize];
			Array.Copy(publicKey, 0, serverAuth, 0, publicKey.Length);
			Array.Copy(serverId, 0, serverAuth, publicKey.Length, serverId.Length);
			Array.Copy(signature, 0, serverAuth, publicKey.Length + serverId.Length, signature.Length);
			return SubCmdWrite(_cmd.SubCmdVerifyServer, serverAuth, out errMsg);
		}

		/// <summary>Upgrade the printer firmware with security verification.</summary>
		public bool FirmwareUpgrade(out string errMsg)
		{
			errMsg = "";
			try
			{
				Log("======== 固件安全升级 ========");
				// Unlike the heat-table flow, the network is checked before the device is opened.
				if (!CheckNet()) return Fail(out errMsg, "更新失败");
				Log("1.打开设备");
				if (!_channel.Open()) return Fail(out errMsg, "无可用设备！");
				var deviceSn = _channel.GetDeviceSn();
				if (string.IsNullOrEmpty(deviceSn) || deviceSn.Length < DeviceSnMinLength)
					return Fail(out errMsg, "无可用设备！");

				Log("2.读版本号");
				byte[] answer;
				if (!TryRead(_cmd.CmdGetFwVersion, null, _cmd.VersionReadLength, out answer, out errMsg)) return false;

				var versionParam = BuildVersionParam(deviceSn, answer, false, null, true);
				if (versionParam == null) return Fail(out errMsg, "更新失败");

				string certsHex;
				// The certificates read before the version check go to the server inside the
				// version request; Authenticate reads them again on each round.
				if (!ReadDeviceCerts(out certsHex, out errMsg)) return false;
				versionParam.CertsHex = certsHex;

				Log("3.比对版本");
				var jsonResult = WebApiUtils.HttpPost(Api.Url(Api.FwCheckVersion),
					JsonConvert.SerializeObject(versionParam));
				if (string.IsNullOrEmpty(jsonResult)) return Fail(out errMsg, "更新失败");

				var result = JsonConvert.DeserializeObject<Result>(jsonResult);
				if (result == null || result.ResultCode != 0 || result.ResultValue == null)
				{
					errMsg = ErrorOf(result);
					return false;
				}

				var fw = JsonConvert.DeserializeObject<FirmwareVersion>(
					JsonConvert.SerializeObject(result.ResultValue));
				// The upgrade goes on if either the firmware or the certificates need updating.
				if (fw == null || (!fw.NeedUpdate && !fw.NeedCertUpdate))
				{
					errMsg = Text("当前已是最新版本");
					return true;
				}
				Log("预检：" + (fw.NeedUpdate ? "有新固件 " + fw.FirmwareVersionNo : "没有新固件")
					+ "，" + (fw.NeedCertUpdate ? "有待更新证书" : "证书无需更新"));

				// Each round repeats the full handshake before asking for one certificate, so
				// there are at most CertIdCount + 1 rounds; for example, with CertIdCount = 3
				// there can be three certificate writes and then a fourth round that gets an empty
				// reply and sets certsDone.
				var certsDone = false;
				for (var round = 0; round <= _cmd.CertIdCount; round++)
				{
					if (!Authenticate(deviceSn, out errMsg)) return false;

					Log("9.检查证书更新");
					string certHex;
					if (!GetCertUpdate(deviceSn, out certHex, out errMsg)) return false;
					if (string.IsNullOrEmpty(certHex))
					{
						certsDone = true;
						break;
					}

					// A certificate update is one leading byte followed by a certificate pair,
					// hence the expected size of 1 + CertPairSize.
					var cert = HexToBytesExact(certHex, 1 + _cmd.CertPairSize);
					if (cert == null) return Fail(out errMsg, "更新失败");
					Log("9.更新证书UpdataCert");
					if (!SubCmdWrite(_cmd.SubCmdUpdateCert, cert, out errMsg)) return false;
				}
				// Running out of rounds without an empty reply counts as failure, even when the
				// firmware itself needs no update.
				if (!certsDone) return Fail(out errMsg, "更新失败");
				if (!fw.NeedUpdate)
				{
					Log("证书更新完成，没有新固件");
					errMsg = Text("证书已更新");
					return true;
				}

				Log("9.取固件数据");
				// Authentication from the last loop round is the session this download and the
				// packet send rely on.
				var firmware = GetValue(Api.FwGetFirmwareData, "deviceSn=" + deviceSn, out errMsg);
				if (string.IsNullOrEmpty(firmware)) return false;
				var data = HexToBytes(firmware);
				if (data == null || data.Length == 0) return Fail(out errMsg, "更新失败");

				Log("10.下发固件");
				if (!SendPackets(data, _cmd.UpdateIndexFirmware, out errMsg)) return false;

				// The reply to the finish command is ignored here, unlike in the heat-table flow;
				// only the force-update reply decides the result.
				_channel.SendCmdReturn(_cmd.CmdHeatFinish, null, _cmd.ResultReadLength);

				Log("11.强制升级FORCEUPDATE");
				var force = _channel.SendCmdReturn(_cmd.CmdForceUpdate, null, _cmd.ResultReadLength);
				// As with the heat-table finish, a null reply is the success path.
				if (force == null)
				{
					System.Threading.Thread.Sleep(FinishSettleMs);
					return true;
				}
				return Fail(out errMsg, "更新失败");
			}
			catch (Exception e)
			{
				errMsg = e.Message;
				Log("固件升级异常：" + e);
				return false;
			}
			finally
			{
				Log("固件升级结束" + (string.IsNullOrEmpty(errMsg) ? "" : "，提示：" + errMsg));
				_channel.Close();
			}
		}

		/// <summary>Read the device certificate/ID pairs.</summary>
		private bool ReadDeviceCerts(out string certsHex, out string errMsg)
		{
			certsHex = "";
			errMsg = "";
			// Pairs are stored back to back by index; with CertPairSize = 100 and CertIdCount = 2,
			// the buffer is 200 bytes and pair 1 starts at offset 100.
			var buf = new byte[_cmd.CertPairSize * _cmd.CertIdCount];
			for (var i = 0; i < _cmd.CertIdCount; i++)
			{
				// The sub-command byte is followed by the certificate index, counted from 0.
				byte[] param = { _cmd.SubCmdGetLocalSign, (byte)i };
				byte[] certAnswer;
				// Passing CertPairSize as minLen rejects short replies, so the Array.Copy below
				// always has enough source bytes.
				if (!TryRead(_cmd.CmdEccAuthen, param, _cmd.CertPairSize, out certAnswer, out errMsg, _cmd.CertPairSize))
				{
					Log("读证书ID " + i + " 失败");
					return false;
				}
				Array.Copy(certAnswer, 0, buf, i * _cmd.CertPairSize, _cmd.CertPairSize);
			}
			certsHex = BytesToHex(buf);
			return true;
		}

		/// <summary>Mutual authentication handshake with the device.</summary>
		private bool Authenticate(string deviceSn, out string errMsg)
		{
			errMsg = "";
			Log("4.取设备证书GET_LOCALSIGN");
			string certsHex;
			if (!ReadDeviceCerts(out certsHex, out errMsg)) return false;

			// The serial number and the concatenated certificate hex go as a JSON body; the steps
			// after this use query strings.
			var json = JsonConvert.SerializeObject(new { deviceSn = deviceSn, certs = certsHex });
			if (!PostJsonOk(Api.FwVerifyDevice, json, out errMsg)) return false;

			Log("5.服务器认证VERIFYSERVER");
			byte[] data;
			if (!TryGetHexValue(Api.FwGetServerAuth, "deviceSn=" + deviceSn,
				_cmd.ServerAuthSize, out data, out errMsg)) return false;
			if (!SubCmdWrite(_cmd.SubCmdVerifyServer, data, out errMsg)) return false;

			Log("6.挑战设备CHANGELLENGESIGN");
			byte[] challenge;
			if (!TryGetHexValue(Api.FwGetChallenge, "deviceSn=" + deviceSn,
				_cmd.ChallengeSize, out challenge, out errMsg)) return false;
			var devSign = new byte[_cmd.SignSize];
			// The device signs the server challenge into a SignSize buffer, and the signature is
			// sent back to the server for checking.
			if (!WriteThenRead(_cmd.SubCmdChallengeSign, challenge, devSign, out errMsg)) return false;
			if (!PostOk(Api.FwVerifyChallengeSign, "deviceSn=" + deviceSn
				+ "&signHex=" + BytesToHex(devSign), out errMsg)) return false;

			Log("7.应答设备GET_RANDNUM");
			byte[] random;
			// The random-number request goes through the auth command, and its parameter carries
			// the expected length.
			if (!TryRead(_cmd.CmdEccAuthen, _channel.BuildAuthParam(_cmd.SubCmdGetRandNum, _cmd.DeviceRandomSize),
				_cmd.DeviceRandomSize, out random, out errMsg, _cmd.DeviceRandomSize)) return false;
			byte[] randomSign;
			// SignRandom is the only hex fetch sent as a POST instead of a GET.
			if (!TryGetHexValue(Api.FwSignRandom, "deviceSn=" + deviceSn
				+ "&randomHex=" + BytesToHex(random, 0, _cmd.DeviceRandomSize),
				_cmd.SignSize, out randomSign, out errMsg, true)) return false;
			if (!SubCmdWrite(_cmd.SubCmdChallengeVerify, randomSign, out errMsg)) return false;

			Log("8.密钥协商AGREEMENT");
			byte[] devEph;
			if (!TryGetHexValue(Api.FwGetEphemeralPub, "deviceSn=" + deviceSn,
				_cmd.EphemeralPubSize, out devEph, out errMsg)) return false;
			var svrEph = new byte[_cmd.EphemeralPubSize];
			// The server's ephemeral key is written to the device, which answers with its own key
			// of the same size; that key is then sent to the server's Agreement action.
			if (!WriteThenRead(_cmd.SubCmdAgreement, devEph, svrEph, out errMsg)) return false;
			if (!PostOk(Api.FwAgreement, "deviceSn=" + deviceSn
				+ "&deviceEphemeralPubHex=" + BytesToHex(svrEph), out errMsg)) return false;

			Log("8.1 会话密钥验证AGREEKEYVERIFY");
			byte[] keySign;
			if (!TryGetHexValue(Api.FwSignAgreeKey, "deviceSn=" + deviceSn,
				_cmd.SignSize, out keySign, out errMsg)) return false;
			var keyVerify = new byte[_cmd.AgreeKeyVerifySize];
			if (!WriteThenRead(_cmd.SubCmdAgreeKeyVerify, keySign, keyVerify, out errMsg)) return false;
			// The reply starts with a two-byte status that must be zero, and the device signature
			// follows from offset 2, so AgreeKeyVerifySize must be at least 2 + SignSize.
			if (keyVerify[0] != 0 || keyVerify[1] != 0)
				return Fail(out errMsg, "设备认证失败！");
			var sign2 = new byte[_cmd.SignSize];
			Array.Copy(keyVerify, 2, sign2, 0, sign2.Length);
			if (!PostOk(Api.FwVerifyAgreeKeySign, "deviceSn=" + deviceSn
				+ "&signHex=" + BytesToHex(sign2), out errMsg)) return false;

			Log("8.2 下发SM4 IV WRITESM2IV");
			byte[] sm4Iv;
			if (!TryGetHexValue(Api.FwGetSm4IV, "deviceSn=" + deviceSn,
				_cmd.Sm4IvSize, out sm4Iv, out errMsg)) return false;
			// This step completes the handshake; every later command in this session depends on
			// all steps above having succeeded in this order.
			if (!SubCmdWrite(_cmd.SubCmdWriteSm2IV, sm4Iv, out errMsg)) return false;
			return true;
		}

		/// <summary>Fetch the next firmware certificate update; empty when no more updates.</summary>
		private bool GetCertUpdate(string deviceSn, out string certHex, out string errMsg)
		{
			certHex = "";
			errMsg = "";
			var json = WebApiUtils.HttpGet(Api.Url(Api.FwGetCertUpdate, "deviceSn=" + deviceSn));
			Log("GetCertUpdate 返回:" + Brief(json));
			if (string.IsNullOrEmpty(json)) return Fail(out errMsg, "更新失败");
			var result = JsonConvert.DeserializeObject<Result>(json);
			if (result == null || result.ResultCode != 0)
			{
				errMsg = ErrorOf(result);
				return false;
			}
			// A successful reply whose ResultValue is null gives an empty certHex, which the
			// caller reads as no more certificates.
			certHex = result.ResultValue == null ? "" : result.ResultValue.ToString();
			return true;
		}

		/// <summary>Split firmware data into packets and send each with its ACK.</summary>
		private bool SendPackets(byte[] data, byte updateIndex, out string errMsg)
		{
			errMsg = "";
			// Offsets advance by PacketSize and the last packet takes the remainder; 2500 bytes
			// with a PacketSize of 1024 go as 1024, 1024 and 452 bytes at offsets 0, 1024 and
			// 2048. Empty data sends nothing and returns true.
			for (var offset = 0; offset < data.Length; offset += _cmd.PacketSize)
			{
				var packetLength = Math.Min(_cmd.PacketSize, data.Length - offset);
				// Each packet is announced with its length, offset and target index, then written
				// in bulk, then acknowledged before the next one goes.
				if (!_channel.SendCmd(_cmd.CmdStartFwBufferData,
					_channel.BuildPacketParam(packetLength, offset, updateIndex)))
					return Fail(out errMsg, "更新失败");
				var packet = new byte[packetLength];
				Array.Copy(data, offset, packet, 0, packetLength);
				if (!_channel.BulkWrite(packet)) return Fail(out errMsg, "更新失败");
				if (!ReadAck(out errMsg)) return false;
			}
			return true;
		}

		/// <summary>Read the ACK that follows each packet.</summary>
		private bool ReadAck(out string errMsg)
		{
			errMsg = "";
			var ack = new byte[_cmd.ResultReadLength];
			// Only a successful read within the timeout is checked; the ACK bytes themselves are
			// not inspected.
			if (!_channel.BulkRead(ack, ack.Length, _cmd.AckReadTimeoutMs)) return Fail(out errMsg, "更新失败");
			return true;
		}

		/// <summary>Write an authentication sub-command followed by a data payload.</summary>
		private bool SubCmdWrite(byte subCmd, byte[] data, out string errMsg)
		{
			errMsg = "";
			var result = new byte[_cmd.ResultReadLength];
			if (!WriteThenRead(subCmd, data, result, out errMsg)) return false;
			// The first two result bytes are a status that must both be zero, so ResultReadLength
			// must be at least 2.
			if (result[0] != 0 || result[1] != 0)
				return Fail(out errMsg, "设备认证失败！");
			return true;
		}

		/// <summary>Send the authentication command, the data, then read the device answer.</summary>
		private bool WriteThenRead(byte subCmd, byte[] data, byte[] readBuffer, out string errMsg)
		{
			errMsg = "";
			// The auth parameter holds the payload length, so the device knows how many bulk bytes
			// follow; the read fills the whole of readBuffer.
			if (!_channel.SendCmd(_cmd.CmdEccAuthen, _channel.BuildAuthParam(subCmd, data.Length)))
				return Fail(out errMsg, "更新失败");
			if (!_channel.BulkWrite(data)) return Fail(out errMsg, "更新失败");
			if (!_channel.BulkRead(readBuffer, readBuffer.Length, _cmd.AckReadTimeoutMs))
				return Fail(out errMsg, "更新失败");
			return true;
		}

		/// <summary>Look up a multi-language string bundled in Vellevia.LibCore.</summary>
		private static string Text(string key)
		{
			return MultiLanguage.GetContorlText(key);
		}

		/// <summary>Set a localized failure message.</summary>
		private static bool Fail(out string errMsg, string key = "更新失败")
		{
			// The key is a message key, not the final text; Text looks it up, and the failure key
			// is the default.
			errMsg = Text(key);
			return false;
		}

		/// <summary>Use the server-supplied error message, or a generic failure message.</summary>
		private static string ErrorOf(Result result)
		{
			// A server-supplied ErrorMsg takes priority; a null result or empty message falls back
			// to the generic failure text.
			if (result != null && !string.IsNullOrEmpty(result.ErrorMsg)) return result.ErrorMsg;
			return Text("更新失败");
		}

		/// <summary>Send a query command and return the answer, enforcing a minimum length.</summary>
		private bool TryRead(byte cmd, byte[] param, int readLen, out byte[] answer,
			out string errMsg, int minLen = 0)
		{
			errMsg = "";
			answer = _channel.SendCmdReturn(cmd, param, readLen);
			// With the default minLen of 0 only a null answer fails; callers that index into the
			// answer pass a minimum length.
			if (answer == null || answer.Length < minLen) return Fail(out errMsg, "更新失败");
			return true;
		}

		/// <summary>Fetch a hex string from the server and require an exact-size byte block.</summary>
		private bool TryGetHexValue(string action, string query, int expectSize,
			out byte[] data, out string errMsg, bool usePost = false)
		{
			data = null;
			var hex = GetValue(action, query, out errMsg, usePost);
			// GetValue has already set errMsg when the hex is empty; a size mismatch replaces it
			// with the generic failure text.
			if (string.IsNullOrEmpty(hex)) return false;
			data = HexToBytesExact(hex, expectSize);
			if (data == null) return Fail(out errMsg, "更新失败");
			return true;
		}

		/// <summary>Build the version parameter block, optionally enriched with random bytes.</summary>
		private FirmwareVersionParam BuildVersionParam(string deviceSn, byte[] answer,
			bool needFirmwareData, string digestData, bool withRandom)
		{
			var versionParam = new FirmwareVersionParam
			{
				TerminalType         = 3,
				UserId               = ShareMemery.ID,
				DeviceSn             = deviceSn,
				DeviceType           = _channel.GetDeviceType(),
				Lang                 = 0,
				NeedFirmwareData     = needFirmwareData,
				TerminalPackageName  = ShareMemery.PackageName,
				TerminalVerNo        = ShareMemery.Version
			};
			versionParam.Area     = ShareMemery.PCUserAction.Area;
			versionParam.City     = ShareMemery.PCUserAction.City;
			versionParam.Province = ShareMemery.PCUserAction.Province;
			// Both password-table versions are sent as the string "0".
			versionParam.RibbonPasswordTableVerNo = "0";
			versionParam.LabelPasswordTableVerNo  = "" + 0;
			if (digestData != null) versionParam.DigestData = digestData;

			if (withRandom)
			{
				// Random bytes are widened one by one into an int array, so each value is between
				// 0 and 255.
				var ran = new byte[_cmd.RequestRandomSize];
				using (var rng = new RNGCryptoServiceProvider()) rng.GetBytes(ran);
				versionParam.Random = new int[ran.Length];
				for (var i = 0; i < ran.Length; i++) versionParam.Random[i] = ran[i];
			}
			// The channel parses the device version answer into the request; a false result
			// becomes null, which every caller maps to failure.
			if (!_channel.FillVersion(versionParam, answer)) return null;
			return versionParam;
		}

		/// <summary>Fetch the data payload from the server and return its ResultValue.</summary>
		private string GetValue(string action, string query, out string errMsg, bool usePost = false)
		{
			errMsg = "";
			var url = Api.Url(action, query);
			// POST calls send an empty body and carry all data in the query string.
			var json = usePost ? WebApiUtils.HttpPost(url, "") : WebApiUtils.HttpGet(url);
			Log(action + " 返回:" + Brief(json));
			if (string.IsNullOrEmpty(json))
			{
				errMsg = Text("更新失败");
				return "";
			}
			var result = JsonConvert.DeserializeObject<Result>(json);
			// Failure returns an empty string with errMsg set, so callers test the string for
			// emptiness and do not need to check errMsg.
			if (result == null || result.ResultCode != 0 || result.ResultValue == null)
			{
				errMsg = ErrorOf(result);
				return "";
			}
			return result.ResultValue.ToString();
		}

		/// <summary>POST with key=value query data; false unless ResultCode is 0.</summary>
		private bool PostOk(string action, string query, out string errMsg)
		{
			return PostOkCore(action, Api.Url(action, query), "", out errMsg);
		}

		/// <summary>POST a JSON body; false unless ResultCode is 0.</summary>
		private bool PostJsonOk(string action, string json, out string errMsg)
		{
			return PostOkCore(action, Api.Url(action), json, out errMsg);
		}

		private bool PostOkCore(string action, string url, string json, out string errMsg)
		{
			errMsg = "";
			var ret = WebApiUtils.HttpPost(url, json);
			Log(action + " 返回:" + Brief(ret));
			if (string.IsNullOrEmpty(ret)) return Fail(out errMsg, "更新失败");
			var result = JsonConvert.DeserializeObject<Result>(ret);
			// Only ResultCode is checked here; a null ResultValue still counts as success.
			if (result == null || result.ResultCode != 0)
			{
				errMsg = ErrorOf(result);
				return false;
			}
			return true;
		}

		/// <summary>Verify the firmware server is reachable.</summary>
		private bool CheckNet()
		{
			return _channel.CheckNet();
		}

		private static byte[] HexToBytes(string hex)
		{
			if (string.IsNullOrEmpty(hex)) return null;
			// Spaces and dashes are removed first, so "0A-1B" and "0A 1B" both become { 0x0A, 0x1B
			// }; odd lengths and non-hex pairs return null, as does empty input.
			var s = hex.Replace(" ", "").Replace("-", "").Trim();
			if (s.Length % 2 != 0) return null;
			var data = new byte[s.Length / 2];
			for (var i = 0; i < data.Length; i++)
			{
				if (!byte.TryParse(s.Substring(i * 2, 2), NumberStyles.HexNumber,
					CultureInfo.InvariantCulture, out data[i])) return null;
			}
			return data;
		}

		private static byte[] HexToBytesExact(string hex, int size)
		{
			var data = HexToBytes(hex);
			// Any length other than size gives null, so one check covers malformed, empty and
			// wrong-length input.
			if (data == null || data.Length != size) return null;
			return data;
		}

		private static string BytesToHex(byte[] data)
		{
			return BytesToHex(data, 0, data.Length);
		}

		private static string BytesToHex(byte[] data, int start, int length)
		{
			var sb = new StringBuilder();
			// The loop also stops at the end of the array, so asking for 32 bytes from a 20-byte
			// array gives 40 characters without throwing; digits are upper-case, two per byte.
			for (var i = start; i < start + length && i < data.Length; i++)
				sb.Append(data[i].ToString("X2"));
			return sb.ToString();
		}

		private static string Brief(string text)
		{
			// The text is passed through unchanged, so log lines hold the full server reply.
			return text;
		}

		private void Log(string step)
		{
			// The in-memory list gets a time-only suffix; the daily file gets a full timestamp
			// prefix.
			Logs.Add(step + ":" + DateTime.Now.ToString("HH:mm:ss"));
			try
			{
				var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources\\Logs");
				if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
				var file = Path.Combine(dir, string.Format("upgrade_{0:yyyyMMdd}.txt", DateTime.Now));
				File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")
					+ " " + step + "\r\n", Encoding.UTF8);
			}
			catch
			{
				// Logging must never break the upgrade flow.
			}
		}
	}
}
