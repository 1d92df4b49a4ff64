/*
 * Reads and writes the startup language kept under the DefaultLanguage key in the executable's
 * appSettings, accepting only values found in LanguageList. GetDefaultLanguage falls back to
 * "English", adding the key when it is missing and resetting it when the stored value is not
 * listed. SetDefaultLanguage checks the value, writes it and updates
 * MultiLanguage.DefaultLanguage. Each save is followed by RefreshSection so that later
 * ConfigurationManager reads see the new value.
 */
using Vellevia.Forms.LansaVioUI;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;

/*多国语言DLL*/
namespace Vellevia.LibCore.Lansavio
{
    public static partial class MultiLanguage
    {
        public static bool IsMinimal
        {
            get;
            set;
        }

        /// <summary>
        /// 获取开机语言
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultLanguage()
        {
            // Returned unchanged when the key is missing, holds an unlisted value, or any
            // configuration call throws.
            string strDefaultLanguage = "English";
            try
            {
                bool ishas = false;
                // Scans the keys first because indexing Settings with an absent key yields null,
                // and reading .Value on it would throw.
                foreach (var item in ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings.AllKeys)
                {
                    if (item.ToString() == "DefaultLanguage")
                    {
                        ishas = true;
                        break;
                    }
                }
                if (ishas)
                {
                    //有启动语言
                    string result = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["DefaultLanguage"].Value;
                    if (LanguageList.Contains(result))
                    {
                        strDefaultLanguage = result;
                        // Lanager.langStr is set only on this path, so in every other branch it
                        // keeps whatever value it had before.
                        Lanager.langStr = strDefaultLanguage;
                    }
                    else
                    {
                        //异常，使用默认语言
                        Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        // An unlisted stored value such as "Klingon" is overwritten on disk with
                        // "English", and the method then returns "English".
                        cfa.AppSettings.Settings["DefaultLanguage"].Value = "English";
                        cfa.Save(ConfigurationSaveMode.Modified);
                        ConfigurationManager.RefreshSection("appSettings");
                    }
                }
                else
                {
                    Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    // On first run the key is created, so the next call finds it and takes the
                    // branch above.
                    cfa.AppSettings.Settings.Add("DefaultLanguage", "English");
                    cfa.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                }
            }
            catch
            {
                //use default value
            }
            // Because the catch swallows every exception, callers always get a string: "English"
            // unless a valid stored value had already been read.
            return strDefaultLanguage;
        }
        /// <summary>
        /// 设置系统默认语言
        /// </summary>
        /// <param name="lang"></param>
        /// <returns></returns>
        public static bool SetDefaultLanguage(string lang, out string result)
        {
            // An unlisted lang returns false with a message and never touches the configuration
            // file.
            if (LanguageList.Contains(lang))
            {
                try
                {
                    bool ishas = false;
                    foreach (var item in ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings.AllKeys)
                    {
                        if (item.ToString() == "DefaultLanguage")
                        {
                            ishas = true;
                            break;
                        }
                    }
                    if (ishas)
                    {
                        Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        cfa.AppSettings.Settings["DefaultLanguage"].Value = lang;
                        cfa.Save(ConfigurationSaveMode.Modified);
                        ConfigurationManager.RefreshSection("appSettings");
                    }
                    else
                    {
                        Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        cfa.AppSettings.Settings.Add("DefaultLanguage", lang);
                        cfa.Save(ConfigurationSaveMode.Modified);
                        ConfigurationManager.RefreshSection("appSettings");
                    }
                    // Reached only after Save succeeds, so if the write throws, DefaultLanguage
                    // keeps its old value and result carries the exception message.
                    MultiLanguage.DefaultLanguage = lang;
                    result = "修改默认语言成功";
                    return true;
                }
                catch (Exception ex)
                {
                    result = "修改默认语言失败： " + ex.Message;
                    return false;
                }
            }
            else
            {
                result = "非法语言，无法修改";
                return false;
            }
        }
    }
}
