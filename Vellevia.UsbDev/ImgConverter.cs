/*
 * Copies one bitmap's pixels into a private byte buffer and turns chosen row ranges of it into
 * packed one-bit bitmaps, two-plane red and dark masks, or eight-plane gray ramps. SetImg or
 * SetImgLcp must run first: each resets the earlier state through Dispose, takes over and disposes
 * the caller's bitmap, and fills the buffer, stride, size and the 1bpp flag. The GetBytes,
 * GetGrayBytes and margin methods then read that buffer through GrayAt or straight from packed
 * bits. Output rows are (width + 7) / 8 bytes, and pixel j sets bit j % 8 of byte j / 8.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Vellevia.UsbDev
{
	public class ImgConverter
	{
		#region Win32方法操作
		/// <summary>
		/// Raster-operation codes for the dwRop argument of BitBlt.
		/// </summary>
		public const UInt32 SRCAND = 8913094;
		public const UInt32 SRCINVERT = 6684742;
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		public static extern IntPtr LocalAlloc(Int32 flags, Int32 size);

		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		public static extern IntPtr LocalFree(IntPtr memBlock);

		/// <summary>
		/// RtlMoveMemory copies count bytes even when the ranges overlap; the overloads differ only
		/// in how the source is passed.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
		public static extern unsafe void CopyMemory(byte* dst, byte* src, int count);

		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
		public static extern unsafe void CopyMemory(byte* dst, IntPtr src, int count);

		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
		public static extern unsafe void CopyMemory(byte* dst, byte[] src, int count);

		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "BitBlt")]
		public static extern int BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, uint dwRop);

		/// <summary>
		/// Pack = 1 keeps the fields at their Win32 byte offsets.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct tagBITMAPINFOHEADER
		{
			public Int32 biSize;
			public Int32 biWidth;
			public Int32 biHeight;
			public Int16 biPlanes;
			public Int16 biBitCount;
			public Int32 biCompression;
			public Int32 biSizeImage;
			public Int32 biXPelsPerMeter;
			public Int32 biYPelsPerMeter;
			public Int32 biClrUsed;
			public Int32 biClrImportant;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct tagRGBQUAD
		{
			public byte rgbBlue;

			public byte rgbGreen;

			public byte rgbRed;

			public byte rgbReserved;
		}

		/// <summary>
		/// bmiColors holds a single palette entry, not a full color table.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct tagBITMAPINFO
		{
			public tagBITMAPINFOHEADER bmiHeader;

			public tagRGBQUAD bmiColors;
		}

		/// <summary>
		/// Without Pack = 1 the Int32 after bfType would be padded; packed, the struct is the
		/// 14-byte on-disk file header.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct tagBITMAPFILEHEADER
		{
			public Int16 bfType;
			public Int32 bfSize;
			public Int16 bfReserved1;
			public Int16 bfReserved2;
			public Int32 bfOffBits;
		}
		#endregion


		#region 自定义成员变量

		private tagBITMAPFILEHEADER _tagFileHeader = new tagBITMAPFILEHEADER();

		public tagBITMAPFILEHEADER FileHeader
		{
			get { return _tagFileHeader; }
		}

		private tagBITMAPINFOHEADER _tagInfoHeader = new tagBITMAPINFOHEADER();

		public tagBITMAPINFOHEADER InfoHeader
		{
			get { return _tagInfoHeader; }
		}

		private Size _szBmp = new Size();

		public Size ImageSize
		{
			get { return _szBmp; }
		}

		/// <summary>
		/// Bytes per stored row as reported by LockBits; it can exceed the pixel bytes because GDI+
		/// pads rows to four bytes, so every row offset uses it.
		/// </summary>
		private int _nStride = 0;

		/// <summary>
		/// Pixel rows copied out of the locked bitmap: 24bpp B, G, R triples, or packed 1bpp bits
		/// when _is1bpp is set.
		/// </summary>
		private byte[] _btData = null;

		private bool _is1bpp = false;

		/// <summary>
		/// Palette index (0 or 1) that counts as ink for a 1bpp image.
		/// </summary>
		private int _darkIndex = 0;

		/// <summary>
		/// Row, relative to the window passed to the last GetBytes or GetGrayBytes call, of the
		/// first row with ink; it keeps its old value when the window has none.
		/// </summary>
		private int marginPrevIndex;

		public int MarginPrevIndex
		{
			get { return marginPrevIndex; }
		}
		private int marginBackIndex;

		public int MarginBackIndex
		{
			get { return marginBackIndex; }
		}


		#endregion
		public ImgConverter()
		{
		}
		/// <summary>
		/// Clears the buffer and flags through Dispose when the object is collected.
		/// </summary>
		~ImgConverter()
		{
			Dispose();
		}

		/// <summary>
		/// Always stores 24bpp data, so _is1bpp stays false from Dispose, and it disposes bmp
		/// whether or not a copy was rotated.
		/// </summary>
		public void SetImg(Bitmap bmp)
		{
			Dispose();
			Bitmap bmp24;
			bool needDispose = false;
			// The rotation below works on a copy also when the bitmap was drawn with a Graphics:
			// libgdiplus (Mono) frees such a bitmap's pixels twice when rotating it in place.
			if ((bmp.PixelFormat & PixelFormat.Indexed) != 0 || Type.GetType("Mono.Runtime") != null)
			{
				bmp24 = bmp.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height),
					PixelFormat.Format24bppRgb);
				needDispose = true;
			}
			else
			{
				bmp24 = bmp;
			}
			// The vertical flip and the quarter turn swap width and height, so each stored row
			// comes from a source column.
			bmp24.RotateFlip(RotateFlipType.RotateNoneFlipY);
			bmp24.RotateFlip(RotateFlipType.Rotate270FlipNone);
			_szBmp = bmp24.Size;
			// LockBits with Format24bppRgb converts any other format to B, G, R triples while
			// copying.
			BitmapData bmpData = bmp24.LockBits(new Rectangle(0, 0, _szBmp.Width, _szBmp.Height),
				ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			Application.DoEvents();

			_nStride = bmpData.Stride;
			// Height rows of _nStride bytes, for example a 10-pixel-wide image has a stride of 32
			// (30 padded up), so 20 rows take 640 bytes.
			_btData = new byte[_nStride * bmp24.Height];
			System.Runtime.InteropServices.Marshal.Copy(bmpData.Scan0, _btData, 0, _btData.Length);
			try
			{
				bmp24.UnlockBits(bmpData);
				if (needDispose) bmp24.Dispose();
				// The caller's bitmap is disposed here, so it must not be used after this call.
				bmp.Dispose();
			}
			catch { }
		}

		/// <summary>
		/// Flips rows only, with no rotation, and keeps a 1bpp source packed so its bits can be
		/// read directly.
		/// </summary>
		public void SetImgLcp(Bitmap bmp)
		{
			Dispose();
			bmp.RotateFlip(RotateFlipType.RotateNoneFlipY);
			_szBmp = bmp.Size;
			BitmapData bmpData;
			if (bmp.PixelFormat == PixelFormat.Format1bppIndexed)
			{
				_is1bpp = true;
				Color[] clrs = bmp.Palette.Entries;
				// The darker of the first two palette entries is ink: white at 0 and black at 1
				// gives 1; equal brightness or a short palette gives 0.
				_darkIndex = (clrs != null && clrs.Length >= 2 && clrs[0].GetBrightness() > clrs[1].GetBrightness()) ? 1 : 0;
				bmpData = bmp.LockBits(new Rectangle(0, 0, _szBmp.Width, _szBmp.Height),
					ImageLockMode.ReadOnly, PixelFormat.Format1bppIndexed);
				Application.DoEvents();

				_nStride = bmpData.Stride;
				_btData = new byte[_nStride * bmp.Height];
				System.Runtime.InteropServices.Marshal.Copy(bmpData.Scan0, _btData, 0, _btData.Length);
				try
				{
					bmp.UnlockBits(bmpData);
					bmp.Dispose();
				}
				catch (Exception ex)
				{
					// Unlock or dispose failures are appended to error.txt beside the executable
					// rather than thrown.
					System.IO.File.AppendAllText(Application.StartupPath + "\\error.txt", ex.ToString());
				}
			}
			else
			{
				_is1bpp = false;
				// Every other pixel format is converted to 24bpp.
				bmpData = bmp.LockBits(new Rectangle(0, 0, _szBmp.Width, _szBmp.Height),
					ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				Application.DoEvents();

				_nStride = bmpData.Stride;
				_btData = new byte[_nStride * bmp.Height];
				System.Runtime.InteropServices.Marshal.Copy(bmpData.Scan0, _btData, 0, _btData.Length);
				try
				{
					bmp.UnlockBits(bmpData);
					bmp.Dispose();
				}
				catch (Exception ex)
				{
					System.IO.File.AppendAllText(Application.StartupPath + "\\error.txt", ex.ToString());
				}
			}
		}




		/// <summary>
		/// Scans rows from the top for the first pixel darker than 240 and returns the row above
		/// it, for example 4 when row 5 is the first with ink. Ink on row 0 or 1, no ink, or no
		/// loaded buffer all give 0.
		/// </summary>
		public int GetMarginPrevIndex()
		{
			int threshold = 240;
			int pos = 0;
			int cnt = _szBmp.Height;
			cnt = Math.Min(_szBmp.Height - pos, cnt);
			int rowBytes = (_szBmp.Width + 7) / 8;
			byte[] btImgUnitData = new byte[rowBytes * cnt];
			byte[] btOriRawData = new byte[_nStride * cnt];
			try
			{
				// With no image loaded, the copy throws and the method reports 0.
				System.Array.Copy(_btData, _nStride * pos, btOriRawData, 0, btOriRawData.Length);
			}
			catch
			{
				return 0;
			}

			int gray = 0;
			for (int i = 0; i < cnt; i++)
			{
				for (int j = 0; j < _szBmp.Width; j++)
				{
					gray = GrayAt(btOriRawData, i, j);
					if (gray < threshold)
					{
						btImgUnitData[i * rowBytes + j / 8] |= (byte)(1 << j % 8);
						return (i > 0) ? i - 1 : 0;
					}
				}
			}
			return 0;
		}
		/// <summary>
		/// Scans rows from the bottom and returns how many light rows lie below the last inked row:
		/// height 100 with ink last on row 97 gives 2; no ink gives 0.
		/// </summary>
		public int GetMarginBackIndex()
		{
			int threshold = 240;
			int pos = 0;
			int cnt = _szBmp.Height;
			cnt = Math.Min(_szBmp.Height - pos, cnt);
			int rowBytes = (_szBmp.Width + 7) / 8;
			byte[] btImgUnitData = new byte[rowBytes * cnt];
			byte[] btOriRawData = new byte[_nStride * cnt];
			try
			{
				System.Array.Copy(_btData, _nStride * pos, btOriRawData, 0, btOriRawData.Length);
			}
			catch
			{
				return 0;
			}
			int gray = 0;
			for (int i = cnt - 1; i >= 0; i--)
			{
				for (int j = 0; j < _szBmp.Width; j++)
				{
					gray = GrayAt(btOriRawData, i, j);
					if (gray < threshold)
					{
						btImgUnitData[i * rowBytes + j / 8] |= (byte)(1 << j % 8);
						return (cnt - 1 - i);
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Thresholds rows nIndex to nIndex + nCnt - 1 into packed one-bit rows. A pixel is ink
		/// when its gray is below threshold; for 1bpp data GrayAt gives 0 or 255.
		/// </summary>
		public byte[] GetBytes(int threshold, int nIndex, int nCnt, int X0_StPos, int X0_Size = 0, int X1_StPos = 0, int X1_Size = 0)
		{
			var listX0X1 = new List<byte>();
			// The count is clipped to the rows left: height 100, nIndex 90 and nCnt 24 give 10
			// rows; nIndex at or past the end gives null.
			nCnt = Math.Min(_szBmp.Height - nIndex, nCnt);
			if (nCnt <= 0)
			{
				return null;
			}
			int rowBytes = (_szBmp.Width + 7) / 8;
			byte[] btImgUnitData = new byte[rowBytes * nCnt];
			if (btImgUnitData == null || btImgUnitData.Length != rowBytes * nCnt)
			{
				return null;
			}

			byte[] btOriRawData = new byte[_nStride * nCnt];
			try
			{
				// A negative nIndex or an unloaded buffer makes the copy throw, which returns
				// null.
				System.Array.Copy(_btData, _nStride * nIndex, btOriRawData, 0, btOriRawData.Length);
			}
			catch
			{
				return null;
			}
			int gray = 0;
			bool glr = true;
			for (int i = 0; i < nCnt; i++)
			{
				for (int j = 0; j < _szBmp.Width; j++)
				{
					gray = GrayAt(btOriRawData, i, j);
					if (gray < threshold)
					{
						btImgUnitData[i * rowBytes + j / 8] |= (byte)(1 << j % 8);
						if (glr)
						{
							// Margin rows count from the start of this window, not from row 0 of
							// the image.
							marginPrevIndex = i;
							glr = false;
						}
						marginBackIndex = i;
					}
				}

				//位置0
				if (X0_Size > 0)
				{
					// Each row contributes bytes X0_StPos to X0_StPos + X0_Size - 1 of itself, for
					// example 2 and 3 take bytes 2 to 4, so the start plus size must stay within
					// rowBytes.
					for (int h = 0; h < X0_Size; h++)
					{
						listX0X1.Add(btImgUnitData[X0_StPos + i * rowBytes + h]);
					}
				}
				//位置1
				if (X1_Size > 0)
				{
					for (int h1 = 0; h1 < X1_Size; h1++)
					{
						listX0X1.Add(btImgUnitData[X1_StPos + i * rowBytes + h1]);
					}
				}

			}

			// When either slice was asked for, only the slices are returned, row by row, X0 then
			// X1; otherwise the whole packed window is returned.
			if (listX0X1.Count > 0) return listX0X1.ToArray();

			return btImgUnitData;
		}


		/// <summary>
		/// One-bit mode when clrs has fewer than two entries; a 1bpp image is read from its packed
		/// rows in both modes. With two or more entries, only the count of clrs is read, the fixed
		/// limit 240 replaces threshold, and the margins are not updated.
		/// </summary>
		public byte[] GetBytes(int threshold, int nIndex, int nCnt, List<Color> clrs = null)
		{
			nCnt = Math.Min(_szBmp.Height - nIndex, nCnt);
			if (nCnt <= 0)
			{
				return null;
			}
			// threshold is ignored here; ink is decided by palette index alone.
			if (_is1bpp && (clrs == null || clrs.Count < 2))
			{
				int rowBytes = (_szBmp.Width + 7) / 8;
				byte[] btImgUnitData = new byte[rowBytes * nCnt];
				byte[] btOriRawData = new byte[_nStride * nCnt];
				try
				{
					System.Array.Copy(_btData, _nStride * nIndex, btOriRawData, 0, btOriRawData.Length);
				}
				catch
				{
					return null;
				}

				bool glr = true;
				for (int i = 0; i < nCnt; i++)
				{
					int rowStart = i * _nStride;
					for (int j = 0; j < _szBmp.Width; j++)
					{
						// Source bits run from the high bit down, but output bits run from the low
						// bit up: pixel 0 is bit 7 of the source byte and bit 0 of the output
						// byte.
						int pixel = (btOriRawData[rowStart + (j >> 3)] >> (7 - (j & 7))) & 1;
						if (pixel == _darkIndex)
						{
							btImgUnitData[i * rowBytes + j / 8] |= (byte)(1 << j % 8);
							if (glr)
							{
								marginPrevIndex = i;
								glr = false;
							}
							marginBackIndex = i;
						}
					}
				}
				return btImgUnitData;
			}
			else
			{
				// With two or more colors each source row yields two output rows: a red plane
				// followed by a dark plane.
				int rimes = 1;
				if (clrs != null && clrs.Count > 1)
				{
					rimes = 2;
				}
				else
				{
					clrs = new List<Color>();
				}

				int rowBytes = (_szBmp.Width + 7) / 8;
				byte[] btImgUnitData = new byte[rowBytes * nCnt * rimes];
				if (btImgUnitData == null || btImgUnitData.Length != rowBytes * nCnt * rimes)
				{
					return null;
				}

				byte[] btOriRawData = new byte[_nStride * nCnt];
				try
				{
					System.Array.Copy(_btData, _nStride * nIndex, btOriRawData, 0, btOriRawData.Length);
				}
				catch
				{
					return null;
				}
				int gray = 0;
				int r, g, b;
				bool glr = true;

				var colorArr = new List<int>();

				for (int i = 0; i < nCnt; i++)
				{
					for (int j = 0; j < _szBmp.Width; j++)
					{
						// Only 24bpp data reaches this branch, since 1bpp data with fewer than two
						// colors took the path above, so the inline B, G, R read is valid.
						if (clrs == null || clrs.Count < 2)
						{
							gray = (int)(0.30 * btOriRawData[i * _nStride + 3 * j + 2] +
		0.59 * btOriRawData[i * _nStride + 3 * j + 1] +
		0.11 * btOriRawData[i * _nStride + 3 * j]);
							if (gray < threshold)
							{
								btImgUnitData[i * rowBytes + j / 8] |= (byte)(1 << j % 8);
								if (glr)
								{
									marginPrevIndex = i;
									glr = false;
								}
								marginBackIndex = i;
							}
						}
						else
						{
							gray = GrayAt(btOriRawData, i, j);
							r = _is1bpp ? gray : btOriRawData[i * _nStride + 3 * j + 2];
							g = _is1bpp ? gray : btOriRawData[i * _nStride + 3 * j + 1];
							b = _is1bpp ? gray : btOriRawData[i * _nStride + 3 * j];

							// Pure red (255, 0, 0) has gray 76 and lands in the red plane; black
							// lands in the dark plane; a 1bpp image has r = g = b = gray, so its
							// ink is only ever dark.
							if (gray < 240)
							{
								if (r > 240 && g == 0 && b == 0)
								{
									// For width 10 (rowBytes 2), row 1's red plane starts at byte
									// 4 and its dark plane at byte 6.
									btImgUnitData[i * 2 * rowBytes + j / 8] |= (byte)(1 << j % 8);
								}
								else if (r < 48)
								{
									btImgUnitData[(i * 2 + 1) * rowBytes + j / 8] |= (byte)(1 << j % 8);
								}
							}

							if (!colorArr.Contains(gray))
							{
								colorArr.Add(gray);
							}
						}
					}
				}

				return btImgUnitData;
			}
		}





		/// <summary>
		/// Expands each source row into eight one-bit planes, where darker pixels set bits in more
		/// planes, for a gray ramp built from layered passes. Pixels of gray 240 or more set
		/// nothing and leave the margins untouched.
		/// </summary>
		public byte[] GetGrayBytes(int nIndex, int nCnt)
		{
			nCnt = Math.Min(_szBmp.Height - nIndex, nCnt);
			if (nCnt <= 0)
			{
				return null;
			}
			int rimes = 8;
			int rowBytes = (_szBmp.Width + 7) / 8;
			byte[] btImgUnitData = new byte[rowBytes * nCnt * rimes];
			if (btImgUnitData == null || btImgUnitData.Length != rowBytes * nCnt * rimes)
			{
				return null;
			}

			byte[] btOriRawData = new byte[_nStride * nCnt];
			try
			{
				System.Array.Copy(_btData, _nStride * nIndex, btOriRawData, 0, btOriRawData.Length);
			}
			catch
			{
				return null;
			}
			int gray = 0;
			// Levels are 17 wide, and the plane set drops a top or bottom plane at each level:
			// gray 10 sets all eight planes, while gray 100 (between 85 and 102) sets planes 1 to
			// 5, and gray 238 or 239 sets only plane 0.
			int step = 17;
			bool glr = true;
			for (int i = 0; i < nCnt; i++)
			{
				for (int j = 0; j < _szBmp.Width; j++)
				{
					gray = GrayAt(btOriRawData, i, j);
					if (gray < 240)
					{
						List<int> heightArr = new List<int>();
						if (gray < step)
						{
							heightArr.AddRange(new int[] { 0, 1, 2, 3, 4, 5, 6, 7 });
						}
						else if (gray < step * 2)
						{
							heightArr.AddRange(new int[] { 1, 2, 3, 4, 5, 6, 7 });
						}
						else if (gray < step * 3)
						{
							heightArr.AddRange(new int[] { 0, 1, 2, 3, 4, 5, 6 });
						}
						else if (gray < step * 4)
						{
							heightArr.AddRange(new int[] { 1, 2, 3, 4, 5, 6 });
						}
						else if (gray < step * 5)
						{
							heightArr.AddRange(new int[] { 0, 1, 2, 3, 4, 5 });
						}
						else if (gray < step * 6)
						{
							heightArr.AddRange(new int[] { 1, 2, 3, 4, 5 });
						}
						else if (gray < step * 7)
						{
							heightArr.AddRange(new int[] { 0, 1, 2, 3, 4 });
						}
						else if (gray < step * 8)
						{
							heightArr.AddRange(new int[] { 1, 2, 3, 4 });
						}
						else if (gray < step * 9)
						{
							heightArr.AddRange(new int[] { 0, 1, 2, 3 });
						}
						else if (gray < step * 10)
						{
							heightArr.AddRange(new int[] { 1, 2, 3 });
						}
						else if (gray < step * 11)
						{
							heightArr.AddRange(new int[] { 0, 1, 2 });
						}
						else if (gray < step * 12)
						{
							heightArr.AddRange(new int[] { 1, 2 });
						}
						else if (gray < step * 13)
						{
							heightArr.AddRange(new int[] { 0, 1 });
						}
						else if (gray < step * 14)
						{
							heightArr.AddRange(new int[] { 1 });
						}
						else if (gray < step * 15)
						{
							heightArr.AddRange(new int[] { 0 });
						}
						for (int f = 0; f < heightArr.Count; f++)
						{
							// Plane f of source row i is output row i * 8 + f.
							btImgUnitData[(i * rimes + heightArr[f]) * rowBytes + j / 8] |=
								(byte)(1 << j % 8);
						}

						if (glr)
						{
							marginPrevIndex = i;
							glr = false;
						}
						marginBackIndex = i;
					}
				}
			}
			return btImgUnitData;
		}


		/// <summary>
		/// Gray level of pixel j in row i of raw; a 1bpp pixel is 0 when dark and 255 otherwise.
		/// 24bpp pixels are stored B, G, R, so +2 is red; the weights are the usual luma coefficients.
		/// </summary>
		private int GrayAt(byte[] raw, int i, int j)
		{
			if (_is1bpp)
			{
				return ((raw[i * _nStride + (j >> 3)] >> (7 - (j & 7))) & 1) == _darkIndex ? 0 : 255;
			}
			return (int)(0.30 * raw[i * _nStride + 3 * j + 2] +
				0.59 * raw[i * _nStride + 3 * j + 1] +
				0.11 * raw[i * _nStride + 3 * j]);
		}

		/// <summary>
		/// Drops the pixel buffer and the 1bpp settings; size, stride and margins keep their last
		/// values until the next load replaces them.
		/// </summary>
		private void Dispose()
		{
			if (_btData != null)
			{
				_btData = null;
			}
			// Resetting the flag here is what makes SetImg's 24bpp data read as 24bpp after a 1bpp
			// image was loaded through SetImgLcp.
			_is1bpp = false;
			_darkIndex = 0;
			Application.DoEvents();
		}
	}
}
