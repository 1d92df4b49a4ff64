/*
 * Relabels menu strips, tool strips and grid column headers when the UI language is set or
 * changed, and reads one form's translation table from a per-language XML file. A menu or tool
 * item with an AccessibleName is relabelled through GetContorlText using that name, with a
 * trailing colon kept. Any other item has its current text translated through LansaVioLanguage:
 * when language differs from oldLanguage, the text is matched against the values of oldlang, and
 * the key found there is looked up in lang; otherwise the text itself is used as a key into lang.
 * The menu and header methods therefore rely on oldlang matching the labels now on screen and lang
 * holding the target language, both set before they run. The three XML readers work independently
 * of them, each returning a Hashtable of lower-cased control names to text, or null on any
 * failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Vellevia.Forms;
using Vellevia.LibCore.CloudModels;

namespace Vellevia.LibCore.Lansavio
{
    public static partial class MultiLanguage
    {
        /// <summary>
        /// Starts as "English"; because it is a public, non-readonly static, any code can reassign
        /// it for the whole process.
        /// </summary>
        public static string DefaultLanguage = "English";

        /// <summary>
        /// Holds four language names with English first, created once when the class is
        /// initialised.
        /// </summary>
        private static List<string> LanguageList = new List<string>() { "English", "German", "French", "Spanish" };

        /// <summary>
        /// Relabels the top-level menu items of one MenuStrip and hands their drop-downs to
        /// GetSetToolStripMenuItemMenuItem.
        /// </summary>
        private static void GetSetMenuStripMenuItem(MenuStrip menuStrip, string language, string oldLanguage)
        {
            // OfType drops separators, text boxes and other non-menu items, so those top-level
            // entries keep their text.
            foreach (ToolStripMenuItem obj in menuStrip.Items.OfType<ToolStripMenuItem>())
            {
                string[] str = null;
                // When AccessibleName is set it acts as the translation key and goes to
                // GetContorlText, whatever language and oldLanguage are.
                if (obj.AccessibleName != null)
                {
                    if (obj.AccessibleName.LastIndexOf("：") >= 0)
                    {
                        // For example, AccessibleName "Size：" splits into {"Size", ""}, str[1]
                        // becomes "：", and Text becomes GetContorlText("Size") + "：". Split always
                        // returns at least two parts here because the separator is present. If
                        // there is more than one colon, only the part before the first one is
                        // looked up.
                        str = obj.AccessibleName.Split('：').ToArray();
                        str[1] = "：";
                    }
                    else if (obj.AccessibleName.LastIndexOf(":") >= 0 && obj.Text.LastIndexOf(":") == obj.Text.Length - 1)
                    {
                        // The ASCII colon is split off only when the displayed Text already ends
                        // with ':'. Otherwise str stays null and the whole AccessibleName, colon
                        // included, is passed to GetContorlText.
                        str = obj.AccessibleName.Split(':').ToArray();
                        str[1] = ":";
                    }
                    obj.Text = str != null ? GetContorlText(str[0]) + str[1] : GetContorlText(obj.AccessibleName);
                    if (obj.DropDownItems.Count > 0)
                    {
                        // First the item's own drop-down entries are relabelled, then the entries
                        // of each child menu item that has a drop-down of its own. Each call only
                        // relabels one drop-down list, so this reaches two levels below the strip.
                        GetSetToolStripMenuItemMenuItem(obj, language, oldLanguage);
                        for (int j = 0; j < obj.DropDownItems.Count; j++)
                        {
                            if (obj.DropDownItems[j] is ToolStripMenuItem)
                            {
                                if ((obj.DropDownItems[j] as ToolStripMenuItem).DropDownItems.Count > 0)
                                    GetSetToolStripMenuItemMenuItem(obj.DropDownItems[j] as ToolStripMenuItem, language, oldLanguage);
                            }
                        }
                    }
                }
                else
                {
                    // A mnemonic suffix such as "File(&F)" splits into {"File", "&F)"}. Only
                    // str[0] is translated, and "(" + str[1] puts the same access key back on the
                    // new word.
                    if (obj.Text != null && obj.Text.Contains("(&"))
                    {
                        str = obj.Text.Split('(').ToArray();
                    }
                    if (str != null)
                    {
                        if (language != oldLanguage)
                        {
                            // This is a reverse lookup: it finds the entry in oldlang whose Value
                            // equals the displayed word and takes its Key, which is null when no
                            // entry matches. For example, if oldlang maps k to "File" and lang
                            // maps k to "Datei", "File(&F)" becomes "Datei(&F)".
                            string old_text = LansaVioLanguage.oldlang.Where(item => item.Value.Equals(str[0])).FirstOrDefault().Key;
                            if (old_text == null)
                            {
                                // continue also skips the drop-down handling further down, so the
                                // children of an untranslated parent are left as they are.
                                continue;
                            }
                            obj.Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value + "(" + str[1];
                        }
                        else
                        {
                            // With no language change, the displayed word is itself treated as a
                            // key into lang. If there is no entry, the item and its drop-downs are
                            // skipped.
                            if (LansaVioLanguage.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value == null)
                            {
                                continue;
                            }
                            obj.Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value + "(" + str[1];
                        }
                    }
                    else
                    {
                        if (language != oldLanguage)
                        {
                            // Same reverse lookup, but on the whole Text, for items that have no
                            // mnemonic suffix.
                            string old_text = LansaVioLanguage.oldlang.Where(item => item.Value.Equals(obj.Text)).FirstOrDefault().Key;
                            if (old_text == null)
                            {
                                continue;
                            }
                            obj.Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                        }
                        else
                        {
                            // Forward lookup with the whole Text as the key. A miss skips this
                            // item and its drop-downs.
                            if (LansaVioLanguage.lang.Where(item => item.Key.Equals(obj.Text)).FirstOrDefault().Value == null)
                            {
                                continue;
                            }
                            obj.Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(obj.Text)).FirstOrDefault().Value;
                        }
                    }
                    // This point is reached only when a translation was applied above, because
                    // every miss leaves the loop iteration early.
                    if (obj.DropDownItems.Count > 0)
                    {
                        GetSetToolStripMenuItemMenuItem(obj, language, oldLanguage);
                        for (int j = 0; j < obj.DropDownItems.Count; j++)
                        {
                            if (obj.DropDownItems[j] is ToolStripMenuItem)
                            {
                                if ((obj.DropDownItems[j] as ToolStripMenuItem).DropDownItems.Count > 0)
                                    GetSetToolStripMenuItemMenuItem(obj.DropDownItems[j] as ToolStripMenuItem, language, oldLanguage);
                            }
                        }
                    }
                }


            }
        }
        /// <summary>
        /// Relabels each entry of one drop-down list by the same rules as the top-level items.
        /// Entries can be of any ToolStripItem type. A miss leaves the entry's text unchanged
        /// instead of ending the loop. Nested drop-downs are not visited from here.
        /// </summary>
        private static void GetSetToolStripMenuItemMenuItem(ToolStripMenuItem menuStrip, string language, string oldLanguage)
        {
            for (int i = 0; i < menuStrip.DropDownItems.Count; i++)
            {
                string[] str1 = null;
                if (menuStrip.DropDownItems[i].AccessibleName != null)
                {
                    if (menuStrip.DropDownItems[i].AccessibleName.LastIndexOf("：") >= 0)
                    {
                        str1 = menuStrip.DropDownItems[i].AccessibleName.Split('：').ToArray();
                        str1[1] = "：";
                    }
                    else if (menuStrip.DropDownItems[i].AccessibleName.LastIndexOf(":") >= 0 && menuStrip.DropDownItems[i].Text.LastIndexOf(":") == menuStrip.DropDownItems[i].Text.Length - 1)
                    {
                        str1 = menuStrip.DropDownItems[i].AccessibleName.Split(':').ToArray();
                        str1[1] = ":";
                    }
                    // The same colon handling as the top-level items: a full-width colon is always
                    // kept, and an ASCII colon is kept only if Text already ends with one.
                    menuStrip.DropDownItems[i].Text = str1 != null ? GetContorlText(str1[0]) + str1[1] : GetContorlText(menuStrip.DropDownItems[i].AccessibleName);
                }
                else
                {
                    if (menuStrip.DropDownItems[i].Text != null && menuStrip.DropDownItems[i].Text.Contains("(&"))
                    {
                        // "Open(&O)" gives {"Open", "&O)"}, and the translation of "Open" is
                        // joined back with "(" + "&O)".
                        str1 = menuStrip.DropDownItems[i].Text.Split('(').ToArray();
                    }
                    if (str1 != null)
                    {
                        if (language != oldLanguage)
                        {
                            string old_text = LansaVioLanguage.oldlang.Where(item => item.Value.Equals(str1[0])).FirstOrDefault().Key;
                            // A null Key means the current text was not found among oldlang's
                            // values, so the entry keeps its text.
                            if (old_text != null)
                            {
                                menuStrip.DropDownItems[i].Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value + "(" + str1[1];
                            }
                        }
                        else
                        {
                            if (LansaVioLanguage.lang.Where(item => item.Key.Equals(str1[0])).FirstOrDefault().Value != null)
                            {
                                menuStrip.DropDownItems[i].Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(str1[0])).FirstOrDefault().Value + "(" + str1[1];
                            }
                        }
                    }
                    else
                    {
                        if (language != oldLanguage)
                        {
                            // Reverse lookup on the whole Text for entries without a mnemonic
                            // suffix.
                            string old_text = LansaVioLanguage.oldlang.Where(item => item.Value.Equals(menuStrip.DropDownItems[i].Text)).FirstOrDefault().Key;
                            if (old_text != null)
                            {
                                menuStrip.DropDownItems[i].Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                            }
                        }
                        else
                        {
                            // The lookup runs twice, once as a guard and once to assign, so an
                            // entry changes only when lang has its Text as a key.
                            if (LansaVioLanguage.lang.Where(item => item.Key.Equals(menuStrip.DropDownItems[i].Text)).FirstOrDefault().Value != null)
                            {
                                menuStrip.DropDownItems[i].Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(menuStrip.DropDownItems[i].Text)).FirstOrDefault().Value;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Relabels the items of a ToolStrip and, unlike the menu methods, also sets each item's
        /// ToolTipText. Two named kinds of split button also have their drop-down entries
        /// relabelled.
        /// </summary>
        private static void GetSetToolStripMenuItem(ToolStrip menuStrip, string language, string oldLanguage)
        {
            // One array serves every item and drop-down entry, so it is reset to null before each
            // parse; otherwise one entry's colon split would carry over to the next.
            string[] str = null;
            for (int i = 0; i < menuStrip.Items.Count; i++)
            {
                // Drop-down entries of checkable split buttons are handled only on the strip named
                // "toolStripMain". Each entry is cast to ToolStripMenuItem, and a separator or
                // another item type there gives null and is skipped.
                if (menuStrip.Name == "toolStripMain" && menuStrip.Items[i] is Vellevia.Forms.ToolStripSplitCheckableButton)
                {
                    Vellevia.Forms.ToolStripSplitCheckableButton toolStripSplit = menuStrip.Items[i] as Vellevia.Forms.ToolStripSplitCheckableButton;
                    if (toolStripSplit.DropDown.Items.Count > 0)
                    {
                        for (int j = 0; j < toolStripSplit.DropDown.Items.Count; j++)
                        {
                            var dropButton = toolStripSplit.DropDown.Items[j] as ToolStripMenuItem;
                            if (dropButton != null && dropButton.AccessibleName != null)
                            {
                                str = null;
                                if (dropButton.AccessibleName.LastIndexOf("：") >= 0)
                                {
                                    str = dropButton.AccessibleName.Split('：').ToArray();
                                    str[1] = "：";
                                }
                                else if (dropButton.AccessibleName.LastIndexOf(":") >= 0 && dropButton.Text.LastIndexOf(":") == dropButton.Text.Length - 1)
                                {
                                    str = dropButton.AccessibleName.Split(':').ToArray();
                                    str[1] = ":";
                                }
                                dropButton.Text = str != null ? GetContorlText(str[0]) + str[1] : GetContorlText(dropButton.AccessibleName);
                                // The tooltip is given the translation of the full AccessibleName,
                                // colon included, while Text is given the part before the colon
                                // plus the colon.
                                dropButton.ToolTipText = GetContorlText(dropButton.AccessibleName);
                            }
                        }
                    }
                }
                // This button is matched by item name alone, on any strip. Its drop-down entries
                // of every type that have an AccessibleName are relabelled, and the button itself
                // still goes through the checks below.
                if (menuStrip.Items[i].Name == "toolStripSplitButtonFontEffect")
                {
                    ToolStripSplitButton toolStripSplit = menuStrip.Items[i] as ToolStripSplitButton;
                    if (toolStripSplit.DropDown.Items.Count > 0)
                    {
                        for (int j = 0; j < toolStripSplit.DropDown.Items.Count; j++)
                        {
                            if (toolStripSplit.DropDown.Items[j].AccessibleName != null)
                            {
                                str = null;
                                if (toolStripSplit.DropDown.Items[j].AccessibleName.LastIndexOf("：") >= 0)
                                {
                                    str = toolStripSplit.DropDown.Items[j].AccessibleName.Split('：').ToArray();
                                    str[1] = "：";
                                }
                                else if (toolStripSplit.DropDown.Items[j].AccessibleName.LastIndexOf(":") >= 0 && toolStripSplit.DropDown.Items[j].Text.LastIndexOf(":") == toolStripSplit.DropDown.Items[j].Text.Length - 1)
                                {
                                    str = toolStripSplit.DropDown.Items[j].AccessibleName.Split(':').ToArray();
                                    str[1] = ":";
                                }
                                toolStripSplit.DropDown.Items[j].Text = str != null ? GetContorlText(str[0]) + str[1] : GetContorlText(toolStripSplit.DropDown.Items[j].AccessibleName);
                                toolStripSplit.DropDown.Items[j].ToolTipText = GetContorlText(toolStripSplit.DropDown.Items[j].AccessibleName);
                            }
                        }
                    }
                }
                // Every item is relabelled here, including the split buttons whose drop-downs were
                // handled above.
                if (menuStrip.Items[i].AccessibleName != null)
                {
                    str = null;
                    if (menuStrip.Items[i].AccessibleName.LastIndexOf("：") >= 0)
                    {
                        str = menuStrip.Items[i].AccessibleName.Split('：').ToArray();
                        str[1] = "：";
                    }
                    else if (menuStrip.Items[i].AccessibleName.LastIndexOf(":") >= 0 && menuStrip.Items[i].Text.LastIndexOf(":") == menuStrip.Items[i].Text.Length - 1)
                    {
                        str = menuStrip.Items[i].AccessibleName.Split(':').ToArray();
                        str[1] = ":";
                    }
                    menuStrip.Items[i].Text = str != null ? GetContorlText(str[0]) + str[1] : GetContorlText(menuStrip.Items[i].AccessibleName);
                    // When there is no colon, Text and ToolTipText both end up as
                    // GetContorlText(AccessibleName).
                    menuStrip.Items[i].ToolTipText = GetContorlText(menuStrip.Items[i].AccessibleName);
                }
                else
                {
                    if (language != oldLanguage)
                    {
                        // Reverse lookup of the displayed Text in oldlang. A null Key leaves both
                        // Text and ToolTipText as they are.
                        string old_text = LansaVioLanguage.oldlang.Where(item => item.Value.Equals(menuStrip.Items[i].Text)).FirstOrDefault().Key;
                        if (old_text != null)
                        {
                            // Text and ToolTipText receive the same translated string. Both
                            // updates need Text to be non-empty, so an item with empty Text keeps
                            // its old tooltip even if the tooltip had a match.
                            if (menuStrip.Items[i].GetType().GetProperty("Text") != null && !string.IsNullOrEmpty(menuStrip.Items[i].Text))
                            {
                                menuStrip.Items[i].Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                            }
                            if (menuStrip.Items[i].GetType().GetProperty("ToolTipText") != null && !string.IsNullOrEmpty(menuStrip.Items[i].Text))
                            {
                                menuStrip.Items[i].ToolTipText = LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                            }
                        }
                    }
                    else
                    {
                        // With no language change, Text and ToolTipText are each looked up in lang
                        // under their own current value, so one can change while the other stays
                        // as it is.
                        if (menuStrip.Items[i].GetType().GetProperty("Text") != null
                            && !string.IsNullOrEmpty(menuStrip.Items[i].Text)
                            && LansaVioLanguage.lang.Where(item => item.Key.Equals(menuStrip.Items[i].Text)).FirstOrDefault().Value != null
                            )
                        {
                            menuStrip.Items[i].Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(menuStrip.Items[i].Text)).FirstOrDefault().Value;
                        }
                        if (menuStrip.Items[i].GetType().GetProperty("ToolTipText") != null
                            && !string.IsNullOrEmpty(menuStrip.Items[i].ToolTipText)
                            && LansaVioLanguage.lang.Where(item => item.Key.Equals(menuStrip.Items[i].ToolTipText)).FirstOrDefault().Value != null
                            )
                        {
                            menuStrip.Items[i].ToolTipText = LansaVioLanguage.lang.Where(item => item.Key.Equals(menuStrip.Items[i].ToolTipText)).FirstOrDefault().Value;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Translates the header text of every column in the grid, by reverse lookup through
        /// oldlang on a language change and by direct key lookup in lang otherwise. Headers with no
        /// match keep their text.
        /// </summary>
        private static void GetSetHeaderCell(DataGridView dataGridView, string language, string oldLanguage)
        {
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                if (language != oldLanguage)
                {
                    // For example, if oldlang maps k to "Name" and lang maps k to "Nom", a header
                    // "Name" becomes "Nom".
                    string old_text = LansaVioLanguage.oldlang.Where(item => item.Value.Equals(column.HeaderText)).FirstOrDefault().Key;
                    if (old_text != null)
                    {
                        column.HeaderText = LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                    }
                }
                else
                {
                    if (LansaVioLanguage.lang.Where(item => item.Key.Equals(column.HeaderText)).FirstOrDefault().Value != null)
                    {
                        column.HeaderText = LansaVioLanguage.lang.Where(item => item.Key.Equals(column.HeaderText)).FirstOrDefault().Value;
                    }
                }
            }
        }
        /// <summary>
        /// Loads Languages/&lt;lang&gt;.xml and returns the name-to-text table for the Controls of
        /// the Form section whose Name matches frmName.
        /// </summary>
        private static Hashtable ReadXMLText(string frmName, string lang)
        {
            try
            {
                Hashtable ht = new Hashtable();
                XmlReader reader = null;
                // The path is relative, so it is resolved against the process's current working
                // directory, not the executable's folder. A missing file returns null before any
                // parsing.
                if (!File.Exists("Languages/" + lang + ".xml"))
                {
                    return null;
                }

                // With DtdProcessing.Prohibit, a file that contains a DOCTYPE makes Load throw,
                // and the outer catch then returns null.
                reader = new XmlTextReader("Languages/" + lang + ".xml") { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                XmlDocument xdom = new XmlDocument();
                xdom.Load(reader);
                XmlNode root = xdom.DocumentElement;

                // This selects Form elements with a child element Name whose text equals frmName.
                // For example, "FormMain" gives "Form[Name='FormMain']/Controls/Control". An
                // apostrophe in frmName makes the XPath invalid, and the method then returns null.
                XmlNodeList nodelist = root.SelectNodes("Form[Name='" + frmName + "']/Controls/Control");
                foreach (XmlNode node in nodelist)
                {
                    try
                    {
                        XmlNode xname = node.SelectSingleNode("@name");
                        XmlNode xvalue = node.SelectSingleNode("@text");
                        if (xname != null)
                        {
                            // Keys are lower-cased with the invariant culture. A duplicate name
                            // makes Hashtable.Add throw, and that node is skipped, so the first
                            // one wins. A missing text attribute gives a null xvalue, whose
                            // exception also skips the node. A node without a name is ignored.
                            ht.Add(xname.InnerText.ToLowerInvariant(), xvalue.InnerText);
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
                reader.Close();
                return ht;
            }
            catch
            {
                // A missing file, malformed XML and a bad XPath all produce null, so callers
                // cannot tell these cases apart and see the same result as "no table".
                return null;
            }
        }
        /// <summary>
        /// Same procedure as ReadXMLText, but it reads the DataGridViewCells/DataGridViewCell nodes
        /// of the matching Form and their HeaderText attribute. XML attribute names are
        /// case-sensitive, so "headertext" would not match.
        /// </summary>
        private static Hashtable ReadXMLHeaderText(string frmName, string lang)
        {
            try
            {
                Hashtable ht = new Hashtable();
                XmlReader reader = null;
                if (!File.Exists("Languages/" + lang + ".xml"))
                {
                    return null;
                }

                reader = new XmlTextReader("Languages/" + lang + ".xml") { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                XmlDocument xdom = new XmlDocument();
                xdom.Load(reader);
                XmlNode root = xdom.DocumentElement;

                XmlNodeList nodelist = root.SelectNodes("Form[Name='" + frmName + "']/DataGridViewCells/DataGridViewCell");
                foreach (XmlNode node in nodelist)
                {
                    try
                    {
                        XmlNode xname = node.SelectSingleNode("@name");
                        XmlNode xvalue = node.SelectSingleNode("@HeaderText");
                        if (xname != null)
                        {
                            // Duplicate names and nodes without HeaderText are skipped by the
                            // inner catch, as in ReadXMLText.
                            ht.Add(xname.InnerText.ToLowerInvariant(), xvalue.InnerText);
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
                reader.Close();
                return ht;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Same procedure again for the MenuStrip/ToolStripMenuItem nodes of the matching Form,
        /// mapping each lower-cased name attribute to its text attribute. It returns null when the
        /// file is missing or reading fails.
        /// </summary>
        private static Hashtable ReadXMLToolStripText(string frmName, string lang)
        {
            try
            {
                Hashtable ht = new Hashtable();
                XmlReader reader = null;
                if (!File.Exists("Languages/" + lang + ".xml"))
                {
                    return null;
                }

                reader = new XmlTextReader("Languages/" + lang + ".xml") { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                XmlDocument xdom = new XmlDocument();
                xdom.Load(reader);
                XmlNode root = xdom.DocumentElement;

                XmlNodeList nodelist = root.SelectNodes("Form[Name='" + frmName + "']/MenuStrip/ToolStripMenuItem");
                foreach (XmlNode node in nodelist)
                {
                    try
                    {
                        XmlNode xname = node.SelectSingleNode("@name");
                        XmlNode xvalue = node.SelectSingleNode("@text");
                        if (xname != null)
                        {
                            // A duplicate name keeps its first value, and a node without a text
                            // attribute is skipped.
                            ht.Add(xname.InnerText.ToLowerInvariant(), xvalue.InnerText);
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
                reader.Close();
                return ht;
            }
            catch
            {
                return null;
            }
        }
    }
}
