/*
 * Wraps a printer series value and turns it into a display name. The name depends first on which
 * package constant ShareMemery.PackageName matches and then, in the last case, on whether
 * MultiLanguage.DefaultLanguage is "Chinese". Each branch checks a fixed set of series and
 * otherwise builds the name from the enum's name plus a common suffix. ToString returns the same
 * text, so anything that formats this object shows the display name.
 */
using Vellevia.LibCore.CloudModels;
using System;

namespace Vellevia.LibCore.Utils
{
    public class PrinterSerieVO
    {
        /// <summary>
        /// Computed on every read from PrinterSerie and the current package and language; nothing
        /// is cached, so changing any of them changes the next result.
        /// </summary>
        public string PrinterSerieName
        {
            get
            {
                // First package: only two series have their own text, and every other series,
                // including Unkonw, falls to the suffix form; e.g. Unkonw gives the key
                // "Unkonw系列打印机".
                if (ShareMemery.PackageName_HangulEditor.Equals(ShareMemery.PackageName))
                {
                    // TP and TP2000 use the same keys as the default package's lists.
                    if (PrinterSerie == PrinterSeries.TP)
                    {
                        return MultiLanguage.GetContorlText("TP线号机系列");
                    }
                    else if (PrinterSerie == PrinterSeries.TP2000)
                    {
                        return MultiLanguage.GetContorlText("TP2000打印机");
                    }
                    else
                    {
                        string prompt = "系列打印机";
                        // The combined string is passed through MultiLanguage.GetContorlText, as
                        // in the explicit cases.
                        return MultiLanguage.GetContorlText($"{PrinterSerie.ToString()}{prompt}");
                    }

                }
                else if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
                {
                    // Second package: most series return fixed literal text that never goes
                    // through MultiLanguage.GetContorlText; only the three cases from MP50_DPI_200
                    // on are passed to it.
                    if (PrinterSerie == PrinterSeries.SP)
                    {
                        // Each check compares against a different series, so they are exclusive
                        // and their order does not change the result.
                        return "标牌打印机";
                    }
                    else if (PrinterSerie == PrinterSeries.TP)
                    {
                        return "线号打印机";
                    }
                    else if (PrinterSerie == PrinterSeries.T50)
                    {
                        return "A55打印机";
                    }
                    else if (PrinterSerie == PrinterSeries.T50Plus)
                    {
                        return "A50 Pro打印机";
                    }
                    else if (PrinterSerie == PrinterSeries.T80Pro)
                    {
                        return "A85打印机";
                    }
                    else if (PrinterSerie == PrinterSeries.G_DPI_200)
                    {
                        return "Q系列打印机";
                    }
                    else if (PrinterSerie == PrinterSeries.Unkonw)
                    {
                        // The default PrinterSerie is Unkonw, so a freshly created object in this
                        // package shows this prompt.
                        return "请选择打印机";
                    }
                    else if (PrinterSerie == PrinterSeries.MP50_DPI_200)
                    {
                        return MultiLanguage.GetContorlText("M50打印机");
                    }
                    else if (PrinterSerie == PrinterSeries.MP50_DPI_300)
                    {
                        return MultiLanguage.GetContorlText("M50 PRO");
                    }
                    else if (PrinterSerie == PrinterSeries.G_DPI_300)
                    {
                        return MultiLanguage.GetContorlText("Q25");
                    }
                    else
                    {
                        string prompt = "系列打印机";
                        // Series not listed here are not passed to GetContorlText; e.g. LP gives
                        // the literal "LP系列打印机".
                        return $"{PrinterSerie.ToString() + prompt}";
                    }

                }
                else if (ShareMemery.PackageName_TalvalixEditor.Equals(ShareMemery.PackageName))
                {
                    // Third package: only KP_DPI_200 has its own text, and everything else, Unkonw
                    // included, uses the untranslated suffix form.
                    if (PrinterSerie == PrinterSeries.KP_DPI_200)
                    {
                        return MultiLanguage.GetContorlText("BN8512");
                    }
                    else
                    {
                        string prompt = "系列打印机";
                        return $"{PrinterSerie.ToString() + prompt}";
                    }
                }
                else
                {
                    // Default package: the language picks one of two lookup lists, and any series
                    // missing from the chosen list drops through to the shared fallback at the end
                    // of this branch.
                    if (MultiLanguage.DefaultLanguage != "Chinese")
                    {
                        // The non-Chinese list covers twelve series; T80Pro, T80ProPlus, T50S, the
                        // BP series, TP3000 and others are absent here and go to the fallback.
                        if (PrinterSerie == PrinterSeries.LP)
                        {
                            return MultiLanguage.GetContorlText("LP系列打印机");
                        }

                        if (PrinterSerie == PrinterSeries.SP)
                        {
                            return MultiLanguage.GetContorlText("SP系列打印机");
                        }

                        if (PrinterSerie == PrinterSeries.TP)
                        {
                            return MultiLanguage.GetContorlText("TP线号机系列");
                        }

                        if (PrinterSerie == PrinterSeries.TP2000)
                        {
                            return MultiLanguage.GetContorlText("TP2000打印机");
                        }

                        if (PrinterSerie == PrinterSeries.T50)
                        {
                            return MultiLanguage.GetContorlText("T50A打印机");
                        }

                        if (PrinterSerie == PrinterSeries.T50Plus)
                        {
                            return MultiLanguage.GetContorlText("T50 Plus打印机");
                        }

                        if (PrinterSerie == PrinterSeries.T50Pro)
                        {
                            return MultiLanguage.GetContorlText("T50 Pro打印机");
                        }

                        if (PrinterSerie == PrinterSeries.G_DPI_200)
                        {
                            return MultiLanguage.GetContorlText("G系列打印机");
                        }

                        if (PrinterSerie == PrinterSeries.G_DPI_300)
                        {
                            return MultiLanguage.GetContorlText("G25M");
                        }

                        if (PrinterSerie == PrinterSeries.MP50_DPI_200)
                        {
                            return MultiLanguage.GetContorlText("MP50M");
                        }

                        if (PrinterSerie == PrinterSeries.MP50_DPI_300)
                        {
                            return MultiLanguage.GetContorlText("MP50M Pro");
                        }

                        if (PrinterSerie == PrinterSeries.Unkonw)
                        {
                            return MultiLanguage.GetContorlText("请选择打印机");
                        }
                    }
                    else
                    {
                        // The Chinese list holds all twelve non-Chinese series plus twelve more.
                        // Some shared series get different keys per language: T50Plus maps to "T50
                        // Plus打印机" in the other list but to "T50系列打印机" here, and G_DPI_300 and
                        // both MP50 values differ too.
                        if (PrinterSerie == PrinterSeries.MP)
                        {
                            return MultiLanguage.GetContorlText("MP系列打印机");
                        }

                        if (PrinterSerie == PrinterSeries.LCP)
                        {
                            return MultiLanguage.GetContorlText("LCP系列打印机");
                        }

                        if (PrinterSerie == PrinterSeries.A4)
                        {
                            return MultiLanguage.GetContorlText("HP220/CH203");
                        }

                        if (PrinterSerie == PrinterSeries.KP_DPI_200)
                        {
                            return MultiLanguage.GetContorlText("KP系列打印机");
                        }

                        if (PrinterSerie == PrinterSeries.LP)
                        {
                            return MultiLanguage.GetContorlText("LP系列打印机");
                        }

                        if (PrinterSerie == PrinterSeries.SP)
                        {
                            return MultiLanguage.GetContorlText("SP系列打印机");
                        }

                        if (PrinterSerie == PrinterSeries.TP)
                        {
                            return MultiLanguage.GetContorlText("TP线号机系列");
                        }

                        if (PrinterSerie == PrinterSeries.TP2000)
                        {
                            return MultiLanguage.GetContorlText("TP2000打印机");
                        }

                        if (PrinterSerie == PrinterSeries.T50)
                        {
                            return MultiLanguage.GetContorlText("T50A打印机");
                        }

                        if (PrinterSerie == PrinterSeries.T50Plus)
                        {
                            return MultiLanguage.GetContorlText("T50系列打印机");
                        }

                        if (PrinterSerie == PrinterSeries.T50Pro)
                        {
                            return MultiLanguage.GetContorlText("T50 Pro打印机");
                        }

                        if (PrinterSerie == PrinterSeries.T80Pro)
                        {
                            return MultiLanguage.GetContorlText("T80系列打印机");
                        }

                        if (PrinterSerie == PrinterSeries.T80ProPlus)
                        {
                            return MultiLanguage.GetContorlText("T80Pro+打印机");
                        }

                        if (PrinterSerie == PrinterSeries.T50PlusPlus)
                        {
                            return MultiLanguage.GetContorlText("T50Plus+打印机");
                        }

                        if (PrinterSerie == PrinterSeries.T50S)
                        {
                            return MultiLanguage.GetContorlText("T50S打印机");
                        }

                        if (PrinterSerie == PrinterSeries.BP_DPI_200)
                        {
                            return MultiLanguage.GetContorlText("BP106/BP106T");
                        }

                        if (PrinterSerie == PrinterSeries.BP_DPI_300)
                        {
                            return MultiLanguage.GetContorlText("BP108");
                        }

                        if (PrinterSerie == PrinterSeries.BP_DPI_600)
                        {
                            return MultiLanguage.GetContorlText("BP367/BP467");
                        }

                        if (PrinterSerie == PrinterSeries.TP3000)
                        {
                            return MultiLanguage.GetContorlText("TP3000/TP6000");
                        }

                        if (PrinterSerie == PrinterSeries.MP50_DPI_200)
                        {
                            return MultiLanguage.GetContorlText("MP50打印机");
                        }

                        if (PrinterSerie == PrinterSeries.MP50_DPI_300)
                        {
                            return MultiLanguage.GetContorlText("MP50 Pro打印机");
                        }

                        if (PrinterSerie == PrinterSeries.G_DPI_200)
                        {
                            return MultiLanguage.GetContorlText("G系列打印机");
                        }

                        if (PrinterSerie == PrinterSeries.G_DPI_300)
                        {
                            return MultiLanguage.GetContorlText("G25");
                        }

                        if (PrinterSerie == PrinterSeries.Unkonw)
                        {
                            return MultiLanguage.GetContorlText("请选择打印机");
                        }
                    }
                    // This is the shared fallback for both language lists: the enum name plus the
                    // suffix, passed through GetContorlText; e.g. BP_DPI_200 in a non-Chinese
                    // setting gives the key "BP_DPI_200系列打印机".
                    string prompt111 = "系列打印机";
                    return MultiLanguage.GetContorlText($"{PrinterSerie.ToString()}{prompt111}");
                }
            }
        }

        public string PrinterName { get; set; }

        /// <summary>
        /// String conversion and interpolation of this object give the display name rather than the
        /// type name.
        /// </summary>
        public override string ToString() => this.PrinterSerieName;

        /// <summary>
        /// Starts as Unkonw, which each branch maps either to the "请选择打印机" text or to the suffix
        /// form.
        /// </summary>
        public PrinterSeries PrinterSerie { get; set; } = PrinterSeries.Unkonw;
    }
}
