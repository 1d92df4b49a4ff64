/*
 * Plain record of six independent string properties for one printer entry, with no defaults, logic
 * or validation.
 */
namespace Vellevia.LibCore.Utils
{
    public class PrinterVO
    {
        public string SeriesName { get; set; }
        public string PrinterName { get; set; }
        public string UsbPid { get; set; }
        public string SnPrefix { get; set; }
        public string UsbType { get; set; }
        public string PrintMethod { get; set; }
    }
}
