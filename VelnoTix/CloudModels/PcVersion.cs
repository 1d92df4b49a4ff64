namespace Vellevia.LibCore.CloudModels
{
    /// <summary>
    /// 服务器返回的PC端最新版本信息（版本检测用）。
    /// </summary>
    public class PcVersion
    {
        /// <summary>版本号</summary>
        public string PCVersionNo { get; set; }

        /// <summary>更新说明</summary>
        public string PCRemark { get; set; }
    }
}
