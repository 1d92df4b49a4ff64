// Stand-in for Microsoft.Office.Interop.Excel (Office is not installed here and no registry serves it): only the
// members the program calls. Opening a workbook throws COMException as interop does without Excel, so callers take their error path.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPictureAppearance { xlScreen = 1, xlPrinter = 2 }
    public enum XlCopyPictureFormat { xlBitmap = 2, xlPicture = -4147 }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public bool UserControl { get; set; }
        public bool Visible { get; set; }
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Add(object template = null)
        {
            throw new COMException("Microsoft Excel is not installed.");
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();
        public void Close(object saveChanges = null, object filename = null, object routeWorkbook = null) { }
    }

    public class Sheets
    {
        public object this[object index] { get { return null; } }
    }

    public class Worksheet
    {
        public Range UsedRange { get; } = new Range();
        public Range Cells { get; } = new Range();
    }

    public class Range
    {
        public Range Rows { get { return this; } }
        public int Count { get { return 0; } }
        public object this[object rowIndex, object columnIndex = null] { get { return null; } }
        public object CopyPicture(XlPictureAppearance appearance = XlPictureAppearance.xlScreen, XlCopyPictureFormat format = XlCopyPictureFormat.xlPicture) { return null; }
    }
}
