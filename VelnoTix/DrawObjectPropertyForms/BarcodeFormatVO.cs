/*
 * Pairs a ZXing barcode format with the label shown for it. GetList builds a new list of twelve
 * pairs on every call, in a fixed order: the linear formats first, then QR Code, Data Matrix and
 * PDF417. Each caller gets its own list and can change it freely.
 */
using System.Collections.Generic;
using ZXing;

namespace VelnoTix.DrawObjectPropertyForms
{
    public class BarcodeFormatVO
    {
        public BarcodeFormat Format { get; set; }
        public string DisplayName { get; set; }

        /// <summary>
        /// The label is returned so that list controls which display items through ToString show
        /// the readable name instead of the type name.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }

        /// <summary>
        /// Only these twelve formats are offered. To add or reorder a choice, edit this list.
        /// </summary>
        public static List<BarcodeFormatVO> GetList()
        {
            List<BarcodeFormatVO> formats = new List<BarcodeFormatVO>();
            formats.Add(new BarcodeFormatVO() { Format = BarcodeFormat.CODE_39, DisplayName = "CODE39" });
            formats.Add(new BarcodeFormatVO() { Format = BarcodeFormat.CODE_93, DisplayName = "CODE93" });
            formats.Add(new BarcodeFormatVO() { Format = BarcodeFormat.CODE_128, DisplayName = "CODE128" });
            formats.Add(new BarcodeFormatVO() { Format = BarcodeFormat.CODABAR, DisplayName = "Codabar" });
            formats.Add(new BarcodeFormatVO() { Format = BarcodeFormat.ITF, DisplayName = "ITF" });
            formats.Add(new BarcodeFormatVO() { Format = BarcodeFormat.UPC_A, DisplayName = "UPC-A" });
            formats.Add(new BarcodeFormatVO() { Format = BarcodeFormat.UPC_E, DisplayName = "UPC-E" });
            formats.Add(new BarcodeFormatVO() { Format = BarcodeFormat.EAN_8, DisplayName = "EAN-8" });
            formats.Add(new BarcodeFormatVO() { Format = BarcodeFormat.EAN_13, DisplayName = "EAN-13" });
            formats.Add(new BarcodeFormatVO() { Format = BarcodeFormat.QR_CODE, DisplayName = "QR CODE" });
            formats.Add(new BarcodeFormatVO() { Format = BarcodeFormat.DATA_MATRIX, DisplayName = "Data Matrix" });
            formats.Add(new BarcodeFormatVO() { Format = BarcodeFormat.PDF_417, DisplayName = "PDF417" });
            return formats;
        }

    }
}
