/*
 * Builds the fixed catalogue of barcode types offered for selection. Each entry pairs an extended
 * format value with a display name. The first twelve entries also carry the matching ZXing format.
 * GetList creates a fresh list on every call, so one caller's changes never reach another.
 * ToString makes an entry appear as its display name wherever it is turned into text.
 */
using System;
using System.Collections.Generic;
using ZXing;
using Vellevia.LibCore.Enums;

namespace VelnoTix.DrawObjectPropertyForms
{
    /// <summary>
    /// Each instance is one selectable option. FormatEx is set on every entry GetList builds.
    /// Format is meaningful only on entries that set it; the others keep the enum's default value.
    /// </summary>
    public class BarcodeFormatExVO
    {
        /// <summary>
        /// 扩展 的格式
        /// </summary>
        public BarcodeFormatEx FormatEx { get; set; }
        /// <summary>
        /// ZXing 的格式
        /// </summary>
        public BarcodeFormat Format { get; set; }
        /// <summary>
        /// 显示的名称。
        /// </summary>
        public String DisplayName{ get; set; }

        /// <summary>
        /// 重写 ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null if DisplayName was never set. Every entry that GetList builds sets it.
            return this.DisplayName;
        }

        /// <summary>
        /// Nothing is cached, and entries are added in a fixed order: the ZXing-backed types first,
        /// then the rest. Positions in the result follow that order, so inserting an entry earlier
        /// shifts the index of every later one.
        /// </summary>
        public static List<BarcodeFormatExVO> GetList()
        {
            List<BarcodeFormatExVO> list = new List<BarcodeFormatExVO>();
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.CODE_39, FormatEx = BarcodeFormatEx.CODE39, DisplayName = "CODE39" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.CODE_93, FormatEx = BarcodeFormatEx.CODE93, DisplayName = "CODE93" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.CODE_128, FormatEx = BarcodeFormatEx.CODE128, DisplayName = "CODE128" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.CODABAR, FormatEx = BarcodeFormatEx.CODABAR, DisplayName = "Codabar" });
            // ITF_14 appears here with the ZXing ITF format and again at the end without one. A
            // search by FormatEx that takes the first match returns this entry, labelled "ITF". A
            // search that takes the last match returns the one labelled "ITF-14".
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.ITF, FormatEx = BarcodeFormatEx.ITF_14, DisplayName = "ITF" }); 
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.UPC_A, FormatEx = BarcodeFormatEx.UPCA, DisplayName = "UPC-A" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.UPC_E, FormatEx = BarcodeFormatEx.UPCE, DisplayName = "UPC-E" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.EAN_8, FormatEx = BarcodeFormatEx.EAN8, DisplayName = "EAN-8" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.EAN_13, FormatEx = BarcodeFormatEx.EAN13, DisplayName = "EAN-13" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.QR_CODE, FormatEx = BarcodeFormatEx.QRCODE, DisplayName = "QR CODE" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.DATA_MATRIX, FormatEx = BarcodeFormatEx.DATAMATRIX, DisplayName = "Data Matrix" });
            list.Add(new BarcodeFormatExVO { Format = BarcodeFormat.PDF_417, FormatEx = BarcodeFormatEx.PDF417, DisplayName = "PDF417" });

            //ZXING 没有提供的一维码和二维码
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.CODE11, DisplayName = "CODE11" });
            // From here on, entries leave Format at the enum default. Code that needs a ZXing
            // format must check FormatEx first, not read Format for these types.
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.UPC2, DisplayName = "UPC 2 Digit Ext." });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.UPC5, DisplayName = "UPC 5 Digit Ext." });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.CODE128A, DisplayName = "CODE128A" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.CODE128B, DisplayName = "CODE128B" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.CODE128C, DisplayName = "CODE128C" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.UCC, DisplayName = "UCC Case Codes" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Plessey, DisplayName = "UKPlessey" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.PostNet, DisplayName = "PostNet" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Standard2of5, DisplayName = "Standard2of5" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Industrial2of5, DisplayName = "Industrial2of5" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Interleaved2of5, DisplayName = "Interleaved2of5" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Logmars, DisplayName = "Logmars" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.MSI, DisplayName = "MSI Plessey" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Planet, DisplayName = "Planet" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.CodablockF, DisplayName = "CodablockF" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.Code49, DisplayName = "Code49" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.MaxiCode, DisplayName = "MaxiCode" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.MicroPDF417, DisplayName = "MicroPDF417" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.AztecCode, DisplayName = "Aztec" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.HanXinCode, DisplayName = "Han Xin Code" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.RSS14, DisplayName = "RSS-14" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.ISBT128, DisplayName = "ISBT128" });
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.TLC39, DisplayName = "TLC39" });
            // Second ITF_14 entry. It differs from the earlier one only in its DisplayName and in
            // having no Format set.
            list.Add(new BarcodeFormatExVO { FormatEx = BarcodeFormatEx.ITF_14, DisplayName = "ITF-14" });
           
            // The caller owns the returned list and its entries. Changing them does not affect
            // later calls, which build new objects.
            return list;
        }
    }
}
