namespace Vellevia.LibCore.Lansavio
{
    /// <summary>
    /// 当前启动语言（由 MultiLanguage.GetDefaultLanguage 写入）
    /// </summary>
    public static class Lanager
    {
        public static string langStr = "English";
    }
}
