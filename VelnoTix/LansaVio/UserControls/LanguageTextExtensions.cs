// LanguageTextExtensions: the string extension GetContorlText() its callers (the LansaVio bar code and QR
// code panels) use, written from them: the text in the current LansaVio language.
namespace VelnoTix.LansaVio.UserControls
{
    internal static class LanguageTextExtensions
    {
        public static string GetContorlText(this string txt)
        {
            return Vellevia.LibCore.Lansavio.MultiLanguage.GetContorlText(txt);
        }
    }
}
