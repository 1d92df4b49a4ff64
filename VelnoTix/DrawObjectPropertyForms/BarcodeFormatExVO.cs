/*
 * Pairs each extended barcode type with a display name and, where ZXing can render it, the
 * matching ZXing BarcodeFormat. GetList builds the full catalog in a fixed order: ZXing-backed
 * linear types, then ZXing-backed 2D types, then linear, 2D and GS1 types that have no ZXing
 * format. ToString returns the display name, so a list of these objects shows readable names
 * wherever it is turned into text.
 */
using System.Collections.Generic;
using Vellevia.LibCore.Enums;
using ZXing;

namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>
    /// 条码类型扩展信息， 用于存储条码类型与条码类型显示名建之间的映射关系
    /// </summary>
    public class BarcodeFormatExVO
    {
        /// <summary>
        /// The extended type this entry stands for; every entry in GetList sets it, but one value,
        /// ITF14, appears in two entries.
        /// </summary>
        public BarcodeFormatEx FormatEx { get; set; }
        /// <summary>
        /// Set only for entries ZXing can render; the other entries keep the enum's default value,
        /// so this field alone cannot tell them apart.
        /// </summary>
        public BarcodeFormat Format { get; set; }
        /// <summary>
        /// Text shown for the entry and returned by ToString.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gives DisplayName, or null if it was never set, wherever the object is converted to
        /// text.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }

        /// <summary>
        /// 获取生成的条码类型的扩展信息列表
        /// </summary>
        /// <returns></returns>
        public static List<BarcodeFormatExVO> GetList()
        {
            // A new list on every call, so a caller can reorder or remove entries without changing
            // what later calls return.
            List<BarcodeFormatExVO> list = new List<BarcodeFormatExVO>();
            // 线性条码、 ZXing 包支持的条码器
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.CODE_39, FormatEx = BarcodeFormatEx.Code39, DisplayName = @"CODE39" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.CODE_93, FormatEx = BarcodeFormatEx.Code93, DisplayName = @"CODE93" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.CODE_128, FormatEx = BarcodeFormatEx.Code128, DisplayName = @"CODE128" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.CODABAR, FormatEx = BarcodeFormatEx.Codabar, DisplayName = @"Codabar" });
            // The extended value ITF14 is paired with ZXing's ITF under the name "ITF"; the same
            // extended value appears again at the end of the list without a ZXing format.
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.ITF, FormatEx = BarcodeFormatEx.ITF14, DisplayName = "ITF" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.UPC_A, FormatEx = BarcodeFormatEx.UpcA, DisplayName = "UPC-A" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.UPC_E, FormatEx = BarcodeFormatEx.UpcE, DisplayName = "UPC-E" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.EAN_8, FormatEx = BarcodeFormatEx.Ean8, DisplayName = "EAN-8" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.EAN_13, FormatEx = BarcodeFormatEx.Ean13, DisplayName = "EAN-13" });

            // 二维条码、ZXing 包支持的条码器
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.QR_CODE, FormatEx = BarcodeFormatEx.QRCode, DisplayName = "QR CODE" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.DATA_MATRIX, FormatEx = BarcodeFormatEx.DataMatrix, DisplayName = "Data Matrix" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.PDF_417, FormatEx = BarcodeFormatEx.PDF417, DisplayName = "PDF417" });


            // 线性条码、 ZXing 包未支持但是已经扩展的条码类型
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Code11, DisplayName = @"CODE-11" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.UPC2Digit, DisplayName = @"UPC-2-digit" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.UPC5Digit, DisplayName = @"UPC-5-digit" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Code128A, DisplayName = "CODE-128-A" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Code128B, DisplayName = "CODE-128-B" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Code128C, DisplayName = "CODE-128-C" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Plessey, DisplayName = "Plessey" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Postnet, DisplayName = @"Postnet" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Standard2Of5, DisplayName = "Standard 2-of-5" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Industrial2Of5, DisplayName = "Industrial 2-of-5" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Interleaved2Of5, DisplayName = "Interleaved 2-of-5" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Logmars, DisplayName = "Logmars" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.MSI, DisplayName = "MSI" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Planet, DisplayName = "Planet" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.CODABLOCK_F, DisplayName = "CODABLOCK-F" });

            // 二维条码、 ZXing 包未支持但是已经扩展的条码类型
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Code49, DisplayName = @"CODE-49" });

            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.MaxiCode, DisplayName = @"Maxicode" });

            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.MicroPDF417, DisplayName = "MicroPDF417" });

            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.AztecCode, DisplayName = @"Aztec Code" });

            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.HanXinCode, DisplayName = @"Han Xin Code" });

            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.RSS_14, DisplayName = @"RSS-14" });

            // GS1 条码、ZXing 包未支持但是已经扩展的条码类型
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.ISBT_128, DisplayName = @"ISBT-128" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.TLC39, DisplayName = @"TLC39" });
            // Second entry for ITF14, this time with no ZXing format and the name "ITF-14", so a
            // search by FormatEx can match two entries, and the one found first is the
            // ZXing-backed "ITF" entry.
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.ITF14, DisplayName = @"ITF-14" });
            // The list holds 36 entries: 9 ZXing linear, 3 ZXing 2D, 15 extended linear, 6
            // extended 2D and 3 GS1.
            return list;
        }
    }
}
