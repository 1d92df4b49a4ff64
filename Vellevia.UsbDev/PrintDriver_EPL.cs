/*
 * Builds line-based printer command text as encoded bytes in one shared list, cmbByteList.
 * HCreatePrintSetting and HCreatePrint() each start a fresh list. The first writes the code page,
 * page height and gap, width, speed, density, direction and reference point from
 * printSettingConfig. The second walks the configured layers through HCreate2EPL and ends with a
 * print line. Every emitter encodes its text with printSettingConfig.EnCode, so that config must
 * be set before any of them runs. HCreatePrintSetting also stores the DPI that image layers are
 * later converted with, so running it first gives that conversion real values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing.Imaging;
using Vellevia.LibCore;
using System.Drawing;
using ZXing.Common;
using Vellevia.LibCore.DrawObjects;
namespace Vellevia.UsbDev
{
    /// <summary>
    /// Nothing in this class writes to a device. Commands only accumulate in cmbByteList, which the
    /// building methods return to the caller.
    /// </summary>
    public class PrintDriver_EPL: PrintDriver
    {
        /// <summary>
        /// Source of every setting and of the text encoding. Each emitter calls
        /// Encoding.GetEncoding(printSettingConfig.EnCode), so a null value makes any emitting
        /// method throw NullReferenceException. HCreatePrint() is the exception: it returns null
        /// instead.
        /// </summary>
        public PrintConfig printSettingConfig = null;

        /// <summary>
        /// Text returned by the HCreatePrint overload with an out parameter, which also echoes it
        /// to the console.
        /// </summary>
        private string cmds = "";

        /// <summary>
        /// Output buffer shared by every emitter. HCreatePrintSetting and HCreatePrint() assign a
        /// new list before building. A reference taken from an earlier call therefore keeps its old
        /// contents while later calls fill a different list. HCreate2EPL and the single-command
        /// emitters only append.
        /// </summary>
        public List<Byte> cmbByteList = new List<byte> { };

       
        /// <summary>
        /// Page size after HCreatePrintSetting rounds the config values up to whole numbers, so
        /// 50.2 becomes 51. These rounded values, not the raw ones, are converted to dots.
        /// </summary>
        public float pageWidth;
        public float pageHeight;
        /// <summary>
        /// Set by HCreateSetup from the config and 0 until then. HCreate2EPL converts image
        /// positions and sizes with these values. Building layers before HCreatePrintSetting has
        /// run therefore converts with 0.
        /// </summary>
        public float printerDPIX;
        public float printerDPIY;

      
        public void HCreateText(TextLayerConfig tlc)
        { 
            
        }

		public void HCreateBarcode( BarCodeLayerConfig bc )
		{
		}

        public void HCreateLine(LineLayerConfig llc)
        {
           
        }
        public void HCreateRectangle(RectangleLayerConfig rlc)
        {
           
        }

        public void HCreateImage(ImageLayerConfig ilc)
        {
           
        }

        public void HCreateCircular(EllipseLayerConfig elc) {
           
        }

        public void HCreateDiamond(DiamondLayerConfig dlc) {
            
        }
        public void HCreateEllipse(EllipseLayerConfig elc) {
            
        }
        public void HCreateRoundRectangle(RoundRectangleLayerConfig rrl) { 
        
        
        }
        public void HCreateTriangle(TriangleLayerConfig tl) { 
        
        
        }
        public void HCreatePolyline(PolylineLayerConfig pl) { 
        
        
        
        }

        /// <summary>
        /// Writes two lines for an RFID layer: a fixed RS line, then an RF line carrying the padded
        /// content. Null or empty content writes nothing. When WForm is neither HEX nor ASCII, data
        /// stays empty and char_len stays 0, yet both lines are still written, with an empty data
        /// field at the end.
        /// </summary>
        public void HCreateEPCWrite(RfidLayerConfig rlc)
        {
            if (string.IsNullOrEmpty( rlc.Content) )
            {
                return;
            }

            int char_len = 0;
            string data = "";
            // In Hex form the content is kept as typed. When its length is not a multiple of four,
            // "0" characters are appended until it is. char_len is then half the padded length,
            // counting hex digit pairs.
            if (rlc.WForm == DrawRfid.DataTypeEnum.HEX)
            {
                data = rlc.Content;
                if (rlc.Content.Length % 4 != 0)
                {
                    // For content "ABCDEF", 6 % 4 is 2, so w is 2 and data becomes "ABCDEF00" with
                    // char_len 4. A length already divisible by four adds nothing.
                    int w = 4 - rlc.Content.Length % 4;
                    for (int i = 0; i < w; i++)
                    {
                        data += "0";
                    }
                }
                char_len = data.Length / 2;
            }
            else if (rlc.WForm == DrawRfid.DataTypeEnum.ASCII)
            {
                // ASCII content is padded with one NUL character to an even length, and char_len
                // counts characters. "ABC" becomes "ABC\0" with char_len 4, while "ABCD" stays as
                // it is with char_len 4.
                data = rlc.Content;
                if (rlc.Content.Length % 2 != 0)
                {
                    data = rlc.Content + "\0";
                }
                char_len = data.Length;

            }

            // The RS line is the same for every layer and goes before each RF line, so a label
            // with two RFID layers carries it twice.
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(string.Format("RS0,{0},{1},{2},{3}", new object[] { 0, 0, 1, 0 }) + Environment.NewLine));

            // Fields go out in this order: write form, start block, unit count, write area, padded
            // data. The write form and write area go out as their enum numbers, for example HEX
            // and EPC give 1 and 1.
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(string.Format("RF1,{0},{1},{2},{3},{4}", new object[] { (int)rlc.WForm, rlc.StartBlock, char_len, (int)rlc.WArea, data}) + Environment.NewLine));
        }

        /// <summary>
        /// Starts a fresh buffer and builds the page setup in a fixed order. The order is code
        /// page, the DPI copy from HCreateSetup, height and gap in dots, width in dots, then speed,
        /// density, top direction and reference point. HCreateSetup must come before the three
        /// conversions because they read printerDPIX and printerDPIY. Width and height are rounded
        /// up before conversion, but the gap is converted from the raw config value. Unlike
        /// HCreatePrint(), there is no null check on printSettingConfig here.
        /// </summary>
        public List<byte> HCreatePrintSetting()
        {
            cmbByteList = new List<byte>();

            HCreateSetCodePage();

            pageWidth = (int)Math.Ceiling(printSettingConfig.PageWidth );
            pageHeight = (int)Math.Ceiling(printSettingConfig.PageHeight);

            HCreateSetup();

            // Height and gap use the Y DPI and width uses the X DPI. The offset passed on the next
            // call is always 0, so the Q line always ends in "+0".
            double pageheight = PagerSetting.MillimeterToPixel(printerDPIY, this.pageHeight);
            double pagewidth = PagerSetting.MillimeterToPixel(printerDPIX, this.pageWidth);
            double gap = PagerSetting.MillimeterToPixel(printerDPIY, printSettingConfig.Gap);
            
            HCreateSetPageHeightAndGapAndOffset((float)pageheight, (float)gap, 0.0f);
            HCreateSetPageWidth((float)pagewidth);

            HCreateSpeed(printSettingConfig.Speed);
            HCreateDensity(printSettingConfig.Density);
            HCreateDirection(0);
            // OffsetX and OffsetY go out as they are in the config. They do not pass through the
            // DPI conversion used for the page size.
            HCreateReference(printSettingConfig.OffsetX, printSettingConfig.OffsetY);


           
            return cmbByteList;
        }

        /// <summary>
        /// Replaces the buffer before the null check, so a null printSettingConfig returns null and
        /// leaves cmbByteList as a new empty list. Otherwise it appends the layer commands and one
        /// print line for a single copy. With no layers, HCreate2EPL adds nothing and the result
        /// holds only "W1,1".
        /// </summary>
        public List<byte> HCreatePrint()
        {
            cmbByteList = new List<byte>();

            if (printSettingConfig == null) return null;

            HCreate2EPL(printSettingConfig);

            HCreatePrint(1);
            return cmbByteList;
        }
		
		/// <summary>
		/// Appends the print line with num as the first field and 1 as the second, so num 3 gives
		/// "W3,1". The value is not checked, so 0 or negative numbers go out as written.
		/// </summary>
		public void HCreatePrint(int num)
		{
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("W" + num + ",1"+ Environment.NewLine));
        }

		/// <summary>
		/// Converts hex text to bytes two digits at a time after removing spaces: "0A FF" becomes
		/// "0AFF" and then {0x0A, 0xFF}. An odd digit count after removal throws ArgumentException.
		/// Non-hex characters make Convert.ToByte throw FormatException. Only spaces are removed,
		/// so tabs or dashes stay and fail the parse.
		/// </summary>
		public static Byte[] ConvertHexStringToBytes(string hexString)
		{
			hexString = hexString.Replace(" ", "");
			if ((hexString.Length % 2) != 0)
				throw new System.ArgumentException("参数长度不正确");
			byte[] returnBytes = new byte[hexString.Length / 2];
			for (int i = 0; i < returnBytes.Length; i++)
				returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
			return returnBytes;
		}

        /// <summary>
        /// Builds layers from cfg onto the existing buffer without resetting it, so output from
        /// earlier calls stays in front. The text encoding still comes from printSettingConfig, not
        /// cfg, so that field must be set here too. cmd_script receives the cmds field, not the
        /// bytes just built.
        /// </summary>
        public void HCreatePrint(PrintConfig cfg, out string cmd_script)
        {
            HCreate2EPL(cfg);
            HCreatePrint(1);
            cmd_script = cmds;
            Console.WriteLine(cmds);
        }

        public void HCreatePrintSelfTest()
        {
            
        }

        /// <summary>
        /// Converts a millimetre value to dots with PagerSetting.MillimeterToPixel. The int cast
        /// then truncates toward zero, so a result of 79.9 becomes 79.
        /// </summary>
        public int HCreateDPIChange(float dpi_new, float pos)
        {
           
            return (int)PagerSetting.MillimeterToPixel(dpi_new, pos);
        }

        /// <summary>
        /// 指令生成
        /// </summary>
        /// <param name="cfg"></param>
        public void HCreate2EPL(PrintConfig cfg)
        { 
            // A null config, a null layer list or an empty list returns before anything is
            // appended, including the clear-buffer line. Otherwise the N line always comes first.
            if(cfg == null || cfg.Layers == null || cfg.Layers.Count == 0)
                return;

            // EPL
            this.HCreateClearBuffer();
            // Layers are visited from last to first, so the last layer in the list is written
            // first. Each layer is routed by the text after the last dot of its runtime type name,
            // and names not in the switch are skipped. Of the paths here, only RFID writing and
            // the inline image branch emit commands. The other layer handlers have empty bodies
            // and add nothing.
            for (int i = cfg.Layers.Count - 1; i >= 0; i--)
            {
                String typename = cfg.Layers[i].GetType().ToString(); 
                switch (typename.Substring(typename.LastIndexOf(".") + 1))
                {
                    case "BarCodeLayerConfig"://条码
                        this.HCreateBarcode((BarCodeLayerConfig)cfg.Layers[i]);
                        break;
                    case "DiamondLayerConfig"://菱形
                        this.HCreateDiamond((DiamondLayerConfig)cfg.Layers[i]);
                        break;
                    case "EllipseLayerConfig"://圆形椭圆
                        this.HCreateEllipse((EllipseLayerConfig)cfg.Layers[i]);
                        break;
                    case "ImageLayerConfig"://图像
                        ImageLayerConfig imagelayerConfig = (ImageLayerConfig)cfg.Layers[i];
                        // Image layers without FileData are skipped. The bytes are decoded with
                        // Image.FromStream and turned only for Rotat values of exactly 90, 180 or
                        // 270. Any other value leaves the picture as loaded.
                        if (imagelayerConfig.FileData != null)
                        {
                            using (Stream ms = new MemoryStream(imagelayerConfig.FileData))
                            using (Image p = Image.FromStream(ms))
                            {
                                switch (imagelayerConfig.Rotat)
                                {
                                    case 0:
                                        break;
                                    case 90:
                                        p.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                        break;
                                    case 180:
                                        p.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                        break;
                                    case 270:
                                        p.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                        break;

                                }
                                // new Bitmap(p) copies the picture while the stream is still open,
                                // because both are disposed at the end of the using blocks. X and
                                // Width are converted with the X DPI, and Y and Height with the Y
                                // DPI. After a 90 or 270 turn, the layer's Width and Height are
                                // still applied as given, not swapped.
                                HCreaterImage("GRAPHIC" + i, new Bitmap(p), HCreateDPIChange(printerDPIX, imagelayerConfig.X), HCreateDPIChange(printerDPIY, imagelayerConfig.Y), HCreateDPIChange(printerDPIX, imagelayerConfig.Width), HCreateDPIChange(printerDPIY, imagelayerConfig.Height));
                            }
                        }
                        break;
                    case "LineLayerConfig"://直线
                        this.HCreateLine((LineLayerConfig)cfg.Layers[i]);
                        break;
                    case "PolylineLayerConfig"://折线
                        this.HCreatePolyline((PolylineLayerConfig)cfg.Layers[i]);
                        break;
                    case "RectangleLayerConfig"://矩形
                        this.HCreateRectangle((RectangleLayerConfig)cfg.Layers[i]);
                        break;
                    case "RoundRectangleLayerConfig"://圆角矩形
                        this.HCreateRoundRectangle((RoundRectangleLayerConfig)cfg.Layers[i]);
                        break;
                    case "TextLayerConfig"://文字
                        this.HCreateText((TextLayerConfig)cfg.Layers[i]);
                        break;
                    case "TriangleLayerConfig"://三角形
                        this.HCreateTriangle((TriangleLayerConfig)cfg.Layers[i]);
                        break;
                    case "RfidLayerConfig":
                        this.HCreateEPCWrite((RfidLayerConfig)cfg.Layers[i]);
                        break;
                }
            }
        }

        public void HCreateWriteData()
        {
            
        }

        public void HCreateReadData()
        {
            
        }

        public void HCreateClearBuffer()
        {
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("N" + Environment.NewLine));
        }

        public void HCreateDensity(int level)
        {
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("D" + level + Environment.NewLine));
        }

        /// <summary>
        /// Only copies the DPI values and writes no command. HCreatePrintSetting calls it between
        /// the code page line and the size conversions.
        /// </summary>
        public void HCreateSetup()
        {
            printerDPIX = printSettingConfig.DPIX;
            printerDPIY = printSettingConfig.DPIY;
        }

        public void HCreateReset()
        {
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("^@" + Environment.NewLine));
        }

        /// <summary>
        /// The note follows ";" on its own line. A line break inside note would begin another
        /// command line.
        /// </summary>
        public void HCreateNote(string note)
        {
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(";" + note + Environment.NewLine));
        }

        public void HCreateFactoryDefaults()
        {
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("^default" + Environment.NewLine));
        }


        public void HCreateFormFeed()
        {
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("xa" + Environment.NewLine));
        }

        public void HCreateSetTear()
        {
            
        }

        public void HCreateSetRibbon()
        {

        }

        public void HCreateOffset()
        {
            
        }

        public void HCreateDirection()
        {
            
        }

        /// <summary>
        /// 0 writes "ZT", and every other value, negative ones included, writes "ZB".
        /// HCreatePrintSetting always passes 0.
        /// </summary>
        public void HCreateDirection(int n)
        {
            if (n == 0)
                this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("ZT" + Environment.NewLine));
            else
                this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("ZB" + Environment.NewLine));
        }

        /// <summary>
        /// Writes "R x,y" with a space after R and the values as given, so 8 and 4 give "R 8,4".
        /// </summary>
        public void HCreateReference(int x, int y)
        {
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("R "+ x + "," + y + Environment.NewLine));
        }

        public void HCreateFeed(int level)
        {
            
        }

        public void HCreateHome()
        {
            
        }

        public void HCreateLearn()
        {
            
        }

        public void HCreateGetSN()
        {
           
        }

        public void HCreateGetPrinterStatus()
        {
            
        }

        /// <summary>
        /// Writes a fixed code page line that does not depend on EnCode, though its bytes are still
        /// encoded with EnCode.
        /// </summary>
        public void HCreateSetCodePage()
        {
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("I8,U,001" + Environment.NewLine));
        }

        public void HCreateBlock()
        {

        }

        public void HCreateReverse()
        {

        }

        /// <summary>
        /// Speed and, in HCreateDensity, density go out unchecked as the letter followed by the
        /// number, so 4 gives "S4".
        /// </summary>
        public void HCreateSpeed(int s)
        {
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("S" + s + Environment.NewLine));
        }

        /// <summary>
        /// Same line as HCreateText with an angle, except the field before content is R instead of
        /// N. color is not written.
        /// </summary>
        public void HCreateReverse(string content, Font font, Color color, int x, int y, int angle)
        {
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("A" + x + "," + y + "," + angle + "," + font.Size % 9 + ",1,1,R," + content + Environment.NewLine));
        }

        public void HCreateGapDetect()
        {
            
        }

        /// <summary>
        /// The width is truncated, so 639.9 dots gives "q639".
        /// </summary>
        public void HCreateSetPageWidth(float width)
        {
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("q" + (int)width + Environment.NewLine));
        }

        /// <summary>
        /// Height and gap are truncated to whole dots, but the offset is written as float text
        /// joined by "+". For example, 240.7, 24 and 0 give "Q240,24+0".
        /// </summary>
        public void HCreateSetPageHeightAndGapAndOffset(float height, float gap, float offset)
        {
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("Q" + (int)height + "," + (int)gap + "+" + offset + Environment.NewLine));
        }

        public void HCreateCut()
        {
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("C" + Environment.NewLine));
        }

        public void HCreateBold(int level)
        {
            
        }

        public void HCreateText(string content, Font font, Color color, int x, int y)
        {
        }

        /// <summary>
        /// Writes one A line: x, y, angle, a font field, two fixed 1 fields, N, then content
        /// without quotes. The font field is font.Size % 9 on a float, so size 12 gives 3, size 9
        /// gives 0 and size 10.5 gives 1.5, written in the current culture. Content is not escaped,
        /// so a comma or line break in it becomes part of the command text.
        /// </summary>
        public void HCreateText(string content, Font font, Color color, int x, int y, int angle)
        {
			this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("A" + x + "," + y + "," + angle + "," + font.Size % 9 + ",1,1,N" + "," + content + Environment.NewLine)); 
		}

        public void HCreateBarcode()
        {
           
        }

		/// <summary>
		/// Writes one barcode command for the numeric type. ExtAttr[0] picks left2, while left1 is
		/// 2 in every branch. The mapping is 0 to 3, 1 to 5, 2 to 6, 3 to 7, 4 through 8 to 4, and
		/// 9 through 14 to 5; other values keep the default 2. ExtAttr needs at least one element,
		/// and type 17 also reads index 3. width appears only in the type 21 line.
		/// </summary>
		public void HCreateBarcode(Vellevia.LibCore.BarCodeLayerConfig bc, int type, float width, int ratio, float height, int x, int y, string data, string supplementText)
		{
			int left1 = 2;
			int left2 = 2;
            string readable = "B"; // N

            switch (bc.ExtAttr[0]) // 128 code
            {
                case 0:
                    left1 = 2; left2 = 3;
                    break;
                case 1:
                    left1 = 2; left2 = 5;
                    break;
                case 2:
                    left1 = 2; left2 = 6;
                    break;
                case 3:
                    left1 = 2; left2 = 7;
                    break;
                case 4:
                    left1 = 2; left2 = 4;
                    break;
                case 5:
                case 6:
                case 7:
                case 8:
                    left1 = 2; left2 = 4;
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                    left1 = 2; left2 = 5;
                    break;
                case 13:
                case 14:
                    left1 = 2; left2 = 5;
                    break;
                default:
                    break;
            }             
            if (!bc.IsShowText) readable = "N";

            //BarCodeEnum
            if (supplementText == null) supplementText = "";

            // Uppercase B lines follow one pattern: x, y, ratio, code, left1, left2, height,
            // readable and quoted data. For example, type 9 at (10,20) with ratio 0, left2 5,
            // height 50, readable B and data "A1" gives B10,20,0,9,2,5,50,B,"A1". Height is a
            // float and is written as current-culture text.
            switch (type)
			{
              
                    
				//------------
				case 0://Aztec
					if (supplementText.Length == 0)
						this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",E30," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					if (supplementText.Length == 2)
						this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",E32," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + supplementText + "\""));
					if (supplementText.Length == 5)
					    this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",E35," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + supplementText + "\""));
					break;

				case 1://Aztec Runes
                    if (supplementText.Length == 0)
						this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",E80," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					if (supplementText.Length == 2)
						this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",E82," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + supplementText + "\""));
					if (supplementText.Length == 5)
						this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",E85," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + supplementText + "\""));
					break;
				//------------
				case 2://Data Matrix
                    if (supplementText.Length == 0)
						this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",UA0," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					if (supplementText.Length == 2)
						this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",UA2," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + supplementText + "\""));
					if (supplementText.Length == 5)
						this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",UA5," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + supplementText + "\""));
					break;

                //------------
                // Supplementry Codes Extension based on Hex value of many Barcode Types
                case 3:
                    if (supplementText.Length == 0)
                        this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",UE0," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
                    if (supplementText.Length == 2)
                        this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",UE2," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + supplementText + "\""));
                    if (supplementText.Length == 5)
                        this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",UE5," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + supplementText + "\""));
                    break;

                //------------
                case 4:
                case 15:
                case 19:
                case 22:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 30:
                case 31:
                case 32:
                case 33:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 43:
                case 45:
                case 46:
                case 52:
                case 54:
                case 58:
                case 62:
                case 63:
                case 64:
                case 65:
                case 66:
                case 67:
                case 68:
                case 69:
                case 70:
                case 71:
                case 75:
                case 77:
                case 80:
                case 81:
                case 90:
                case 91:
                    break;

				case 5://QR Code
                    if (supplementText.Length == 0)
						this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",E30," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					if (supplementText.Length == 2)
						this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",E32," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + supplementText + "\""));
					if (supplementText.Length == 5)
						this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",E35," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + supplementText + "\""));
					break;			
				case 6://QR Code NewModel
					if (supplementText.Length == 0)
						this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",E30," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					if (supplementText.Length == 2)
						this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",E32," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + supplementText + "\""));
					if (supplementText.Length == 5)
						this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",E35," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + supplementText + "\""));
					break;			
				//------------
				case 7://Codabar
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",1E," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 8://Code 128
					// Lowercase b lines carry only x, y, one letter and the quoted data, and
					// ignore ratio, left1, left2, height and readable. Several types share
					// identical output: 8, 20, 79, 85 and 88 all write the D form.
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",D,\"" + data + "\""));
					break;

                    //------------
                    case 9://Code 128 auto

                        this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",9," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
                        break;

                    //------------
                    case 10://Code 128 A

                        this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",2," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
                        break;

                    //------------
                    case 11://Code 128 B

                        this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",3," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
                        break;

                    //------------
                    case 12://Code 128 C

                        this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",1A," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
                        break;

                    //------------
                    case 13://Code 128 UCC

                        this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",1B," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
                        break;

                    //------------
                    case 14://Code 128 UCC 128 Random Weight

                        this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",1C," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
                        break;

                    //------------

                    //------------ version 4
                    case 16://Maxicode
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",Q,\"" + data + "\""));
					break;
				//------------
				case 17://PDF417
                    // PDF417 builds its line in pieces: the b prefix with A, then optional fields
                    // in a fixed order, then the quoted data. ExtAttr[3] above 0 adds its number
                    // and ErrorLevel above 0 adds e plus the level. ExtAttr[2] adds f, ExtAttr[0]
                    // adds m and ExtAttr[1] adds r, each followed by a comma. For ExtAttr
                    // {1,0,0,5} and ErrorLevel 2 at (10,20), the line is b10,20,A,5,e2,m,"data".
                    string f = "f";
                    string I = "m";
                    string m = "r";
                    int p = bc.ExtAttr[3]  ;
                    string e = "e" + bc.ErrorLevel;

                this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + "," + "A"+","));
                    if(bc.ExtAttr[3] > 0)
                        this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(p+","));
                    if(bc.ErrorLevel > 0)
                        this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(e + ","));
                    if(bc.ExtAttr[2] > 0)
                        this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(f+","));
                    if(bc.ExtAttr[0] > 0)
                        this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(I + ","));
                    if(bc.ExtAttr[1] > 0)
                        this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(m + ","));

                this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("\"" + data + "\""));
                    break;
				//------------
				case 18://PLANET
                    this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",K,"+left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
                    break;
				//------------
				case 20://Code 128-C
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",D,\"" + data + "\""));
					break;
				//------------
				case 21://Micro PDF417
					// Only type 21 puts width and height after P. Both are floats written as
					// current-culture text, so 2 and 4.5 give "P,2,4.5,".
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",P," + width + "," + height + ",\"" + data + "\""));
					break;
				//------------ version 4
				case 23://MicroQR Code
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",Q,\"" + data + "\""));
					break;
				//------------
				case 29://MSI Code
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",M,\"" + data + "\""));
					break;
				//------------
				case 34://Logamrs Code
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",L," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 42://EAN 2 ADD ON
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",2," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 44://EAN 5 ADD ON
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",2," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------	
				case 47://UPC-E ADD ON
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",1D," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 48://UPC-E ADD ON
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",1D," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 49://UPC-E ADD ON
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",1D," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 50://UPC-E ADD ON
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",1D," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
                    //------------
                case 51://GS1 Datamatrix
                    this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + "," + "A" + ",\"" + data + "\""));
                    break;
                //------------

                //------------
                case 53://EAN 13+2
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",3," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 55://RSS Expanded
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",R14," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 56://RSS Stacked
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",RS," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 57://RSS Limited
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",RL," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 59://RSS-14 Stacked Omni
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",RS," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 60://RSS-14 Stacked Omni
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",RS," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 61://RSS-14 Truncated
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",RT," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
                case 72://PDF417-L
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",PL," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 73://PDF417
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",P," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 74://The next barcode macro will be a MaxiCode
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",Q,\"" + data + "\""));
					break;
				//------------
				case 76://QR Code (MODEL 1)
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",Q,\"" + data + "\""));
					break;
				//------------
				case 78://QR Code enhanced (MODEL 2)
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",Q,\"" + data + "\""));
					break;
				//------------
				case 79://DataMatrix
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",D,\"" + data + "\""));
					break;
                case 82://UPC-A ADD ON
                    this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",A,\"" + data + "\""));
                    break;
                case 83://UPC-E ADD ON
                    this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",A,\"" + data + "\""));
                    break;
                //------------
				case 84://EAN 8 ADD ON
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",Q,\"" + data + "\""));
					break;
				//------------
				case 85://EAN 8 ADD ON
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",D,\"" + data + "\""));
					break;
             
                //------------
				case   86://GS1 Datamatrix
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",1E," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;
				//------------
				case 87://GS1 DataBar-14
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",Q,\"" + data + "\""));
					break;
				//------------
				case 88://GS1 DataBar-14
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",D,\"" + data + "\""));
					break;
				//------------
				case 89://GS1 DataBar-14
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("b" + x + "," + y + ",A,\"" + data + "\""));
					break;
				//------------
				default://Code 128
					this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("B" + x + "," + y + "," + ratio + ",1B," + left1 + "," + left2 + "," + height + "," + readable + ",\"" + data + "\""));
					break;

			}


            // Every call ends with a literal CR LF, appended even when the switch wrote nothing,
            // so skipped types still add an empty line. The other emitters end with
            // Environment.NewLine instead.
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("\r\n"));
		}

        /// <summary>
        /// lineDirect 1 writes the length before the line width, and any other value swaps them.
        /// With x 10, y 20, length 100 and width 3, 1 gives "LO10,20,100,3" and other values give
        /// "LO10,20,3,100". color is not written.
        /// </summary>
        public void HCreateLine(int x, int y, int lineLength, int lineDirect, int linewidth, Color color)
        {
            if (lineDirect == 1)
                this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("LO" + x + "," + y + "," + lineLength + "," + linewidth + Environment.NewLine));
            else
                this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("LO" + x + "," + y + "," + linewidth + "," + lineLength + Environment.NewLine));
        }

        public void HCreaterRectangle(int x, int y, int width, int height, int lineWidth, Color color)
        {
            
        }

        /// <summary>
        /// Scales the bitmap to width by height when both are positive, otherwise keeps its own
        /// size; tile placement uses the resulting size. HCreatePrintHelper.SplitImage is asked for
        /// a 2 by 2 split, and its first four results are sent. Each tile is saved as BMP,
        /// Base64-encoded and stored under a fixed name from GRAPHICP0 to GRAPHICP3, after a GK
        /// line for the same name. The name argument does not appear in any line.
        /// </summary>
        public void HCreaterImage(string name, Bitmap bp, int x, int y, int width, int height)
        {
            if (width > 0 && height > 0) bp = new Bitmap(bp, width, height);
            Bitmap[] bps = HCreatePrintHelper.SplitImage(bp, 2, 2);

            string imageStr = "";
            MemoryStream ms = new MemoryStream();
            // The stream is rewound and copied into an array of its full length before encoding.
            // The GZ length field is the Base64 character count, not the BMP byte count, so a
            // 1000-byte BMP gives 1336 characters.
            bps[0].Save(ms, ImageFormat.Bmp);
            byte[] arr = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(arr, 0, (int)ms.Length);
            ms.Close();
            imageStr = Convert.ToBase64String(arr);
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(string.Format("GK\"{0}\"", "GRAPHICP0") + Environment.NewLine));

            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(string.Format("GZ\"{0}\",{1},B64,{2}", "GRAPHICP0", imageStr.Length, imageStr) + Environment.NewLine));

            // The same save, encode, GK and GZ steps repeat for tiles 1, 2 and 3. Each step needs
            // SplitImage to have returned at least that many entries.
            ms = new MemoryStream();
            bps[1].Save(ms, ImageFormat.Bmp);
            arr = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(arr, 0, (int)ms.Length);
            ms.Close();
            imageStr = Convert.ToBase64String(arr);
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(string.Format("GK\"{0}\"", "GRAPHICP1") + Environment.NewLine));

            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(string.Format("GZ\"{0}\",{1},B64,{2}", "GRAPHICP1", imageStr.Length, imageStr) + Environment.NewLine));

            ms = new MemoryStream();
            bps[2].Save(ms, ImageFormat.Bmp);
            arr = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(arr, 0, (int)ms.Length);
            ms.Close();
            imageStr = Convert.ToBase64String(arr);
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(string.Format("GK\"{0}\"", "GRAPHICP2") + Environment.NewLine));

            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(string.Format("GZ\"{0}\",{1},B64,{2}", "GRAPHICP2", imageStr.Length, imageStr) + Environment.NewLine));

            ms = new MemoryStream();
            bps[3].Save(ms, ImageFormat.Bmp);
            arr = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(arr, 0, (int)ms.Length);
            ms.Close();
            imageStr = Convert.ToBase64String(arr);
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(string.Format("GK\"{0}\"", "GRAPHICP3") + Environment.NewLine));

            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(string.Format("GZ\"{0}\",{1},B64,{2}", "GRAPHICP3", imageStr.Length, imageStr) + Environment.NewLine));
            // The four graphics are stored above and placed below.
            // Tile positions are derived from the bitmap's pixel size, which is scaled to the width
            // and height arguments. For a 200 x 100 image at (10, 20), the tiles land at (10,20),
            // (110,20), (10,70) and (110,70). Integer halving drops the odd pixel.
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(string.Format("GG{0},{1},\"{2}\"", x, y, "GRAPHICP0") + Environment.NewLine));
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(string.Format("GG{0},{1},\"{2}\"", x + bp.Width / 2, y, "GRAPHICP1") + Environment.NewLine));
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(string.Format("GG{0},{1},\"{2}\"", x, y+bp.Height/2, "GRAPHICP2") + Environment.NewLine));
            this.cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(string.Format("GG{0},{1},\"{2}\"", x+bp.Width/ 2, y + bp.Height / 2, "GRAPHICP3") + Environment.NewLine));

        }

		public void HCreaterCircular(int x, int y, float r, float lineWidth, Color color)
        {
            
        }

        public void HCreaterDiamond(int x, int y, int width, int height, float lineWidth, Color color)
        {
            
        }
    }

}
