/*
 * Turns a font picked in a Windows font dialog into a 1-bit printer bitmap font, either one
 * preview glyph drawn on a panel or a full glyph table written to a file. The form's fields feed
 * FontStructure and GetFontInfo, which build a _FontAttr. MakeFont sends that to MakeSingleFont or
 * MakeAsiaFont. These fill the shared fontdot header and data arrays, calling GenerateFontData
 * once per code to render and pack each glyph. Saving runs MakeFont on a BackgroundWorker, and the
 * bw.IsBusy checks keep a second save or preview from starting while one is running. ShowFontInfo
 * sets AntiAlias, which GenerateFontData reads when it renders glyphs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Vellevia.UsbDev
{
    public partial class frmBPFont : Form
    {
        public frmBPFont()
        {
            InitializeComponent();

            this.ComboBoxFontEncode.SelectedIndex = 0;
            InitializeFontDialog();
            this.EditPrinterFontName.Text = "FONT001";
            this.EditCodePage.Text = charset_to_codepage(this.fontDialog.Font.GdiCharSet).ToString();
        }
        public frmBPFont(string strDevPath)
        {
            InitializeComponent();

            this.ComboBoxFontEncode.SelectedIndex = 0;
            InitializeFontDialog();
            this.EditPrinterFontName.Text = "FONT001";
            this.EditCodePage.Text = charset_to_codepage(this.fontDialog.Font.GdiCharSet).ToString();
        }

        public static string temp_font_filename = "TEMP.BMF";


        /// <summary>
        /// Holds the chosen font. FontStructure passes this font object by reference into each
        /// _FontAttr, so disposing it while a save runs would pull it out from under the worker.
        /// </summary>
        private FontDialog fontDialog = new FontDialog();
        private OpenFileDialog openFileDialog = new OpenFileDialog();
        private SaveFileDialog saveFileDialog = new SaveFileDialog();
        private bool b_cannot_close = false;
        private byte[] FontTableBuffer = new byte[0];
        /// <summary>
        /// Drawing surface of the ImageSmaple sample box. ShowFontInfo recreates it each time and
        /// disposes the old one, and Dispose releases the last one.
        /// </summary>
        private Graphics formGraphics = null;
        /// <summary>
        /// Worker from the most recent save. It stays null until the first save, so every busy
        /// check also tests for null.
        /// </summary>
        private BackgroundWorker bw = null;
        /// <summary>
        /// Copy of the anti-alias checkbox, set in ShowFontInfo and read by GenerateFontData.
        /// </summary>
        private bool AntiAlias = false;
        /// <summary>
        /// Header fields and glyph arrays of the font being built. MakeFont replaces it on every
        /// call, so nothing carries over between runs.
        /// </summary>
        private FONT_DOT fontdot = new FONT_DOT();
        
        public enum _FontByte
        {
            SINGLE_BYTE = 0,
            DOUBLE_BYTE = 1
        }

        public enum _FontPitch
        {
            FONT_FIXED_PITCH = 0,
            FONT_VARIABLE_PITCH = 1
        }

        public enum _AsiaDecoder
        {
            TC_FONT = 0,
            SC_FONT = 1,
            KR_FONT = 2,
            JP_FONT = 3,
            NOT_ASIA_FONT = 4 
        }

        /// <summary>
        /// Settings for one whole font, taken from the form. A reference to it is handed to the
        /// worker, so it must not be edited while a save runs.
        /// </summary>
        public class _FontAttr
        {
            public _FontByte FontByte;
            public _FontPitch FontPitch;
            public _AsiaDecoder AsiaDecode;
            public int StartChar;
            public int EndChar;
            public int FontWidth;
            public int FontWidth_E;
            public int FontHeight;
            public int ItalicWidth;
            public int PitchTuning;
            public int TotalChar;
            public bool UseTable;
            public byte[] EncodeTable;
            public int TableLength;
            public string FontName;
            public System.Drawing.Font font;
            public System.Drawing.Graphics graphics;
            public int codePage;
        }

        /// <summary>
        /// Working state for one glyph: pData holds the code's bytes in, and pBuffer with RealWidth
        /// and RealHeight hold the packed bitmap out.
        /// </summary>
        public struct _CharAttr
        {
            public _FontPitch FontPitch;
            public int FontWidth;
            public int FontHeight;
            public int RealWidth;
            public int RealHeight;
            public int PitchTuning;
            public byte[] pData;
            public byte[] pBuffer;
            public System.Drawing.Font font;
            public System.Drawing.Graphics graphics;
            public int codePage;
        }

        private void frmBPFont_Shown(object sender, EventArgs e)
        {
            ShowFontInfo();
            return;

        }

#region  完成
        private void frmBPFont_Load(object sender, EventArgs e)
        {

        }

        private void ButtonSelectFont_Click(object sender, EventArgs e)
        {
            Font old_font = fontDialog.Font;
            DialogResult result = fontDialog.ShowDialog();
            Font new_font = fontDialog.Font;
            // The old font is disposed only when the dialog really switched to a different
            // non-system font and no worker is running, because a running save still draws with
            // the old font.
            if (old_font != null && !old_font.IsSystemFont && old_font != new_font && (bw == null || !bw.IsBusy))
            {
                old_font.Dispose();
                old_font = null;
            }
            if (result == DialogResult.OK)
            {
                ShowFontInfo();
                this.EditCodePage.Text = charset_to_codepage(this.fontDialog.Font.GdiCharSet).ToString();
                // Code page 936 selects the double-byte ("中文") encoding, and any other code page
                // selects single-byte.
                if (this.EditCodePage.Text.Equals("936"))
                {
                    this.ComboBoxFontEncode.SelectedIndex = 1;
                }
                else
                {
                    this.ComboBoxFontEncode.SelectedIndex = 0;
                }
            }
            
        }

        private void checkBox_AntiAlias_CheckedChanged(object sender, EventArgs e)
        {
            ShowFontInfo();
            return;

        }

#endregion

#region
        private void ButtonSaveFont_Click(object sender, EventArgs e)
        {
            // Stops a second save while one is running, since both would share fontdot and bw.
            if (bw != null && bw.IsBusy) return;
            saveFileDialog.Filter = "All files (*.*)|*.*";
            saveFileDialog.FileName = string.Empty;
            if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
            {
                _FontAttr FontAttr = FontStructure(saveFileDialog.FileName);
                // Button id 2 attaches the save completion handler, which reports a failed result.
                CreateFont(FontAttr, 2);
            }
            return;

        }

        private void ButtonPreview_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.EditChar.Text)) return;
            if (bw != null && bw.IsBusy) return;

            // This name is written to only when a full table gets built. A preview character
            // inside the single glyph's range returns before any file is written.
            _FontAttr FontAttr = FontStructure("temp.txt");
            _CharAttr CharData = new _CharAttr();

            // Index 0 encodes with ASCII, so a non-ASCII character becomes a single '?' byte.
            // Otherwise GB2312 gives two bytes for a Chinese character, and MakeAsiaFont
            // recombines those two bytes into one code.
            if (this.ComboBoxFontEncode.SelectedIndex == 0)
            {
                CharData.pData = System.Text.Encoding.ASCII.GetBytes(this.EditChar.Text);
            }
            else
            {
                CharData.pData = System.Text.Encoding.GetEncoding("gb2312").GetBytes(this.EditChar.Text);
            }

            if (MakeFont(ref FontAttr, ref CharData))
            {
                pnlPreviewPaint(CharData);
            }
        }

        private void pnlPreviewPaint(_CharAttr pCharData)
        {
            try
            {
                // A zero-width glyph, for example one whose width plus PitchTuning came out at or
                // below zero, has nothing to draw.
                if ((pCharData.pBuffer == null) || (pCharData.RealHeight <= 0) || (pCharData.RealWidth <= 0))
                    return;
                // Integer cell size that fits the whole glyph. For a 430x430 panel and a 24x24
                // glyph, m = 17.
                int m = Math.Min( this.pnlpreview.Height/pCharData.RealHeight  ,  this.pnlpreview.Width/pCharData.RealWidth);

                using(Graphics cate = pnlpreview.CreateGraphics())
                {

                cate.FillRectangle(Brushes.White, this.pnlpreview.ClientRectangle);
                int ByteSize = (pCharData.RealWidth + 7) / 8;
                for (int y = 0; y < pCharData.RealHeight; y++)
                {
                    for (int x = 0; x < pCharData.RealWidth; x++)
                    {
                        // Rows are padded to whole bytes with the leftmost pixel in bit 0x80, the
                        // same layout GenerateFontData writes. For x = 10, the byte is z =
                        // ByteSize*y + 1 and the mask is 0x80 >> 2 = 0x20.
                        int z = ByteSize * y + x / 8;
                        int ValidBits = x % 8;
                        int nData = pCharData.pBuffer[z] & (0x80 >> ValidBits);
                        cate.FillRectangle(nData != 0 ? Brushes.Black : Brushes.White, x * m, y * m, m, m);
                    }
                }

                // Red grid lines mark every cell edge, and the extra lines close the bottom and
                // right borders.
                for (int i = 0; i < pCharData.RealHeight; i++)
                {
                    cate.DrawLine(Pens.Red, new Point(0, i * m), new Point(pCharData.RealWidth * m, i * m));
                }
                cate.DrawLine(Pens.Red, new Point(0, pCharData.RealHeight * m), new Point(pCharData.RealWidth * m, pCharData.RealHeight * m));
                for (int i = 0; i < pCharData.RealWidth; i++)
                {
                    cate.DrawLine(Pens.Red, new Point(i * m, 0), new Point(i * m, pCharData.RealHeight * m));
                }
                cate.DrawLine(Pens.Red, new Point(pCharData.RealWidth * m, 0), new Point(pCharData.RealWidth * m, pCharData.RealHeight * m));

                }
            }
            catch { }
        }
#endregion



#region 
        private void InitializeFontDialog()
        {
            Font old_font = fontDialog.Font;
            // Default font until the user picks another. The constructors map its charset to the
            // starting code page.
            Font new_font = new Font("Arial", 10, FontStyle.Regular);
            fontDialog.Font = new_font;
            if (old_font != null && !old_font.IsSystemFont && old_font != new_font)
            {
                old_font.Dispose();
                old_font = null;
            }
        }


        /// <summary>
        /// Builds the settings for one run from the dialog font and the form fields. It must run on
        /// the UI thread because GetFontInfo reads and writes text boxes.
        /// </summary>
        private _FontAttr FontStructure(string _FontName)
        {
            _FontAttr FontAttr = new _FontAttr();
            FontAttr.FontName = _FontName;
            FontAttr.font = fontDialog.Font;
            FontAttr.graphics = formGraphics;

            if (!GetFontInfo(ref FontAttr))
                return null;

            // Convert.ToInt32 throws if the code page box does not hold an integer.
            FontAttr.codePage = Convert .ToInt32 ( EditCodePage.Text );

            return FontAttr;
        }

        /// <summary>
        /// Sets pitch, byte mode and code range from the encoding combo box. It fills in only the
        /// size fields that are empty or non-numeric, writes those values back to the form, then
        /// reads all three sizes as integers.
        /// </summary>
        private bool GetFontInfo(ref _FontAttr pFontAttr)
        {
            pFontAttr.FontPitch = _FontPitch.FONT_FIXED_PITCH;
            pFontAttr.UseTable = false;
            pFontAttr.EncodeTable = null;
            pFontAttr.TableLength = 0;

            if (this.ComboBoxFontEncode.SelectedIndex == 0)
            {
                pFontAttr.FontByte = _FontByte.SINGLE_BYTE;
                // The single-byte range 32..255 holds the 224 codes that MakeSingleFont generates.
                pFontAttr.StartChar = 32;
                pFontAttr.EndChar = 255;
                pFontAttr.AsiaDecode = _AsiaDecoder.NOT_ASIA_FONT;
            }
            else
            {
                pFontAttr.FontByte = _FontByte.DOUBLE_BYTE;
                pFontAttr.FontPitch = _FontPitch.FONT_FIXED_PITCH;
                pFontAttr.StartChar = 0;
                pFontAttr.EndChar = 0;
            }

            // Only blank or non-numeric fields are measured, so sizes the user typed are kept. "W"
            // is measured for single-byte and a CJK character for double-byte.
            if ((!this.IsNumeric(this.EditFontWidth.Text)) || (!this.IsNumeric(this.EditFontHeight.Text)))
            {
                //自动生成字形
                Size tempSize = new Size();
                switch (this.ComboBoxFontEncode.SelectedIndex)
                {
                    case 0:
                    case 2:
                        tempSize = get_word_size("W", this.fontDialog.Font);
                        break;
                    case 1:
                    case 3:
                        tempSize = get_word_size("遉", this.fontDialog.Font);
                        break;
                }
                if (!this.IsNumeric(this.EditFontWidth.Text))
                {
                    this.EditFontWidth.Text = Convert.ToString(tempSize.Width);
                }
                if (!this.IsNumeric(this.EditFontHeight.Text))
                {
                    this.EditFontHeight.Text = Convert.ToString(tempSize.Height);
                }
            }

            if (!this.IsNumeric(this.EditItalicWidth.Text))
            {
                if (this.fontDialog.Font.Italic)
                {
                    // Italic slant allowance is 30% of the width, using integer math. A width of
                    // 24 gives 7.
                    this.EditItalicWidth.Text = Convert.ToString(ParseInt(this.EditFontWidth.Text) * 3 / 10);
                }
                else
                {
                    this.EditItalicWidth.Text = "0";
                }

            }
            pFontAttr.FontWidth = ParseInt(this.EditFontWidth.Text);
            pFontAttr.FontHeight = ParseInt(this.EditFontHeight.Text);
            pFontAttr.ItalicWidth = ParseInt(this.EditItalicWidth.Text);
            pFontAttr.PitchTuning = 0;

            return true;
        }

        /// <summary>
        /// Starts the save on a new worker, with the settings as its argument. Id 1 attaches the
        /// download completion handler, id 2 the save handler, and any other id attaches none.
        /// </summary>
        private void CreateFont(_FontAttr _FontAttr, int ButonID)
        {
            bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork_Save);
            switch (ButonID)
            {
                case 1:
                    bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted_Download);
                    break;
                case 2:
                    bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted_Save);
                    break;
            }
            bw.RunWorkerAsync(_FontAttr);
        }
        private void bw_DoWork_Save(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (e.Argument != null)
                {
                    _FontAttr _FontAttr = (_FontAttr)e.Argument;
                    _CharAttr CharData = new _CharAttr();
                    // The worker makes a fresh _CharAttr with pData null, so MakeFont builds and
                    // writes the full table and does not stop at a preview.
                    e.Result = MakeFont(ref _FontAttr, ref CharData);
                }
            }
            catch (Exception)
            {

            }
        }
        private void bw_RunWorkerCompleted_Save(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!((BackgroundWorker)sender).CancellationPending)
            {
                b_cannot_close = false;
                // The result counts as a failure if it is not a bool or is false.
                if (!(e.Result is bool) || !(bool)e.Result)
                {
                    MessageBox.Show(this, Vellevia.LibCore.MultiLanguage.GetContorlText("保存失败"));
                }

            }
        }
        private void bw_RunWorkerCompleted_Download(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!((BackgroundWorker)sender).CancellationPending)
            {
                b_cannot_close = false;

            }
        }



        /// <summary>
        /// Chooses the builder by byte mode. Any other FontByte value returns false.
        /// </summary>
        public bool MakeFont(ref _FontAttr pFontAttr, ref _CharAttr pCharData)
        {
            fontdot = new FONT_DOT();
            bool made = false;
            if (pFontAttr.FontByte == _FontByte.SINGLE_BYTE)
            {
                made = MakeSingleFont(ref pFontAttr, ref pCharData);
            }
            else if (pFontAttr.FontByte == _FontByte.DOUBLE_BYTE)
            {
                made = MakeAsiaFont(ref pFontAttr, ref pCharData);
            }
            return made;
        }

        /// <summary>
        /// Fills a 224-glyph table for codes 32..255. If pData already holds a code in that range,
        /// it renders only that glyph into pCharData for preview and returns true without writing a
        /// file.
        /// </summary>
        private bool MakeSingleFont(ref _FontAttr pFontAttr, ref _CharAttr pCharData)
        {
            int dwStartCode = 0;
            if (pCharData.pData != null)
                dwStartCode = pCharData.pData.Length == 1 ? pCharData.pData[0] : pCharData.pData[0] | (pCharData.pData[1] << 8);
            try
            {
                int iTotalChar = 224;
                pFontAttr.TotalChar = iTotalChar;
                
                pCharData.FontPitch = pFontAttr.FontPitch;
                pCharData.FontWidth = pFontAttr.FontWidth;
                pCharData.FontHeight = pFontAttr.FontHeight;
                pCharData.pData = new byte[1];
                pCharData.font = pFontAttr.font;
                pCharData.graphics = pFontAttr.graphics;
                pCharData.PitchTuning = pFontAttr.PitchTuning;
                pCharData.codePage = pFontAttr.codePage;
                // Bytes per glyph, with each row rounded up to whole bytes. A 12x24 font gives
                // 2*24 = 48 bytes, and a table of 224*48 = 10752 bytes.
                int ByteSize = ((pFontAttr.FontWidth + 7) / 8) * pFontAttr.FontHeight;
                
                // Header values are split into low and high bytes. For example 224 gives L = 224
                // and H = 0.
                fontdot.TotalCharL = (byte)(iTotalChar % 256);
                fontdot.TotalCharH = (byte)(iTotalChar / 256);
                fontdot.FontWidthL = (byte)(pFontAttr.FontWidth % 256);
                fontdot.FontWidthH = (byte)(pFontAttr.FontWidth / 256);
                fontdot.FontHeightL = (byte)(pFontAttr.FontHeight % 256);
                fontdot.FontHeightH = (byte)(pFontAttr.FontHeight / 256);
                fontdot.ByteSizeL = (byte)(ByteSize % 256);
                fontdot.ByteSizeH = (byte)(ByteSize / 256);
                fontdot.StartCharL = 0x20;
                fontdot.StartCharH = 0x00;
                fontdot.EndCharL = 0xff;
                fontdot.EndCharH = 0x00;
                fontdot.CharData = new byte[iTotalChar * ByteSize];
                
                if(dwStartCode >= 32 && dwStartCode <= 255)
                {
                    pCharData.pData[0] = (byte)(dwStartCode);
                    // A 64 KiB scratch buffer is filled, then trimmed to the length
                    // GenerateFontData returns.
                    pCharData.pBuffer = new byte[65536];
                    int ReturnLength = GenerateFontData(ref pCharData, dwStartCode);
                    Array.Resize<byte>(ref pCharData.pBuffer, ReturnLength);
                    return true;
                }
                else
                {
                    int k = 0;
                    for (int i = 32; i <= 255; i++)
                    {
                        pCharData.pData[0] = (byte)(i);
                        pCharData.pBuffer = new byte[65536];
                        int ReturnLength = GenerateFontData(ref pCharData, i);
                        Array.Resize<byte>(ref pCharData.pBuffer, ReturnLength);
                        // Glyph k starts at k*ByteSize, so glyph order matches the codes 32, 33
                        // and so on.
                        Array.Copy(pCharData.pBuffer, 0, fontdot.CharData, k * ByteSize, pCharData.pBuffer.Length);
                        k++;
                    }

                }
                // Only a full build gets here, and it overwrites any existing file at FontName.
                File.WriteAllBytes(pFontAttr.FontName, fontdot.ToBytes());
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Builds two sections. The first is 96 half-width glyphs for codes 32..127, and the second
        /// is double-byte glyphs for lead bytes 0x81..0xfe and trail bytes 0x40..0xfe. A code in
        /// either range gives a preview glyph and returns without writing the file.
        /// </summary>
        private bool MakeAsiaFont(ref _FontAttr pFontAttr, ref _CharAttr pCharData)
        {
            try
            {
                int dwStartCode = 0;

                if (pCharData.pData != null)
                    dwStartCode = pCharData.pData.Length == 1 ? pCharData.pData[0] : pCharData.pData[0] | (pCharData.pData[1] << 8);

                pCharData.FontPitch = pFontAttr.FontPitch;
                pCharData.FontWidth = pFontAttr.FontWidth;
                pCharData.FontHeight = pFontAttr.FontHeight;
                pCharData.font = pFontAttr.font;
                pCharData.graphics = pFontAttr.graphics;
                pCharData.PitchTuning = pFontAttr.PitchTuning;
                pCharData.codePage = pFontAttr.codePage;
                int iTotalChar = 96;
                int ByteSize = (((pFontAttr.FontWidth / 2) + 7) / 8) * pFontAttr.FontHeight;

                fontdot.TotalCharL = (byte)(iTotalChar % 256);
                fontdot.TotalCharH = (byte)(iTotalChar / 256);
                fontdot.FontWidthL = (byte)(pFontAttr.FontWidth % 256);
                fontdot.FontWidthH = (byte)(pFontAttr.FontWidth / 256);
                fontdot.FontHeightL = (byte)(pFontAttr.FontHeight % 256);
                fontdot.FontHeightH = (byte)(pFontAttr.FontHeight / 256);

                fontdot.ByteSizeL = (byte)(ByteSize % 256);
                fontdot.ByteSizeH = (byte)(ByteSize / 256);
                fontdot.StartCharL = 0x20;
                fontdot.StartCharH = 0x00;
                fontdot.EndCharL = 0x7f;
                fontdot.EndCharH = 0x00;
                fontdot.CharData = new byte[iTotalChar * ByteSize];

                // One glyph for each code the loop below writes: 126 lead bytes times 191 trail bytes.
                int iTotalChar1 = 24066;
                int ByteSize1 = ((pFontAttr.FontWidth + 7) / 8) * pFontAttr.FontHeight;
                // For example 24066 gives L = 2 and H = 94, because 94*256 + 2 = 24066.
                fontdot.TotalChar1L = (byte)(iTotalChar1 % 256);
                fontdot.TotalChar1H = (byte)(iTotalChar1 / 256);
                fontdot.FontWidth1L = (byte)(pFontAttr.FontWidth % 256);
                fontdot.FontWidth1H = (byte)(pFontAttr.FontWidth / 256);
                fontdot.FontHeight1L = (byte)(pFontAttr.FontHeight % 256);
                fontdot.FontHeight1H = (byte)(pFontAttr.FontHeight / 256);

                fontdot.ByteSize1L = (byte)(ByteSize1 % 256);
                fontdot.ByteSize1H = (byte)(ByteSize1 / 256);
                fontdot.StartChar1L = 0x40;
                fontdot.StartChar1H = 0x20;
                fontdot.EndChar1L = 0x04;
                fontdot.EndChar1H = 0xfc;
                fontdot.CharData1 = new byte[iTotalChar1 * ByteSize1];
                int j = 0;

                pCharData.FontWidth = pFontAttr.FontWidth / 2;

                if (dwStartCode >= 32 && dwStartCode <= 127)
                {
                    pCharData.pData = new byte[1];
                    pCharData.pData[0] = (byte)(dwStartCode);
                    pCharData.pBuffer = new byte[65536];
                    // Unlike MakeSingleFont, this passes 0 as the code, so the code page 864
                    // overrides in GenerateFontData never apply here.
                    int ReturnLength = GenerateFontData(ref pCharData, 0);
                    Array.Resize<byte>(ref pCharData.pBuffer, ReturnLength);
                    return true;
                }
                else
                {
                    for (int i = 32; i <= 127; i++)
                    {
                        pCharData.pData = new byte[1];
                        pCharData.pData[0] = (byte)(i);
                        pCharData.pBuffer = new byte[65536];
                        int ReturnLength = GenerateFontData(ref pCharData, 0);
                        Array.Resize<byte>(ref pCharData.pBuffer, ReturnLength);
                        Array.Copy(pCharData.pBuffer, 0, fontdot.CharData, j * ByteSize, pCharData.pBuffer.Length);
                        j++;
                    }
                }
                j = 0;
                pCharData.FontWidth = pFontAttr.FontWidth;
                // A two-byte code rebuilt from GB2312 bytes B0 A1 is 0xA1B0. It passes this test
                // and is split back into bytes B0 and A1, in the same order.
                if (dwStartCode >= 0x2040)
                {
                    pCharData.pData = new byte[2];
                    pCharData.pData[0] = (byte)(dwStartCode);
                    pCharData.pData[1] = (byte)(dwStartCode >> 8);
                    pCharData.pBuffer = new byte[65536];
                    int ReturnLength = GenerateFontData(ref pCharData, 0);
                    Array.Resize<byte>(ref pCharData.pBuffer, ReturnLength);
                    return true;
                }
                else
                {
                    // Lead byte in the outer loop and trail byte in the inner loop, so glyph j
                    // sits at j*ByteSize1 in lead-then-trail order.
                    for (int i = 0x81; i <= 0xfe; i++)
                    {
                        for (int k = 0x40; k <= 0xfe; k++)
                        {
                            pCharData.pData = new byte[2];
                            pCharData.pData[0] = (byte)(i);
                            pCharData.pData[1] = (byte)(k);
                            pCharData.pBuffer = new byte[65536];
                            int ReturnLength = GenerateFontData(ref pCharData, 0);
                            Array.Resize<byte>(ref pCharData.pBuffer, ReturnLength);
                            Array.Copy(pCharData.pBuffer, 0, fontdot.CharData1, j * ByteSize1, pCharData.pBuffer.Length);
                            j++;
                        }
                    }

                }
                // Reached only when neither section stopped at a preview, so both sections are
                // full.
                File.WriteAllBytes(pFontAttr.FontName, fontdot.ToBytes());
                return true;
            }
            catch { return false; }
        }





        /// <summary>
        /// Turns pData back into text, renders it on a white bitmap, and packs each row into
        /// pBuffer with the leftmost pixel in bit 0x80, padding each row to a whole byte. It
        /// returns the byte count and stores the bitmap size in RealWidth and RealHeight. kkk is
        /// the single-byte code and matters only for code page 864.
        /// </summary>
        private int GenerateFontData(ref _CharAttr pCharData, int kkk = 0)
        {
#region gat_string
            string word = string.Empty;
            int ByteSize = 0;

            byte[] temp = new byte[pCharData.pData.Length];

            for (int i = 0; i < pCharData.pData.Length; i++)
            {
                 temp [i]  = pCharData.pData[i];
            }

            // For code page 864 with codes 135, 222 or 0xa0, the text comes from fixed UTF-16
            // little-endian byte pairs and not from the code page decoder.
            if ( (pCharData.codePage == 864) &&( kkk == 135) )  
            {
                word = System.Text.Encoding.Unicode.GetString ( new byte[] { 0xfc ,0xfe } );
            }
            else if ( (pCharData.codePage == 864) && (kkk == 222) )
            {
                word = System.Text.Encoding.Unicode.GetString ( new byte[] { 0x94 , 0xfe  } );
            }
            else if ( (pCharData.codePage == 864) && (kkk == 0xa0) )
            {
                word = System.Text.Encoding.Unicode.GetString ( new byte[] { 0xa5 ,0xfe } );
            }
            else
            {
                 // All other codes are decoded with the code page from the form, so that box
                 // decides which character each byte sequence draws.
                 word = System.Text.Encoding.GetEncoding(pCharData.codePage).GetString(temp);
            }
#endregion
#region Get_Size
            SizeF strSize = get_word_size(word, pCharData.font);
            int nWidth = Convert.ToInt32(strSize.Width);
            int nHeight = Convert.ToInt32(strSize.Height);
            // In fixed pitch a narrower glyph is centered. With FontWidth 16 and a measured width
            // of 10, nX = 3. nY centers vertically the same way.
            int nX = (pCharData.FontPitch == _FontPitch.FONT_FIXED_PITCH && nWidth < pCharData.FontWidth) ? (pCharData.FontWidth - nWidth) / 2 : 0;
            int nY = nHeight < pCharData.FontHeight ? (pCharData.FontHeight - nHeight) / 2 : 0;
            // Fixed pitch uses the full cell width. Variable pitch has nX = 0, so it keeps the
            // measured width.
            nWidth = pCharData.FontPitch != _FontPitch.FONT_FIXED_PITCH ? (nX * 2 + nWidth) : pCharData.FontWidth;
            nHeight = pCharData.FontHeight;

            Bitmap bmp = null;
            // PitchTuning widens or narrows the cell, and the result is clamped at zero.
            nWidth += pCharData.PitchTuning;
            if (nWidth < 0) nWidth = 0;
            // At zero width no bitmap is made. The packing loops then do nothing and the function
            // returns 0.
            if (nWidth > 0)
            {
                bmp = new Bitmap(nWidth, nHeight);
                Graphics g = Graphics.FromImage(bmp);
                Point p = new Point(nX, nY);
                if (this.AntiAlias)
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                }
                g.FillRectangle(Brushes.White, 0, 0, nWidth, nHeight);
                if (this.AntiAlias)
                {
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                }
                TextRenderer.DrawText(g, word, pCharData.font, p, Color.Black, TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
                g.Dispose();
            }
            for (int iRow = 0; iRow < nHeight; iRow++)
            {
                byte temp_bype = 0x00;
                int iCol = 0;
                for (int iCol1 = 0; iCol1 < nWidth; iCol1++)
                {
                    temp_bype <<= 1;
                    Color c = bmp.GetPixel(iCol1, iRow);
                    int e = c.ToArgb();
                    // Any pixel that is not pure white counts as ink, so grey anti-aliased edge
                    // pixels become set bits.
                    if (!e.Equals(Color.White.ToArgb()))
                    {
                        temp_bype |= 0x01;
                    }
                    if ((iCol1 % 8) == 0x07)
                    {
                        pCharData.pBuffer[ByteSize] = temp_bype;
                        ByteSize++;
                        temp_bype = 0x00;
                    }
                    iCol = iCol1 + 1;
                }
                // A partial last byte is shifted left so its pixels start at bit 0x80. With width
                // 12, the last 4 bits shift left by 4.
                if ((iCol % 8) != 0x00)
                {
                    temp_bype <<= (8 - (iCol % 8));
                    pCharData.pBuffer[ByteSize] = temp_bype;
                    ByteSize++;
                }
            }
            if (bmp != null) bmp.Dispose();
            pCharData.RealWidth = nWidth;
            pCharData.RealHeight = nHeight;
            // Equals the bytes written, for example ((12+7)/8)*24 = 48.
            return ((nWidth + 7) / 8) * nHeight;
#endregion
   
        }
#endregion




        //程序内变量设置
        private void ShowFontInfo()
        {

            // Shows the font's name and rounded size. Unlike GetFontInfo, it always overwrites the
            // width, height and italic boxes with fresh measurements.
            this.EditWinFontName.Text = fontDialog.Font.Name;
            this.EditWinFontSize.Text = Convert.ToString(Math.Round(fontDialog.Font.Size));
            Size tempSize = new Size();
            switch (ComboBoxFontEncode.SelectedIndex)
            {
                case 0:
                    tempSize = get_word_size("W", fontDialog.Font);
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                    tempSize = get_word_size("遉", fontDialog.Font);
                    break;
            }
            this.EditFontWidth.Text = Convert.ToString(tempSize.Width);
            this.EditFontHeight.Text = Convert.ToString(tempSize.Height);
            if (fontDialog.Font.Italic)
            {
                this.EditItalicWidth.Text = Convert.ToString(tempSize.Width * 3 / 10);
            }
            else
            {
                this.EditItalicWidth.Text = "0";
            }

            ImageSmaple.Refresh();
            if (formGraphics != null)
            {
                formGraphics.Dispose();
            }
            // Created after Refresh so the sample is drawn over the cleared box.
            formGraphics = ImageSmaple.CreateGraphics();
            string strSample = "ABCD";

            using (SolidBrush drawBrush = new SolidBrush(Color.Black))
            {
                using (Font drawFont = new Font(fontDialog.Font.Name, (float)Math.Round(fontDialog.Font.Size), fontDialog.Font.Style))
                {
                    formGraphics.FillRectangle(Brushes.White, 0, 0, this.ImageSmaple.Width, this.ImageSmaple.Height);
                    formGraphics.DrawString(strSample, drawFont, drawBrush, 0, 0);
                }
            }

            formGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            formGraphics.PageUnit = GraphicsUnit.Point;
            if (checkBox_AntiAlias.Checked)
            {
                formGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                formGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                formGraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            }
            else
            {
                formGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                formGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
                formGraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;
            }
            // Saving the checkbox state here is what turns anti-aliasing on or off in
            // GenerateFontData.
            AntiAlias = checkBox_AntiAlias.Checked;
        }
        /// <summary>
        /// Measures text rendered at the size rounded to a whole number, the same size ShowFontInfo
        /// draws with.
        /// </summary>
        private Size get_word_size(string word, Font font)
        {
            using (Font font12 = new Font(font.Name, (float)Math.Round(font.Size), font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont))
            {
                // The text is measured with "-" appended, and then 0.95 of the width of a lone "-"
                // is subtracted. If "W-" is 30 wide and "-" is 6, the width is 30 - 5.7 = 24.3,
                // which rounds to 24.
                Size msize = TextRenderer.MeasureText(word + "-", font12, new Size(2048, 2048), TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
                double offsetwidth = TextRenderer.MeasureText("-", font12, new Size(2048, 2048), TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding).Width * 0.95;
                double newWidth = msize.Width - offsetwidth;
                msize.Width = Convert.ToInt32(newWidth);
                return msize;
            }
        }
        
        /// <summary>
        /// Maps a GDI charset byte to a Windows code page number. Any charset not listed falls back
        /// to 1252.
        /// </summary>
        private int charset_to_codepage(byte charset)
        {
            switch (charset)
            {
                case 0:
                    return 1252;
                case 0x80:
                    return 932;
                case 0x81:
                    return 949;
                case 0x86:
                    return 936;
                case 0x88:
                    return 950;
                case 0xa1:
                    return 1253;
                case 0xa2:
                    return 1254;
                case 0xa3:
                    return 1258;
                case 0xb1:
                    return 1255;
                case 0xb2:
                    return 1256;
                case 0xba:
                    return 1257;
                case 0xcc:
                    return 1251;
                case 0xde:
                    return 874;
                case 0xee:
                    return 1250;
                default:
                    return 1252;
            }
        }
        private bool IsNumeric(Object Expression)
        {
            if (Expression == null)
                return false;

            if (Expression.ToString().Equals(""))
                return false;

            double result;
            // Accepts any number in invariant-culture format, including decimals and signs.
            // Callers parse the text with ParseInt afterwards.
            return Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out result);
        }
        /// <summary>
        /// The number is parsed as a double and then rounded, so "12.4" becomes 12. Text that
        /// IsNumeric rejects makes Double.Parse throw.
        /// </summary>
        private int ParseInt(string text)
        {
            return Convert.ToInt32(Double.Parse(text, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo));
        }
        /// <summary>
        /// Along with the designer components, releases the sample Graphics, the dialog's font
        /// unless it is a system font, and the dialogs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {


                if (this.formGraphics != null)
                {
                    formGraphics.Dispose();
                    formGraphics = null;
                }
                if (this.fontDialog != null)
                {
                    if (this.fontDialog.Font != null && !this.fontDialog.Font.IsSystemFont)
                    {
                        this.fontDialog.Font.Dispose();
                    }
                    this.fontDialog.Dispose();
                    this.fontDialog = null;
                }
                if (this.openFileDialog != null)
                {
                    this.openFileDialog.Dispose();
                    this.openFileDialog = null;
                }
                if (this.saveFileDialog != null)
                {
                    this.saveFileDialog.Dispose();
                    this.saveFileDialog = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
