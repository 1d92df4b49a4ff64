/*
 * Translates the visible text of Windows Forms controls between ten supported languages, and keeps
 * the chosen language in the executable's appSettings under the key DefaultLanguage.
 * GetDefaultLanguage and SetDefaultLanguage read and write that setting. LoadLanguage and
 * LoadLeftAndRight read it, fill Language.oldlang with the table of the language the form shows
 * now and Language.lang with the table of the configured language, and then walk the control tree,
 * rewriting Text, tool tips, column headers, list items and menu entries. A control with an
 * AccessibleName is translated from that name, used as a key, through GetContorlText and its
 * cached Language.getlang; a control without one is found by its current text among oldlang's
 * values, and its key is then carried into lang. The private walkers read Language.lang and
 * Language.oldlang as shared static state rather than parameters, so they work only between the
 * point where a Load method fills those tables and the point where it clears them.
 */
using Vellevia.LibCore.CloudModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Configuration;
using System.Windows.Forms;
using System.Xml;
using Vellevia.Forms;

namespace Vellevia.LibCore
{
    //多语言类
    public static class MultiLanguage
    {
        /// <summary>
        /// Language that GetContorlText translates into, through Language.getlang. Within this
        /// class only SetDefaultLanguage assigns it; GetDefaultLanguage reads the configuration but
        /// leaves this field alone. The error path of LoadLanguage writes this value back into the
        /// configuration file.
        /// </summary>
        public static string DefaultLanguage = "Chinese";

        // Language that getlang was last filled with.
        private static string getlangLanguage;

        public static bool IsMinimal { get; set; }

        /// <summary>
        /// The ten language names that GetDefaultLanguage and SetDefaultLanguage accept. Every
        /// switch in the class has a case for exactly these names. List.Contains compares strings
        /// exactly and is case-sensitive, so "english" is rejected.
        /// </summary>
        static List<string> LanguageList = new List<string>() { "Chinese", "English", "Korean", "Polish", "German", "Danish", "French", "Spanish", "Dutch", "Portuguese" };

        #region 获取、设置系统默认语言
        /// <summary>
        /// Returns the configured language, or "Chinese". When the DefaultLanguage key is absent,
        /// or holds a name outside LanguageList, the method writes "Chinese" into the configuration
        /// as a side effect. It does not update the static DefaultLanguage field.
        /// </summary>
        public static string GetDefaultLanguage()
        {
            // This is the fallback for every path that does not find a valid configured name,
            // including an exception thrown while opening or saving the file.
            string result = "Chinese";
            try
            {
                bool hasKey = false;
                // OpenExeConfiguration(ConfigurationUserLevel.None) opens the application's own
                // .exe.config. The keys are compared with ==, which is an ordinal and
                // case-sensitive comparison.
                foreach (string item in ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings.AllKeys)//获取所有的appSettings节点，并循环每一个item
                {
                    if (item == "DefaultLanguage")//如果存在常量名
                    {
                        hasKey = true;
                        break;
                    }
                }
                if (hasKey)
                {
                    // The file is opened again here. The loop above has already found the key, so
                    // the indexer returns an element whose Value can be read.
                    string config_value = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["DefaultLanguage"].Value;
                    // Only a name in LanguageList is returned. Any other stored value is replaced
                    // below, and the method returns "Chinese".
                    if (LanguageList.Contains(config_value))
                    {
                        result = config_value;
                    }
                    else//不存在
                    {
                        // The invalid stored value is overwritten with "Chinese". The next call
                        // then finds a valid value and does not need to write the file.
                        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        config.AppSettings.Settings["DefaultLanguage"].Value = "Chinese";
                        // Saving with Modified writes back the changed setting. RefreshSection
                        // makes the next read of appSettings through ConfigurationManager load the
                        // section from disk again instead of using the cached one.
                        config.Save(ConfigurationSaveMode.Modified);
                        ConfigurationManager.RefreshSection("appSettings");
                    }
                }
                else//不存在
                {
                    // The key is missing, so it is created with "Chinese". A later call takes the
                    // path that found the key.
                    Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    config.AppSettings.Settings.Add("DefaultLanguage", "Chinese");
                    config.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                }
            }
            catch
            {
            }
            // An exception anywhere above is swallowed, and the caller gets "Chinese" without any
            // sign that reading or saving failed.
            return result;
        }

