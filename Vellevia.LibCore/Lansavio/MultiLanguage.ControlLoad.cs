/*
 * Retranslates the text shown by Windows Forms controls when the interface language changes.
 * LoadControlLanguage fills two shared dictionaries on LansaVioLanguage: oldlang for the language
 * being left and lang for the current default. It then walks a form's direct children, handing
 * containers, grids, list views and strips to helper methods and rewriting each child's own text.
 * A text is translated in one of two ways: through GetContorlText on an AccessibleName key, or by
 * finding the key whose old-language value equals the shown text and reading that key in lang.
 * GetSetUserControls reads the same dictionaries for one control collection, translating a text
 * without its trailing colon or "(&x)" mnemonic and then re-attaching that suffix.
 */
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
        /// Translates the visible text of the direct children of form from oldLanguage into the
        /// current language. Returns true with an empty result on success. Returns false with the
        /// exception message after restoring the default language. Each lookup works in two steps.
        /// LansaVioLanguage.oldlang maps a key to its text in the old language, so it is searched
        /// by value to recover the key. That key is then looked up in LansaVioLanguage.lang for the
        /// new text. For example, old text "Save" gives key K, and lang[K] gives "Speichern".
        /// </summary>
        public static bool LoadControlLanguage(Control form, string oldLanguage, out string result)
        {
            // language is compared with oldLanguage in every per-control branch. Equal values mean
            // the shown text is used directly as a key of lang; different values mean the text is
            // first reverse-looked-up in oldlang. The value is also passed to every helper.
            var language = GetDefaultLanguage();
            // A name other than these four leaves oldlang unchanged; if it is null, the checks
            // below take the same-language path. Each case builds a new Dictionary from the table,
            // so oldlang is a separate dictionary from the one the table method returned.
            switch (oldLanguage)
            {
                case "English":
                    LansaVioLanguage.oldlang = new Dictionary<string, string>(LansaVioLanguage.English());
                    break;
                case "German":
                    LansaVioLanguage.oldlang = new Dictionary<string, string>(LansaVioLanguage.German());
                    break;
                case "French":
                    LansaVioLanguage.oldlang = new Dictionary<string, string>(LansaVioLanguage.French());
                    break;
                case "Spanish":
                    LansaVioLanguage.oldlang = new Dictionary<string, string>(LansaVioLanguage.Spanish());
                    break;
            }

            // lang is picked by DefaultLanguage rather than by the local language value, and an
            // unmatched name also leaves it unchanged. Every translated value below is read from
            // lang.
            switch (DefaultLanguage)
            {
                case "English":
                    LansaVioLanguage.lang = new Dictionary<string, string>(LansaVioLanguage.English());
                    break;
                case "German":
                    LansaVioLanguage.lang = new Dictionary<string, string>(LansaVioLanguage.German());
                    break;
                case "French":
                    LansaVioLanguage.lang = new Dictionary<string, string>(LansaVioLanguage.French());
                    break;
                case "Spanish":
                    LansaVioLanguage.lang = new Dictionary<string, string>(LansaVioLanguage.Spanish());
                    break;
            }

            var collection = form.Controls;
            // The two side tool forms are reported as success without any translation. This return
            // runs after both dictionaries are loaded and before the step that sets them to null.
            if (form.Name == "RightSideToolForm" || form.Name == "LeftSideToolForm")
            {
                result = string.Empty;
                return true;
            }
            try
            {
                // Only the form's direct children are walked here; deeper controls are reached
                // through the helpers, which receive a child's Controls collection.
                foreach (Control control in collection)
                {
                    // This test is a separate if rather than part of the chain below, so a
                    // matching control is still tested against the chain and still has its own
                    // text handled afterwards.
                    if (control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarLayoutPanel"
                        || control.GetType().FullName == "VelnoTix.UserControls.PaintDataPaging")
                    {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }

                    // Each test compares the exact runtime type, so a class derived from Panel,
                    // GroupBox and the like matches none of these branches, and only its own text
                    // is handled below.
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
                        // Grids, list views and strips keep their text in headers or items rather
                        // than in child controls, so each goes to its own helper.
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
                    else if (control.GetType().FullName=="Vellevia.Forms.LansaVioUI.ControlBase" ||
                             control.GetType().FullName=="Vellevia.Forms.LansaVioUI.ShadowPanel"||
                             control.GetType().FullName=="Vellevia.Forms.LansaVioUI.ShadowNoImgPanel")
                    {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }

                   

                    // Every Control exposes a Text property, so in effect this tests whether the
                    // text is non-empty, and the BtnText branch is reached only when Text is null
                    // or empty. Containers handled above also pass through here for their own
                    // caption.
                    if (control.GetType().GetProperty("Text") != null && !string.IsNullOrEmpty(control.Text))
                    {
                        if (control.AccessibleName != null)
                        {
                            // AccessibleName acts as the translation key. For this one literal
                            // text, the value is read from Language.getlang by that key instead of
                            // through GetContorlText.
                            if(control.Text!= "  注：目前导出文件最大支持200段，如果超过200段则系统将从起始段开始保存200段内容！")
                                control.Text = GetContorlText(control.AccessibleName);
                            else
                                control.Text = Language.getlang.Where(item => item.Key.Equals(control.AccessibleName)).FirstOrDefault().Value;
                        }
                        else
                        {
                            // Different languages: reverse-look up the current text in oldlang to
                            // get the key. Same language, or no oldlang loaded: treat the current
                            // text itself as the key.
                            if (oldLanguage != language && LansaVioLanguage.oldlang != null)
                            {
                                // When nothing matches, FirstOrDefault returns a default pair
                                // whose Key is null, so a text that is not an old-language value
                                // skips the control. If oldlang finds key K but lang lacks K, null
                                // is assigned to Text.
                                string? old_text = LansaVioLanguage.oldlang.Where(item => item.Value.Equals(control.Text))
                                    .FirstOrDefault().Key;
                                if (old_text is null)
                                    continue;

                                control.Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text))
                                    .FirstOrDefault().Value;
                            }
                            else
                            {
                                // Same-language path: the current text is used as a key of lang,
                                // and the text changes only when that key has a value. Text with
                                // no matching key stays as it is.
                                if (LansaVioLanguage.lang.Where(item => item.Key.Equals(control.Text))
                                        .FirstOrDefault().Value != null)
                                    control.Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(control.Text))
                                        .FirstOrDefault().Value;
                            }
                        }
                    }
                    else if (control.GetType().GetProperty("BtnText") != null)
                    {
                        // Both button types keep their caption in BtnText and may hold a second
                        // translatable string in Tag; each type is matched by exact type.
                        if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.BtnImg))
                        {
                            var btnImage = control as Vellevia.Forms.LansaVioUI.BtnImg;
                            if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                            {
                                // BtnText and Tag are both reverse-looked-up in oldlang, with a
                                // null value matched as the empty string. Tag matches only when it
                                // is a string equal to an entry's value, because
                                // string.Equals(object) returns false for any non-string.
                                string? old_text = LansaVioLanguage.oldlang
                                    .Where(item => item.Value.Equals(btnImage.BtnText == null ? "" : btnImage.BtnText))
                                    .FirstOrDefault().Key;
                                
                                string? old_key= LansaVioLanguage.oldlang
                                     .Where(item => item.Value.Equals(btnImage.Tag == null ? "" : btnImage.Tag))
                                     .FirstOrDefault().Key;
                                // The button is skipped only when neither value is found; each key
                                // that is found is translated on its own below.
                                if (old_text is null && old_key is null)
                                    continue;

                                if (old_text is not null)
                                {
                                    btnImage.BtnText= LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text))
                                        .FirstOrDefault().Value;
                                }

                                if (old_key is not null)
                                {
                                    btnImage.Tag = LansaVioLanguage.lang.Where(item => item.Key.Equals(old_key))
                                        .FirstOrDefault().Value;
                                }
                            }
                            else
                            {
                                // Same-language path: BtnText and Tag are used directly as keys of
                                // lang, so old_text and tg already hold translated values, not
                                // keys.
                                string? old_text = LansaVioLanguage.lang
                                    .Where(item => item.Key.Equals(btnImage.BtnText == null ? "" : btnImage.BtnText))
                                    .FirstOrDefault().Value;

                                string? tg = LansaVioLanguage.lang
                                    .Where(item => item.Key.Equals(btnImage.Tag == null ? "" : btnImage.Tag))
                                    .FirstOrDefault().Value;
                                if (old_text is null && tg is null)
                                    continue;

                                if (old_text is not null)
                                {
                                    btnImage.BtnText= old_text;
                                }

                                if (tg is not null)
                                {
                                    // Tag is looked up again by its current value, which gives the
                                    // same value as tg.
                                    btnImage.Tag = LansaVioLanguage.lang.Where(item => item.Key.Equals(btnImage.Tag))
                                        .FirstOrDefault().Value;
                                }
                            }
                           
                        }
                        else if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.BtnExt))
                        {
                            // Unlike BtnImg, only BtnText is reverse-looked-up here. A non-null
                            // Tag is looked up directly as a key of lang in both branches, so a
                            // Tag without a matching key becomes null.
                            var btnImage = control as Vellevia.Forms.LansaVioUI.BtnExt;
                            if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                            {
                                // A null BtnText equals no value, so the button is skipped and its
                                // Tag is left unchanged.
                                string? old_text = LansaVioLanguage.oldlang.Where(item => item.Value.Equals(btnImage.BtnText)).FirstOrDefault().Key;
                                if (old_text is null)
                                    continue;

                                btnImage.BtnText= LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault().Value;
                                if (btnImage.Tag != null)
                                {
                                    btnImage.Tag = LansaVioLanguage.lang.Where(item => item.Key.Equals(btnImage.Tag)).FirstOrDefault().Value;;
                                }
                            }
                            else
                            {
                                // When BtnText is not a key of lang, the button is skipped, so its
                                // Tag is also left unchanged.
                                if (LansaVioLanguage.lang.Where(item => item.Key.Equals(btnImage.BtnText)).FirstOrDefault().Value == null)
                                    continue;

                                btnImage.BtnText= LansaVioLanguage.lang.Where(item => item.Key.Equals(btnImage.BtnText)).FirstOrDefault().Value;
                                if (btnImage.Tag != null)
                                {
                                    btnImage.Tag = LansaVioLanguage.lang.Where(item => item.Key.Equals(btnImage.Tag)).FirstOrDefault().Value;;
                                }
                            }
                        }
                    }
                }

                // The form's own caption goes through GetContorlText, keyed by AccessibleName when
                // set and by the current caption otherwise. It is reached only when every child
                // was handled without an exception.
                form.Text = GetContorlText(form.AccessibleName == null ? form.Text : form.AccessibleName);
                result = string.Empty;

                // Both dictionaries are set to null only on this success path, so any later reader
                // sees null until the next load. GC.Collect then forces a collection.
                LansaVioLanguage.lang = null;
                LansaVioLanguage.oldlang=  null;
                GC.Collect();
                return true;
            }
            catch (Exception ex)
            {
                // SetDefaultLanguage writes into result, but the next line overwrites it, so the
                // caller gets only the prefixed exception message.
                SetDefaultLanguage(DefaultLanguage, out result);
                result = "Chinese： " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Handles one control collection: containers go to GetSetSubControls, grids, list views
        /// and strips go to their helpers, and any other control has its Text translated here.
        /// Containers do not get their own caption translated, because the text handling sits in
        /// the final else. Panel and ShadowPanel share one branch, and FlowLayoutPanel is matched
        /// by full name, which with GetType still means the exact type.
        /// </summary>
        private static void GetSetUserControls(Control.ControlCollection control,string language,string oldLanguage)
        {
                foreach (Control _control in control)
                {
                    if (_control.GetType() == typeof(Panel) || _control.GetType().FullName == "Vellevia.Forms.LansaVioUI.ShadowPanel")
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
                    else if(_control.GetType().FullName == "System.Windows.Forms.FlowLayoutPanel")
                    {
                        GetSetSubControls(_control.Controls, language, oldLanguage);
                    }
                    else
                    {
                        // str holds a split text: str[0] is the part to translate and str[1] the
                        // suffix to re-attach. It is declared inside the loop, so it starts as
                        // null for each control and stays null when no suffix rule applies.
                        string[] str = null;
                        {
                            if (_control.AccessibleName!=null)
                            {
                                
                                // A full-width colon anywhere in AccessibleName splits it, so
                                // str[0] is the part before the first colon. str[1] is then
                                // overwritten with the colon itself. Example: "Name：" splits into
                                // "Name" and "", giving GetContorlText("Name") + "：". Because the
                                // colon is present, the split always yields at least two parts, so
                                // str[1] exists.
                                if (_control.AccessibleName.LastIndexOf("：") >= 0)
                                {
                                    str = _control.AccessibleName.Split('：').ToArray();
                                    str[1]="：";
                                }
                                else if (_control.AccessibleName.LastIndexOf(":") >= 0 &&  _control.Text.LastIndexOf(":")==_control.Text.Length-1)
                                {
                                    // The ASCII-colon rule needs a colon somewhere in
                                    // AccessibleName and a shown Text that ends with a colon. The
                                    // key is again the part of AccessibleName before its first
                                    // colon.
                                    str = _control.AccessibleName.Split(':').ToArray();
                                    str[1]=":";
                                }

                                // With no colon rule matched, the whole AccessibleName is the key.
                                // The continue skips the text-based rules below, which apply only
                                // to controls without an AccessibleName.
                                _control.Text = str != null ? GetContorlText(str[0])+str[1] : GetContorlText(_control.AccessibleName);
                                continue;
                            }
                            else
                            {
                                // "(&" marks a mnemonic suffix. Example: "Open(&O)" splits on '('
                                // into "Open" and "&O)"; only "Open" is translated, and "(" +
                                // "&O)" is appended back. Only str[0] and str[1] are used
                                // afterwards.
                                if (_control.Text.Contains("(&"))
                                {
                                    str =_control.Text.Split('(').ToArray();
                                }
                                if (str != null)
                                {
                                    if (language != oldLanguage)
                                    {
                                        // Different languages: the bare text is found as a value
                                        // of oldlang to get its key. A missing key skips the
                                        // control and leaves its text unchanged.
                                        string? old_text = LansaVioLanguage.oldlang.Where(item => item.Value.Equals(str[0])).FirstOrDefault().Key;
                                        if (old_text is null)
                                            continue;

                                        _control.Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text)).FirstOrDefault()
                                            .Value + "(" + str[1];
                                    }
                                    else
                                    {
                                        // Same language: the bare text is itself the key of lang,
                                        // and text without a matching key is left unchanged.
                                        if (LansaVioLanguage.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault().Value == null)
                                            continue;

                                        _control.Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(str[0])).FirstOrDefault()
                                            .Value + "(" + str[1];
                                    }

                                    // Mnemonic text never reaches the colon rules below.
                                    continue;
                                }
                                else
                                {
                                    // Colon rules on the shown text: a full-width colon qualifies
                                    // anywhere, an ASCII colon only as the last character.
                                    // Example: "Name:" splits into "Name" and "", str[1] becomes
                                    // ":", and the result is lang's value for "Name" followed by
                                    // ":".
                                    if (_control.Text.LastIndexOf("：") >= 0)
                                    {
                                        str = _control.Text.Split('：').ToArray();
                                        str[1]="：";
                                    }
                                    else if (_control.Text.LastIndexOf(":") >= 0 &&  _control.Text.LastIndexOf(":")==_control.Text.Length-1)
                                    {
                                        str = _control.Text.Split(':').ToArray();
                                        str[1]=":";
                                    }

                                    if (str != null)
                                    {
                                        if (language != oldLanguage)
                                        {
                                            string? old_text = LansaVioLanguage.oldlang
                                                .Where(item => item.Value.Equals(str[0])).FirstOrDefault().Key;
                                            if (old_text is null)
                                                continue;

                                            // In C#, concatenating a null value gives just the
                                            // suffix, so if lang lacks old_text the control's text
                                            // becomes the bare colon.
                                            _control.Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text))
                                                .FirstOrDefault().Value + str[1];
                                        }
                                        else
                                        {
                                            if (LansaVioLanguage.lang.Where(item => item.Key.Equals(str[0]))
                                                    .FirstOrDefault().Value == null)
                                                continue;

                                            _control.Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(str[0]))
                                                .FirstOrDefault().Value + str[1];
                                        }
                                    }
                                    else
                                    {
                                        // No suffix: the whole text is translated, by reverse
                                        // lookup through oldlang when the languages differ and as
                                        // a direct key of lang otherwise.
                                        if (language != oldLanguage)
                                        {
                                            string? old_text = LansaVioLanguage.oldlang
                                                .Where(item => item.Value.Equals(_control.Text))
                                                .FirstOrDefault().Key;
                                            if (old_text is null)
                                                continue;

                                            _control.Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(old_text))
                                                .FirstOrDefault().Value;
                                        }
                                        else
                                        {
                                            if (LansaVioLanguage.lang.Where(item => item.Key.Equals(_control.Text))
                                                    .FirstOrDefault().Value == null)
                                                continue;

                                            _control.Text = LansaVioLanguage.lang.Where(item => item.Key.Equals(_control.Text))
                                                .FirstOrDefault().Value;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
        }
    }
}
