/*
 * Loads the print-settings dialog's controls from the static CurrentSettings, from the active
 * document in MainForm.Instance, and from the printer fields _currentPrinter and _strDevPath.
 * InitFormByVO sets the offsets, paper type, density, copies, speed list, die-cut, ribbon, page
 * range and flip controls. The only value it writes back to settings is the normalized paper type
 * code. InitCutOption relabels three cut radio buttons per printer series and retags them with
 * CutType values while their shared change handler is detached. The paper-type helpers convert
 * between stored integer codes and combo texts in Chinese or the other language, and
 * TranslateMnemonicLabel replaces the text before an access-key suffix with its translation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Vellevia.UsbDev;
using Vellevia.LibCore;
using Newtonsoft.Json;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using System.Linq;
using Vellevia.LibCore.CloudModels;

namespace VelnoTix.DialogForms
{
    public partial class PrintSettingsForm : Form
    {
        /// <summary>
        /// 初始化切割选项UI（按打印机系列）
        /// </summary>
        private void InitCutOption(PrinterSeries ps)
        {
            // Handlers come off first so the Checked assignments below don't run
            // radioCutALL_CheckedChanged. The finally block puts them back even when a step
            // throws. Any exception is swallowed by the empty catch, so the remaining steps are
            // skipped without notice. Each call removes and adds one subscription per button, so a
            // button that started with the handler attached once ends with it attached once.
            try
            {
                // 临时解绑事件
                rbCut0.CheckedChanged -= radioCutALL_CheckedChanged;
                rbCut1.CheckedChanged -= radioCutALL_CheckedChanged;
                rbCut2.CheckedChanged -= radioCutALL_CheckedChanged;

                // 初始化
                rbCut0.Enabled = true;
                // Enabled and the interval and lead-edge visibility are reset on every call, but
                // rbCut2.Visible and grbcutype.Enabled are not. They keep what an earlier call set
                // unless the chosen branch assigns them: D11 hides rbCut2, X1H and A80 show it,
                // and several series disable the group while only D11 re-enables it.
                rbCut1.Enabled = true;
                rbCut2.Enabled = true;
                lblInterval.Visible = nudInterval.Visible = true;
                lblfirstcut.Visible = cmbfirstcut.Visible = false;
                // The saved cut type decides which button ends up checked in most branches. HP,
                // the CW printers and the series that only disable the group never read it.
                var cutType = PrintSettingsForm.CurrentSettings.CutType;
                // 根据打印机系列初始化
                switch (ps)
                {
                    // HP keeps whichever button was already checked, forcing rbCut0 only when none
                    // is, and hides both the interval and the lead-edge controls.
                    case PrinterSeries.HP系列:
                        {
                            // 默认选中第一个选项
                            if (!rbCut0.Checked && !rbCut1.Checked && !rbCut2.Checked) rbCut0.Checked = true;

                            // Each button's Tag carries its CutType as an int, and the mapping
                            // differs by series. Here rbCut1 is CUT_HALF, while for X1H it is
                            // CUT_NONE and for the default branch CUT_PART.
                            rbCut0.Text = MultiLanguage.GetContorlText("全切")+"(&F)"; rbCut0.Tag = (int)CutType.CUT_FULL;
                            rbCut1.Text = MultiLanguage.GetContorlText("画分隔线")+"(&L)"; rbCut1.Tag = (int)CutType.CUT_HALF;
                            rbCut2.Text = MultiLanguage.GetContorlText("全无")+"(&N)"; rbCut2.Tag = (int)CutType.CUT_NONE;

                            lblfirstcut.Visible = cmbfirstcut.Visible = false;
                            lblInterval.Visible = nudInterval.Visible = false;
                        }
                        break;
                    // X1G offers half cut, divider line and none. A saved CUT_FULL or CUT_PART
                    // falls into the final else and checks rbCut0, which is CUT_PART here.
                    case PrinterSeries.X1G:
                        {
                            if (!rbCut0.Checked && !rbCut1.Checked && !rbCut2.Checked) rbCut0.Checked = true;

                            rbCut0.Text = MultiLanguage.GetContorlText("半切")+"(&H)"; rbCut0.Tag = (int)CutType.CUT_PART;
                            rbCut1.Text = MultiLanguage.GetContorlText("画分隔线") + "(&L)"; rbCut1.Tag = (int)CutType.CUT_HALF;
                            rbCut2.Text = MultiLanguage.GetContorlText("全无") + "(&N)"; rbCut2.Tag = (int)CutType.CUT_NONE;

                            // The interval controls are hidden only when the device at _strDevPath
                            // reports LZMA transfer; otherwise they stay visible from the reset
                            // above.
                            if (UsbCtrlFunc.IsLzmaTransfer(_strDevPath))
                            {
                                lblInterval.Visible = nudInterval.Visible = false;
                            }

                            if (cutType == CutType.CUT_HALF)
                            {
                                rbCut1.Checked = true;
                            }
                            else if (cutType == CutType.CUT_NONE)
                            {
                                rbCut2.Checked = true;
                            }
                            else
                            {
                                rbCut0.Checked = true;
                            }
                        }
                        break;
                    // Selection here only tells CUT_NONE (rbCut1) apart from everything else
                    // (rbCut0). A saved CUT_HALF therefore checks rbCut0 even though rbCut2 now
                    // carries CUT_HALF.
                    case PrinterSeries.X1H:
                        {
                            if (!rbCut0.Checked && !rbCut1.Checked) rbCut0.Checked = true;

                            rbCut0.Text = MultiLanguage.GetContorlText("半切")+"(&H)"; rbCut0.Tag = (int)CutType.CUT_PART;
                            rbCut1.Text = MultiLanguage.GetContorlText("全无")+"(&N)"; rbCut1.Tag = (int)CutType.CUT_NONE;
                            rbCut2.Text = MultiLanguage.GetContorlText("画分隔线")+"(&L)"; rbCut2.Tag = (int)CutType.CUT_HALF;
                            rbCut2.Visible = true;

                            if (cutType == CutType.CUT_NONE)
                            {
                                rbCut1.Checked = true;
                            }
                            else
                            {
                                rbCut0.Checked = true;
                            }
                        }
                        break;
                    // All three buttons are disabled for the CW printers. The shown cut type is
                    // whichever button was checked before, with rbCut0 forced only when none was.
                    case PrinterSeries.CVW打印机:
                    case PrinterSeries.CW打印机:
                        {
                            if (!rbCut0.Checked && !rbCut1.Checked && !rbCut2.Checked) rbCut0.Checked = true;

                            rbCut0.Text = MultiLanguage.GetContorlText("全切")+"(&F)"; rbCut0.Tag = (int)CutType.CUT_FULL;
                            rbCut0.Enabled = false;
                            rbCut1.Text = MultiLanguage.GetContorlText("半切")+"(&H)";
                            rbCut1.Enabled = false;
                            rbCut1.Tag = (int)CutType.CUT_PART;
                            rbCut2.Text = MultiLanguage.GetContorlText("全无")+"(&N)";
                            rbCut2.Enabled = false;
                            rbCut2.Tag = (int)CutType.CUT_NONE;
                            lblInterval.Visible = nudInterval.Visible = false;
                            break;
                        }
                    // These series only disable the group box; labels, tags and checked state keep
                    // whatever the previous call left.
                    case PrinterSeries.A40:
                    case PrinterSeries.A50PLUS:
                    case PrinterSeries.A40PLUS:
                    case PrinterSeries.A39PLUS:
                    case PrinterSeries.A30PLUS:
                    case PrinterSeries.TM:
                    case PrinterSeries.M40s:
                        {
                            grbcutype.Enabled = false;
                            break;
                        }
                    // D11 series offer two choices. A saved CUT_FULL checks rbCut0, and any other
                    // value, including CUT_PART or CUT_HALF, checks rbCut1 (none). The group is
                    // re-enabled here because other series switch it off and the reset above
                    // doesn't touch it.
                    case PrinterSeries.D11:
                    case PrinterSeries.D11S:
                    case PrinterSeries.D35P:
                        {
                            rbCut0.Text = MultiLanguage.GetContorlText("全切")+"(&F)"; rbCut0.Tag = (int)CutType.CUT_FULL;
                            rbCut1.Text = MultiLanguage.GetContorlText("全无")+"(&N)"; rbCut1.Tag = (int)CutType.CUT_NONE;
                            rbCut2.Visible = false;
                            grbcutype.Enabled = true;
                            if (cutType == CutType.CUT_FULL)
                            {
                                rbCut0.Checked = true;
                            }
                            else
                            {
                                rbCut1.Checked = true;
                            }
                            break;
                        }
                    // Same treatment as the A40 group: only the cut group box is disabled.
                    case PrinterSeries.M50H_D450:
                    case PrinterSeries.D50H:
                    case PrinterSeries.D60:
                    case PrinterSeries.D70:
                    case PrinterSeries.D30mini:
                        {
                            grbcutype.Enabled = false;
                            break;
                        }
                    case PrinterSeries.A80:
                    case PrinterSeries.A80P:
                        {
                            // With chromatic printing on, the group is disabled and rbCut2 (none)
                            // is checked regardless of the saved cut type. Otherwise the saved
                            // value picks among full, divider line and none, and anything
                            // unmatched, such as CUT_PART, falls to full.
                            if (PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting)
                            {
                                grbcutype.Enabled = false;
                                rbCut0.Text = MultiLanguage.GetContorlText("全切")+"(&F)"; rbCut0.Tag = (int)CutType.CUT_FULL;
                                rbCut1.Text = MultiLanguage.GetContorlText("划分割线")+"(&L)"; rbCut1.Tag = (int)CutType.CUT_HALF;
                                rbCut2.Text = MultiLanguage.GetContorlText("全无")+"(&N)"; rbCut2.Tag = (int)CutType.CUT_NONE;
                                rbCut2.Visible = true;
                                rbCut1.Visible = true;
                                lblInterval.Visible = nudInterval.Visible = false;
                                rbCut2.Checked = true;
                            }
                            else
                            {
                                if (!rbCut0.Checked && !rbCut1.Checked && !rbCut2.Checked) rbCut0.Checked = true;
                                rbCut0.Text = MultiLanguage.GetContorlText("全切")+"(&F)"; rbCut0.Tag = (int)CutType.CUT_FULL;
                                rbCut1.Text = MultiLanguage.GetContorlText("划分割线")+"(&L)"; rbCut1.Tag = (int)CutType.CUT_HALF;
                                rbCut2.Text = MultiLanguage.GetContorlText("全无")+"(&N)"; rbCut2.Tag = (int)CutType.CUT_NONE;
                                rbCut2.Visible = true;
                                rbCut1.Visible = true;
                                lblInterval.Visible = nudInterval.Visible = false;
                                if (cutType == CutType.CUT_HALF)
                                {
                                    rbCut1.Checked = true;
                                }
                                else if (cutType == CutType.CUT_NONE)
                                {
                                    rbCut2.Checked = true;
                                }
                                else { rbCut0.Checked = true; }
                            }
                            break;
                        }
                    // Unlisted series get full, half and none. A saved CUT_HALF matches no case
                    // here and checks rbCut0 (full).
                    default:
                        {
                            if (!rbCut0.Checked && !rbCut1.Checked && !rbCut2.Checked) rbCut0.Checked = true;

                            rbCut0.Text = MultiLanguage.GetContorlText("全切")+"(&F)"; rbCut0.Tag = (int)CutType.CUT_FULL;
                            rbCut1.Text = MultiLanguage.GetContorlText("半切")+"(&H)"; rbCut1.Tag = (int)CutType.CUT_PART;
                            rbCut2.Text = MultiLanguage.GetContorlText("全无")+"(&N)"; rbCut2.Tag = (int)CutType.CUT_NONE;

                            if (cutType == CutType.CUT_NONE) rbCut2.Checked = true;
                            else if (cutType == CutType.CUT_PART) { rbCut1.Checked = true; }
                            else { rbCut0.Checked = true; }
                            break;
                        }

                }

                // Only the exact language name "English" relabels here, and other non-Chinese
                // languages keep the GetContorlText texts. SetPaperTypeComboSelection, by
                // contrast, treats every language but "Chinese" alike.
                switch (MultiLanguage.DefaultLanguage)
                {
                    case "English":
                        // TranslateMnemonicLabel returns an empty string when it has no
                        // translation, and in that case the original text is kept. It is called
                        // twice per button, once to test and once to assign.
                        this.rbCut0.Text = TranslateMnemonicLabel(this.rbCut0.Text) == "" ? this.rbCut0.Text : TranslateMnemonicLabel(this.rbCut0.Text);
                        this.rbCut1.Text = TranslateMnemonicLabel(this.rbCut1.Text) == "" ? this.rbCut1.Text : TranslateMnemonicLabel(this.rbCut1.Text);
                        this.rbCut2.Text = TranslateMnemonicLabel(this.rbCut2.Text) == "" ? this.rbCut2.Text : TranslateMnemonicLabel(this.rbCut2.Text);

                        this.lblfirstcut.Text = "Lead Edge:";
                        this.cmbfirstcut.Items.Clear();
                        this.cmbfirstcut.Items.Add("None");
                        this.cmbfirstcut.Items.Add("Cut");
                        // FirstCut indexes the two items just added, so only 0 (None) and 1 (Cut)
                        // select an item. Any other value throws inside the try and is swallowed
                        // by the empty catch.
                        this.cmbfirstcut.SelectedIndex = PrintSettingsForm.CurrentSettings.FirstCut;
                        break;
                    default:
                        break;
                }
            }
            catch { }
            finally
            {
                // 重新绑定事件
                rbCut0.CheckedChanged += radioCutALL_CheckedChanged;
                rbCut1.CheckedChanged += radioCutALL_CheckedChanged;
                rbCut2.CheckedChanged += radioCutALL_CheckedChanged;
            }
        }

        /// <summary>
        /// Folds a stored paper type code into the four codes the combo can show. A 6 becomes 5; 0,
        /// 1, 2 and 5 pass through; anything else, such as 3, 4 or -1, becomes 1, which
        /// SetPaperTypeComboSelection shows as the gap entry.
        /// </summary>
        private int NormalizePaperTypeSet(int paperTypeSet)
        {
            if (paperTypeSet == 6)
            {
                return 5;
            }
            return paperTypeSet == 0 || paperTypeSet == 1 || paperTypeSet == 2 || paperTypeSet == 5
                ? paperTypeSet
                : 1;
        }

        /// <summary>
        /// Maps both the Chinese and the English combo texts back to the stored code. Null and any
        /// unmatched text give 1.
        /// </summary>
        private int GetPaperTypeSetFromSelection(object selectedItem)
        {
            string selectedText = selectedItem?.ToString() ?? string.Empty;
            switch (selectedText)
            {
                case "黑标":
                case "BlackMark":
                    return 2;
                // Four texts map to 5: the pair that SetPaperTypeComboSelection selects, plus two
                // sticker-only texts in both languages.
                case "黑标卡纸/卡贴":
                case "BlackCard/Sticker":
                case "黑标卡贴":
                case "BlackSticker":
                    return 5;
                case "连续":
                case "Continuous":
                    return 0;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Returns the Chinese label for a cut type. CUT_NONE and any value outside the three named
        /// cases both give the none text.
        /// </summary>
        private static string GetCutTypeText(CutType type)
        {
            switch (type)
            {
                case CutType.CUT_HALF:
                    return "划线";
                case CutType.CUT_PART:
                    return "半切";
                case CutType.CUT_FULL:
                    return "全切";
                default:
                    return "全无";
            }
        }

        /// <summary>
        /// True only for the exact continuous text in either language. Null becomes an empty string
        /// and gives false, and the comparison is ordinal and case-sensitive.
        /// </summary>
        private bool IsContinuousPaperSelection(object selectedItem)
        {
            string selectedText = selectedItem?.ToString() ?? string.Empty;
            return "连续".Equals(selectedText) || "Continuous".Equals(selectedText);
        }

        private void SetPaperTypeComboSelection(int paperTypeSet)
        {
            // The code is normalized first so the switches below only see 0, 1, 2 or 5. For
            // example, a stored 6 selects the sticker entry and an unknown 3 selects the gap
            // entry.
            paperTypeSet = NormalizePaperTypeSet(paperTypeSet);
            bool isChinese = MultiLanguage.DefaultLanguage == "Chinese";

            // Every language other than "Chinese" uses the English item list. The list is rebuilt
            // only when its first item isn't "Gap", so repeated calls keep the existing items and
            // only change the selection.
            if (!isChinese)
            {
                if (cmbPapeTyper.Items.Count == 0 ||
                    !"Gap".Equals(cmbPapeTyper.Items[0]?.ToString()))
                {
                    cmbPapeTyper.Items.Clear();
                    cmbPapeTyper.Items.AddRange(new object[] { "Gap", "BlackMark", "BlackCard/Sticker", "Continuous" });
                }

                // SelectedItem is matched against the strings added above, so these literals must
                // stay identical to the AddRange list.
                switch (paperTypeSet)
                {
                    case 2:
                        cmbPapeTyper.SelectedItem = "BlackMark";
                        break;
                    case 5:
                        cmbPapeTyper.SelectedItem = "BlackCard/Sticker";
                        break;
                    case 0:
                        cmbPapeTyper.SelectedItem = "Continuous";
                        break;
                    default:
                        cmbPapeTyper.SelectedItem = "Gap";
                        break;
                }

                return;
            }

            // The Chinese branch doesn't touch Items and only selects, so the combo must already
            // hold these exact texts for the selection to land on an item.
            switch (paperTypeSet)
            {
                case 2:
                    cmbPapeTyper.SelectedItem = "黑标";
                    return;
                case 5:
                    cmbPapeTyper.SelectedItem = "黑标卡纸/卡贴";
                    return;
                case 0:
                    cmbPapeTyper.SelectedItem = "连续";
                    return;
                default:
                    cmbPapeTyper.SelectedItem = "间隙";
                    return;
            }
        }


        /// <summary>
        /// Turns a label like "全切(&amp;F)" into its translation plus the original access-key
        /// suffix. It splits at '(' into "全切" and "&amp;F)", looks up "全切" in Language.getlang, and
        /// returns that value + "(" + "&amp;F)".
        /// </summary>
        private string TranslateMnemonicLabel(string str)
        {
            // Null or empty input and labels without the "(&" marker return empty, which
            // InitCutOption reads as "keep the original text".
            if (string.IsNullOrEmpty(str) || !str.Contains(@"(&"))
            {
                return string.Empty;
            }

            string strConvert = "";

            string[] arr = null;

            if (str.Contains(@"("))
            {
                arr = str.Split('(').ToArray();
            }
            // Only the text before the first '(' is looked up, and only the segment up to the
            // second '(' is kept. So "A(b(&F)" yields the translation of "A" followed by "(b".
            if (arr == null || arr.Length < 2)
            {
                return strConvert;
            }

            // A first match whose Value is null counts as untranslated and returns empty. The same
            // query runs again on the next line to fetch the value.
            if (Language.getlang.Where(item => item.Key.Equals(arr[0])).FirstOrDefault().Value == null)
            {
                return strConvert;
            }

            strConvert = Language.getlang.Where(item => item.Key.Equals(arr[0])).FirstOrDefault().Value + "(" + arr[1];
            return strConvert;

        }

        /// <summary>
        /// 初始化窗口内容
        /// </summary>
        private void InitFormByVO()
        {
            // Everything below reads from the active document's DrawArea and from CurrentSettings,
            // so MainForm.Instance must already have an activated paint document.
            MainForm mainform = MainForm.Instance;
            DrawArea drawArea = mainform.CurrentActivatedPaintDocument.DrawArea;

            // For D11S the offset spinners get symmetric bounds of 72 divided by the settings Dpi;
            // for example, a Dpi of 12 gives -6 to 6. Other series keep their existing bounds.
            // These bounds are set before the offset values are assigned further down, and those
            // values must fall inside them.
            if (_currentPrinter == PrinterSeries.D11S)
            {
                nudHOffset.Maximum = (decimal)(72f / PrintSettingsForm.CurrentSettings.Dpi);
                nudHOffset.Minimum = (decimal)(-72f / PrintSettingsForm.CurrentSettings.Dpi);
                nudVOffset.Maximum = (decimal)(72f / PrintSettingsForm.CurrentSettings.Dpi);
                nudVOffset.Minimum = (decimal)(-72f / PrintSettingsForm.CurrentSettings.Dpi);
            }
            //Gap
            if (CurrentSettings.Gap > 0)
            {
                // A Gap of zero or less leaves numGap unchanged. Positive values are capped at the
                // control's Maximum, as are the density values below, but none of them are raised
                // to the Minimum.
                numGap.Value = Math.Min(CurrentSettings.Gap, numGap.Maximum);
            }
            // The normalized code is written back to CurrentSettings before the combo is set, so a
            // stored 6 is replaced by 5 in the settings themselves.
            CurrentSettings.PaperTypeSet = NormalizePaperTypeSet(CurrentSettings.PaperTypeSet);
            SetPaperTypeComboSelection(CurrentSettings.PaperTypeSet);
            //单张打印
            cbOneByOne.Checked = CurrentSettings.OneByOne;
            //浓度
            nudDeepness.Value = Math.Min(CurrentSettings.Deepness, nudDeepness.Maximum);

            //红色打印浓度
            nudRedDeepness.Value = Math.Min(CurrentSettings.RedDeepness, nudRedDeepness.Maximum);

            // Chromatic printing forces a single copy and locks the spinner; otherwise Copy is
            // assigned without clamping.
            if (PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting)
            {
                nudCopy.Value = 1;
                nudCopy.Enabled = false;
            }
            else
            {
                nudCopy.Enabled = true;
                nudCopy.Value = CurrentSettings.Copy;
            }
            // Each speed branch rebuilds cmbSpeed for its series. D11 lists ten steps from 25.40
            // to 254.00 in increments of 25.40, with a Chinese or English unit suffix depending on
            // the language.
            if (_currentPrinter == PrinterSeries.D11)
            {
                cmbSpeed.Items.Clear();

                var item = new List<string>();
                if (MultiLanguage.DefaultLanguage == "Chinese")
                {
                    item = new List<string>
                {
                     "25.40mm/秒",
                     "50.80mm/秒",
                     "76.20mm/秒",
                     "101.60mm/秒",
                     "127.00mm/秒",
                     "152.40mm/秒",
                     "177.80mm/秒",
                     "203.20mm/秒",
                     "228.60mm/秒",
                     "254.00mm/秒",
                };
                }
                else
                {
                    item = new List<string>
                {
                     "25.40mm/s",
                     "50.80mm/s",
                     "76.20mm/s",
                     "101.60mm/s",
                     "127.00mm/s",
                     "152.40mm/s",
                     "177.80mm/s",
                     "203.20mm/s",
                     "228.60mm/s",
                     "254.00mm/s",
                };
                }

                cmbSpeed.Items.AddRange(item.ToArray());

                // SpeedTransformation's result plus the same suffix is matched against the item
                // texts. To select "76.20mm/s", for example, it must return "76.20mm".
                cmbSpeed.SelectedItem = MultiLanguage.DefaultLanguage == "Chinese" ?
                    SpeedTransformation(CurrentSettings.Speed.ToString()) + "/秒" :
                    SpeedTransformation(CurrentSettings.Speed.ToString()) + "/s";

                nudVOffset.Value = (decimal)CurrentSettings.VOffsetMM;

            }
            else if (_currentPrinter == PrinterSeries.D11S)
            {
                // D11S offers the first eight steps, up to 203.20.
                cmbSpeed.Items.Clear();

                var item = new List<string>();
                if (MultiLanguage.DefaultLanguage == "Chinese")
                {
                    item = new List<string>
                {
                     "25.40mm/秒",
                     "50.80mm/秒",
                     "76.20mm/秒",
                     "101.60mm/秒",
                     "127.00mm/秒",
                     "152.40mm/秒",
                     "177.80mm/秒",
                     "203.20mm/秒",
                };
                }
                else
                {
                    item = new List<string>
                {
                     "25.40mm/s",
                     "50.80mm/s",
                     "76.20mm/s",
                     "101.60mm/s",
                     "127.00mm/s",
                     "152.40mm/s",
                     "177.80mm/s",
                     "203.20mm/s",
                };
                }

                cmbSpeed.Items.AddRange(item.ToArray());

                cmbSpeed.SelectedItem = MultiLanguage.DefaultLanguage == "Chinese" ?
                    SpeedTransformation(CurrentSettings.Speed.ToString()) + "/秒" :
                    SpeedTransformation(CurrentSettings.Speed.ToString()) + "/s";

                nudVOffset.Value = (decimal)CurrentSettings.VOffsetMM;

            }
            else if (_currentPrinter == PrinterSeries.D35P)
            {
                // D35P offers only the first four steps, up to 101.60.
                cmbSpeed.Items.Clear();

                var item = new List<string>();
                if (MultiLanguage.DefaultLanguage == "Chinese")
                {
                    item = new List<string>
                {
                     "25.40mm/秒",
                     "50.80mm/秒",
                     "76.20mm/秒",
                     "101.60mm/秒",
                };
                }
                else
                {
                    item = new List<string>
                {
                     "25.40mm/s",
                     "50.80mm/s",
                     "76.20mm/s",
                     "101.60mm/s",
                };
                }

                cmbSpeed.Items.AddRange(item.ToArray());

                cmbSpeed.SelectedItem = MultiLanguage.DefaultLanguage == "Chinese" ?
                    SpeedTransformation(CurrentSettings.Speed.ToString()) + "/秒" :
                    SpeedTransformation(CurrentSettings.Speed.ToString()) + "/s";

                nudVOffset.Value = (decimal)CurrentSettings.VOffsetMM;

            }
            else if (_currentPrinter == PrinterSeries.C10)
            {
                cmbSpeed.Items.Clear();
                var item = new List<string>();

                // C10 narrows the list by the connected device's type. A CW device gets seven
                // steps up to 177.80, while CNW and every other type get four.
                if (UsbCtrlFunc.GetDevType(_strDevPath) == (int)DeviceType.CW)
                {
                    if (MultiLanguage.DefaultLanguage == "Chinese")
                    {
                        item = new List<string>
                    {
                         "25.40mm/秒",
                         "50.80mm/秒",
                         "76.20mm/秒",
                         "101.60mm/秒",
                         "127.00mm/秒",
                         "152.40mm/秒",
                         "177.80mm/秒",
                    };
                    }
                    else
                    {
                        item = new List<string>
                    {
                         "25.40mm/s",
                         "50.80mm/s",
                         "76.20mm/s",
                         "101.60mm/s",
                         "127.00mm/s",
                         "152.40mm/s",
                         "177.80mm/s",
                    };
                    }

                }
                else if (UsbCtrlFunc.GetDevType(_strDevPath) == (int)DeviceType.CNW)
                {
                    if (MultiLanguage.DefaultLanguage == "Chinese")
                    {
                        item = new List<string>
                    {
                         "25.40mm/秒",
                         "50.80mm/秒",
                         "76.20mm/秒",
                         "101.60mm/秒",
                    };
                    }
                    else
                    {
                        item = new List<string>
                    {
                         "25.40mm/s",
                         "50.80mm/s",
                         "76.20mm/s",
                         "101.60mm/s",
                    };
                    }
                }
                else
                {
                    if (MultiLanguage.DefaultLanguage == "Chinese")
                    {
                        item = new List<string>
                    {
                         "25.40mm/秒",
                         "50.80mm/秒",
                         "76.20mm/秒",
                         "101.60mm/秒",
                    };
                    }
                    else
                    {
                        item = new List<string>
                    {
                         "25.40mm/s",
                         "50.80mm/s",
                         "76.20mm/s",
                         "101.60mm/s",
                    };
                    }
                }

                cmbSpeed.Items.AddRange(item.ToArray());

                cmbSpeed.SelectedItem = MultiLanguage.DefaultLanguage == "Chinese" ?
                    SpeedTransformation(CurrentSettings.Speed.ToString()) + "/秒" :
                    SpeedTransformation(CurrentSettings.Speed.ToString()) + "/s";

                nudVOffset.Value = (decimal)CurrentSettings.VOffsetMM;

            }
            else if (_currentPrinter == PrinterSeries.A80 || _currentPrinter == PrinterSeries.A80P)
            {
                // A80 binds a dictionary instead of filling Items. Chinese gets three named levels
                // keyed 35, 25 and 15; other languages get ten mm/s entries keyed 15 to 60 in
                // steps of five. Each key is the speed value and each value is the shown text.
                cmbSpeed.Items.Clear();

                var item = new Dictionary<int, string>();
                if (MultiLanguage.DefaultLanguage == "Chinese")
                {
                    item = new Dictionary<int, string>
                {
                    {35,"高"},
                    {25,"中"},
                    {15,"低" },
                };
                }
                else
                {
                    item = new Dictionary<int, string>
                {
                    {15,"15mm/s"},
                    {20,"20mm/s"},
                    {25,"25mm/s"},
                    {30,"30mm/s"},
                    {35,"35mm/s"},
                    {40,"40mm/s"},
                    {45,"45mm/s"},
                    {50,"50mm/s"},
                    {55,"55mm/s"},
                    {60,"60mm/s"},
                };
                }

                // A BindingSource over a dictionary exposes KeyValuePair items, hence
                // DisplayMember "Value" and ValueMember "Key". These let SelectedValue below be
                // compared against keys.
                cmbSpeed.DataSource = new BindingSource(item, null);
                cmbSpeed.DisplayMember = "Value";
                cmbSpeed.ValueMember = "Key";


                // A speed whose key is missing from the current dictionary falls back to 25, which
                // both dictionaries contain. For example, 40 is kept in English but falls back to
                // 25 in Chinese.
                int speedValue = KPSpeedTransformation(CurrentSettings.Speed.ToString());

                if (item.ContainsKey(speedValue))
                {
                    cmbSpeed.SelectedValue = speedValue;
                }
                else
                {
                    cmbSpeed.SelectedValue = 25;
                }

                nudVOffset.Value = (decimal)CurrentSettings.VOffsetMM;
            }
            else if (_currentPrinter != PrinterSeries.CVW打印机)
            {
                // All three sub-branches assign VOffsetMM the same way, so inside this else every
                // series gets the saved vertical offset. CVW never reaches it and keeps whatever
                // nudVOffset held.
                if (_currentPrinter == PrinterSeries.D70 || (_currentPrinter == PrinterSeries.D60 && UsbCtrlFunc.IsGOneKeyHighSpeed(_strDevPath)))
                {
                    nudVOffset.Value = (decimal)CurrentSettings.VOffsetMM;

                }
                else if (_currentPrinter == PrinterSeries.X1G && UsbCtrlFunc.IsSupportHighSpeed(_strDevPath))
                {
                    nudVOffset.Value = (decimal)CurrentSettings.VOffsetMM;

                }
                else
                {
                    nudVOffset.Value = (decimal)CurrentSettings.VOffsetMM;
                }
            }

            InitPrinterSetBand();

            // The direction combo is rebuilt with two items, so both DiecutDirect and DieCutDirect
            // must be 0 or 1 to select one.
            cmbdirect.Items.Clear();
            cmbdirect.Items.Add(MultiLanguage.GetContorlText("水平"));
            cmbdirect.Items.Add(MultiLanguage.GetContorlText("垂直"));
            nudInterval.Value = (decimal)CurrentSettings.Interval;
            nudHOffset.Value = (decimal)CurrentSettings.HOffsetMM;
            nudCutDeepness.Value = Math.Min(CurrentSettings.CutDeepness, nudCutDeepness.Maximum);
            // The die-cut column count and gap come from the page's JSON model. A null model or a
            // ColumnCount of 0 both show 1. ColumnCount 3 shows 3 and enables the same-die-cut and
            // direction controls, while 1 disables them.
            var model = JsonConvert.DeserializeObject<GeneralModel>(drawArea.PageModel.ModelJson);
            nuddiecutCount.Value = (decimal)(model == null ? 1 : model.ColumnCount == 0 ? 1 : model.ColumnCount);
            // This index is overwritten by the later DieCutDirect assignment, so the shown
            // direction ends up coming from CurrentSettings.
            cmbdirect.SelectedIndex = drawArea.PageModel.DiecutDirect;

            chkdiecutSame.Checked = CurrentSettings.DieCutSame;

            chkdiecutSame.Enabled = cmbdirect.Enabled = nuddiecutCount.Value > 1;
            // RIBBONType 0 checks radioRIBBONNO, and any other value checks radioRIBBONOFF.
            if (CurrentSettings.RIBBONType == 0)
            {
                radioRIBBONNO.Checked = true;

            }
            else
            {
                radioRIBBONOFF.Checked = true;
            }
            nuddiecutGap.Value = (decimal)(model == null ? 0 : model.ColumnGap);

            cmbdirect.SelectedIndex = CurrentSettings.DieCutDirect;

            //打印范围
            if (CurrentSettings.IsIncludeExcel && CurrentSettings.ExcelPrintRange.Length > 0)
            {
                // When there is Excel data and a saved Excel range, the range box is checked and
                // filled, and the current-page and custom options are disabled.
                lblsample.Text = $"({MultiLanguage.GetContorlText("范例")}:1-5)";
                cbkPrintRange.Checked = true;
                txtPrintRange.Text = CurrentSettings.ExcelPrintRange;
                rbRangeCurrent.Enabled = false;
                rbRangeCustom.Enabled = false;
                rbRangeAll.Checked = false;
            }
            else if (CurrentSettings.IsIncludeExcel && MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Count == 1)
            {
                // Excel data with a single page and no saved range selects all pages. With Excel
                // data, no saved range and more than one page, none of the three branches runs and
                // the range controls keep their earlier state.
                lblsample.Text = $"({MultiLanguage.GetContorlText("范例")}:1-5)";
                rbRangeAll.Checked = true;
                rbRangeCurrent.Enabled = false;
                rbRangeCustom.Enabled = false;
            }
            else if (!CurrentSettings.IsIncludeExcel)
            {
                lblsample.Text = $"({MultiLanguage.GetContorlText("范例")}:1,3,5-12)";
                rbRangeCurrent.Enabled = true;
                rbRangeCustom.Enabled = true;
                // Without Excel, "*" means all pages and "#" the current page. Any other text,
                // such as "1,3,5-12", is treated as a custom list and copied into tbRangeCustom.
                if (CurrentSettings.PageRange.Equals("*"))
                {
                    rbRangeAll.Checked = true;
                }
                else if (CurrentSettings.PageRange.Equals("#"))
                {
                    rbRangeCurrent.Checked = true;
                }
                else
                {
                    rbRangeCustom.Checked = true;
                    tbRangeCustom.Text = CurrentSettings.PageRange;
                }
            }


            // FirstCut must index an existing item. This method has no catch, so an out-of-range
            // value throws out of it.
            cmbfirstcut.SelectedIndex = CurrentSettings.FirstCut;

            // Only the four named flip types check a radio button; any other value leaves the flip
            // buttons as they were.
            switch (CurrentSettings.FlipType)
            {
                case FlipType.NoneFlip:
                    rbFlipNone.Checked = true;
                    break;
                case FlipType.HorizontalFlip:
                    this.rbFlipHorizontal.Checked = true;
                    break;
                case FlipType.VercTicalFlip:
                    this.rbFlipVercital.Checked = true;
                    break;
                case FlipType.MirrorFlip:
                    this.rbFlipMirror.Checked = true;
                    break;
            }
            // Excel copy is enabled only when at least one page in the project is multi-stage.
            cbExcelCopy.Enabled = MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Exists(m => m.IsMultiStage == true);

        }
    }
}
