/*
 * Holds the command bytes, sub-command bytes, update categories, field sizes and timing values for
 * the firmware-upgrade and consumable-authentication protocol, all as settable properties with
 * defaults. The channel base reads it through its Commands property, which by default returns one
 * shared instance. Changing a value there therefore affects every channel using the default,
 * unless a channel overrides Commands.
 */
namespace Vellevia.UsbDev
{
    /// <summary>
    /// 固件升级/耗材认证协议的命令字与数据长度（SM2/SM4 类长度）。
    /// </summary>
    public class UpgradeCommandSet
    {
        /// <summary>
        /// Top-level command bytes, numbered 0x60 to 0x67 in order. BuildAuthParam and
        /// BuildPacketParam build the parameters that go with them.
        /// </summary>
        public byte CmdGetVersion { get; set; } = 0x60;
        public byte CmdGetFwVersion { get; set; } = 0x61;
        public byte CmdMatTableDigest { get; set; } = 0x62;
        public byte CmdHeatFinish { get; set; } = 0x63;
        public byte CmdForceUpdate { get; set; } = 0x64;
        public byte CmdStartFwBufferData { get; set; } = 0x65;
        public byte CmdEccAuthen { get; set; } = 0x66;
        public byte CmdReturnMat { get; set; } = 0x67;

        /// <summary>
        /// Sub-commands travel as the first byte of the BuildAuthParam block, numbered 0x01 to
        /// 0x0B.
        /// </summary>
        public byte SubCmdVerifyServer { get; set; } = 0x01;
        public byte SubCmdUpdateCert { get; set; } = 0x02;
        public byte SubCmdGetLocalSign { get; set; } = 0x03;
        public byte SubCmdChallengeSign { get; set; } = 0x04;
        public byte SubCmdGetRandNum { get; set; } = 0x05;
        public byte SubCmdChallengeVerify { get; set; } = 0x06;
        public byte SubCmdAgreement { get; set; } = 0x07;
        public byte SubCmdAgreeKeyVerify { get; set; } = 0x08;
        public byte SubCmdWriteSm2IV { get; set; } = 0x09;
        public byte SubCmdGetCloudVerifyTrn { get; set; } = 0x0A;
        public byte SubCmdCloudVerify { get; set; } = 0x0B;

        /// <summary>
        /// Sent as the last byte of BuildPacketParam, and it selects whether the packets carry
        /// firmware (0) or the heat table (1).
        /// </summary>
        public byte UpdateIndexFirmware { get; set; } = 0x00;
        public byte UpdateIndexHeatTable { get; set; } = 0x01;

        public int PublicKeySize { get; set; } = 64;
        public int ServerIdSize { get; set; } = 16;
        public int SignSize { get; set; } = 64;
        /// <summary>
        /// Computed, not stored, so it follows changes to its parts: with the defaults it is 64 +
        /// 16 + 64 = 144.
        /// </summary>
        public int ServerAuthSize { get { return PublicKeySize + ServerIdSize + SignSize; } }
        public int CertPairSize { get; set; } = 128;
        public int CertIdCount { get; set; } = 2;
        public int ChallengeSize { get; set; } = 32;
        public int DeviceRandomSize { get; set; } = 16;
        public int RequestRandomSize { get; set; } = 16;
        public int EphemeralPubSize { get; set; } = 64;
        public int AgreeKeyVerifySize { get; set; } = 32;
        public int Sm4IvSize { get; set; } = 16;
        public int DigestSize { get; set; } = 32;
        /// <summary>
        /// VersionReadLength is the number of bytes requested for a version answer, of which
        /// FillVersion uses the first 8. ResultReadLength is the number requested for a result.
        /// </summary>
        public int VersionReadLength { get; set; } = 64;
        public int ResultReadLength { get; set; } = 4;
        /// <summary>
        /// Packet payload size in bytes. The offset in BuildPacketParam is 32-bit, and the size
        /// field is 16-bit, so values above 65535 would be truncated there.
        /// </summary>
        public int PacketSize { get; set; } = 4096;
        /// <summary>
        /// Timeout in milliseconds for reads that wait for an acknowledgement, passed to the
        /// BulkRead overload that takes a timeout.
        /// </summary>
        public int AckReadTimeoutMs { get; set; } = 5000;
    }
}
