/*
 * Pairs a ZXing barcode format with the label shown for it, and GetList builds a fixed set of
 * thirteen such pairs. ToString returns the label, so a list or combo box bound to these objects
 * displays the label rather than the type name.
 */
using Vellevia.LibCore.Utils;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace Vellevia.LibCore.DrawObjects
{
    public class BarcodeFormatVO
    {
        public ZXing.BarcodeFormat Format { get; set; }

        public string DisplayName { get; set; }
        /// <summary>
        /// Returns DisplayName as it stands, so an object created without a label shows as null or
        /// empty text.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
        /// <summary>
        /// A new list is built on every call, so a caller may reorder or filter its copy without
        /// affecting other callers; the order is the linear formats first, then QR, Data Matrix,
        /// Aztec and PDF417.
        /// </summary>
        public static List<BarcodeFormatVO> GetList()
        {
            var items = new List<BarcodeFormatVO>();
            items.Add(new BarcodeFormatVO() { Format = ZXing.BarcodeFormat.CODE_39, DisplayName = "CODE39" });
            items.Add(new BarcodeFormatVO() { Format = ZXing.BarcodeFormat.CODE_93, DisplayName = "CODE93" });
            items.Add(new BarcodeFormatVO() { Format = ZXing.BarcodeFormat.CODE_128, DisplayName = "CODE128" });
            items.Add(new BarcodeFormatVO() { Format = ZXing.BarcodeFormat.CODABAR, DisplayName = "Codabar" });
            items.Add(new BarcodeFormatVO() { Format = ZXing.BarcodeFormat.ITF, DisplayName = "ITF" });
            items.Add(new BarcodeFormatVO() { Format = ZXing.BarcodeFormat.UPC_A, DisplayName = "UPC-A" });
            items.Add(new BarcodeFormatVO() { Format = ZXing.BarcodeFormat.UPC_E, DisplayName = "UPC-E" });
            items.Add(new BarcodeFormatVO() { Format = ZXing.BarcodeFormat.EAN_8, DisplayName = "EAN-8" });
            items.Add(new BarcodeFormatVO() { Format = ZXing.BarcodeFormat.EAN_13, DisplayName = "EAN-13" });
            items.Add(new BarcodeFormatVO() { Format = ZXing.BarcodeFormat.QR_CODE, DisplayName = "QR CODE" });
            items.Add(new BarcodeFormatVO() { Format = ZXing.BarcodeFormat.DATA_MATRIX, DisplayName = "Data Matrix" });
            items.Add(new BarcodeFormatVO() { Format = ZXing.BarcodeFormat.AZTEC, DisplayName = "AztecCode" });
            items.Add(new BarcodeFormatVO() { Format = ZXing.BarcodeFormat.PDF_417, DisplayName = "PDF417" });

            return items;
        }


    }
}
