// Stand-in for the outside Aspose.PDF library: a PDF file is read only for its page count and
// page sizes (MediaBox); pages render as blank white images. The licence call is accepted as is.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Aspose.Pdf
{
    public class License
    {
        public void SetLicense(Stream stream) { }
    }

    public class Page
    {
        /// <summary>Page size in points (1/72 inch).</summary>
        public double Width { get; internal set; } = 595;
        public double Height { get; internal set; } = 842;
    }

    /// <summary>The pages of a document; the index starts at 1.</summary>
    public class PageCollection
    {
        private readonly List<Page> _pages = new List<Page>();
        internal void Add(Page page) => _pages.Add(page);
        public int Count => _pages.Count;
        public Page this[int index] => _pages[index - 1];
    }

    public class Document : IDisposable
    {
        public PageCollection Pages { get; } = new PageCollection();

        public Document(string fileName)
        {
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(fileName));
            if (!text.StartsWith("%PDF")) throw new InvalidDataException("Not a PDF file: " + fileName);
            var box = Regex.Match(text, @"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s*\]");
            foreach (Match m in Regex.Matches(text, @"/Type\s*/Page(?![A-Za-z])"))
            {
                var page = new Page();
                if (box.Success)
                {
                    page.Width = Math.Abs(double.Parse(box.Groups[3].Value) - double.Parse(box.Groups[1].Value));
                    page.Height = Math.Abs(double.Parse(box.Groups[4].Value) - double.Parse(box.Groups[2].Value));
                }
                Pages.Add(page);
            }
        }

        public void Dispose() { }
    }
}
