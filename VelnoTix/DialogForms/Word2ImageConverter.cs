using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Turns a Word document into page images in MainForm.bitmaps. Stand-in without Office: a .docx is read for its
    /// paragraph text and each page is drawn as plain text on an A4-proportioned bitmap; a .doc cannot be read and says so.
    /// </summary>
    public class Word2ImageConverter
    {
        /// <summary>
        /// Pixels. 1240 x 1754 keeps A4's 210:297 proportion, about 150 dots per inch.
        /// </summary>
        private const int PageWidth = 1240, PageHeight = 1754, Margin = 100;

        public void ConvertToImage(string filePath, string outputDir)
        {
            // New pages are appended to whatever the list already holds, and the save below writes
            // every bitmap in it.
            if (MainForm.bitmaps == null) MainForm.bitmaps = new List<Bitmap>();
            List<string> paragraphs;
            try
            {
                paragraphs = ReadParagraphs(filePath);
            }
            catch (Exception ex)
            {
                // A .doc, a missing file or a zip without word/document.xml ends here with no
                // pages added.
                MessageBox.Show(MultiLanguage.GetContorlText("无法读取Word文件") + ": " + ex.Message);
                return;
            }
            using (Font font = new Font("SimSun", 24f, GraphicsUnit.Pixel))
            {
                Bitmap page = null; Graphics g = null; float y = 0;
                foreach (string para in paragraphs)
                {
                    SizeF size;
                    using (Graphics m = Graphics.FromHwnd(IntPtr.Zero))
                        size = m.MeasureString(para.Length == 0 ? " " : para, font, PageWidth - 2 * Margin);
                    // Starts a page when there is none yet or when this paragraph would pass the
                    // bottom margin at 1654.
                    if (page == null || y + size.Height > PageHeight - Margin)
                    {
                        // Only the previous page's Graphics is released; the bitmap stays in the
                        // list.
                        g?.Dispose();
                        page = new Bitmap(PageWidth, PageHeight);
                        MainForm.bitmaps.Add(page);
                        g = Graphics.FromImage(page);
                        g.Clear(Color.White);
                        y = Margin;
                    }
                    g.DrawString(para, font, Brushes.Black, new RectangleF(Margin, y, PageWidth - 2 * Margin, size.Height));
                    y += size.Height;
                }
                g?.Dispose();
            }
            if (!string.IsNullOrEmpty(outputDir))
            {
                Directory.CreateDirectory(outputDir);
                for (int i = 0; i < MainForm.bitmaps.Count; i++)
                    MainForm.bitmaps[i].Save(Path.Combine(outputDir, (i + 1) + ".png"), System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        private static List<string> ReadParagraphs(string filePath)
        {
            XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            using (ZipArchive zip = ZipFile.OpenRead(filePath))
            {
                ZipArchiveEntry entry = zip.GetEntry("word/document.xml");
                if (entry == null) throw new InvalidDataException(Path.GetFileName(filePath));
                using (Stream s = entry.Open())
                    return XDocument.Load(s).Descendants(w + "p")
                        .Select(p => string.Concat(p.Descendants(w + "t").Select(t => t.Value))).ToList();
            }
        }
    }
}