        /// <summary>
        /// Stores lang in the configuration and in the static DefaultLanguage. It returns true with
        /// a status message in result, or false with a message when the name is not in LanguageList
        /// or when saving throws.
        /// </summary>
        public static bool SetDefaultLanguage(string lang, out string result)
        {
            // The name is checked before the file is opened. An unknown name therefore leaves both
            // the file and DefaultLanguage unchanged.
            if (LanguageList.Contains(lang))
            {
                try
                {
                    bool hasKey = false;
                    foreach (string item in ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings.AllKeys)//获取所有的appSettings节点，并循环每一个item
                    {
                        if (item == "DefaultLanguage")//如果存在常量名
                        {
                            hasKey = true;
                            break;
                        }
                    }
                    if (hasKey)//如果存在配置文件也存在DefaultLanguage
                    {
                        // This branch overwrites the existing key. The else branch below adds the
                        // key when it is missing; calling Add on an existing key would fail.
                        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        config.AppSettings.Settings["DefaultLanguage"].Value = lang;
                        config.Save(ConfigurationSaveMode.Modified);
                        ConfigurationManager.RefreshSection("appSettings");
                    }
                    else//不存在
                    {
                        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        config.AppSettings.Settings.Add("DefaultLanguage", lang);
                        config.Save(ConfigurationSaveMode.Modified);
                        ConfigurationManager.RefreshSection("appSettings");
                    }
                    // DefaultLanguage is assigned only after the save has succeeded. On its next
                    // call GetContorlText sees that the name differs from the one getlang was
                    // filled with, and reloads that table.
                    DefaultLanguage = lang;
                    result = "修改默认语言成功";
                    return true;
                }
                catch (Exception ex)
                {
                    // When saving fails, the exception message is appended to the status text, and
                    // DefaultLanguage keeps its previous value.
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
        #endregion

        #region 加载窗体中的控件
        /// <summary>
        /// Retranslates one form from oldLanguage, the language it currently shows, into the
        /// language read from the configuration. It returns true and an empty result on success.
        /// After a failure it rewrites the configuration with DefaultLanguage and returns false.
        /// The two side tool forms are left to LoadLeftAndRight.
        /// </summary>
        public static bool LoadLanguage(Form form, string oldLanguage, out string result)
        {
            // language comes from the configuration file, while AccessibleName lookups go through
            // GetContorlText and so follow the static DefaultLanguage. The two agree after a
            // successful SetDefaultLanguage.
            string language = GetDefaultLanguage();

            // A name outside the ten cases leaves Language.oldlang as it was. That table is the
            // old table the walk below will use for reverse lookups.
            switch (oldLanguage)
            {
                case "Chinese":
                    // The Dictionary constructor copies the entries. Clearing or replacing
                    // Language.oldlang afterwards does not affect the table that
                    // Language.Chinese() returned.
                    Language.oldlang = new Dictionary<string, string>(Language.Chinese());
                    break;

                case "English":
                    Language.oldlang = new Dictionary<string, string>(Language.English());
                    break;

                case "Korean":
                    Language.oldlang = new Dictionary<string, string>(Language.Korean());
                    break;

                case "Polish":
                    Language.oldlang = new Dictionary<string, string>(Language.Polish());
                    break;

                case "German":
                    Language.oldlang = new Dictionary<string, string>(Language.German());
                    break;

                case "Danish":
                    Language.oldlang = new Dictionary<string, string>(Language.Danish());
                    break;

                case "French":
                    Language.oldlang = new Dictionary<string, string>(Language.French());
                    break;

                case "Spanish":
                    Language.oldlang = new Dictionary<string, string>(Language.Spanish());
                    break;

                case "Dutch":
                    Language.oldlang = new Dictionary<string, string>(Language.Dutch());
                    break;

                case "Portuguese":
                    Language.oldlang = new Dictionary<string, string>(Language.Portuguese());
                    break;
            }

            // This switch reads the value just read from configuration into language.
            switch (language)
            {
                case "Chinese":
                    Language.lang = new Dictionary<string, string>(Language.Chinese());
                    break;

                case "English":
                    Language.lang = new Dictionary<string, string>(Language.English());
                    break;

                case "Korean":
                    Language.lang = new Dictionary<string, string>(Language.Korean());
                    break;

                case "Polish":
                    Language.lang = new Dictionary<string, string>(Language.Polish());
                    break;

                case "German":
                    Language.lang = new Dictionary<string, string>(Language.German());
                    break;

                case "Danish":
                    Language.lang = new Dictionary<string, string>(Language.Danish());
                    break;

                case "French":
                    Language.lang = new Dictionary<string, string>(Language.French());
                    break;

                case "Spanish":
                    Language.lang = new Dictionary<string, string>(Language.Spanish());
                    break;

                case "Dutch":
                    Language.lang = new Dictionary<string, string>(Language.Dutch());
                    break;

                case "Portuguese":
                    Language.lang = new Dictionary<string, string>(Language.Portuguese());
                    break;
            }

            // Only the form's direct children are iterated here. Deeper levels are reached through
            // the container tests and the GetSet helpers.
            Control.ControlCollection controls = form.Controls;

            // The two side tool forms return true at this point, before any text is touched and
            // before lang and oldlang are cleared. LoadLeftAndRight is the method in this class
            // with handling for these names. The PaintDocument branch is empty, so that form takes
            // the general path below.
            if (form.Name == "RightSideToolForm" || form.Name == "LeftSideToolForm")
            {
                #region 右边属性工具栏

                result = "";
                return true;

                #endregion 右边属性工具栏
            }
            else if (form.Name == "PaintDocument")
            {
            }
            try
            {
                foreach (Control control in controls)
                {
                    // These two user-control types are recognised by their full type name string,
                    // and their children are walked. This test is a separate if, not the start of
                    // the chain below, so such a control also goes through that chain and through
                    // the Text handling after it.
                    if (control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarLayoutPanel" ||
                        control.GetType().FullName == "VelnoTix.UserControls.PaintDataPaging"
                        )
                    {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    // These comparisons test the exact runtime type, so a class derived from Panel
                    // or GroupBox does not have its children walked. It still gets its own Text
                    // handled below. The containers matched here also reach the Text step, so a
                    // GroupBox caption is translated after its children.
                    if (control.GetType() == typeof(Panel))
                    {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(FlowLayoutPanel))
                    {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(TableLayoutPanel))
                    {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(GroupBox))
                    {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(TabControl))
                    {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(TabPage))
                    {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(DataGridView))
                    {
                        // Grid column headers, list items and strip entries are not reached by the
                        // Text handling below, so these helpers translate them.
                        GetSetHeaderCell((DataGridView)control, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(ListView))
                    {
                        GetSetListViewItem((ListView)control, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(MenuStrip))
                    {
                        GetSetMenuStripMenuItem((MenuStrip)control, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(ToolStrip))
                    {
                        GetSetToolStripMenuItem((ToolStrip)control, language, oldLanguage);
                    }
                    // Control declares a public Text property, and GetProperty finds it on derived
                    // types as well. The test that decides is therefore whether Text is non-empty.
                    if (control.GetType().GetProperty("Text") != null && !string.IsNullOrEmpty(control.Text))
                    {
                        if (control.AccessibleName != null)
                        {
                            // One fixed notice text does not go through GetContorlText. For it,
                            // the whole AccessibleName is looked up directly in Language.getlang,
                            // with no colon or '(&' splitting. Language.getlang holds whatever
                            // GetContorlText last loaded.
                            if (control.Text != "  注：目前导出文件最大支持200段，如果超过200段则系统将从起始段开始保存200段内容！")
                                control.Text = GetContorlText(control.AccessibleName);
                            else
                                control.Text = Language.getlang.Where(item => item.Key.Equals(control.AccessibleName)).FirstOrDefault().Value;
                        }
                        else//不存在AccessibleName
                        {
                            // Example: with oldLanguage "English" and the configured language
                            // "German", a button showing the English value for key K is found by
                            // scanning oldlang's values. That yields K, and the button text
                            // becomes German's value for K. The match is exact, and when two keys
                            // share the shown value, the first pair enumerated wins.
                            if (oldLanguage != language)
                            {
                                string old_text = Language.oldlang.Where(item => item.Value.Equals(control.Text)).FirstOrDefault().Key;
                                // FirstOrDefault over key/value pairs returns a default pair whose
                                // Key and Value are both null. A null Key therefore means the text
                                // is not in the old table, and the control keeps its text.
                                if (old_text == null) continue;
                                control.Text = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                            }
                            else
                            {
                                // When the form already shows the configured language, the current
                                // text is tried as a key in lang. It is replaced only when that
                                // key exists.
                                if (Language.lang.Where(item => item.Key.Equals(control.Text)).FirstOrDefault().Value != null)
                                    control.Text = Language.lang.Where(item => item.Key.Equals(control.Text)).FirstOrDefault().Value;
                            }
                        }
                    }
                }
                // The form caption goes through GetContorlText, so it uses the DefaultLanguage
                // table in getlang. The AccessibleName is used as the key when present; otherwise
                // the current caption is tried as a key and kept if nothing matches.
                form.Text = GetContorlText(form.AccessibleName != null ? form.AccessibleName : form.Text);

                result = "";
                // Both working tables are dropped after a successful pass. The GetSet helpers read
                // them, so those helpers need lang and oldlang filled again before they run.
                // getlang stays loaded, because GetContorlText caches it between calls.
                Language.lang = null;
                Language.oldlang = null;
                GC.Collect();
                return true;
            }
            catch (Exception e)
            {
                // Any exception from the walk, including one rethrown by GetSetSubControls, ends
                // up here. The configuration is rewritten with the static DefaultLanguage, and the
                // status from that call is discarded because result is overwritten with a fixed
                // prefix and the exception message. lang and oldlang are not cleared on this path.
                SetDefaultLanguage(DefaultLanguage, out result);
                result = "Chinese： " + e.Message;
                return false;
            }
        }

        /// <summary>
        /// Counterpart of LoadLanguage for the side tool forms. It loads the same two tables and
        /// runs the same walk over direct children. It adds tab-page handling for RightSideToolForm
        /// and a case for a type named System.Windows.Forms.TabControlExtra. It has no try/catch,
        /// so an exception from the walk reaches the caller instead of producing false; when the
        /// walk completes, it returns true.
        /// </summary>
        public static bool LoadLeftAndRight(Form form, string oldLanguage, out string result)
        {
            string language = GetDefaultLanguage();

            // These switches fill Language.oldlang and Language.lang as in LoadLanguage, and an
            // unknown name leaves the matching field as it was.
            switch (oldLanguage)
            {
                case "Chinese":
                    Language.oldlang = new Dictionary<string, string>(Language.Chinese());
                    break;

                case "English":
                    Language.oldlang = new Dictionary<string, string>(Language.English());
                    break;

                case "Korean":
                    Language.oldlang = new Dictionary<string, string>(Language.Korean());
                    break;

                case "Polish":
                    Language.oldlang = new Dictionary<string, string>(Language.Polish());
                    break;

                case "German":
                    Language.oldlang = new Dictionary<string, string>(Language.German());
                    break;

                case "Danish":
                    Language.oldlang = new Dictionary<string, string>(Language.Danish());
                    break;

                case "French":
                    Language.oldlang = new Dictionary<string, string>(Language.French());
                    break;

                case "Spanish":
                    Language.oldlang = new Dictionary<string, string>(Language.Spanish());
                    break;

                case "Dutch":
                    Language.oldlang = new Dictionary<string, string>(Language.Dutch());
                    break;

                case "Portuguese":
                    Language.oldlang = new Dictionary<string, string>(Language.Portuguese());
                    break;
            }

            switch (language)
            {
                case "Chinese":
                    Language.lang = new Dictionary<string, string>(Language.Chinese());
                    break;

                case "English":
                    Language.lang = new Dictionary<string, string>(Language.English());
                    break;

                case "Korean":
                    Language.lang = new Dictionary<string, string>(Language.Korean());
                    break;

                case "Polish":
                    Language.lang = new Dictionary<string, string>(Language.Polish());
                    break;

                case "German":
                    Language.lang = new Dictionary<string, string>(Language.German());
                    break;

                case "Danish":
                    Language.lang = new Dictionary<string, string>(Language.Danish());
                    break;

                case "French":
                    Language.lang = new Dictionary<string, string>(Language.French());
                    break;

                case "Spanish":
                    Language.lang = new Dictionary<string, string>(Language.Spanish());
                    break;

                case "Dutch":
                    Language.lang = new Dictionary<string, string>(Language.Dutch());
                    break;

                case "Portuguese":
                    Language.lang = new Dictionary<string, string>(Language.Portuguese());
                    break;
            }

            // Unlike LoadLanguage, there is no early return for the side tool forms, so both names
            // go through the full walk below.
            Control.ControlCollection controls = form.Controls;

            if (form.Name == "RightSideToolForm")
            {
                // The first child of RightSideToolForm is taken as its tab control. If that child
                // is another type, the as-cast yields null and the tab pages are skipped. A form
                // with no children makes the index throw, and nothing here catches it. The same
                // TabControl is met again by the loop below.
                Control con = form.Controls[0];
                TabControl tab = con as TabControl;
                if (tab != null)
                {
                    // GetSetTabPages translates each page's tool tip and then walks the controls
                    // on the page.
                    GetSetTabPages(tab.TabPages, language, oldLanguage);
                }
            }
            else if (form.Name == "LeftSideToolForm")
            {
            }

            // This is the same direct-children walk as in LoadLanguage, including the name-based
            // test for the two VelnoTix panels, which is kept separate from the exact-type chain.
            foreach (Control control in controls)
            {
                if (control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarLayoutPanel" ||
                    control.GetType().FullName == "VelnoTix.UserControls.PaintDataPaging"
                    )
                {
                    GetSetSubControls(control.Controls, language, oldLanguage);
                }
                if (control.GetType() == typeof(Panel))
                {
                    GetSetSubControls(control.Controls, language, oldLanguage);
                }
                else if (control.GetType() == typeof(FlowLayoutPanel))
                {
                    GetSetSubControls(control.Controls, language, oldLanguage);
                }
                else if (control.GetType() == typeof(TableLayoutPanel))
                {
                    GetSetSubControls(control.Controls, language, oldLanguage);
                }
                else if (control.GetType() == typeof(GroupBox))
                {
                    GetSetSubControls(control.Controls, language, oldLanguage);
                }
                else if (control.GetType() == typeof(TabControl))
                {
                    GetSetSubControls(control.Controls, language, oldLanguage);
                }
                else if (control.GetType().FullName == "System.Windows.Forms.TabControlExtra")
                {
                    // TabControlExtra is matched by its full type name string, so its pages are
                    // walked like those of a plain TabControl.
                    GetSetSubControls(control.Controls, language, oldLanguage);
                }
                else if (control.GetType() == typeof(TabPage))
                {
                    GetSetSubControls(control.Controls, language, oldLanguage);
                }
                else if (control.GetType() == typeof(DataGridView))
                {
                    GetSetHeaderCell((DataGridView)control, language, oldLanguage);
                }
                else if (control.GetType() == typeof(ListView))
                {
                    GetSetListViewItem((ListView)control, language, oldLanguage);
                }
                else if (control.GetType() == typeof(MenuStrip))
                {
                    GetSetMenuStripMenuItem((MenuStrip)control, language, oldLanguage);
                }
                else if (control.GetType() == typeof(ToolStrip))
                {
                    GetSetToolStripMenuItem((ToolStrip)control, language, oldLanguage);
                }
                // The Text handling is the same as in LoadLanguage: AccessibleName through
                // GetContorlText, the fixed notice through getlang, and otherwise the reverse
                // lookup in the old table or a direct key lookup in lang.
                if (control.GetType().GetProperty("Text") != null && !string.IsNullOrEmpty(control.Text))
                {
                    if (control.AccessibleName != null)
                    {
                        if (control.Text != "  注：目前导出文件最大支持200段，如果超过200段则系统将从起始段开始保存200段内容！")
                            control.Text = GetContorlText(control.AccessibleName);
                        else
                            control.Text = Language.getlang.Where(item => item.Key.Equals(control.AccessibleName)).FirstOrDefault().Value;
                    }
                    else//不存在AccessibleName
                    {
                        // With different languages the shown text is matched against oldlang
                        // values, and a miss leaves the control unchanged.
                        if (oldLanguage != language)
                        {
                            string old_text = Language.oldlang.Where(item => item.Value.Equals(control.Text)).FirstOrDefault().Key;
                            if (old_text == null) continue;
                            control.Text = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                        }
                        else
                        {
                            if (Language.lang.Where(item => item.Key.Equals(control.Text)).FirstOrDefault().Value != null)
                                control.Text = Language.lang.Where(item => item.Key.Equals(control.Text)).FirstOrDefault().Value;
                        }
                    }
                }
            }
            // The caption is translated into the DefaultLanguage table, by AccessibleName when it
            // is set, otherwise by the current caption.
            form.Text = GetContorlText(form.AccessibleName != null ? form.AccessibleName : form.Text);

            // Clearing the tables and forcing a collection matches the success path of
            // LoadLanguage. This method has no failure result, because exceptions propagate.
            result = "";
            Language.lang = null;
            Language.oldlang = null;
            GC.Collect();
            return true;
        }

        /// <summary>
        /// Maps a displayed text back to its key. It scans the values of the named language's table
        /// and returns the first matching key, or returns txt itself when nothing matches or the
        /// matching key is empty. As a side effect it replaces Language.oldlang with that table; an
        /// unknown language keeps the previous table.
        /// </summary>
        public static string GetTextKey(string txt, string language)
        {
            switch (language)
            {
                case "Chinese":
                    Language.oldlang = new Dictionary<string, string>(Language.Chinese());
                    break;

                case "English":
                    Language.oldlang = new Dictionary<string, string>(Language.English());
                    break;

                case "Korean":
                    Language.oldlang = new Dictionary<string, string>(Language.Korean());
                    break;

                case "Polish":
                    Language.oldlang = new Dictionary<string, string>(Language.Polish());
                    break;

                case "German":
                    Language.oldlang = new Dictionary<string, string>(Language.German());
                    break;

                case "Danish":
                    Language.oldlang = new Dictionary<string, string>(Language.Danish());
                    break;

                case "French":
                    Language.oldlang = new Dictionary<string, string>(Language.French());
                    break;

                case "Spanish":
                    Language.oldlang = new Dictionary<string, string>(Language.Spanish());
                    break;

                case "Dutch":
                    Language.oldlang = new Dictionary<string, string>(Language.Dutch());
                    break;

                case "Portuguese":
                    Language.oldlang = new Dictionary<string, string>(Language.Portuguese());
                    break;
            }

            string[] str = null;

            // A full-width colon anywhere, an ASCII colon as the last character, or a '(&'
            // mnemonic is split off here in the same way as in GetContorlText.
            if (txt.LastIndexOf("：") >= 0)
            {
                str = txt.Split('：').ToArray();
                str[1] = "：";
            }
            else if (txt.LastIndexOf(":") >= 0 && txt.LastIndexOf(":") == (txt.Length - 1))
            {
                str = txt.Split(':').ToArray();
                str[1] = ":";
            }
            else if (txt.Contains("(&"))
            {
                str = txt.Split('(').ToArray();
                str[1] = "(" + str[1];
            }

            // The reverse lookup compares each table value with the whole txt exactly, so a value
            // must equal txt character for character, including any colon or mnemonic, to match.
            string key = Language.oldlang.Where(item => item.Value.Equals(txt)).FirstOrDefault().Key;

            // An empty string as the matching key counts as no match, and txt comes back
            // unchanged.
            return string.IsNullOrEmpty(key) ? txt : key;
        }

        /// <summary>
        /// Translates a text shown in Chinese into language and returns the result, falling back to
        /// txt when no translation is found. It leaves Language.oldlang filled with the Chinese
        /// table and Language.lang filled with the target table.
        /// </summary>
        public static string GetContorlOldText(string txt, string language, string oldlanguage)
        {
            // The oldlanguage argument is replaced at once. Whatever the caller passes, the old
            // table is the Chinese one, and the comparisons below amount to testing whether
            // language is "Chinese".
            oldlanguage = "Chinese";

            switch (oldlanguage)
            {
                case "Chinese":
                    Language.oldlang = new Dictionary<string, string>(Language.Chinese());
                    break;

                case "English":
                    Language.oldlang = new Dictionary<string, string>(Language.English());
                    break;

                case "Korean":
                    Language.oldlang = new Dictionary<string, string>(Language.Korean());
                    break;

                case "Polish":
                    Language.oldlang = new Dictionary<string, string>(Language.Polish());
                    break;

                case "German":
                    Language.oldlang = new Dictionary<string, string>(Language.German());
                    break;

                case "Danish":
                    Language.oldlang = new Dictionary<string, string>(Language.Danish());
                    break;

                case "French":
                    Language.oldlang = new Dictionary<string, string>(Language.French());
                    break;

                case "Spanish":
                    Language.oldlang = new Dictionary<string, string>(Language.Spanish());
                    break;

                case "Dutch":
                    Language.oldlang = new Dictionary<string, string>(Language.Dutch());
                    break;

                case "Portuguese":
                    Language.oldlang = new Dictionary<string, string>(Language.Portuguese());
                    break;
            }
            switch (language)
            {
                case "Chinese":
                    Language.lang = new Dictionary<string, string>(Language.Chinese());
                    break;

                case "English":
                    Language.lang = new Dictionary<string, string>(Language.English());
                    break;

                case "Korean":
                    Language.lang = new Dictionary<string, string>(Language.Korean());
                    break;

                case "Polish":
                    Language.lang = new Dictionary<string, string>(Language.Polish());
                    break;

                case "German":
                    Language.lang = new Dictionary<string, string>(Language.German());
                    break;

                case "Danish":
                    Language.lang = new Dictionary<string, string>(Language.Danish());
                    break;

                case "French":
                    Language.lang = new Dictionary<string, string>(Language.French());
                    break;

                case "Spanish":
                    Language.lang = new Dictionary<string, string>(Language.Spanish());
                    break;

                case "Dutch":
                    Language.lang = new Dictionary<string, string>(Language.Dutch());
                    break;

                case "Portuguese":
                    Language.lang = new Dictionary<string, string>(Language.Portuguese());
                    break;
            }

            // The suffix is split off as in GetContorlText: text before the first full-width
            // colon, text before a trailing ASCII colon, or text before the first '(' when '(&' is
            // present. For the mnemonic, str[1] is rebuilt with its parenthesis.
            string[] str = null;

            if (txt.LastIndexOf("：") >= 0)
            {
                str = txt.Split('：').ToArray();
                str[1] = "：";
            }
            else if (txt.LastIndexOf(":") >= 0 && txt.LastIndexOf(":") == (txt.Length - 1))
            {
                str = txt.Split(':').ToArray();
                str[1] = ":";
            }
            else if (txt.Contains("(&"))
            {
                str = txt.Split('(').ToArray();
                str[1] = "(" + str[1];
            }
            // With no suffix and a target other than Chinese, txt is looked up among the Chinese
            // values to get its key, and that key is then looked up in the target table. A miss at
            // either step returns txt.
            if (str == null)
            {
                if (oldlanguage != language)
                {
                    string old_text = Language.oldlang.Where(item => item.Value.Equals(txt)).FirstOrDefault().Key;
                    string nn = old_text != null ? Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value : null;
                    return nn != null ? nn : txt;
                }
                else
                {
                    // When the target is Chinese too, txt is tried directly as a key in the
                    // Chinese table, and txt is returned when that key is missing.
                    string nn = Language.lang.Where(item => item.Key.Equals(txt)).FirstOrDefault().Value != null ?
                        Language.lang.Where(item => item.Key.Equals(txt)).FirstOrDefault().Value : null;
                    return nn != null ? nn : txt;
                }
            }
            else
            {
                if (oldlanguage != language)
                {
                    // Example: "K：" splits into "K" and "：". If the Chinese table maps key A to
                    // "K" and the target maps A to "L", the result is "L：". A miss returns the
                    // original txt, suffix included.
                    string old_text = Language.oldlang.Where(item => item.Value.Equals(str[0])).FirstOrDefault().Key;
                    string nn = old_text != null ? Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value : null;
                    return nn != null ? nn + str[1] : txt;
                }
                else
                {
                    // With a suffix and a Chinese target, the whole txt, suffix included, is tried
                    // as a key rather than str[0].
                    return Language.lang.Where(item => item.Key.Equals(txt)).FirstOrDefault().Value != null ?
                        Language.lang.Where(item => item.Key.Equals(txt)).FirstOrDefault().Value : txt;
                }
            }
        }

        /// <summary>
        /// Translates txt, read as a key, into the language named by the static DefaultLanguage,
        /// and keeps a colon or '(&amp;' suffix. If the key, or the part before the suffix, is
        /// missing from the table, txt is returned unchanged. On any exception, including a null
        /// txt failing at LastIndexOf, the result is the empty string.
        /// </summary>
        public static string GetContorlText(string txt)
        {
            try
            {
                string[] str = null;

                // A full-width colon anywhere triggers the split. For "Size：", Split gives
                // ["Size", ""] and str[1] becomes "：", so the lookup uses "Size" and a hit returns
                // the table value followed by "：". Text after the first colon does not reach a
                // translated result.
                if (txt.LastIndexOf("：") >= 0)
                {
                    str = txt.Split('：').ToArray();
                    str[1] = "：";
                }
                else if (txt.LastIndexOf(":") >= 0 && txt.LastIndexOf(":") == (txt.Length - 1))
                {
                    // An ASCII colon counts only as the last character. "Size:" splits into "Size"
                    // and ":", while "a:b" is looked up whole.
                    str = txt.Split(':').ToArray();
                    str[1] = ":";
                }
                else if (txt.Contains("(&"))
                {
                    // For "Open(&O)", Split on '(' gives ["Open", "&O)"] and str[1] is rebuilt as
                    // "(&O)". A hit therefore returns the translation of "Open" followed by
                    // "(&O)". The colons are tested first, so a text holding both a colon and a
                    // mnemonic keeps only the colon suffix.
                    str = txt.Split('(').ToArray();
                    str[1] = "(" + str[1];
                }
                // getlang is filled while it is empty, and again whenever DefaultLanguage differs
                // from the language it was last filled with.
                if (Language.getlang.Count == 0 || getlangLanguage != DefaultLanguage)
                {
                    // A DefaultLanguage outside the ten names leaves getlang as it was but still
                    // records the name. While getlang is not empty, the table is then not reloaded
                    // until DefaultLanguage changes again.
                    switch (DefaultLanguage)
                    {
                        case "Chinese":
                            Language.getlang = new Dictionary<string, string>(Language.Chinese());
                            break;

                        case "English":
                            Language.getlang = new Dictionary<string, string>(Language.English());
                            break;

                        case "Korean":
                            Language.getlang = new Dictionary<string, string>(Language.Korean());
                            break;

                        case "Polish":
                            Language.getlang = new Dictionary<string, string>(Language.Polish());
                            break;

                        case "German":
                            Language.getlang = new Dictionary<string, string>(Language.German());
                            break;

                        case "Danish":
                            Language.getlang = new Dictionary<string, string>(Language.Danish());
                            break;

                        case "French":
                            Language.getlang = new Dictionary<string, string>(Language.French());
                            break;

                        case "Spanish":
                            Language.getlang = new Dictionary<string, string>(Language.Spanish());
                            break;

                        case "Dutch":
                            Language.getlang = new Dictionary<string, string>(Language.Dutch());
                            break;

                        case "Portuguese":
                            Language.getlang = new Dictionary<string, string>(Language.Portuguese());
                            break;
                    }
                    // Recording the name ties the cache to DefaultLanguage. When
                    // SetDefaultLanguage changes the field, the next call sees the mismatch and
                    // reloads getlang.
                    getlangLanguage = DefaultLanguage;
                }
                if (str == null)
                {
                    // The key match is exact and case-sensitive, done by scanning the pairs. A
                    // miss keeps txt, so a text that is already translated passes through
                    // unchanged.
                    string nn = Language.getlang.Where(item => item.Key.Equals(txt)).FirstOrDefault().Value;
                    return nn != null ? nn : txt;
                }
                else
                {
                    // A hit on the base gives the translation plus the saved suffix. A miss
                    // returns the original txt whole.
                    string nn = Language.getlang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value;
                    return nn != null ? nn + str[1] : txt;
                }
            }
            catch
            {
                // Callers assign this value straight to Text, so a failure here blanks the
                // control's text.
                return "";
            }
        }

        /// <summary>
        /// Translates each tab page's ToolTipText and then walks the controls on that page. The
        /// path is chosen from the two language names. The method is public, unlike the other
        /// walkers, but it reads Language.lang and Language.oldlang, so those tables need to be
        /// filled as LoadLeftAndRight fills them.
        /// </summary>
        public static void GetSetTabPages(TabControl.TabPageCollection tabPages, string language, string oldLanguage)
        {
            foreach (TabPage tabPage in tabPages)
            {
                // A page shown in Chinese has its tool tip treated as a key for GetContorlText,
                // which uses getlang for DefaultLanguage. This test comes first, so a
                // Chinese-to-Chinese call also takes this path.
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
                    string old_text = Language.oldlang.Where(item => item.Value.Equals(tabPage.ToolTipText)).FirstOrDefault().Key;
                    // A tool tip not found in the old table makes the loop skip the whole page, so
                    // the controls on that page are not walked either.
                    if (old_text == null) continue;
                    tabPage.ToolTipText = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                    if (tabPage.Controls != null)
                    {
                        GetSetSubControls(tabPage.Controls, language, oldLanguage);
                    }
                }
                else if (oldLanguage == language)
                {
                    // An empty tool tip likewise skips the page and its children. A non-empty one
                    // is replaced by lang's value for it, read as a key.
                    if (tabPage.ToolTipText == "") continue;
                    tabPage.ToolTipText = Language.lang.Where(item => item.Key.Equals(tabPage.ToolTipText)).FirstOrDefault().Value;
                    if (tabPage.Controls != null)
                    {
                        GetSetSubControls(tabPage.Controls, language, oldLanguage);
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the Text of ListView items and copies the result into each changed item's
        /// ToolTipText. The path is chosen per item from its Name and from the two language names.
        /// </summary>
        private static void GetSetListViewItem(ListView control, string language, string oldLanguage)
        {
            if (control.Items.Count != 0)
            {
                foreach (ListViewItem listItem in control.Items)
                {
                    // An item with a Name holds its Chinese key there (the left palette's, as menu items hold theirs in
                    // AccessibleName) and is looked up by it: the text-to-key lookup below drifts where a table gives two
                    // keys one word (German "Bild" for 头像 and 图片).
                    if (!string.IsNullOrEmpty(listItem.Name))
                    {
                        listItem.Text = listItem.ToolTipText = GetContorlText(listItem.Name);
                        continue;
                    }
                    // An item without a Name, on a language change, goes from the old table's
                    // values to the key and on to the new table. The oldlang null check sends a
                    // call made while oldlang is cleared into the key lookup below instead of into
                    // Where on a null source.
                    if (language != oldLanguage && Language.oldlang != null)
                    {
                        string old_text = Language.oldlang.Where(item => item.Value.Equals(listItem.Text)).FirstOrDefault().Key;
                        if (old_text == null) continue;
                        listItem.Text = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                        listItem.ToolTipText = listItem.Text;
                    }
                    else
                    {
                        // An item whose text is not a key in lang keeps both its text and its tool
                        // tip.
                        if ((Language.lang.Where(item => item.Key.Equals(listItem.Text)).FirstOrDefault().Value) == null) continue;

                        listItem.Text = Language.lang.Where(item => item.Key.Equals(listItem.Text)).FirstOrDefault().Value;
                        listItem.ToolTipText = listItem.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Walks a container's children recursively. It descends into nested containers of the
        /// exact types tested. It hands grids, list views, strips and the seven VelnoTix toolbar
        /// groups to their helpers. It then translates each control's own Text, or, when Text is
        /// empty, a TipText. Exact-type matching means a subclass of Panel is not descended into,
        /// and this chain has no TableLayoutPanel case.
        /// </summary>
        private static void GetSetSubControls(Control.ControlCollection controls, string language, string oldLanguage)
        {
            try
            {
                foreach (Control control in controls)
                {
                    if (control.GetType() == typeof(Panel))
                    {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(FlowLayoutPanel))
                    {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(GroupBox))
                    {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(TabControl))
                    {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(TabPage))
                    {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(DataGridView))
                    {
                        GetSetHeaderCell((DataGridView)control, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(ListView))
                    {
                        GetSetListViewItem((ListView)control, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(MenuStrip))
                    {
                        GetSetMenuStripMenuItem((MenuStrip)control, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(ToolStrip))
                    {
                        GetSetToolStripMenuItem((ToolStrip)control, language, oldLanguage);
                    }
                    else if (
                        control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarGroupColor" ||
                        control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarGroupFill" ||
                        control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarGroupLayout" ||
                        control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarGroupPage" ||
                        control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarGroupShearBox" ||
                        control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarGroupTable" ||
                        control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarGroupText")
                    {
                        // The toolbar groups are recognised by full type name, and their children
                        // go to GetSetUserControls rather than back into this method.
                        GetSetUserControls(control.Controls, language, oldLanguage);
                    }
                    if (control.GetType().GetProperty("Text") != null && !string.IsNullOrEmpty(control.Text))
                    {
                        // A control named tbContent keeps its text unchanged.
                        if (control.Name == "tbContent") continue;
                        string[] str = null;
                        if (control.AccessibleName != null)
                        {
                            // A full-width colon anywhere in the AccessibleName splits it. The
                            // ASCII-colon case needs a colon somewhere in AccessibleName and a
                            // colon as the last character of the current Text, so the suffix
                            // follows what is shown.
                            if (control.AccessibleName.LastIndexOf("：") >= 0)
                            {
                                str = control.AccessibleName.Split('：').ToArray();
                                str[1] = "：";
                            }
                            else if (control.AccessibleName.LastIndexOf(":") >= 0 && control.Text.LastIndexOf(":") == (control.Text.Length - 1))
                            {
                                str = control.AccessibleName.Split(':').ToArray();
                                str[1] = ":";
                            }
                            // Example: AccessibleName "Size：" gives GetContorlText("Size") + "：".
                            // GetContorlText splits again only if the base still holds a suffix
                            // marker.
                            control.Text = str != null ? GetContorlText(str[0]) + str[1] : GetContorlText(control.AccessibleName);
                            // For an exact FlatButton, the tool tip mirrors the translated text.
                            // The typeof comparison excludes subclasses.
                            if (control.GetType().GetProperty("TipText") != null && control.GetType() == typeof(FlatButton))
                            {
                                FlatButton flatButton = control as FlatButton;
                                flatButton.TipText = control.Text;
                            }
                        }
                        else//不存在AccessibleName
                        {
                            if (control.Text.Contains("(&"))
                            {
                                // This split keeps str[1] without the parenthesis, so the
                                // parenthesis is added back when the text is rebuilt. "Open(&O)"
                                // becomes the translation of "Open" plus "(" plus "&O)".
                                str = control.Text.Split('(').ToArray();
                            }
                            if (str != null)
                            {
                                if (language != oldLanguage)
                                {
                                    // A miss in the old table leaves the control unchanged. The
                                    // continue ends this control's iteration, and nothing else
                                    // remains for it here.
                                    string old_text = Language.oldlang.Where(item => item.Value.Equals(str[0])).FirstOrDefault().Key;
                                    if (old_text == null) continue;
                                    control.Text = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value + "(" + str[1];
                                }
                                else
                                {
                                    if ((Language.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value) == null) continue;

                                    control.Text = Language.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value + "(" + str[1];
                                }
                            }
                            else
                            {
                                // A text with neither a mnemonic nor a colon falls through to the
                                // whole-text lookup further down.
                                if (control.Text.LastIndexOf("：") >= 0)
                                {
                                    str = control.Text.Split('：').ToArray();
                                    str[1] = "：";
                                }
                                else if (control.Text.LastIndexOf(":") >= 0 && control.Text.LastIndexOf(":") == (control.Text.Length - 1))
                                {
                                    str = control.Text.Split(':').ToArray();
                                    str[1] = ":";
                                }
                                if (str != null)
                                {
                                    // On a language change with oldlang present, the base goes
                                    // through its key to the new table, and the colon is
                                    // re-appended. Otherwise, including a call made while oldlang
                                    // is cleared, the base is tried as a key in lang and kept on a
                                    // miss.
                                    if (language != oldLanguage && Language.oldlang != null)
                                    {
                                        string old_text = Language.oldlang.Where(item => item.Value.Equals(str[0])).FirstOrDefault().Key;
                                        if (old_text == null) continue;
                                        control.Text = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value + str[1];
                                    }
                                    else
                                    {
                                        if ((Language.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value) == null) continue;

                                        control.Text = Language.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value + str[1];
                                    }
                                }
                                else
                                {
                                    // This branch matches the colon one, but works on the whole
                                    // text with nothing appended.
                                    if (language != oldLanguage && Language.oldlang != null)
                                    {
                                        string old_text = Language.oldlang.Where(item => item.Value.Equals(control.Text)).FirstOrDefault().Key;
                                        if (old_text == null) continue;
                                        control.Text = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                                    }
                                    else
                                    {
                                        if ((Language.lang.Where(item => item.Key.Equals(control.Text)).FirstOrDefault().Value) == null) continue;

                                        control.Text = Language.lang.Where(item => item.Key.Equals(control.Text)).FirstOrDefault().Value;
                                    }
                                }
                            }
                        }
                    }
                    else if (control.GetType().GetProperty("TipText") != null)
                    {
                        // This branch is reached when the control's Text is empty. Because Text is
                        // empty here, LastIndexOf and Length-1 are both -1, so the ASCII-colon
                        // test reduces to AccessibleName containing ':'.
                        string[] pt = null;
                        if (control.AccessibleName != null)
                        {
                            if (control.AccessibleName.LastIndexOf("：") >= 0)
                            {
                                pt = control.AccessibleName.Split('：').ToArray();
                                pt[1] = "：";
                            }
                            else if (control.AccessibleName.LastIndexOf(":") >= 0 && control.Text.LastIndexOf(":") == (control.Text.Length - 1))
                            {
                                pt = control.AccessibleName.Split(':').ToArray();
                                pt[1] = ":";
                            }
                            // With an AccessibleName, the translation is written to Text, not to
                            // TipText.
                            control.Text = pt != null ? GetContorlText(pt[0]) + pt[1] : GetContorlText(control.AccessibleName);
                        }
                        else
                        {
                            // Without an AccessibleName, only an exact FlatButton is handled, by
                            // applying the old-to-new lookup or the key lookup to its TipText.
                            if (control.GetType() == typeof(FlatButton))
                            {
                                FlatButton flatButton = control as FlatButton;
                                if (language != oldLanguage && Language.oldlang != null)
                                {
                                    string old_text = Language.oldlang.Where(item => item.Value.Equals(flatButton.TipText)).FirstOrDefault().Key;
                                    if (old_text == null) continue;
                                    flatButton.TipText = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                                }
                                else
                                {
                                    if ((Language.lang.Where(item => item.Key.Equals(flatButton.TipText)).FirstOrDefault().Value) == null) continue;

                                    flatButton.TipText = Language.lang.Where(item => item.Key.Equals(flatButton.TipText)).FirstOrDefault().Value;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception carrying only the message.
                // LoadLanguage catches it and returns false; from LoadLeftAndRight it reaches the
                // caller.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Walks the children of a VelnoTix toolbar group. Containers go back to GetSetSubControls.
        /// Every other child gets the same AccessibleName, '(&amp;', colon and plain-text rules as
        /// in GetSetSubControls, but without its tbContent exception, its empty-Text filter, its
        /// TipText handling and its oldlang null checks. Because this is one if/else chain, a
        /// container child's own Text is not touched.
        /// </summary>
        private static void GetSetUserControls(Control.ControlCollection control, string language, string oldLanguage)
        {
            foreach (Control _control in control)
            {
                if (_control.GetType() == typeof(Panel))
                {
                    GetSetSubControls(_control.Controls, language, oldLanguage);
                }
                else if (_control.GetType() == typeof(GroupBox))
                {
                    GetSetSubControls(_control.Controls, language, oldLanguage);
                }
                else if (_control.GetType() == typeof(TabControl))
                {
                    GetSetSubControls(_control.Controls, language, oldLanguage);
                }
                else if (_control.GetType() == typeof(TabPage))
                {
                    GetSetSubControls(_control.Controls, language, oldLanguage);
                }
                else if (_control.GetType() == typeof(DataGridView))
                {
                    GetSetHeaderCell((DataGridView)_control, language, oldLanguage);
                }
                else if (_control.GetType() == typeof(ListView))
                {
                    GetSetListViewItem((ListView)_control, language, oldLanguage);
                }
                else if (_control.GetType() == typeof(MenuStrip))
                {
                    GetSetMenuStripMenuItem((MenuStrip)_control, language, oldLanguage);
                }
                else if (_control.GetType() == typeof(ToolStrip))
                {
                    GetSetToolStripMenuItem((ToolStrip)_control, language, oldLanguage);
                }
                else if (_control.GetType().FullName == "System.Windows.Forms.FlowLayoutPanel")
                {
                    // FlowLayoutPanel is matched here by its full name string, which selects the
                    // same exact type that a typeof test would.
                    GetSetSubControls(_control.Controls, language, oldLanguage);
                }
                else
                {
                    string[] str = null;
                    if (_control.AccessibleName != null)
                    {
                        if (_control.AccessibleName.LastIndexOf("：") >= 0)
                        {
                            str = _control.AccessibleName.Split('：').ToArray();
                            str[1] = "：";
                        }
                        else if (_control.AccessibleName.LastIndexOf(":") >= 0 && _control.Text.LastIndexOf(":") == (_control.Text.Length - 1))
                        {
                            str = _control.AccessibleName.Split(':').ToArray();
                            str[1] = ":";
                        }
                        // As in GetSetSubControls, a colon split from the AccessibleName is
                        // translated as a base, with the colon re-appended. Otherwise the whole
                        // name goes through GetContorlText.
                        _control.Text = str != null ? GetContorlText(str[0]) + str[1] : GetContorlText(_control.AccessibleName);
                    }
                    else//不存在AccessibleName
                    {
                        // Empty text can reach this point. With no AccessibleName it falls to the
                        // whole-text lookup, where an empty string matches only if a table holds
                        // it.
                        if (_control.Text.Contains("(&"))
                        {
                            str = _control.Text.Split('(').ToArray();
                        }
                        if (str != null)
                        {
                            // On a language change the mnemonic base is reverse-mapped through
                            // oldlang, and a miss leaves the control unchanged.
                            if (language != oldLanguage)
                            {
                                string old_text = Language.oldlang.Where(item => item.Value.Equals(str[0])).FirstOrDefault().Key;
                                if (old_text == null) continue;
                                _control.Text = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value + "(" + str[1];
                            }
                            else
                            {
                                if ((Language.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value) == null) continue;

                                _control.Text = Language.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value + "(" + str[1];
                            }
                        }
                        else
                        {
                            // Colon and plain-text handling follow GetSetSubControls: the base is
                            // translated and the colon re-appended, or the whole text is used.
                            if (_control.Text.LastIndexOf("：") >= 0)
                            {
                                str = _control.Text.Split('：').ToArray();
                                str[1] = "：";
                            }
                            else if (_control.Text.LastIndexOf(":") >= 0 && _control.Text.LastIndexOf(":") == (_control.Text.Length - 1))
                            {
                                str = _control.Text.Split(':').ToArray();
                                str[1] = ":";
                            }
                            if (str != null)
                            {
                                if (language != oldLanguage)
                                {
                                    string old_text = Language.oldlang.Where(item => item.Value.Equals(str[0])).FirstOrDefault().Key;
                                    if (old_text == null) continue;
                                    _control.Text = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value + str[1];
                                }
                                else
                                {
                                    if ((Language.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value) == null) continue;

                                    _control.Text = Language.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value + str[1];
                                }
                            }
                            else
                            {
                                if (language != oldLanguage)
                                {
                                    string old_text = Language.oldlang.Where(item => item.Value.Equals(_control.Text)).FirstOrDefault().Key;
                                    if (old_text == null) continue;
                                    _control.Text = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                                }
                                else
                                {
                                    if ((Language.lang.Where(item => item.Key.Equals(_control.Text)).FirstOrDefault().Value) == null) continue;

                                    _control.Text = Language.lang.Where(item => item.Key.Equals(_control.Text)).FirstOrDefault().Value;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the top-level items of the menu strip that are ToolStripMenuItem are walked.
        /// </summary>
        private static void GetSetMenuStripMenuItem(MenuStrip menuStrip, string language, string oldLanguage)
        {
            foreach (ToolStripMenuItem column in menuStrip.Items.OfType<ToolStripMenuItem>())
            {
                string[] str = null;
                // A column with an AccessibleName is translated through GetContorlText, and its
                // drop-down items are then processed whatever the lookup returned.
                if (column.AccessibleName != null)
                {
                    if (column.AccessibleName.LastIndexOf("：") >= 0)
                    {
                        str = column.AccessibleName.Split('：').ToArray();
                        str[1] = "：";
                    }
                    else if (column.AccessibleName.LastIndexOf(":") >= 0 && column.Text.LastIndexOf(":") == (column.Text.Length - 1))
                    {
                        str = column.AccessibleName.Split(':').ToArray();
                        str[1] = ":";
                    }
                    column.Text = str != null ? GetContorlText(str[0]) + str[1] : GetContorlText(column.AccessibleName);
                    if (column.DropDownItems.Count > 0)
                    {
                        // The first call translates the column's direct drop-down items. The loop
                        // then calls again for each of those that is a menu item with its own
                        // drop-down. Two levels below the top are covered, and deeper levels are
                        // not reached from here.
                        GetSetToolStripMenuItemMenuItem(column, language, oldLanguage);
                        for (int k = 0; k < column.DropDownItems.Count; k++)
                        {
                            if (column.DropDownItems[k] is ToolStripMenuItem)
                            {
                                if ((column.DropDownItems[k] as ToolStripMenuItem).DropDownItems.Count > 0)
                                    GetSetToolStripMenuItemMenuItem(column.DropDownItems[k] as ToolStripMenuItem, language, oldLanguage);
                            }
                        }
                    }
                }
                else//不存在AccessibleName
                {
                    // The Text null check guards the Contains call. A column with neither an
                    // AccessibleName nor a mnemonic goes to the whole-text lookup below.
                    if (column.Text != null && column.Text.Contains("(&"))
                    {
                        str = column.Text.Split('(').ToArray();
                    }
                    if (str != null)
                    {
                        if (language != oldLanguage)
                        {
                            string old_text = Language.oldlang.Where(item => item.Value.Equals(str[0])).FirstOrDefault().Key;
                            // A miss in any lookup of this branch moves on to the next column.
                            // That column's drop-down handling at the end is then skipped, so its
                            // submenus keep their text.
                            if (old_text == null) continue;
                            column.Text = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value + "(" + str[1];
                        }
                        else
                        {
                            if ((Language.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value) == null) continue;
                            column.Text = Language.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value + "(" + str[1];
                        }
                    }
                    else
                    {
                        if (language != oldLanguage)
                        {
                            string old_text = Language.oldlang.Where(item => item.Value.Equals(column.Text)).FirstOrDefault().Key;
                            if (old_text == null) continue;
                            column.Text = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                        }
                        else
                        {
                            if ((Language.lang.Where(item => item.Key.Equals(column.Text)).FirstOrDefault().Value) == null) continue;

                            column.Text = Language.lang.Where(item => item.Key.Equals(column.Text)).FirstOrDefault().Value;
                        }
                    }
                    if (column.DropDownItems.Count > 0)
                    {
                        GetSetToolStripMenuItemMenuItem(column, language, oldLanguage);
                        for (int k = 0; k < column.DropDownItems.Count; k++)
                        {
                            if (column.DropDownItems[k] is ToolStripMenuItem)
                            {
                                if ((column.DropDownItems[k] as ToolStripMenuItem).DropDownItems.Count > 0)
                                    GetSetToolStripMenuItemMenuItem(column.DropDownItems[k] as ToolStripMenuItem, language, oldLanguage);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Translates the direct drop-down items of one menu item, separators and other item kinds
        /// included, using AccessibleName or '(&amp;' and text lookups. It does not recurse. Colons
        /// are considered only through AccessibleName, and a miss moves on to the next item.
        /// </summary>
        private static void GetSetToolStripMenuItemMenuItem(ToolStripMenuItem menuStrip, string language, string oldLanguage)
        {
            for (int i = 0; i < menuStrip.DropDownItems.Count; i++)
            {
                string[] str = null;
                // This code indexes DropDownItems on each access instead of holding the item. That
                // works because the loop only changes Text and never adds or removes items.
                if (menuStrip.DropDownItems[i].AccessibleName != null)
                {
                    if (menuStrip.DropDownItems[i].AccessibleName.LastIndexOf("：") >= 0)
                    {
                        str = menuStrip.DropDownItems[i].AccessibleName.Split('：').ToArray();
                        str[1] = "：";
                    }
                    else if (menuStrip.DropDownItems[i].AccessibleName.LastIndexOf(":") >= 0 && menuStrip.DropDownItems[i].Text.LastIndexOf(":") == (menuStrip.DropDownItems[i].Text.Length - 1))
                    {
                        str = menuStrip.DropDownItems[i].AccessibleName.Split(':').ToArray();
                        str[1] = ":";
                    }
                    menuStrip.DropDownItems[i].Text = str != null ? GetContorlText(str[0]) + str[1] : GetContorlText(menuStrip.DropDownItems[i].AccessibleName);
                }
                else//不存在AccessibleName
                {
                    if (menuStrip.DropDownItems[i].Text != null && menuStrip.DropDownItems[i].Text.Contains("(&"))
                    {
                        str = menuStrip.DropDownItems[i].Text.Split('(').ToArray();
                    }
                    if (str != null)
                    {
                        if (language != oldLanguage)
                        {
                            string old_text = Language.oldlang.Where(item => item.Value.Equals(str[0])).FirstOrDefault().Key;
                            if (old_text == null) continue;
                            menuStrip.DropDownItems[i].Text = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value + "(" + str[1];
                        }
                        else
                        {
                            if ((Language.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value) == null) continue;
                            menuStrip.DropDownItems[i].Text = Language.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value + "(" + str[1];
                        }
                    }
                    else
                    {
                        if (language != oldLanguage)
                        {
                            // The same old-to-new or key lookup as elsewhere, applied to the
                            // item's whole Text.
                            string old_text = Language.oldlang.Where(item => item.Value.Equals(menuStrip.DropDownItems[i].Text)).FirstOrDefault().Key;
                            if (old_text == null) continue;
                            menuStrip.DropDownItems[i].Text = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                        }
                        else
                        {
                            if ((Language.lang.Where(item => item.Key.Equals(menuStrip.DropDownItems[i].Text)).FirstOrDefault().Value) == null) continue;

                            menuStrip.DropDownItems[i].Text = Language.lang.Where(item => item.Key.Equals(menuStrip.DropDownItems[i].Text)).FirstOrDefault().Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Translates a ToolStrip's items, setting both Text and ToolTipText. Before handling each
        /// item it translates two kinds of drop-down: the entries of a
        /// ToolStripSplitCheckableButton when the strip is named toolStripMain, and the entries of
        /// the item named toolStripSplitButtonFontEffect. In both, only entries with an
        /// AccessibleName change. The item itself is then handled in every case.
        /// </summary>
        private static void GetSetToolStripMenuItem(ToolStrip menuStrip, string language, string oldLanguage)
        {
            // str is shared by the three parts of the loop body and reset to null before each use,
            // so a suffix found for one item does not carry over to the next.
            string[] str = null;
            for (int i = 0; i < menuStrip.Items.Count; i++)
            {
                if (menuStrip.Name == "toolStripMain" && menuStrip.Items[i] is ToolStripSplitCheckableButton)
                {
                    ToolStripSplitCheckableButton toolStripButton = menuStrip.Items[i] as ToolStripSplitCheckableButton;
                    if (toolStripButton.DropDown.Items.Count > 0)
                    {
                        for (int j = 0; j < toolStripButton.DropDown.Items.Count; j++)
                        {
                            // The cast uses "as", so a drop-down entry that is not a menu item
                            // becomes null and is skipped.
                            ToolStripMenuItem menu = (toolStripButton.DropDown.Items[j] as ToolStripMenuItem);
                            // A drop-down entry that is not a menu item, or has no AccessibleName,
                            // is left as it is.
                            str = null;
                            if (menu != null && menu.AccessibleName != null)
                            {
                                if (menu.AccessibleName.LastIndexOf("：") >= 0)
                                {
                                    str = menu.AccessibleName.Split('：').ToArray();
                                    str[1] = "：";
                                }
                                else if (menu.AccessibleName.LastIndexOf(":") >= 0 && menu.Text.LastIndexOf(":") == (menu.Text.Length - 1))
                                {
                                    str = menu.AccessibleName.Split(':').ToArray();
                                    str[1] = ":";
                                }
                                menu.Text = str != null ? GetContorlText(str[0]) + str[1] : GetContorlText(menu.AccessibleName);
                                // The tool tip receives GetContorlText applied to the whole
                                // AccessibleName, so it gets the same suffix handling as the text.
                                menu.ToolTipText = GetContorlText(menu.AccessibleName);
                            }
                        }
                    }
                }
                if (menuStrip.Items[i].Name == "toolStripSplitButtonFontEffect")
                {
                    // Entries of this button may be any ToolStripItem type, because only
                    // AccessibleName, Text and ToolTipText are used.
                    ToolStripSplitButton toolStripButton = menuStrip.Items[i] as ToolStripSplitButton;
                    if (toolStripButton.DropDown.Items.Count > 0)
                    {
                        for (int j = 0; j < toolStripButton.DropDown.Items.Count; j++)
                        {
                            str = null;
                            if (toolStripButton.DropDown.Items[j].AccessibleName != null)
                            {
                                if (toolStripButton.DropDown.Items[j].AccessibleName.LastIndexOf("：") >= 0)
                                {
                                    str = toolStripButton.DropDown.Items[j].AccessibleName.Split('：').ToArray();
                                    str[1] = "：";
                                }
                                else if (toolStripButton.DropDown.Items[j].AccessibleName.LastIndexOf(":") >= 0 && toolStripButton.DropDown.Items[j].Text.LastIndexOf(":") == (toolStripButton.DropDown.Items[j].Text.Length - 1))
                                {
                                    str = toolStripButton.DropDown.Items[j].AccessibleName.Split(':').ToArray();
                                    str[1] = ":";
                                }
                                toolStripButton.DropDown.Items[j].Text = str != null ? GetContorlText(str[0]) + str[1] : GetContorlText(toolStripButton.DropDown.Items[j].AccessibleName);
                                toolStripButton.DropDown.Items[j].ToolTipText = GetContorlText(toolStripButton.DropDown.Items[j].AccessibleName);
                            }
                        }
                    }
                }
                // This runs after either drop-down block, so the split button itself is also
                // translated here.
                str = null;
                if (menuStrip.Items[i].AccessibleName != null)
                {
                    if (menuStrip.Items[i].AccessibleName.LastIndexOf("：") >= 0)
                    {
                        str = menuStrip.Items[i].AccessibleName.Split('：').ToArray();
                        str[1] = "：";
                    }
                    else if (menuStrip.Items[i].AccessibleName.LastIndexOf(":") >= 0 && menuStrip.Items[i].Text.LastIndexOf(":") == (menuStrip.Items[i].Text.Length - 1))
                    {
                        str = menuStrip.Items[i].AccessibleName.Split(':').ToArray();
                        str[1] = ":";
                    }
                    menuStrip.Items[i].Text = str != null ? GetContorlText(str[0]) + str[1] : GetContorlText(menuStrip.Items[i].AccessibleName);
                    // Items with an AccessibleName get the same translation in Text and
                    // ToolTipText, apart from the colon split applied to Text.
                    menuStrip.Items[i].ToolTipText = GetContorlText(menuStrip.Items[i].AccessibleName);
                }
                else//不存在AccessibleName
                {
                    if (language != oldLanguage)
                    {
                        // On a language change the key is found from ToolTipText rather than Text.
                        // The new value is written to Text and to ToolTipText, and both writes are
                        // guarded by Text being non-empty, so an item with empty Text keeps its
                        // old tool tip.
                        string old_text = Language.oldlang.Where(item => item.Value.Equals(menuStrip.Items[i].ToolTipText)).FirstOrDefault().Key;
                        if (old_text == null) continue;
                        if (menuStrip.Items[i].GetType().GetProperty("Text") != null && !string.IsNullOrEmpty(menuStrip.Items[i].Text))
                        {
                            menuStrip.Items[i].Text = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                        }
                        if (menuStrip.Items[i].GetType().GetProperty("ToolTipText") != null && !string.IsNullOrEmpty(menuStrip.Items[i].Text))
                        {
                            menuStrip.Items[i].ToolTipText = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                        }
                    }
                    else
                    {
                        // Without a language change, Text and ToolTipText are each tried as keys
                        // separately, and each is replaced only on its own hit.
                        if (menuStrip.Items[i].GetType().GetProperty("Text") != null && !string.IsNullOrEmpty(menuStrip.Items[i].Text))
                        {
                            if ((Language.lang.Where(item => item.Key.Equals(menuStrip.Items[i].Text)).FirstOrDefault().Value) != null)
                            {
                                menuStrip.Items[i].Text = Language.lang.Where(item => item.Key.Equals(menuStrip.Items[i].Text)).FirstOrDefault().Value;
                            }
                        }
                        if (menuStrip.Items[i].GetType().GetProperty("ToolTipText") != null && !string.IsNullOrEmpty(menuStrip.Items[i].ToolTipText))
                        {
                            if ((Language.lang.Where(item => item.Key.Equals(menuStrip.Items[i].ToolTipText)).FirstOrDefault().Value) != null)
                            {
                                menuStrip.Items[i].ToolTipText = Language.lang.Where(item => item.Key.Equals(menuStrip.Items[i].ToolTipText)).FirstOrDefault().Value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Translates the HeaderText of each DataGridView column with the same old-to-new or key
        /// lookup used for plain controls. There is no suffix splitting and no use of
        /// AccessibleName, and a column whose header is missing from the table keeps it.
        /// </summary>
        private static void GetSetHeaderCell(DataGridView dataGridView, string language, string oldLanguage)
        {
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                if (language != oldLanguage)
                {
                    string old_text = Language.oldlang.Where(item => item.Value.Equals(column.HeaderText)).FirstOrDefault().Key;
                    if (old_text == null) continue;
                    column.HeaderText = Language.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                }
                else
                {
                    if ((Language.lang.Where(item => item.Key.Equals(column.HeaderText)).FirstOrDefault().Value) == null) continue;
                    column.HeaderText = Language.lang.Where(item => item.Key.Equals(column.HeaderText)).FirstOrDefault().Value;
                }
            }
        }

        /// <summary>
        /// Reads Languages/&lt;lang&gt;.xml and builds a table for one form. The relative path
        /// resolves against the process's current directory. Each Control element's name attribute,
        /// lowercased with the invariant culture, maps to its text attribute. Returns null when the
        /// file is absent or when loading or querying throws.
        /// </summary>
        private static Hashtable ReadXMLText(string frmName, string lang)
        {
            try
            {
                Hashtable items = new Hashtable();
                XmlReader reader = null;
                FileInfo fi = new FileInfo("Languages/" + lang + ".xml");
                if (!fi.Exists)
                {
                    return null;
                }
                XmlTextReader textReader = new XmlTextReader("Languages/" + lang + ".xml");
                // With XmlResolver set to null on both the reader and the document, external
                // resources referenced by the file are not fetched while it loads.
                textReader.XmlResolver = null;
                reader = textReader;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(reader);
                XmlNode root = doc.DocumentElement;
                // Name in the predicate is a child element of Form, not an attribute. frmName sits
                // between single quotes, so a name containing an apostrophe makes the expression
                // invalid, and the outer catch returns null.
                XmlNodeList nodeList = root.SelectNodes("Form[Name='" + frmName + "']/Controls/Control");
                foreach (XmlNode singleNode in nodeList)
                {
                    try
                    {
                        XmlNode nodeName = singleNode.SelectSingleNode("@name");
                        XmlNode nodeText = singleNode.SelectSingleNode("@text");
                        if (nodeName != null)
                        {
                            // A duplicate name makes Hashtable.Add throw, and that entry is
                            // skipped, so the first occurrence wins. Because keys are lowercased,
                            // names that differ only in case count as duplicates. A Control with a
                            // name but no text attribute throws on nodeText and is skipped as
                            // well.
                            items.Add(nodeName.InnerText.ToLowerInvariant(), nodeText.InnerText);
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
                reader.Close();
                return items;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same as ReadXMLText, but reads DataGridViewCells/DataGridViewCell entries and maps the
        /// lowercased name attribute to the HeaderText attribute.
        /// </summary>
        private static Hashtable ReadXMLHeaderText(string frmName, string lang)
        {
            try
            {
                Hashtable items = new Hashtable();
                XmlReader reader = null;
                FileInfo fi = new FileInfo("Languages/" + lang + ".xml");
                if (!fi.Exists)
                {
                    return null;
                }
                XmlTextReader textReader = new XmlTextReader("Languages/" + lang + ".xml");
                textReader.XmlResolver = null;
                reader = textReader;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(reader);
                XmlNode root = doc.DocumentElement;
                // The same quoting rule for frmName applies. A missing HeaderText attribute makes
                // the entry throw and be skipped.
                XmlNodeList nodeList = root.SelectNodes("Form[Name='" + frmName + "']/DataGridViewCells/DataGridViewCell");
                foreach (XmlNode singleNode in nodeList)
                {
                    try
                    {
                        XmlNode nodeName = singleNode.SelectSingleNode("@name");
                        XmlNode nodeText = singleNode.SelectSingleNode("@HeaderText");
                        if (nodeName != null)
                        {
                            items.Add(nodeName.InnerText.ToLowerInvariant(), nodeText.InnerText);
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
                reader.Close();
                return items;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same as ReadXMLText, but reads ToolStripMenuItem elements that are direct children of a
        /// MenuStrip element. The path uses child steps only, so nested menu items in the file are
        /// not collected.
        /// </summary>
        private static Hashtable ReadXMLToolStripText(string frmName, string lang)
        {
            try
            {
                Hashtable items = new Hashtable();
                XmlReader reader = null;
                FileInfo fi = new FileInfo("Languages/" + lang + ".xml");
                if (!fi.Exists)
                {
                    return null;
                }
                XmlTextReader textReader = new XmlTextReader("Languages/" + lang + ".xml");
                textReader.XmlResolver = null;
                reader = textReader;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(reader);
                XmlNode root = doc.DocumentElement;
                XmlNodeList nodeList = root.SelectNodes("Form[Name='" + frmName + "']/MenuStrip/ToolStripMenuItem");
                foreach (XmlNode singleNode in nodeList)
                {
                    try
                    {
                        XmlNode nodeName = singleNode.SelectSingleNode("@name");
                        XmlNode nodeText = singleNode.SelectSingleNode("@text");
                        if (nodeName != null)
                        {
                            // Duplicate or text-less entries are skipped as in ReadXMLText, and
                            // the first name wins.
                            items.Add(nodeName.InnerText.ToLowerInvariant(), nodeText.InnerText);
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
                reader.Close();
                return items;
            }
            catch
            {
                return null;
            }
        }
        #endregion 翻译，即加载窗体中的控件
    }
}
