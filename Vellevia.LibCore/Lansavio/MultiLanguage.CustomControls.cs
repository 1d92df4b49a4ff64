/*
 * Translates UI strings with the shared key/value list GlobalVariable.MultiLanguageList, either
 * returning a string or rewriting a control's text properties in place and returning the same
 * instance. Each method runs a fixed chain of FirstOrDefault lookups that match a string against
 * entry values or keys, and the first hit in a chain decides what is written. When nothing
 * matches, FirstOrDefault yields default(KeyValuePair<string, string>), whose key and value are
 * null, and the checks compare against that. With a null list, every method leaves its input as it
 * was and returns it.
 */
using Vellevia.Forms;
using Vellevia.Forms.LansaVioUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Vellevia.LibCore.Lansavio
{
    public static partial class MultiLanguage
    {
        /// <summary>
        /// Returns a translation of text, or text itself. A text listed among workTypeList values
        /// gets the value of its MultiLanguageList entry even when that value is empty; any other
        /// text falls back to itself when the value is empty. Example: with entry ("A", ""), the
        /// call returns "" if "A" is a workTypeList value, otherwise "A".
        /// </summary>
        public static string MultiLanguageChg(string text)
        {
            if (GlobalVariable.workTypeList != null)
            {
                // Only workTypeList values are matched here; its keys are not consulted.
                var item0 = GlobalVariable.workTypeList.FirstOrDefault(item => item.Value.Equals(text));
                if (!item0.Equals(default(KeyValuePair<string, string>)))
                {
                    if (GlobalVariable.MultiLanguageList != null)
                    {
                        var item1 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(text));
                        if (!item1.Equals(default(KeyValuePair<string, string>)))
                        {
                            return item1.Value;
                        }
                    }
                }
            }

            // This path is also reached when the workTypeList path finds no key entry for text.
            if (GlobalVariable.MultiLanguageList != null)
            {
                var item0 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(text));
                if (!item0.Equals(default(KeyValuePair<string, string>)))
                {
                    if (!item0.Value.Equals(""))
                    {
                        return item0.Value;
                    }
                }
            }
            return text;
        }
        /// <summary>
        /// Maps str[0] back to its key form. If it is some entry's value, that entry's key is
        /// returned; if it is already a key, it is returned as is; otherwise str[0] comes back
        /// unchanged. str must be non-null with at least one element, because str[0] is read even
        /// when the list is null. Example: with entry ("K", "V"), ["V"] and ["K"] both give "K",
        /// and ["Z"] gives "Z".
        /// </summary>
        public static string GetOldText(string[] str)
        {
            if (GlobalVariable.MultiLanguageList != null)
            {
                // When several entries share this value, the first in enumeration order supplies
                // the key.
                var item1 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals(str[0]));
                if (!item1.Equals(default(KeyValuePair<string, string>)))
                {
                    return item1.Key;
                }
                else
                {
                    var item0 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(str[0]));
                    if (!item0.Equals(default(KeyValuePair<string, string>)))
                    {
                        return item0.Key;
                    }
                }

                if (str.Length >= 2)
                {
                    var item2 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(str[0]));
                    if (!item2.Equals(default(KeyValuePair<string, string>)))
                    {
                        if (!item2.Value.Equals(""))
                        {
                            return item2.Value;
                        }
                    }

                    var item3 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(str[0]));
                    if (!item3.Equals(default(KeyValuePair<string, string>)))
                    {
                        return item3.Key;
                    }
                }
            }
            return str[0];
        }

        /// <summary>
        /// Returns the key form of the button's TipText by the same rule as GetOldText. A
        /// value-side match gives the entry's key, a key-side match gives the text back, and
        /// anything else is returned unchanged; the button itself is not modified.
        /// </summary>
        public static string GetTipText(FlatButton flatButton)
        {
            if (GlobalVariable.MultiLanguageList != null)
            {
                var item1 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals(flatButton.TipText));
                if (!item1.Equals(default(KeyValuePair<string, string>)))
                {
                    return item1.Key;
                }
                else
                {
                    var item0 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(flatButton.TipText));
                    if (!item0.Equals(default(KeyValuePair<string, string>)))
                    {
                        return item0.Key;
                    }

                    var item2 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(flatButton.TipText));
                    if (!item2.Equals(default(KeyValuePair<string, string>)))
                    {
                        if (!item2.Value.Equals(""))
                        {
                            return item2.Value;
                        }
                        return item2.Key;
                    }
                }
            }
            return flatButton.TipText;
        }

        /// <summary>
        /// 多语言
        /// </summary>
        public static BtnExt MultiLanguageChg(BtnExt btnImage)
        {
            // Updates BtnText in place through a chain. If BtnText already equals some value, it
            // keeps that value; otherwise a Tag equal to a value sets BtnText to that entry's key;
            // otherwise a BtnText or a Tag equal to a key sets BtnText to that key's value. A null
            // BtnText or Tag is compared as an empty string.
            if (GlobalVariable.MultiLanguageList != null)
            {
                var item1 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals((btnImage.BtnText == null ? "" : btnImage.BtnText)));
                if (!item1.Equals(default(KeyValuePair<string, string>)))
                {
                    btnImage.BtnText = item1.Value;
                }
                else
                {
                    // Example: with entry ("K", "V"), BtnText "x" and Tag "V", BtnText becomes
                    // "K".
                    var item0 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals((btnImage.Tag == null ? "" : btnImage.Tag)));
                    if (!item0.Equals(default(KeyValuePair<string, string>)))
                    {
                        btnImage.BtnText = item0.Key;
                    }
                    else
                    {
                        var item2 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(btnImage.BtnText == null ? "" : btnImage.BtnText));
                        if (!item2.Equals(default(KeyValuePair<string, string>)))
                        {
                            btnImage.BtnText = item2.Value;
                        }
                        else
                        {
                            var item3 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(btnImage.Tag == null ? "" : btnImage.Tag));
                            if (!item3.Equals(default(KeyValuePair<string, string>)))
                            {
                                btnImage.BtnText = item3.Value;
                            }
                        }
                    }
                    // Drop-down entries are handled only on this branch, that is, when BtnText was
                    // not found on the value side. An entry that is a value stays, one that is a
                    // key becomes its value, and any other is kept, so the rebuilt array keeps the
                    // original count and order.
                    if (btnImage is DropDownBtn)
                    {
                        List<string> listItmeStr = new List<string>();
                        foreach (var ss in ((DropDownBtn)btnImage).Btns)
                        {
                            var item4 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals(ss));
                            if (!item4.Equals(default(KeyValuePair<string, string>)))
                            {
                                listItmeStr.Add(item4.Value);
                                continue;
                            }
                            var item5 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(ss));
                            if (!item5.Equals(default(KeyValuePair<string, string>)))
                            {
                                listItmeStr.Add(item5.Value);
                                continue;
                            }
                            listItmeStr.Add(ss);
                        }
                        ((DropDownBtn)btnImage).Btns = listItmeStr.ToArray();
                    }
                }
            }

            return btnImage;
        }


        /// <summary>
        /// 根据控件内容显示旧翻译
        /// </summary>
        public static MainBtnImg MultiLanguageChg(MainBtnImg btnImage)
        {
            // Unlike the BtnExt overload, a Tag found on the value side rewrites Tag to the
            // entry's key and leaves BtnText alone. Later steps set BtnText from a key matching
            // Tag, then from a key matching BtnText. Example: with entry ("K", "V"), BtnText "x"
            // and Tag "V", one call makes Tag "K"; a second call then matches "K" as a key and
            // sets BtnText to "V".
            if (GlobalVariable.MultiLanguageList != null)
            {
                var item1 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals((btnImage.BtnText == null ? "" : btnImage.BtnText)));
                if (!item1.Equals(default(KeyValuePair<string, string>)))
                {
                    btnImage.BtnText = item1.Value;
                }
                else
                {
                    var item0 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals((btnImage.Tag == null ? "" : btnImage.Tag)));
                    if (!item0.Equals(default(KeyValuePair<string, string>)))
                    {
                        btnImage.Tag = item0.Key;
                    }
                    else
                    {
                        // Tag has no null guard here; a null Tag simply matches no key.
                        var item2 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(btnImage.Tag));
                        if (!item2.Equals(default(KeyValuePair<string, string>)))
                        {
                            btnImage.BtnText = item2.Value;
                        }
                        else
                        {
                            var item3 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(btnImage.BtnText == null ? "" : btnImage.BtnText));
                            if (!item3.Equals(default(KeyValuePair<string, string>)))
                            {
                                btnImage.BtnText = item3.Value;
                            }
                            else
                            {
                                var item4 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(btnImage.Tag == null ? "" : btnImage.Tag));
                                if (!item4.Equals(default(KeyValuePair<string, string>)))
                                {
                                    btnImage.BtnText = item4.Value;
                                }
                            }
                        }
                    }
                }
            }
            return btnImage;
        }

        /// <summary>
        /// 根据控件Tag显示翻译
        /// </summary>
        public static TextBoxExSearch MultiLanguageChg(TextBoxExSearch textBox)
        {
            // Text that already equals a value is kept. A Tag equal to a value sets both Tag and
            // Text to the entry's key. Otherwise a key matching Text, and then a key matching Tag,
            // sets Text to that key's value.
            if (GlobalVariable.MultiLanguageList != null)
            {
                var item1 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals((textBox.Text == null ? "" : textBox.Text)));
                if (!item1.Equals(default(KeyValuePair<string, string>)))
                {
                    textBox.Text = item1.Value;
                }
                else
                {
                    var item0 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals((textBox.Tag == null ? "" : textBox.Tag)));
                    if (!item0.Equals(default(KeyValuePair<string, string>)))
                    {
                        textBox.Tag = item0.Key;
                        textBox.Text = item0.Key;
                    }
                    else
                    {
                        // Text is compared without the null-to-empty guard used above, so a null
                        // Text matches no key.
                        var item2 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(textBox.Text));
                        if (!item2.Equals(default(KeyValuePair<string, string>)))
                        {
                            textBox.Text = item2.Value;
                        }
                        else
                        {
                            var item3 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(textBox.Tag == null ? "" : textBox.Tag));
                            if (!item3.Equals(default(KeyValuePair<string, string>)))
                            {
                                textBox.Text = item3.Value;
                            }
                        }
                    }
                }
            }
            return textBox;
        }

        /// <summary>
        /// 根据控件内容显示旧翻译
        /// </summary>
        public static TextBoxEx MultiLanguageChg(TextBoxEx textBox)
        {
            // Text that already equals a value is kept. A PromptText on the value side is
            // rewritten to its key and Text is untouched. A key equal to PromptText, or else one
            // equal to Text, puts that key's value into Text, not into PromptText.
            if (GlobalVariable.MultiLanguageList != null)
            {
                var item1 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals((textBox.Text == null ? "" : textBox.Text)));
                if (!item1.Equals(default(KeyValuePair<string, string>)))
                {
                    textBox.Text = item1.Value;
                }
                else
                {
                    // Example: with entry ("K", "V") and PromptText "V", one call turns PromptText
                    // into "K"; the next call finds "K" as a key and writes "V" into Text.
                    var item0 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals((textBox.PromptText == null ? "" : textBox.PromptText)));
                    if (!item0.Equals(default(KeyValuePair<string, string>)))
                    {
                        textBox.PromptText = item0.Key;
                    }
                    else
                    {
                        var item2 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(textBox.PromptText));
                        if (!item2.Equals(default(KeyValuePair<string, string>)))
                        {
                            textBox.Text = item2.Value;
                        }
                        else
                        {
                            var item3 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals((textBox.Text == null ? "" : textBox.Text)));
                            if (!item3.Equals(default(KeyValuePair<string, string>)))
                            {
                                textBox.Text = item3.Value;
                            }
                            else
                            {
                                var item4 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals((textBox.PromptText == null ? "" : textBox.PromptText)));
                                if (!item4.Equals(default(KeyValuePair<string, string>)))
                                {
                                    textBox.Text = item4.Value;
                                }
                            }
                        }
                    }
                }
            }
            return textBox;
        }

        /// <summary>
        /// TextContent switches sides on each call: a value is replaced by its key, otherwise a key
        /// is replaced by its value. Example: with entry ("K", "V"), "V" becomes "K", and a further
        /// call turns it back into "V". A string that is a value of one entry and a key of another
        /// is always treated as a value.
        /// </summary>
        public static LableRotate MultiLanguageChg(LableRotate textBox)
        {
            if (GlobalVariable.MultiLanguageList != null)
            {
                var item1 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals((textBox.TextContent == null ? "" : textBox.TextContent)));
                if (!item1.Equals(default(KeyValuePair<string, string>)))
                {
                    textBox.TextContent = item1.Key;
                }
                else
                {
                    var item2 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals((textBox.TextContent == null ? "" : textBox.TextContent)));
                    if (!item2.Equals(default(KeyValuePair<string, string>)))
                    {
                        textBox.TextContent = item2.Value;
                    }
                }
            }
            return textBox;
        }



        /// <summary>
        /// Reads TextValue and writes Text, and this method leaves TextValue unchanged, so repeated
        /// calls give the same Text. A TextValue equal to some value is copied into Text as is; one
        /// equal to a key puts that key's value into Text; with no match, Text is left alone.
        /// </summary>
        public static Vellevia.Forms.LansaVioUI.RadioButton MultiLanguageChg(Vellevia.Forms.LansaVioUI.RadioButton radioBtn)
        {
            if (GlobalVariable.MultiLanguageList != null)
            {
                var item1 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals(radioBtn.TextValue));
                if (!item1.Equals(default(KeyValuePair<string, string>)))
                {
                    radioBtn.Text = item1.Value;
                }
                else
                {
                    var item2 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(radioBtn.TextValue));
                    if (!item2.Equals(default(KeyValuePair<string, string>)))
                    {
                        radioBtn.Text = item2.Value;
                    }
                    else
                    {
                        var item3 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(radioBtn.TextValue));
                        if (!item3.Equals(default(KeyValuePair<string, string>)))
                        {
                            radioBtn.Text = item3.Value;
                        }
                    }
                }
            }
            return radioBtn;
        }

        /// <summary>
        /// 根据控件Tag显示翻译
        /// </summary>
        public static BtnImageTxt MultiLanguageChg(BtnImageTxt btnImage)
        {
            // Works on btnText and Tag. A btnText already on the value side is kept; a Tag on the
            // value side becomes the entry's key and btnText is untouched; otherwise a key equal
            // to btnText, and then one equal to Tag, supplies the new btnText.
            if (GlobalVariable.MultiLanguageList != null)
            {
                var item1 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals((btnImage.btnText == null ? "" : btnImage.btnText)));
                if (!item1.Equals(default(KeyValuePair<string, string>)))
                {
                    btnImage.btnText = item1.Value;
                }
                else
                {
                    var item0 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals((btnImage.Tag == null ? "" : btnImage.Tag)));
                    if (!item0.Equals(default(KeyValuePair<string, string>)))
                    {
                        btnImage.Tag = item0.Key;
                    }
                    else
                    {
                        var item2 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(btnImage.btnText));
                        if (!item2.Equals(default(KeyValuePair<string, string>)))
                        {
                            btnImage.btnText = item2.Value;
                        }
                        else
                        {
                            var item3 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(btnImage.Tag));
                            if (!item3.Equals(default(KeyValuePair<string, string>)))
                            {
                                btnImage.btnText = item3.Value;
                            }
                            else
                            {
                                // This step can only match when btnText is null, because it is
                                // then compared as an empty string; an entry whose key is empty
                                // then supplies the text.
                                var item4 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(btnImage.btnText == null ? "" : btnImage.btnText));
                                if (!item4.Equals(default(KeyValuePair<string, string>)))
                                {
                                    btnImage.btnText = item4.Value;
                                }
                            }

                        }
                    }
                }
            }
            return btnImage;
        }

        /// <summary>
        /// Assigns into steps.Steps[i] element by element and returns the same object, and it runs
        /// only when the list has at least one entry. A step already equal to a value is kept, a
        /// step equal to a key becomes its value, and any other step is left as it was.
        /// </summary>
        public static Setp MultiLanguageChg(Setp steps)
        {
            if (GlobalVariable.MultiLanguageList != null&& GlobalVariable.MultiLanguageList.Count>0)
            {
                for (int i = 0; i < steps.Steps.Length; i++)
                {
                    var item1 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals(steps.Steps[i]));
                    if (!item1.Equals(default(KeyValuePair<string, string>)))
                    {
                        steps.Steps[i] = item1.Value;
                        continue;
                    }
                    var item0 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(steps.Steps[i]));
                    if (!item0.Equals(default(KeyValuePair<string, string>)))
                    {
                        steps.Steps[i] = item0.Value;
                        continue;
                    }
                    var item2 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(steps.Steps[i]));
                    if (!item2.Equals(default(KeyValuePair<string, string>)))
                    {
                        steps.Steps[i] = item2.Value;
                    }
                }
            }
            return steps;
        }

        /// <summary>
        /// Translates the Text of each entry in DropDownItems, which holds the item's direct
        /// children only; nested submenus and the item's own Text are not touched. A Text already
        /// equal to a value stays, and one equal to a key becomes its value.
        /// </summary>
        public static System.Windows.Forms.ToolStripMenuItem MultiLanguageChg(System.Windows.Forms.ToolStripMenuItem menuStrip)
        {
            if (GlobalVariable.MultiLanguageList != null)
            {
                for (int i = 0; i < menuStrip.DropDownItems.Count; i++)
                {
                    var item1 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals(menuStrip.DropDownItems[i].Text));
                    if (!item1.Equals(default(KeyValuePair<string, string>)))
                    {
                        menuStrip.DropDownItems[i].Text = item1.Value;
                        continue;
                    }
                    var item0 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(menuStrip.DropDownItems[i].Text));
                    if (!item0.Equals(default(KeyValuePair<string, string>)))
                    {
                        menuStrip.DropDownItems[i].Text = item0.Value;
                        continue;
                    }
                    var item2 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(menuStrip.DropDownItems[i].Text));
                    if (!item2.Equals(default(KeyValuePair<string, string>)))
                    {
                        menuStrip.DropDownItems[i].Text = item2.Value;
                    }
                }
            }
            return menuStrip;
        }

        /// <summary>
        /// Unlike most overloads, which write values, every hit here leaves both the item's Text
        /// and its ToolTipText on the key side. For each top-level item, a ToolTipText equal to a
        /// value sets both to the entry's key; a Text equal to a key is copied into ToolTipText; a
        /// ToolTipText equal to a key is copied into Text. Example: with entry ("K", "V"), an item
        /// whose tooltip is "V" ends with Text and ToolTipText both "K".
        /// </summary>
        public static System.Windows.Forms.ToolStrip MultiLanguageChg(System.Windows.Forms.ToolStrip menuStrip)
        {
            if (GlobalVariable.MultiLanguageList != null)
            {
                for (int i = 0; i < menuStrip.Items.Count; i++)
                {
                    var item1 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Value.Equals(menuStrip.Items[i].ToolTipText));
                    if (!item1.Equals(default(KeyValuePair<string, string>)))
                    {
                        menuStrip.Items[i].Text = item1.Key;
                        menuStrip.Items[i].ToolTipText = item1.Key;
                        continue;
                    }
                    var item0 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(menuStrip.Items[i].Text));
                    if (!item0.Equals(default(KeyValuePair<string, string>)))
                    {
                        // Text already equals this key, so only ToolTipText needs setting.
                        menuStrip.Items[i].ToolTipText = item0.Key;
                        continue;
                    }
                    var item2 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(menuStrip.Items[i].Text));
                    if (!item2.Equals(default(KeyValuePair<string, string>)))
                    {
                        menuStrip.Items[i].Text = item2.Key;
                        menuStrip.Items[i].ToolTipText = item2.Key;
                        continue;
                    }
                    var item3 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(menuStrip.Items[i].ToolTipText));
                    if (!item3.Equals(default(KeyValuePair<string, string>)))
                    {
                        menuStrip.Items[i].Text = item3.Key;
                        menuStrip.Items[i].ToolTipText = item3.Key;
                        continue;
                    }
                    var item4 = GlobalVariable.MultiLanguageList.FirstOrDefault(item => item.Key.Equals(menuStrip.Items[i].ToolTipText));
                    if (!item4.Equals(default(KeyValuePair<string, string>)))
                    {
                        menuStrip.Items[i].Text = item4.Key;
                    }
                }
            }
            return menuStrip;
        }
    }
}
