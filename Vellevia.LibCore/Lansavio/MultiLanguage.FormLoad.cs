/*
 * Translates the visible text of a Windows Forms form from one language to another by looking
 * strings up in the static dictionaries LansaVioLanguage.oldlang and LansaVioLanguage.lang.
 * LoadLanguage first fills both dictionaries with copies of the tables for the previous and the
 * target language, then walks the form's top-level controls. Containers go to GetSetSubControls,
 * and grids, list views, menu strips and tool strips go to their own helpers. Text, BtnText, Tag,
 * Btns and TextValue are remapped here. A string is usually translated by finding its key in
 * oldlang by value and then reading that key's value in lang. On success both dictionaries are set
 * to null at the end, so the helpers only see them while this call is running.
 */
namespace Vellevia.LibCore.Lansavio {
    public static partial class MultiLanguage {
        /// <summary>
        /// oldLanguage names the language the form's text is in now. Returns true with an empty
        /// result on success, or right away for the two side-tool forms. On an exception it resets
        /// the language through SetDefaultLanguage and returns false, with the error text in
        /// result.
        /// </summary>
        public static bool LoadLanguage(System.Windows.Forms.Form form, string oldLanguage, out string result) {
            // Holds the target language; both branches fill it from a GetDefaultLanguage call, and
            // every later comparison against oldLanguage uses it.
            string language = "";
            // The edition decides which table family is used. These three package names use
            // Chinese, English and Korean from Language. Every other package uses English, German,
            // French and Spanish from LansaVioLanguage, so a language name outside its family
            // loads no table.
            if (Vellevia.LibCore.CloudModels.ShareMemery.PackageName_VelnoTix.Equals(Vellevia.LibCore.CloudModels.ShareMemery.PackageName) || Vellevia.LibCore.CloudModels.ShareMemery.PackageName_HandylabelsEditor.Equals(Vellevia.LibCore.CloudModels.ShareMemery.PackageName) || Vellevia.LibCore.CloudModels.ShareMemery.PackageName_VelleviaMEditor.Equals(Vellevia.LibCore.CloudModels.ShareMemery.PackageName)) {
                // This calls GetDefaultLanguage on Vellevia.LibCore.MultiLanguage, a different
                // class from this partial class, whose own GetDefaultLanguage is used in the else
                // branch.
                language = Vellevia.LibCore.MultiLanguage.GetDefaultLanguage();
                // oldlang gets a fresh copy of the table, so later lookups read the copy and not
                // the source. A name not listed leaves oldlang with whatever value it already had.
                switch (oldLanguage) {
                    case "Chinese":
                        Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang = new System.Collections.Generic.Dictionary<string, string>(Vellevia.LibCore.CloudModels.Language.Chinese());
                        break;
                    case "English":
                        Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang = new System.Collections.Generic.Dictionary<string, string>(Vellevia.LibCore.CloudModels.Language.English());
                        break;
                    case "Korean":
                        Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang = new System.Collections.Generic.Dictionary<string, string>(Vellevia.LibCore.CloudModels.Language.Korean());
                        break;
                    default:
                        break;
                }
                // The target table goes into lang the same way; a language outside these three
                // leaves lang unchanged.
                switch (language) {
                    case "Chinese":
                        Vellevia.LibCore.CloudModels.LansaVioLanguage.lang = new System.Collections.Generic.Dictionary<string, string>(Vellevia.LibCore.CloudModels.Language.Chinese());
                        break;
                    case "English":
                        Vellevia.LibCore.CloudModels.LansaVioLanguage.lang = new System.Collections.Generic.Dictionary<string, string>(Vellevia.LibCore.CloudModels.Language.English());
                        break;
                    case "Korean":
                        Vellevia.LibCore.CloudModels.LansaVioLanguage.lang = new System.Collections.Generic.Dictionary<string, string>(Vellevia.LibCore.CloudModels.Language.Korean());
                        break;
                    default:
                        break;
                }
            } else {
                // This branch uses this class's own GetDefaultLanguage for the target language.
                language = GetDefaultLanguage();
                switch (oldLanguage) {
                    case "English":
                        Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang = new System.Collections.Generic.Dictionary<string, string>(Vellevia.LibCore.CloudModels.LansaVioLanguage.English());
                        break;
                    case "German":
                        Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang = new System.Collections.Generic.Dictionary<string, string>(Vellevia.LibCore.CloudModels.LansaVioLanguage.German());
                        break;
                    case "French":
                        Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang = new System.Collections.Generic.Dictionary<string, string>(Vellevia.LibCore.CloudModels.LansaVioLanguage.French());
                        break;
                    case "Spanish":
                        Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang = new System.Collections.Generic.Dictionary<string, string>(Vellevia.LibCore.CloudModels.LansaVioLanguage.Spanish());
                        break;
                    default:
                        break;
                }
                // Here lang is chosen from DefaultLanguage, not from the local language read just
                // above, while the comparisons further down still use language.
                switch (DefaultLanguage) {
                    case "English":
                        Vellevia.LibCore.CloudModels.LansaVioLanguage.lang = new System.Collections.Generic.Dictionary<string, string>(Vellevia.LibCore.CloudModels.LansaVioLanguage.English());
                        break;
                    case "German":
                        Vellevia.LibCore.CloudModels.LansaVioLanguage.lang = new System.Collections.Generic.Dictionary<string, string>(Vellevia.LibCore.CloudModels.LansaVioLanguage.German());
                        break;
                    case "French":
                        Vellevia.LibCore.CloudModels.LansaVioLanguage.lang = new System.Collections.Generic.Dictionary<string, string>(Vellevia.LibCore.CloudModels.LansaVioLanguage.French());
                        break;
                    case "Spanish":
                        Vellevia.LibCore.CloudModels.LansaVioLanguage.lang = new System.Collections.Generic.Dictionary<string, string>(Vellevia.LibCore.CloudModels.LansaVioLanguage.Spanish());
                        break;
                    default:
                        break;
                }
            }
            System.Windows.Forms.Control.ControlCollection fromControls = form.Controls;
            // The two side-tool forms are reported as done without touching any control. On this
            // path lang and oldlang keep the tables loaded above, because the clearing at the end
            // is skipped.
            if ((form.Name == "RightSideToolForm") || (form.Name == "LeftSideToolForm")) {
                result = "";
                return true;
            }
            // Any exception raised during the walk lands in the catch below, which resets the
            // language and returns false.
            try {
                // Only direct children are visited here; deeper levels are reached through
                // GetSetSubControls and the other helpers.
                foreach (System.Windows.Forms.Control control in fromControls) {
                    // These two custom types are matched by full type name. After their children
                    // are handled, the chain below still runs for the same control, so its own
                    // text properties are processed as well.
                    if ((control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarLayoutPanel") || (control.GetType().FullName == "VelnoTix.UserControls.PaintDataPaging")) {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    // The comparisons use exact types, so a class derived from Panel or from
                    // another listed type is not matched here unless its full name appears in a
                    // name check below.
                    if (control.GetType() == typeof(System.Windows.Forms.Panel)) {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    } else if (control.GetType() == typeof(System.Windows.Forms.FlowLayoutPanel)) {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    } else if (control.GetType() == typeof(System.Windows.Forms.TableLayoutPanel)) {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    } else if (control.GetType() == typeof(System.Windows.Forms.GroupBox)) {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    } else if (control.GetType() == typeof(System.Windows.Forms.TabControl)) {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    } else if (control.GetType() == typeof(System.Windows.Forms.TabPage)) {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    } else if (control.GetType() == typeof(System.Windows.Forms.DataGridView)) {
                        // Grids, list views, menu strips and tool strips keep their text in header
                        // cells and items rather than in child controls, so each has its own
                        // helper.
                        GetSetHeaderCell((System.Windows.Forms.DataGridView)control, language, oldLanguage);
                    } else if (control.GetType() == typeof(System.Windows.Forms.ListView)) {
                        GetSetListViewItem((System.Windows.Forms.ListView)control, language, oldLanguage);
                    } else if (control.GetType() == typeof(System.Windows.Forms.MenuStrip)) {
                        GetSetMenuStripMenuItem((System.Windows.Forms.MenuStrip)control, language, oldLanguage);
                    } else if (control.GetType() == typeof(System.Windows.Forms.ToolStrip)) {
                        GetSetToolStripMenuItem((System.Windows.Forms.ToolStrip)control, language, oldLanguage);
                    } else if (control.GetType().FullName == "VelnoTix.LansaVio.UserControls.MainFromTop" || control.GetType().FullName == "VelnoTix.LansaVio.UserControls.MainFromMinTop") {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    } else if (control.GetType().FullName == "Vellevia.Forms.LansaVioUI.ControlBase" || control.GetType().FullName == "Vellevia.Forms.LansaVioUI.ShadowPanel" || control.GetType().FullName == "Vellevia.Forms.LansaVioUI.ShadowNoImgPanel") {
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    // This Text step runs for each control, containers included, after any child
                    // handling above.
                    if (control.GetType().GetProperty("Text") != null) {
                        if (!string.IsNullOrEmpty(control.Text)) {
                            // When AccessibleName is set, it is the lookup key for GetContorlText,
                            // whatever text the control shows now.
                            if (control.AccessibleName != null) {
                                // One fixed text is exempt. It is looked up by AccessibleName in
                                // Language.getlang instead; with no such key, FirstOrDefault
                                // returns a default pair whose Value is null, and that null is
                                // assigned.
                                if (control.Text != "  注：目前导出文件最大支持200段，如果超过200段则系统将从起始段开始保存200段内容！") {
                                    control.Text = GetContorlText(control.AccessibleName);
                                } else {
                                    control.Text = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.Language.getlang, item => item.Key.Equals(control.AccessibleName))).Value;
                                }
                            } else {
                                // On a language change the text is reverse-mapped. For example, if
                                // oldlang maps "btnSave" to "Save" and lang maps "btnSave" to
                                // "Speichern", a control showing "Save" becomes "Speichern". If
                                // the key is missing from lang, Text is assigned null.
                                if (oldLanguage != language) {
                                    // If oldlang is null at this point, Where throws and the catch
                                    // takes over. When no value matches, the continue skips the
                                    // rest of this control, including its BtnText and TextValue
                                    // handling.
                                    string old_text = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang, item => item.Value.Equals(control.Text))).Key;
                                    if (old_text == null) continue;
                                    control.Text = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(old_text))).Value;
                                } else {
                                    // When the language is unchanged, the current text itself is
                                    // treated as the key passed to GetContorlText.
                                    control.Text = GetContorlText(control.Text);
                                    if (System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(control.Text))).Value == null) {
                                    } else {
                                    }
                                }
                            }
                        }
                    }
                    // BtnText is handled only for three exact custom types. Because of the
                    // else-if, a control that has BtnText is never checked for TextValue.
                    if (control.GetType().GetProperty("BtnText") != null) {
                        if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.BtnImg)) {
                            Vellevia.Forms.LansaVioUI.BtnImg btnImage = control as Vellevia.Forms.LansaVioUI.BtnImg;
                            // The reverse lookup runs only when the language changed and oldlang
                            // is set. Otherwise the current strings are used directly as keys into
                            // lang.
                            if (language != oldLanguage && Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang != null) {
                                // A null BtnText or Tag is compared as an empty string. Tag is
                                // remapped along with BtnText, so a Tag holding a table string is
                                // translated too.
                                string old_text = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang, item => item.Value.Equals(btnImage.BtnText == null ? "" : btnImage.BtnText))).Key;
                                string tb = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang, item => item.Value.Equals(btnImage.Tag == null ? "" : btnImage.Tag))).Key;
                                // The control is skipped only when neither BtnText nor Tag was
                                // found. If just one matched, only that one is updated.
                                if (old_text == null && tb == null) continue;
                                if (old_text != null) {
                                    btnImage.BtnText = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(old_text))).Value;
                                }
                                if (tb != null) {
                                    btnImage.Tag = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(tb))).Value;
                                }
                            } else {
                                // aaq and aar are the translations of the current BtnText and Tag
                                // used as keys. They only gate the updates below, which repeat the
                                // same lookups.
                                string aaq = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(btnImage.BtnText == null ? "" : btnImage.BtnText))).Value;
                                string aar = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(btnImage.Tag == null ? "" : btnImage.Tag))).Value;
                                if (aaq == null && aar == null) continue;
                                if (aaq != null) {
                                    btnImage.BtnText = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(btnImage.BtnText))).Value;
                                }
                                if (aar != null) {
                                    btnImage.Tag = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(btnImage.Tag))).Value;
                                }
                            }
                        } else if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.BtnExt)) {
                            // BtnExt uses the same pattern, except that BtnText alone decides
                            // whether the control is skipped.
                            Vellevia.Forms.LansaVioUI.BtnExt btnImage = control as Vellevia.Forms.LansaVioUI.BtnExt;
                            if (language != oldLanguage && Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang != null) {
                                string old_text = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang, item => item.Value.Equals(btnImage.BtnText))).Key;
                                if (old_text == null) continue;
                                btnImage.BtnText = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(old_text))).Value;
                                // Unlike BtnImg, Tag here is looked up directly as a key in lang,
                                // even on a language change, and becomes null when that key is
                                // missing.
                                if (btnImage.Tag != null) {
                                    btnImage.Tag = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(btnImage.Tag))).Value;
                                }
                            } else {
                                // With the language unchanged, a BtnText that is not a key in lang
                                // ends the handling of this control, and its Tag is then left as
                                // it is.
                                if (System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(btnImage.BtnText))).Value == null) continue;
                                btnImage.BtnText = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(btnImage.BtnText))).Value;
                                if (btnImage.Tag != null) {
                                    btnImage.Tag = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(btnImage.Tag))).Value;
                                }
                            }
                        } else if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.DropDownBtn)) {
                            // DropDownBtn also carries a Btns array of item captions, which is
                            // translated item by item.
                            Vellevia.Forms.LansaVioUI.DropDownBtn btnImage = control as Vellevia.Forms.LansaVioUI.DropDownBtn;
                            if (language != oldLanguage && Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang != null) {
                                string old_text = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang, item => item.Value.Equals(btnImage.BtnText))).Key;
                                if (old_text == null) continue;
                                btnImage.BtnText = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(old_text))).Value;
                                // The items are reverse-mapped into a new array. It replaces Btns
                                // only when its first entry is non-empty. For example, if "Open"
                                // and "Close" both map, the whole array is replaced; if "Open" has
                                // no entry, the original array is kept even when "Close" mapped.
                                if (btnImage.Btns != null && btnImage.Btns.Length > 0) {
                                    string[] btns = new string[btnImage.Btns.Length];
                                    for (int _i = 0; _i < btnImage.Btns.Length; _i++) {
                                        // old_btn is null for an unknown caption. The lang lookup
                                        // then finds no key equal to null, so that slot stays
                                        // null.
                                        string old_btn = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang, item => item.Value.Equals(btnImage.Btns[_i]))).Key;
                                        btns[_i] = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(old_btn))).Value;
                                    }
                                    if (btns != null) {
                                        if (!string.IsNullOrEmpty(btns[0])) {
                                            btnImage.Btns = btns;
                                        }
                                    }
                                }
                            } else {
                                // With the language unchanged, BtnText must be a key in lang, or
                                // the whole control, Btns included, is left as it is.
                                if (System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(btnImage.BtnText))).Value == null) {
                                    continue;
                                }
                                btnImage.BtnText = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(btnImage.BtnText))).Value;
                                if (btnImage.Btns != null && btnImage.Btns.Length > 0) {
                                    // Each caption is used as a key in lang. An unknown caption
                                    // leaves a null slot, and the same first-entry rule below
                                    // decides whether the array is replaced.
                                    string[] btns = new string[btnImage.Btns.Length];
                                    for (int _i = 0; _i < btnImage.Btns.Length; _i++) {
                                        btns[_i] = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(btnImage.Btns[_i]))).Value;
                                    }
                                    if (btns != null) {
                                        if (!string.IsNullOrEmpty(btns[0])) {
                                            btnImage.Btns = btns;
                                        }
                                    }
                                }
                            }
                        }
                    } else if (control.GetType().GetProperty("TextValue") != null) {
                        // RadioButton keeps its caption in TextValue and follows the same two-way
                        // rule as the buttons: reverse-map on a language change, otherwise look
                        // the value up as a key.
                        if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.RadioButton)) {
                            Vellevia.Forms.LansaVioUI.RadioButton radioBtn = control as Vellevia.Forms.LansaVioUI.RadioButton;
                            if (language != oldLanguage && Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang != null) {
                                string old_text = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang, item => item.Value.Equals(radioBtn.TextValue))).Key;
                                if (old_text == null) continue;
                                radioBtn.TextValue = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(old_text))).Value;
                            } else {
                                if (System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(radioBtn.TextValue))).Value == null) {
                                    continue;
                                }
                                radioBtn.TextValue = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(Vellevia.LibCore.CloudModels.LansaVioLanguage.lang, item => item.Key.Equals(radioBtn.TextValue))).Value;
                            }
                        }
                    }
                }
                // The form caption is always passed through GetContorlText, with AccessibleName
                // preferred as the key over the current caption, whether or not the language
                // changed.
                form.Text = GetContorlText(form.AccessibleName != null ? form.AccessibleName : form.Text);
                result = "";
                // Both tables are dropped after the walk, so the next call rebuilds them from the
                // switches above. GC.Collect then forces a collection after the copies are
                // released.
                Vellevia.LibCore.CloudModels.LansaVioLanguage.lang = null;
                Vellevia.LibCore.CloudModels.LansaVioLanguage.oldlang = null;
                System.GC.Collect();
                return true;
            } catch (System.Exception ex) {
                // The result from SetDefaultLanguage is overwritten on the next line by a fixed
                // prefix and the exception message. lang and oldlang are not cleared on this path.
                SetDefaultLanguage(DefaultLanguage, out result);
                result = "Chinese： " + ex.Message;
                return false;
            }
        }
    }
}
