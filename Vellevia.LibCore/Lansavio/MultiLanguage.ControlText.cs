/*
 * Translates Windows Forms control text using static string dictionaries on LansaVioLanguage:
 * getlang and lang map a key to display text, while oldlang is searched by value to recover the
 * key behind text already shown in another language. The two single-string methods first split off
 * a label suffix, such as a colon part or a mnemonic like "(&S)". They look up only the leading
 * part and then reattach the suffix. The tab page and list view methods rewrite control text in
 * place, and the tab page method passes child controls on to GetSetSubControls. A lookup with no
 * match gets the default KeyValuePair, whose Key and Value are null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Vellevia.LibCore.CloudModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Vellevia.LibCore.Lansavio
{
    public static partial class MultiLanguage
    {
        /// <summary>
        /// 多语言切换 获取控件文字
        /// </summary>
        public static string GetContorlText(string txt)
        {
            // Any exception, such as from a null txt or a null getlang, is swallowed, and the
            // method then returns an empty string rather than txt.
            try
            {
                string[] str = null;
                // Each separator keeps a different suffix. "Name：abc" gives key "Name" and keeps
                // only "：", dropping "abc". "Name:abc" gives key "Name" and keeps ":abc".
                // "Save(&S)" gives key "Save" and keeps "(&S)". Only the first two split segments
                // are used, and the full-width colon is checked first.
                if (txt.LastIndexOf("：") >= 0)
                {
                    str = txt.Split('：').ToArray();
                    str[1] = "：";
                }
                else if (txt.LastIndexOf(":") >= 0)
                {
                    str = txt.Split(':').ToArray();
                    str[1] = ":" + str[1];
                }
                else if (txt.Contains("(&"))
                {
                    str = txt.Split('(').ToArray();
                    str[1] = "(" + str[1];
                }

                // The table is filled on first use from DefaultLanguage. Any other language leaves
                // it empty, so every lookup misses, text comes back unchanged, and the load is
                // retried on the next call.
                if (LansaVioLanguage.getlang.Count == 0)
                {
                    switch (Vellevia.LibCore.MultiLanguage.DefaultLanguage)
                    {
                        case "Chinese":
                            LansaVioLanguage.getlang = new Dictionary<string, string>(Language.Chinese());
                            break;
                        case "English":
                            LansaVioLanguage.getlang = new Dictionary<string, string>(Language.English());
                            break;
                        case "Korean":
                            LansaVioLanguage.getlang = new Dictionary<string, string>(Language.Korean());
                            break;
                    }
                }
                if (str == null)
                {
                    // On a miss the default pair's Value is null, so the original text is returned
                    // untranslated.
                    var result = LansaVioLanguage.getlang.Where(item => item.Key.Equals(txt)).FirstOrDefault().Value;
                    return (result != null) ? result : txt;
                }
                else
                {
                    var result = LansaVioLanguage.getlang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value;
                    // On a miss the whole original txt is returned, so the suffix is not appended
                    // twice.
                    return (result != null) ? (result + str[1]) : txt;
                }
            }
            catch
            {
            }
            return "";
        }

        public static string GetTemplateMenuContorlText(string txt, string defaultLangager)
        {
            try
            {
                // English is returned as is, before any dictionary is touched.
                if (defaultLangager.Equals("English"))
                {
                    return txt;
                }
                string[] str = null;
                if (txt.LastIndexOf("：") >= 0)
                {
                    str = txt.Split('：').ToArray();
                    str[1] = "：";
                }
                else if (txt.LastIndexOf(":") >= 0)
                {
                    str = txt.Split(':').ToArray();
                    str[1] = ":" + str[1];
                }
                else if (txt.Contains("(&"))
                {
                    str = txt.Split('(').ToArray();
                    str[1] = "(" + str[1];
                }
                // oldlang is reset to the English table on every call, because unsplit txt is
                // mapped back to its key by matching English values.
                LansaVioLanguage.oldlang = new Dictionary<string, string>(LansaVioLanguage.English());
                // For a language not listed here, getlang keeps whatever table it held before this
                // call.
                switch (defaultLangager)
                {
                    case "English":
                        Language.getlang = new Dictionary<string, string>(LansaVioLanguage.English());
                        break;
                    case "German":
                        LansaVioLanguage.getlang = new Dictionary<string, string>(LansaVioLanguage.German());
                        break;
                    case "French":
                        LansaVioLanguage.getlang = new Dictionary<string, string>(LansaVioLanguage.French());
                        break;
                    case "Spanish":
                        LansaVioLanguage.getlang = new Dictionary<string, string>(LansaVioLanguage.Spanish());
                        break;
                }
                if (str == null)
                {
                    // If txt is no English value, key is null, Equals never matches it, and txt is
                    // returned.
                    var key = LansaVioLanguage.oldlang.Where(item => item.Value.Equals(txt)).FirstOrDefault().Key;
                    var result = LansaVioLanguage.getlang.Where(item => item.Key.Equals(key)).FirstOrDefault().Value;
                    return (result != null) ? result : txt;
                }
                else
                {
                    // Split text uses its leading part directly as a key, without the English
                    // reverse lookup.
                    var result = LansaVioLanguage.getlang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value;
                    return (result != null) ? (result + str[1]) : txt;
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// 切换选项卡页及其子控件的语言
        /// </summary>
        public static void GetSetTabPages(TabControl.TabPageCollection tabPages, string language, string oldLanguage)
        {
            foreach (TabPage tabPage in tabPages)
            {
                // "Chinese" is checked first, so it takes this path even when language is also
                // "Chinese". Here tooltips go through GetContorlText and its getlang table rather
                // than lang.
                if (oldLanguage == "Chinese")
                {
                    tabPage.ToolTipText = GetContorlText(tabPage.ToolTipText);
                    if (tabPage.Controls != null)
                    {
                        GetSetSubControls(tabPage.Controls, language, oldLanguage);
                    }
                }
                else if (oldLanguage != language)
                {
                    // When the language changes, the key is recovered from the tooltip as shown in
                    // the old language. A tooltip with no match in oldlang skips the whole page,
                    // its children included.
                    var old_text = LansaVioLanguage.oldlang.Where(item => item.Value.Equals(tabPage.ToolTipText)).FirstOrDefault().Key;
                    if (old_text == null)
                    {
                        continue;
                    }
                    tabPage.ToolTipText = LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                    if (tabPage.Controls != null)
                    {
                        GetSetSubControls(tabPage.Controls, language, oldLanguage);
                    }
                }
                else if (oldLanguage == language)
                {
                    // With an unchanged language the tooltip is taken to be the key itself. An
                    // empty tooltip skips its page and children.
                    if (tabPage.ToolTipText == "")
                    {
                        continue;
                    }
                    tabPage.ToolTipText = LansaVioLanguage.lang.Where(item => item.Key.Equals(tabPage.ToolTipText)).FirstOrDefault().Value;
                    if (tabPage.Controls != null)
                    {
                        GetSetSubControls(tabPage.Controls, language, oldLanguage);
                    }
                }
            }
        }

        /// <summary>
        /// Writes each item's translated text into both Text and ToolTipText. A changed language
        /// with a non-null oldlang uses the reverse lookup; otherwise Text is used directly as a
        /// key in lang.
        /// </summary>
        private static void GetSetListViewItem(ListView control, string language, string oldLanguage)
        {
            if (control.Items.Count != 0)
            {
                foreach (ListViewItem listItem in control.Items)
                {
                    if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                    {
                        var old_text = LansaVioLanguage.oldlang.Where(item => item.Value.Equals(listItem.Text)).FirstOrDefault().Key;
                        if (old_text == null)
                        {
                            continue;
                        }
                        listItem.Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                        listItem.ToolTipText = listItem.Text;
                    }
                    else
                    {
                        // Items whose text is not a key in lang are left untouched rather than
                        // cleared.
                        if (LansaVioLanguage.lang.Where(item => item.Key.Equals(listItem.Text)).FirstOrDefault().Value == null)
                        {
                            continue;
                        }
                        listItem.Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(listItem.Text)).FirstOrDefault().Value;
                        listItem.ToolTipText = listItem.Text;
                    }
                }
            }
        }
    }
}
