/*
 * Rewrites the visible captions of a Windows Forms control tree when the interface language
 * changes, using the static dictionaries LansaVioLanguage.lang and LansaVioLanguage.oldlang, which
 * must be filled before the walk starts. GetSetSubControls takes one control collection, recurses
 * into plain and named custom containers, and hands grids, list views, menus and tool strips to
 * separate helpers. Each control then passes through the first caption branch whose property it
 * exposes (Text, TipText, BtnText, Steps, TextValue, btnText or PromptText), followed by one list
 * step for Source, TextContent or DataSource. Where Text is non-empty or TipText exists, an
 * AccessibleName is translated through GetContorlText; other text is matched by substring against
 * dictionary values or keys.
 */
using Vellevia.LibCore.CloudModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Vellevia.LibCore.Lansavio
{
    public static partial class MultiLanguage
    {
        /// <summary>
        /// Walks one level of a control collection and rewrites every visible caption from the
        /// old-language table to the new one. Containers recurse into their children, grids, lists,
        /// menus and tool strips go to their own helpers, and named custom groups go to
        /// GetSetUserControls. `language` and `oldLanguage` only select between two lookup paths.
        /// When they differ, text is matched against the values of LansaVioLanguage.oldlang to
        /// find a key, and that key is then looked up in LansaVioLanguage.lang. When they are
        /// equal, text is matched directly against lang.
        /// </summary>
        private static void GetSetSubControls(Control.ControlCollection controls, string language, string oldLanguage)
        {

            // Any exception stops the whole walk at the first failing control, so later siblings
            // and the caller's remaining controls are left in the old language. It is rethrown as
            // a plain Exception with only the message, which drops the original type and stack
            // trace.
            try
            {
                // Each container branch below only dispatches on the exact runtime type, because
                // GetType() == typeof(...) is used. A subclass of Panel or GroupBox therefore does
                // not recurse here. It falls through to the Text handling below.
                foreach (Control control in controls)
                {
                    //判断是否为Panel
                    if (control.GetType() == typeof(Panel))
                    {
                        // After recursing, the same control still reaches the Text block further
                        // down. A container with a non-empty Text, such as a GroupBox or TabPage
                        // caption, therefore has its own caption translated as well.
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    //判断是否为FlowLayoutPanel
                    else if (control.GetType() == typeof(FlowLayoutPanel))
                    {
                        // FlowLayoutPanel children are walked with the same rules. A subclass of
                        // FlowLayoutPanel fails the exact-type test, so its children are not
                        // visited here.
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    //判断是否为GroupBox
                    else if (control.GetType() == typeof(GroupBox))
                    {
                        // A GroupBox's children are translated before its own caption. The caption
                        // reaches the Text block below in the same loop pass.
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    //判断是否为TabControl
                    else if (control.GetType() == typeof(TabControl))
                    {
                        // Recursing into TabControl.Controls reaches each TabPage, and the TabPage
                        // branch then recurses into the page's contents.
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    //判断是否为TabPage
                    else if (control.GetType() == typeof(TabPage))
                    {
                        // A TabPage's contents are walked here. The tab caption itself is its Text
                        // and is handled by the Text block below.
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    //判断是否为DataGridView
                    else if (control.GetType() == typeof(DataGridView)) 
                    {
                        // DataGridView children are not recursed into here. Only what
                        // GetSetHeaderCell handles is translated.
                        GetSetHeaderCell((DataGridView)control, language, oldLanguage);
                    }
                    else if (control.GetType() == typeof(ListView))
                    {
                        // The ListView is passed to GetSetListViewItem. Afterwards it still
                        // continues to the Text and list checks below, like any other control.
                        GetSetListViewItem((ListView)control, language, oldLanguage);
                    }
                    //判断是否为MenuStrip
                    else if (control.GetType() == typeof(MenuStrip))
                    {
                        // Menu items are ToolStripItems, not Controls, so they do not appear in
                        // control.Controls. This helper is the only place they are reached. It
                        // relabels at most two drop-down levels below each top-level item.
                        GetSetMenuStripMenuItem((MenuStrip)control, language, oldLanguage);
                    }
                    //判断是否为ToolStrip
                    else if (control.GetType() == typeof(ToolStrip))
                    {
                        // The test compares exact types, so a StatusStrip or any other ToolStrip
                        // subclass does not match and its items are not relabelled here.
                        GetSetToolStripMenuItem((ToolStrip)control, language, oldLanguage);
                    }
                    //判断是否为PaintToolbar组控件
                    else if (control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarGroupColor" ||
                             control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarGroupFill" ||
                             control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarGroupLayout" ||
                             control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarGroupPage" ||
                             control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarGroupShearBox" ||
                             control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarGroupTable" ||
                             control.GetType().FullName == "VelnoTix.UserControls.PaintToolbarGroupText")
                    {
                        // These groups are compared by full type-name string, so this library
                        // needs no reference to their assembly. If a group class is renamed or
                        // moved to another namespace, it stops matching without any error.
                        GetSetUserControls(control.Controls, language, oldLanguage);
                    }
                    //判断是否为PaintToolbarPage控件
                    else if (control.GetType().FullName == "VelnoTix.LansaVio.UserControls.MainFromTop")
                    {
                        // MainFromTop is matched by full name, so its children also go to
                        // GetSetUserControls rather than being walked by this method.
                        GetSetUserControls(control.Controls, language, oldLanguage);
                    }
                    //判断是否为ControlBase、ShadowPanel、ShadowNoImgPanel控件
                    else if (control.GetType().FullName == "Vellevia.Forms.LansaVioUI.ControlBase" ||
                             control.GetType().FullName == "Vellevia.Forms.LansaVioUI.ShadowPanel" ||
                             control.GetType().FullName == "Vellevia.Forms.LansaVioUI.ShadowNoImgPanel")
                    {
                        // Unlike the named groups around this branch, these LansaVioUI containers
                        // recurse into GetSetSubControls itself. Their children therefore follow
                        // every rule of this method.
                        GetSetSubControls(control.Controls, language, oldLanguage);
                    }
                    //判断是否为UserControl
                    else if (control.GetType().FullName == "VelnoTix.LansaVio.UserControls.MainCommonImport" ||
                             control.GetType().FullName == "VelnoTix.LansaVio.UserControls.MainCommonSourceMaterial" ||
                             control.GetType().FullName == "VelnoTix.LansaVio.UserControls.PaintToolBarGroup" ||
                             control.GetType().FullName == "VelnoTix.LansaVio.UserControls.PaintToolBarGroupBarCode" ||
                             control.GetType().FullName == "VelnoTix.LansaVio.UserControls.PaintToolBarGroupDate" ||
                             control.GetType().FullName == "VelnoTix.LansaVio.UserControls.PaintToolBarGroupExcel" ||
                             control.GetType().FullName == "VelnoTix.LansaVio.UserControls.PaintToolBarGroupLayer" ||
                             control.GetType().FullName == "VelnoTix.LansaVio.UserControls.PaintToolBarGroupQRCode" ||
                             control.GetType().FullName == "VelnoTix.LansaVio.UserControls.PaintToolBarGroupSerialNum" ||
                             control.GetType().FullName == "VelnoTix.LansaVio.UserControls.PaintToolBarGroupShare" ||
                             control.GetType().FullName == "VelnoTix.LansaVio.UserControls.PaintToolBarGroupTable" ||
                             control.GetType().FullName == "VelnoTix.LansaVio.UserControls.PaintToolBarGroupText")
                    {
                        // This list is matched by exact full names too. A new toolbar group class
                        // must be added here, or its children are not passed to
                        // GetSetUserControls.
                        GetSetUserControls(control.Controls, language, oldLanguage);
                    }

                    //——修改Text相关属性值
                    if (control.GetType().GetProperty("Text") != null && !string.IsNullOrEmpty(control.Text))
                    {
                        // str is declared inside this block, so a colon or mnemonic split made for
                        // one control does not carry over to the next control.
                        string[] str = null;
                        //判断是否为code_view控件
                        if (control.Name == "tbContent")
                        {
                            // A control named "tbContent" holds user content and is never
                            // translated. `continue` also skips the Source, TextContent and
                            // DataSource handling for it.
                            continue;
                        }
                        // When AccessibleName is set, it acts as the stable lookup key and the
                        // current Text is ignored. This lets repeated switches avoid re-deriving
                        // the key from already-translated text. GetContorlText does the lookup, so
                        // this path does not branch on language vs oldLanguage.
                        if (control.AccessibleName != null)
                        {
                            //判断是否存在冒号 [2025.9.27] 适应WRITER属性栏名称同时存在冒号和中文冒号的情况
                            if (control.AccessibleName.LastIndexOf("：") >= 0)
                            {
                                // A full-width colon anywhere in the name splits it. Only the
                                // first segment is translated, and the full-width colon is
                                // re-appended. For example, "Width：" becomes ["Width", ""], then
                                // the caption becomes GetContorlText("Width") + "：". Any text
                                // after the colon is dropped, and str[1] is overwritten.
                                str = control.AccessibleName.Split('：').ToArray();
                                // The colon was found, so Split yields at least two segments and
                                // index 1 always exists when it is overwritten.
                                str[1] = "：";
                            }
                            else if(control.AccessibleName.LastIndexOf(":") >= 0 
                                && control.Text.LastIndexOf(":") == control.Text.Length - 1)
                            {
                                // The ASCII colon path needs two things: a colon in AccessibleName
                                // and a current Text that ends with ':'. For example,
                                // AccessibleName "Size:" with Text "Size:" gives ["Size", ""], and
                                // the caption becomes GetContorlText("Size") + ":". If Text does
                                // not end with ':', the whole AccessibleName, colon included, is
                                // passed to GetContorlText instead.
                                str = control.AccessibleName.Split(':').ToArray();
                                // Whatever followed the colon in AccessibleName is replaced by the
                                // bare colon, so only the translated first segment plus ':'
                                // remains.
                                str[1] = ":";
                            }
                            // The language and oldLanguage arguments play no part in this line.
                            // The result depends only on AccessibleName and on what GetContorlText
                            // returns for it.
                            control.Text = str != null ? (GetContorlText(str[0]) + str[1]) : GetContorlText(control.AccessibleName);

                            // A FlatButton's tooltip is made to match its freshly translated
                            // caption.
                            if (control.GetType().GetProperty("TipText") != null && control.GetType() == typeof(Vellevia.Forms.FlatButton))
                            {
                                // The exact-type test above guarantees this cast succeeds, so type
                                // is not null here.
                                var type = control as Vellevia.Forms.FlatButton;
                                type.TipText = control.Text;
                            }                           
                        }
                        else 
                        {
                            // A "(&" marks a mnemonic suffix such as "Open(&O)". The text is split
                            // on '(' so that str[0] is the word to translate and str[1] is "&O)".
                            // The "(" is re-added when the caption is rebuilt. Text with more than
                            // one '(' keeps only the first two segments.
                            if (control.Text.Contains("(&"))
                            {
                                str = control.Text.Split('(').ToArray();
                            }

                                // At this point str is non-null only if the mnemonic split above
                                // ran. Colon handling happens only in the else branch.
                                if (str != null)
                            {
                                // oldlang is not null-checked on this path. If oldlang is null,
                                // Where throws, and the outer catch ends the whole walk.
                                if (language != oldLanguage)
                                {
                                    // Lookups use Contains, not equality, so the first pair whose
                                    // value contains the text wins. A short caption can therefore
                                    // match a longer entry. Dictionary enumeration order decides
                                    // which one is picked when several match. FirstOrDefault on
                                    // KeyValuePair yields a default pair whose Key and Value are
                                    // null, and that null is used as the "not found" signal.
                                    var old_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(str[0])).FirstOrDefault().Key;
                                    // An unknown caption is left unchanged, and `continue` also
                                    // skips the Source, TextContent and DataSource handling for
                                    // this control.
                                    if (old_text == null)
                                        continue;
                                    // If no lang key contains old_text, Value is null, and the
                                    // caption becomes just "(" + str[1].
                                    control.Text = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value + "(" + str[1];
                                }
                                else
                                {
                                    // With equal languages, the caption part is treated as text
                                    // contained in a lang key. An unmatched caption keeps its
                                    // current label and skips the list checks below.
                                    if (LansaVioLanguage.lang.Where(p => p.Key.Contains(str[0])).FirstOrDefault().Value == null) 
                                        continue;
                                    // The same query is run again to get the value. The result is
                                    // rebuilt as, for example, "Open" + "(" + "&O)" giving
                                    // "Open(&O)" when the matched value is "Open".
                                    control.Text = LansaVioLanguage.lang.Where(p => p.Key.Contains(str[0])).FirstOrDefault().Value + "(" + str[1];
                                }
                            }
                            else
                            {
                                //判断是否存在冒号，对此类控件进行处理 [2025.9.18]
                                if (control.Text.LastIndexOf("：") >= 0)
                                {
                                    // This mirrors the AccessibleName colon rule, but splits the
                                    // current Text. Captions like "Size：" keep their colon after
                                    // translation.
                                    str = control.Text.Split('：').ToArray();
                                    // For "Size：" the split gives ["Size", ""]. Any text after the
                                    // first full-width colon is discarded when str[1] is
                                    // overwritten.
                                    str[1] = "：";
                                }
                                else if(control.Text.LastIndexOf(":") >= 0 
                                    && control.Text.LastIndexOf(":") == control.Text.Length - 1)
                                {
                                    // With two ASCII colons, as in "a:b:", the split gives ["a",
                                    // "b", ""]. Only "a" is translated, and the result is the
                                    // translation of "a" plus ":", so "b" is lost.
                                    str = control.Text.Split(':').ToArray();
                                    str[1] = ":";
                                }
                                // Colon captions are rebuilt without the "(" used for mnemonics.
                                // str[1] is just the colon character.
                                if (str != null)
                                {
                                    // If oldlang is null, control falls to the equal-language path
                                    // even when the languages differ. The text is then matched
                                    // against lang keys directly.
                                    if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                                    {
                                        // The lookup uses only the part before the colon, so
                                        // "Size" matches the first oldlang value that contains
                                        // "Size".
                                        var old_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(str[0])).FirstOrDefault().Key;
                                        // An untranslated colon caption is left as it is. The
                                        // continue also skips the Source, TextContent and
                                        // DataSource checks for this control.
                                        if (old_text == null)
                                            continue;
                                        // If no lang key contains old_text, Value is null, and the
                                        // caption becomes only the colon.
                                        control.Text = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value + str[1];
                                    }
                                    else
                                    {
                                        // Here str[0] must be contained in some lang key, or the
                                        // control is skipped, including its list checks.
                                        if (LansaVioLanguage.lang.Where(p => p.Key.Contains(str[0])).FirstOrDefault().Value == null) 
                                            continue;
                                        // The colon from str[1] is appended to the looked-up
                                        // value. For example, value "Width" with "：" gives
                                        // "Width：".
                                        control.Text = LansaVioLanguage.lang.Where(p => p.Key.Contains(str[0])).FirstOrDefault().Value + str[1];
                                    }
                                }
                                else
                                {
                                    // This handles plain captions with no mnemonic and no colon.
                                    // The whole Text is the lookup term.
                                    if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                                    {
                                        if(control.Text == null)
                                            continue;
                                        // The whole caption is the search term, and matching uses
                                        // Contains. A caption "Save" therefore matches a value
                                        // "Save As" if that pair is enumerated first.
                                        var old_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(control.Text)).FirstOrDefault().Key;
                                        // A caption with no match in oldlang keeps its text. It
                                        // also skips the list checks below.
                                        if (old_text == null)
                                            continue;
                                        // The replacement comes from the first lang key containing
                                        // old_text. A key that contains old_text as a substring
                                        // can therefore be picked over the exact key.
                                        control.Text = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value;
                                    }
                                    else
                                    {
                                        if (control.Text == null) 
                                            continue;
                                        // The lookup expression is evaluated twice, once as the
                                        // guard and once for the value. Both must give the same
                                        // pair for the guard to stay meaningful.
                                        if (LansaVioLanguage.lang.Where(p => p.Key.Contains(control.Text)).FirstOrDefault().Value == null) 
                                            continue;
                                        // The caption is replaced by the value of the first lang
                                        // key that contains the current Text.
                                        control.Text = LansaVioLanguage.lang.Where(p => p.Key.Contains(control.Text)).FirstOrDefault().Value;
                                    }
                                }

                            }
                        }
                    }
                    else if (control.GetType().GetProperty("TipText") != null)
                    {
                        // This branch is reached only for controls with empty Text that expose a
                        // TipText property.
                        string[] str = null;
                        // Text is empty in this branch. AccessibleName is therefore the only
                        // source of a caption for these controls.
                        if (control.AccessibleName != null)
                        {
                            //判断是否存在冒号 [2025.9.26] 适应WRITER属性栏名称同时存在冒号和中文冒号的情况
                            if (control.AccessibleName.LastIndexOf("：") >= 0)
                            {
                                // As in the Text branch, only the part before the first full-width
                                // colon is translated.
                                str = control.AccessibleName.Split('：').ToArray();
                                // The segment after the colon is dropped and replaced with the
                                // bare full-width colon.
                                str[1] = "：";
                            }
                            else if (control.AccessibleName.LastIndexOf(":") >= 0
                                && control.Text.LastIndexOf(":") == control.Text.Length - 1)
                            {
                                // Text is empty here, so LastIndexOf returns -1 and Length - 1 is
                                // also -1. The test then holds whenever AccessibleName contains an
                                // ASCII colon.
                                str = control.AccessibleName.Split(':').ToArray();
                                // After this, the caption is the translated first segment followed
                                // by ':'.
                                str[1] = ":";
                            }
                            // For these controls, AccessibleName again supplies the key, and the
                            // result is written to Text, not TipText.
                            control.Text = str != null ? (GetContorlText(str[0]) + str[1]) : GetContorlText(control.AccessibleName);
                        }
                        else
                        {
                            // Without an AccessibleName, only a FlatButton is handled. Any other
                            // control with a TipText property and empty Text is left unchanged.
                            if (control.GetType() == typeof(Vellevia.Forms.FlatButton))
                            {
                                // The exact-type test above makes this cast non-null.
                                var flatButton = control as Vellevia.Forms.FlatButton;
                                // If oldlang is null, the equal-language path below runs and
                                // matches TipText against lang keys.
                                if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                                {
                                    // This translates the tooltip of a FlatButton with no
                                    // AccessibleName. Its empty Text is left alone.
                                    var old_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(flatButton.TipText)).FirstOrDefault().Key;
                                    // A tooltip with no match keeps its wording. The continue also
                                    // skips the list checks below.
                                    if (old_text == null)
                                        continue;
                                    // The new tooltip is the value of the first lang key that
                                    // contains the found old key.
                                    flatButton.TipText = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value;
                                }
                                else
                                {
                                    // With equal languages, the tooltip must be contained in a
                                    // lang key, or the button is skipped.
                                    if (LansaVioLanguage.lang.Where(p => p.Key.Contains(flatButton.TipText)).FirstOrDefault().Value == null)
                                        continue;
                                    // The lookup is repeated to get the value assigned to TipText.
                                    flatButton.TipText = LansaVioLanguage.lang.Where(p => p.Key.Contains(flatButton.TipText)).FirstOrDefault().Value;
                                }
                            }
                        }
                    }
                    else
                    {
                        //——修改自定义控件属性值
                        if (control.GetType().GetProperty("BtnText") != null)
                        {
                            // Each BtnText type is matched exactly. A subclass of these buttons
                            // has the property but matches none of the branches, so nothing is
                            // changed.
                            if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.BtnImg))
                            {
                                // btnImage is non-null because of the exact-type test.
                                var btnImage = control as Vellevia.Forms.LansaVioUI.BtnImg;
                                // If oldlang is null, the equal-language path runs even when the
                                // languages differ.
                                if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                                {
                                    // An empty BtnText is contained in every value, so the first
                                    // pair of oldlang would match.
                                    var old_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(btnImage.BtnText)).FirstOrDefault().Key;
                                    // For BtnImg, Tag carries a second string looked up
                                    // independently of BtnText. A null Tag is not looked up,
                                    // since its empty string form would match the first pair.
                                    var old_text2 = btnImage.Tag == null ? null : LansaVioLanguage.oldlang.Where(p => p.Value.Contains(Convert.ToString(btnImage.Tag))).FirstOrDefault().Key;
                                    // There is no continue in this path. When neither lookup
                                    // matches, the control still reaches the Source, TextContent
                                    // and DataSource checks.
                                    if (old_text != null)
                                        btnImage.BtnText = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value;
                                    // Tag is replaced with a string, whatever object it held
                                    // before.
                                    if (old_text2 != null)
                                        btnImage.Tag = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text2)).FirstOrDefault().Value;
                                }
                                else
                                {
                                    // Trimming is written back to the control before the lookup,
                                    // so surrounding spaces are lost even when no translation is
                                    // found.
                                    btnImage.BtnText = btnImage.BtnText.Trim();
                                    // In this path the match and the replacement both come from
                                    // lang values. Text that is already in the new language is
                                    // therefore re-set to the first value containing it.
                                    var text = LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.BtnText)).FirstOrDefault().Value;
                                    // The Tag is matched by its string form against lang values.
                                    // The result is only used as a guard for the assignment below.
                                    var tag = btnImage.Tag == null ? null : LansaVioLanguage.lang.Where(p => p.Value.Contains(Convert.ToString(btnImage.Tag))).FirstOrDefault().Value;
                                    // The lookup is repeated with the trimmed BtnText, so BtnText
                                    // becomes the first lang value that contains it.
                                    if (text != null)
                                        btnImage.BtnText = LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.BtnText)).FirstOrDefault().Value;
                                    // Tag is rewritten only when some lang value contains its
                                    // string form.
                                    if (tag != null)
                                        btnImage.Tag = LansaVioLanguage.lang.Where(p => p.Value.Contains(Convert.ToString(btnImage.Tag))).FirstOrDefault().Value;
                                }
                            }
                            else if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.BtnExt))
                            {
                                // BtnExt is handled like BtnImg for BtnText, but an untranslated
                                // label skips the control entirely.
                                var btnImage = control as Vellevia.Forms.LansaVioUI.BtnExt;
                                if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                                {
                                    var old_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(btnImage.BtnText)).FirstOrDefault().Key;
                                    // An unmatched label also leaves the Tag untouched, because
                                    // the Tag update depends on the new BtnText.
                                    if (old_text == null)
                                        continue;
                                    // If no lang key contains old_text, BtnText is set to null.
                                    btnImage.BtnText = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value;
                                    // For BtnExt, a non-null Tag is recomputed from the new
                                    // BtnText, not from the old Tag.
                                    if (btnImage.Tag != null)
                                    {
                                        // For example, a new BtnText "Open" makes Tag the first
                                        // lang value containing "Open". This is often BtnText
                                        // itself.
                                        btnImage.Tag = LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.BtnText)).FirstOrDefault().Value;
                                    }
                                }
                                else
                                {
                                    // With equal languages, BtnText must be contained in a lang
                                    // value, or the control is skipped.
                                    if (LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.BtnText)).FirstOrDefault().Value == null)
                                        continue;
                                    // BtnText is set to the first lang value that contains it.
                                    // Text already in the current language therefore stays the
                                    // same or expands to a longer value.
                                    btnImage.BtnText = LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.BtnText)).FirstOrDefault().Value;
                                    // Only a non-null Tag is translated, so a null Tag stays null.
                                    if (btnImage.Tag != null)
                                    {
                                        // The Tag is matched on its own string form, unlike the
                                        // language-change path, which derives it from BtnText.
                                        btnImage.Tag = LansaVioLanguage.lang.Where(p => p.Value.Contains(Convert.ToString(btnImage.Tag))).FirstOrDefault().Value;
                                    }
                                }
                            }
                            else if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.DropDownBtn))
                            {
                                // DropDownBtn carries both a main label in BtnText and item labels
                                // in Btns.
                                var btnImage = control as Vellevia.Forms.LansaVioUI.DropDownBtn;
                                // If oldlang is null, the equal-language path runs instead.
                                if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                                {
                                    // The main label must match an oldlang value. If it does not,
                                    // Btns is not translated either, because continue skips the
                                    // whole control.
                                    var old_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(btnImage.BtnText)).FirstOrDefault().Key;
                                    if (old_text == null)
                                        continue;
                                    // The main label is replaced before the item loop, but the
                                    // item loop does not depend on it.
                                    btnImage.BtnText = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value;
                                    // Btns holds the drop-down item labels and is translated item
                                    // by item. An item without a match keeps its old label.
                                    if (btnImage.Btns != null && btnImage.Btns.Length > 0)
                                    {
                                        // str2 starts with every slot null. Slots for items that
                                        // fail to match stay null until the fill-in step below.
                                        string[] str2 = new string[btnImage.Btns.Length];
                                        // Items are processed in order, and each index in str2
                                        // lines up with the same index in Btns.
                                        for (int i = 0; i < btnImage.Btns.Length; i++)
                                        {
                                            // Each item label is matched against oldlang values
                                            // with Contains, just like the main label.
                                            var old_text_item = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(btnImage.Btns[i])).FirstOrDefault().Key;
                                            // An unmatched item leaves its slot null. It is filled
                                            // from the old label later, if the array is applied at
                                            // all.
                                            if (old_text_item == null)
                                                continue;
                                            // The translated item is the value of the first lang
                                            // key that contains the found old key.
                                            str2[i] = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text_item)).FirstOrDefault().Value;
                                        }

                                        // The new array is applied only when the first item was
                                        // translated. If item 0 fails, all items keep their old
                                        // text, even if later items matched.
                                        if (str2 != null && !string.IsNullOrEmpty(str2[0]))
                                        {
                                            // The fill-in starts at index 1 because index 0 is
                                            // known to be non-empty here. For example, ["Copy",
                                            // null, "Paste"] with old ["Kopieren", "X",
                                            // "Einfügen"] becomes ["Copy", "X", "Paste"].
                                            for (int j = 1; j < str2.Length; j++)
                                                str2[j] = str2[j] ?? btnImage.Btns[j];
                                            // A new array is assigned rather than the old one
                                            // being changed, so the control's Btns setter runs.
                                            btnImage.Btns = str2;
                                        }
                                    }
                                }
                                else
                                {
                                    // In the equal-language path, the main label is matched
                                    // against lang values, not keys.
                                    if (LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.BtnText)).FirstOrDefault().Value == null)
                                        continue;
                                    // BtnText becomes the first lang value that contains it.
                                    btnImage.BtnText = LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.BtnText)).FirstOrDefault().Value;
                                    // Items are translated after the main label and follow the
                                    // same first-item rule as the language-change path.
                                    if (btnImage.Btns != null && btnImage.Btns.Length > 0)
                                    {
                                        // Again every slot starts null, and only items that match
                                        // get a value.
                                        string[] str2 = new string[btnImage.Btns.Length];
                                        // Index i maps each result back to the same item in Btns.
                                        for (int i = 0; i < btnImage.Btns.Length; i++)
                                        {
                                            // Each item must be contained in some lang value to
                                            // get a new label.
                                            var new_text = LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.Btns[i])).FirstOrDefault().Value;
                                            // An unmatched item keeps a null slot. That slot is
                                            // filled from Btns later if index 0 translated.
                                            if (new_text == null)
                                                continue;
                                            // The same query is repeated to store the value in the
                                            // slot.
                                            str2[i] = LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.Btns[i])).FirstOrDefault().Value;
                                        }

                                        // If item 0 did not match, the new array is discarded and
                                        // all items keep their labels.
                                        if (str2 != null && !string.IsNullOrEmpty(str2[0]))
                                        {
                                            // Null slots from index 1 onwards are filled with the
                                            // old labels before the array is assigned.
                                            for (int j = 1; j < str2.Length; j++)
                                                str2[j] = str2[j] ?? btnImage.Btns[j];
                                            // The rebuilt array replaces Btns through its setter.
                                            btnImage.Btns = str2;
                                        }
                                    }
                                }
                            }

                                // This is a separate `if`, not `else if`, so a MainBtnImg is also
                                // tested here after the chain above. It only runs when the type
                                // matches exactly.
                                if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.MainBtnImg))
                            {
                                // The cast succeeds because of the exact-type test just above.
                                var btnImage = control as Vellevia.Forms.LansaVioUI.MainBtnImg;
                                // If oldlang is null, the equal-language path runs instead.
                                if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                                {
                                    // BtnText is looked up among oldlang values, just as for the
                                    // other buttons.
                                    var old_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(btnImage.BtnText)).FirstOrDefault().Key;
                                    // Unlike BtnImg, a null Tag is looked up here too.
                                    // Convert.ToString(null) gives an empty string, which every
                                    // value contains, so old_text2 is the first pair's key
                                    // whenever oldlang has entries.
                                    var old_text2 = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(Convert.ToString(btnImage.Tag))).FirstOrDefault().Key;
                                    // The control is skipped only when neither the label nor the
                                    // Tag is found. Otherwise each part is updated on its own.
                                    if (old_text == null && old_text2 == null)
                                        continue;
                                    // BtnText is updated on its own, even when only the Tag
                                    // matched.
                                    if (old_text != null)
                                        btnImage.BtnText = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value;
                                    // The new Tag comes from the lang value containing the new
                                    // BtnText, not from old_text2. old_text2 only decides whether
                                    // the Tag is rewritten.
                                    if (old_text2 != null)
                                        btnImage.Tag = LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.BtnText)).FirstOrDefault().Value;
                                }
                                else
                                {
                                    // As with BtnImg, the trimmed text is written back before any
                                    // lookup, so trimming persists even when nothing matches.
                                    btnImage.BtnText = btnImage.BtnText.Trim();
                                    // The label is matched against lang values. The result serves
                                    // only as the guard for the assignment below.
                                    var text = LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.BtnText)).FirstOrDefault().Value;
                                    // A null Tag becomes an empty string here, so tag is the first
                                    // lang value whenever lang has entries.
                                    var tag = LansaVioLanguage.lang.Where(p => p.Value.Contains(Convert.ToString(btnImage.Tag))).FirstOrDefault().Value;
                                    // The control is skipped only when both lookups fail. That
                                    // continue also skips the list checks.
                                    if (text == null && tag == null)
                                        continue;
                                    // BtnText is replaced by the first lang value that contains
                                    // it.
                                    if (text != null)
                                        btnImage.BtnText = LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.BtnText)).FirstOrDefault().Value;
                                    // The Tag is replaced by the first lang value containing its
                                    // string form.
                                    if (tag != null)
                                        btnImage.Tag = LansaVioLanguage.lang.Where(p => p.Value.Contains(Convert.ToString(btnImage.Tag))).FirstOrDefault().Value;
                                }
                            }

                        }
                        else if (control.GetType().GetProperty("Steps") != null)
                        {
                            // Setp exposes the wizard step captions as Steps. The same array rule
                            // as Btns applies: the array is replaced only when step 0 translates,
                            // and untranslated steps keep their old caption.
                            if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.Setp))
                            {
                                // step is non-null because of the exact-type test.
                                var step = control as Vellevia.Forms.LansaVioUI.Setp;
                                // If oldlang is null, the equal-language path below runs.
                                if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                                {
                                    // A null or empty Steps array leaves the control unchanged in
                                    // this branch.
                                    if (step.Steps != null && step.Steps.Length > 0)
                                    {
                                        // Every slot starts null, and only matched steps are
                                        // filled in.
                                        string[] str2 = new string[step.Steps.Length];
                                        // Indexes in str2 line up with the same step in Steps.
                                        for (int i = 0; i < step.Steps.Length; i++)
                                        {
                                            // Each step caption is looked up among oldlang values
                                            // with Contains.
                                            var old_text_item = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(step.Steps[i])).FirstOrDefault().Key;
                                            // An unmatched step leaves its slot null for the
                                            // fill-in step below.
                                            if (old_text_item == null)
                                                continue;
                                            // The new caption is the value of the first lang key
                                            // that contains the old key.
                                            str2[i] = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text_item)).FirstOrDefault().Value;
                                        }

                                        // The array is applied only when step 0 translated to a
                                        // non-empty string.
                                        if (str2 != null && !string.IsNullOrEmpty(str2[0]))
                                        {
                                            // Null slots from index 1 on keep their old step
                                            // captions.
                                            for (int j = 1; j < str2.Length; j++)
                                                str2[j] = str2[j] ?? step.Steps[j];
                                            // The whole array is replaced at once through the
                                            // Steps setter.
                                            step.Steps = str2;
                                        }
                                    }
                                }
                                else
                                {
                                    // The equal-language path also ignores a null or empty Steps
                                    // array.
                                    if (step.Steps != null && step.Steps.Length > 0)
                                    {
                                        // A fresh array of the same length collects the matched
                                        // captions.
                                        string[] str2 = new string[step.Steps.Length];
                                        // The loop walks every step, keeping each one at the same
                                        // index.
                                        for (int i = 0; i < step.Steps.Length; i++)
                                        {
                                            // Each step must be contained in a lang value to be
                                            // translated.
                                            var new_text = LansaVioLanguage.lang.Where(p => p.Value.Contains(step.Steps[i])).FirstOrDefault().Value;
                                            // An unmatched step keeps a null slot until the
                                            // fill-in step below.
                                            if (new_text == null)
                                                continue;
                                            // The lookup is repeated to store the value in the
                                            // slot.
                                            str2[i] = LansaVioLanguage.lang.Where(p => p.Value.Contains(step.Steps[i])).FirstOrDefault().Value;
                                        }

                                        // If step 0 found no value, the array is discarded and
                                        // every step keeps its caption.
                                        if (str2 != null && !string.IsNullOrEmpty(str2[0]))
                                        {
                                            // Remaining null slots are filled from the current
                                            // Steps.
                                            for (int j = 1; j < str2.Length; j++)
                                                str2[j] = str2[j] ?? step.Steps[j];
                                            // The rebuilt captions are assigned in one go.
                                            step.Steps = str2;
                                        }
                                    }
                                }
                            }
                        }
                        else if (control.GetType().GetProperty("TextValue") != null)
                        {
                            // This is the custom RadioButton whose caption is in TextValue rather
                            // than Text.
                            if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.RadioButton))
                            {
                                // radioBtn is non-null because of the exact-type test.
                                var radioBtn = control as Vellevia.Forms.LansaVioUI.RadioButton;
                                // If oldlang is null, the equal-language path runs instead.
                                if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                                {
                                    // TextValue is matched among oldlang values to find the shared
                                    // key.
                                    var old_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(radioBtn.TextValue)).FirstOrDefault().Key;
                                    // An unmatched caption is left unchanged, and the list checks
                                    // are skipped.
                                    if (old_text == null)
                                        continue;
                                    // If no lang key contains old_text, TextValue is set to null.
                                    radioBtn.TextValue = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value;
                                }
                                else
                                {
                                    // With equal languages, TextValue must be contained in a lang
                                    // value.
                                    if (LansaVioLanguage.lang.Where(p => p.Value.Contains(radioBtn.TextValue)).FirstOrDefault().Value == null)
                                        continue;
                                    // TextValue becomes the first lang value that contains it.
                                    radioBtn.TextValue = LansaVioLanguage.lang.Where(p => p.Value.Contains(radioBtn.TextValue)).FirstOrDefault().Value;
                                }
                            }
                        }
                        else if (control.GetType().GetProperty("btnText") != null)
                        {
                            // The lower-case btnText is a different property from BtnText above,
                            // and belongs to BtnImageTxt.
                            if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.BtnImageTxt))
                            {
                                // btnImage is non-null because of the exact-type test.
                                var btnImage = control as Vellevia.Forms.LansaVioUI.BtnImageTxt;
                                // If oldlang is null, the equal-language path runs instead.
                                if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                                {
                                    // btnText is matched among oldlang values to find the shared
                                    // key.
                                    var old_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(btnImage.btnText)).FirstOrDefault().Key;
                                    // An unmatched label skips the control, so its Tag is also
                                    // left as it is.
                                    if (old_text == null)
                                        continue;
                                    // The label becomes the value of the first lang key that
                                    // contains old_text.
                                    btnImage.btnText = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value;
                                    // Only a non-null Tag is rewritten.
                                    if(btnImage.Tag != null)
                                    {
                                        // As with BtnExt, the Tag is derived from the new label
                                        // rather than from its own old value.
                                        btnImage.Tag = LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.btnText)).FirstOrDefault().Value;
                                    }
                                }
                                else
                                {
                                    // With equal languages, btnText must be contained in a lang
                                    // value.
                                    if (LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.btnText)).FirstOrDefault().Value == null)
                                        continue;
                                    // btnText becomes the first lang value that contains it.
                                    btnImage.btnText = LansaVioLanguage.lang.Where(p => p.Value.Contains(btnImage.btnText)).FirstOrDefault().Value;
                                    // A null Tag is left null.
                                    if (btnImage.Tag != null)
                                    {
                                        // The Tag is matched on its own string form in this path.
                                        btnImage.Tag = LansaVioLanguage.lang.Where(p => p.Value.Contains(Convert.ToString(btnImage.Tag))).FirstOrDefault().Value;
                                    }
                                }
                            }
                        }
                        else if (control.GetType().GetProperty("Text") != null || control.GetType().GetProperty("PromptText") != null)
                        {
                            // This branch is reached only when Text is empty or null, because
                            // controls with a non-empty Text were handled by the first branch.
                            if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.TextBoxEx))
                            {
                                // textBox is non-null because of the exact-type test.
                                var textBox = control as Vellevia.Forms.LansaVioUI.TextBoxEx;
                                // If oldlang is null, the equal-language path runs instead.
                                if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                                {
                                    var old_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(textBox.Text)).FirstOrDefault().Key;
                                    // PromptText is looked up independently of Text, so either one
                                    // can change without the other.
                                    var old_pro_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(textBox.PromptText)).FirstOrDefault().Key;
                                    // The control is skipped only when neither Text nor PromptText
                                    // matches an oldlang value.
                                    if (old_text == null && old_pro_text == null)
                                        continue;
                                    // Text is rewritten only when its own lookup succeeded.
                                    if (old_text != null)
                                        textBox.Text = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value;
                                    // PromptText gets the value of the first lang key that
                                    // contains its old key.
                                    if (old_pro_text != null)
                                        textBox.PromptText = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_pro_text)).FirstOrDefault().Value;
                                }
                                else
                                {
                                    // When the languages match, these lookups read
                                    // LansaVioLanguage.oldlang and yield null when it is not
                                    // loaded.
                                    var old_text = LansaVioLanguage.oldlang == null ? null : LansaVioLanguage.oldlang.Where(p => p.Value.Contains(textBox.Text)).FirstOrDefault().Value;
                                    var old_pro_text = LansaVioLanguage.oldlang == null ? null : LansaVioLanguage.oldlang.Where(p => p.Value.Contains(textBox.Text)).FirstOrDefault().Value;
                                    // Both lookups read oldlang. If oldlang is not loaded, both
                                    // are null and the control is skipped.
                                    if (old_text == null && old_pro_text == null)
                                        continue;
                                    if (old_text != null)
                                        textBox.Text = LansaVioLanguage.lang.Where(p => p.Value.Contains(old_text)).FirstOrDefault().Value;
                                    // PromptText is replaced by the first lang value that contains
                                    // the current PromptText.
                                    if (old_pro_text != null)
                                        textBox.PromptText = LansaVioLanguage.lang.Where(p => p.Value.Contains(textBox.PromptText)).FirstOrDefault().Value;
                                }
                            }
                            else if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.TextBoxExSearch))
                            {
                                // textBox is non-null because of the exact-type test.
                                var textBox = control as Vellevia.Forms.LansaVioUI.TextBoxExSearch;
                                // If oldlang is null, the equal-language path runs instead.
                                if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                                {
                                    // Text and PromptText are looked up separately among oldlang
                                    // values.
                                    var old_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(textBox.Text)).FirstOrDefault().Key;
                                    var old_text2 = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(textBox.PromptText)).FirstOrDefault().Key;
                                    // The control is skipped only when both lookups miss.
                                    if (old_text == null && old_text2 == null)
                                        continue;
                                    // Text changes only if its own lookup found a key.
                                    if (old_text != null)
                                        textBox.Text = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value;
                                    // PromptText changes only if its own lookup found a key.
                                    if (old_text2 != null)
                                        textBox.PromptText = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text2)).FirstOrDefault().Value;
                                }
                                else
                                {
                                    // In this path oldlang is only a gate. The replacements below
                                    // come from lang values that contain the current text.
                                    var old_text = LansaVioLanguage.oldlang == null ? null : LansaVioLanguage.oldlang.Where(p => p.Value.Contains(textBox.Text)).FirstOrDefault().Value;
                                    // PromptText is gated on its own oldlang match here.
                                    var old_pro_text = LansaVioLanguage.oldlang == null ? null : LansaVioLanguage.oldlang.Where(p => p.Value.Contains(textBox.PromptText)).FirstOrDefault().Value;
                                    // With oldlang not loaded, both gates are null and the control
                                    // is skipped.
                                    if (old_text == null && old_pro_text == null)
                                        continue;
                                    // Text becomes the first lang value that contains the current
                                    // Text.
                                    if (old_text != null)
                                        textBox.Text = LansaVioLanguage.lang.Where(p => p.Value.Contains(textBox.Text)).FirstOrDefault().Value;
                                    // PromptText becomes the first lang value that contains the
                                    // current PromptText.
                                    if (old_pro_text != null)
                                        textBox.PromptText = LansaVioLanguage.lang.Where(p => p.Value.Contains(textBox.PromptText)).FirstOrDefault().Value;
                                }
                            }
                        }
                    }

                    // Source and DataSource are checked whether or not a Text branch ran. A
                    // control that both has a caption and a list gets both translated, unless an
                    // earlier `continue` skipped it.
                    if (control.GetType().GetProperty("Source") != null)
                    {
                        //下拉列表框
                        if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.Combox))
                        {
                            // combox is non-null because of the exact-type test.
                            var combox = control as Vellevia.Forms.LansaVioUI.Combox;
                            // If oldlang is null, the equal-language path below runs.
                            if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                            {
                                //将原字符串集合进行循环语言转换
                                if (combox.Source != null && combox.Source.Count != 0)
                                {
                                    // A new list is built so the source is swapped in a single
                                    // assignment, not edited in place.
                                    List<KeyValuePair<string, string>> newDataSource = new List<KeyValuePair<string, string>>();
                                    // Each entry keeps its Key, and only the displayed Value is
                                    // replaced.
                                    foreach (var item1 in combox.Source)
                                    {
                                        //找到原语言中对应value的文字
                                        var old_text = LansaVioLanguage.oldlang.Where(p => p.Key.Contains(item1.Key)).FirstOrDefault().Key;
                                        // A skipped entry shortens newDataSource. The count test
                                        // below then keeps the old list whole.
                                        if (old_text == null)
                                            continue;
                                        //得到新语言中对应的字符
                                        var value = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value;
                                        //新语言字符串添加
                                        newDataSource.Add(new KeyValuePair<string , string>(item1.Key, value));
                                    }
                                    //赋值
                                    if (combox.Source.Count == newDataSource.Count)
                                        combox.Source = newDataSource;
                                }
                            }
                            else
                            {
                                // A null or empty Source is left unchanged.
                                if (combox.Source != null && combox.Source.Count != 0)
                                {
                                    // Entries are collected into a new list and assigned only if
                                    // all of them match.
                                    List<KeyValuePair<string, string>> oldDataSource = new List<KeyValuePair<string, string>>();
                                    // Item Keys are matched against dictionary keys in both
                                    // lookups, so they must be contained in keys of both oldlang
                                    // and lang.
                                    foreach (var item1 in combox.Source)
                                    {
                                        //找到原语言中对应item1.Key的文字
                                        var old_text = LansaVioLanguage.oldlang == null ? null : LansaVioLanguage.oldlang.Where(p => p.Key.Contains(item1.Key)).FirstOrDefault().Value;
                                        // If oldlang is not loaded, every entry is skipped here,
                                        // so the source is not replaced.
                                        if (old_text == null)
                                            continue;
                                        //得到新语言中对应的字符
                                        var value = LansaVioLanguage.lang.Where(p => p.Key.Contains(item1.Key)).FirstOrDefault().Value;
                                        //新语言字符串添加
                                        oldDataSource.Add(new KeyValuePair<string, string>(item1.Key, value));
                                    }
                                    // The same all-or-nothing rule applies as in the
                                    // language-change path.
                                    if(combox.Source.Count == oldDataSource.Count)
                                        combox.Source = oldDataSource;
                                }

                            }
                        }
                    }
                    //判断控件类型是否为Label
                    else if (control.GetType().GetProperty("TextContent") != null)
                    {
                        // LableRotate draws its caption from TextContent.
                        if(control.GetType() == typeof(Vellevia.Forms.LansaVioUI.LableRotate))
                        {
                            // textBox is non-null because of the exact-type test.
                            var textBox = control as Vellevia.Forms.LansaVioUI.LableRotate;
                            // If oldlang is null, the equal-language path runs instead.
                            if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                            {
                                // TextContent is matched among oldlang values to find the shared
                                // key.
                                var old_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(textBox.TextContent)).FirstOrDefault().Key;
                                // An unmatched TextContent leaves the control unchanged.
                                if (old_text == null)
                                    continue;
                                if (old_text != null)
                                    textBox.TextContent = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value;
                            }
                            else
                            {
                                // In this path, the value taken from oldlang, not TextContent
                                // itself, becomes the search term for lang. TextContent must
                                // therefore appear inside some oldlang value even when the
                                // languages match.
                                var old_text = LansaVioLanguage.oldlang == null ? null : LansaVioLanguage.oldlang.Where(p => p.Value.Contains(textBox.TextContent)).FirstOrDefault().Value;
                                // If oldlang is not loaded, old_text is null and the label is left
                                // as it is.
                                if (old_text == null)
                                    continue;
                                if (old_text != null)
                                    textBox.TextContent = LansaVioLanguage.lang.Where(p => p.Value.Contains(old_text)).FirstOrDefault().Value;
                            }
                        }
                    }
                    //判断控件类型是否为列表文本框
                    else if (control.GetType().GetProperty("DataSource") != null)
                    {
                        // SymbolBtnList is the reverse of Combox. The Key is the displayed label
                        // and gets translated, while the Value is kept as the identifier.
                        if (control.GetType() == typeof(Vellevia.Forms.LansaVioUI.SymbolBtnList))
                        {
                            // list is non-null because of the exact-type test.
                            var list = control as Vellevia.Forms.LansaVioUI.SymbolBtnList;
                            // If oldlang is null, the equal-language path runs instead.
                            if (language != oldLanguage && LansaVioLanguage.oldlang != null)
                            {
                                //将原字符串集合进行循环语言转换
                                if (list.DataSource != null && list.DataSource.Count != 0)
                                {
                                    // A new list is built so the whole data source is swapped in
                                    // one assignment.
                                    List<KeyValuePair<string, string>> newDataSource = new List<KeyValuePair<string, string>>();
                                    // Each entry's Key, the shown label, is looked up among
                                    // oldlang values.
                                    foreach (var item1 in list.DataSource)
                                    {
                                        //找到原语言中对应value的文字
                                        var old_text = LansaVioLanguage.oldlang.Where(p => p.Value.Contains(item1.Key)).FirstOrDefault().Key;
                                        // A skipped entry makes the counts differ, so the list
                                        // below is not replaced.
                                        if (old_text == null)
                                            continue;
                                        //得到新语言中对应的字符
                                        var value = LansaVioLanguage.lang.Where(p => p.Key.Contains(old_text)).FirstOrDefault().Value;
                                        //新语言字符串添加
                                        newDataSource.Add(new KeyValuePair<string, string>(value, item1.Value));
                                    }
                                    //赋值
                                    if(list.DataSource.Count == newDataSource.Count)
                                        list.DataSource = newDataSource;
                                }
                            }
                            else
                            {
                                // A null or empty DataSource is left unchanged.
                                if (list.DataSource != null && list.DataSource.Count != 0)
                                {
                                    // Entries that match are collected into a new list, and it is
                                    // used only if none was skipped.
                                    List<KeyValuePair<string, string>> oldDataSource = new List<KeyValuePair<string, string>>();
                                    // The gate uses the entry's Value, while the new label is
                                    // looked up from its Key.
                                    foreach (var item1 in list.DataSource)
                                    {
                                        //找到原语言中对应item1.Value的文字
                                        var old_text = LansaVioLanguage.oldlang == null ? null : LansaVioLanguage.oldlang.Where(p => p.Value.Contains(item1.Value)).FirstOrDefault().Value;
                                        // Without oldlang loaded, every entry is skipped, so the
                                        // list stays as it is.
                                        if (old_text == null)
                                            continue;
                                        //得到新语言中对应的字符
                                        var value = LansaVioLanguage.lang.Where(p => p.Value.Contains(item1.Key)).FirstOrDefault().Value;
                                        //新语言字符串添加
                                        oldDataSource.Add(new KeyValuePair<string, string>(value, item1.Value));
                                    }
                                    // The list is replaced only when every entry found a match, as
                                    // with Combox.
                                    if (list.DataSource.Count == oldDataSource.Count)
                                        list.DataSource = oldDataSource;
                                }
                            }
              
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // GetSetSubControls calls itself for containers. An exception from deep in the
                // tree is therefore wrapped again at each level on its way out, keeping only the
                // message each time.
                throw new System.Exception(ex.Message);
            }
        }

    }
}
