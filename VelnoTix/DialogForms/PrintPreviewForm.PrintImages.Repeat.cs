/*
 * Builds the images for a print run, one per printed label, and keeps _pageTapLengths as a list of
 * tape lengths to go with them. The page-range setting chooses between two routes: the page open
 * in the editor ("#"), or the page indexes that GetPrintPageRange returns. On each page, the
 * objects found on the loaded page choose how many variants are drawn: serial-number values,
 * bar-code indexes, Excel rows on a multi-stage page, ticked database-grid rows, or plain copies.
 * Each variant is either refilled into paintBoard's active layer or rebound in place, and then
 * captured with BuildPrintImage. ShareMemery.PreviewFlag and a title row in the shared Excel table
 * are set during the run and undone in finally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Windows.Forms;


using Newtonsoft.Json;
using WeifenLuo.WinFormsUI.Docking;


using OMCS.Passive;


using Vellevia;
using Vellevia.UsbHelper;
using Vellevia.UsbDev;
using Vellevia.UsbHid;
using Vellevia.Services;
using Vellevia.PlatformUtils.MathUtils;
using Vellevia.LibCore;
using Vellevia.Controls;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.GraphicsModel;
using Vellevia.LibCore.ArtisticTexts;
using Vellevia.LibCore.DrawObjects.ShapeTypes;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using VelnoTix.LansaVio;
using VelnoTix.LansaVio.LansaVioCloudModels;
using System.Data.OleDb;
using Microsoft.Office.Interop.Word;
using DocumentFormat.OpenXml.Packaging;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;


namespace VelnoTix.DialogForms
{
  public partial  class PrintPreviewForm : Form
    {

      /// <summary>
      /// Builds one image per label that would be printed and refills _pageTapLengths alongside it.
      /// _IsTrue starts true and is set by GetPrintPageRange. An exception sets it false in the
      /// catch below, so the caller does not print the images built up to that point.
      /// </summary>
      public List<Image> BuildPrintImageList(out bool _IsTrue)
      {
          // _IsTrue starts true because the "#" route never calls GetPrintPageRange, so only an
          // exception can report failure there.
          _IsTrue = true; 
          // The list is returned on every exit path: normal completion, the early return after the
          // no-rows warning, and the catch. In each case it holds whatever images were built
          // before that point.
          List<Image> ImageList = new List<Image>();
          // Set while a title row inserted below is in the shared table, so that finally takes it
          // out again when a row throws.
          bool titleRowInserted = false;
          // Pairing this try with finally means the preview flag, the garbage collection and the
          // removal of an inserted title row run on every exit, including the early return inside
          // the database branch.
          try
          {
              // While PreviewFlag is true, the multi-stage range path keeps parsed page items in
              // TempDrawObjDic and stores rebound objects back there. When the flag is false, that
              // path serializes them into page.Items[k].Json instead. finally sets the flag back
              // to false.
              ShareMemery.PreviewFlag = true;
              // Cleared first so the lengths gathered by this run are not appended to those of an
              // earlier preview.
              this._pageTapLengths.Clear();
              // Settings are read once here. IsAutoSize, ExcelCopy, ExcelPrintRange and PageRange
              // all come from this object for the rest of the run.
              PrintSettingsVO printSettings = PrintSettingsForm.CurrentSettings;
              // The LansaVio editor package reads its own settings object instead of the print
              // dialog's.
              if (ShareMemery.PackageName == ShareMemery.PackageName_LansaVioEditor)
              {
                  printSettings = PrintSetings.CurrentSettings;
              }

              // PageRange is compared only with "#". Any other value, including an empty one,
              // falls through to the range branch, where GetPrintPageRange decides which pages are
              // printed and whether _IsTrue stays true.
              string pageRange = printSettings.PageRange;


              if (pageRange.Equals("#"))
              {
                  // _pageIndex is stored on the form as well as used here. The multi-stage branch
                  // below passes it to BuildPrintImage, while the other branches in this route
                  // pass -1.
                  this._pageIndex = _projectVO.OpenedPageIndex;
                  PageVO page = _projectVO.Pages[this._pageIndex];
                  // This seeds the list with the page's stored PageLength. The serial-number,
                  // bar-code, multi-stage and database branches remove this seed with RemoveAt(0)
                  // before adding one computed length per image.
                  this._pageTapLengths.Add(page.PageLength);
                  // The lookups below run after LoadPage. They select one mode in a fixed order:
                  // serial number, bar code with index, multi-stage Excel page, database-bound
                  // objects, then plain copies. A page that has both a serial number and a bar
                  // code therefore takes only the serial-number path.
                  LoadPage();
                  DrawSerialNumber snDraw = GetDrawSerialNumber();
                  DrawBarCode drawBarCode = GetDrawDrawBarCode();

                  // Only the count and elements of this list are used. A non-empty list selects
                  // the grid-bound path when none of the earlier modes applies.
                  List<DrawObject> dbDraw = GetDBDrawObjectList();

                  if (snDraw != null)
                  {
                      // Removing the seed leaves the list to hold only lengths computed from
                      // paperBounds for the images built below.
                      this._pageTapLengths.RemoveAt(0);
                      // One image is built for each pair of copy and serial value. For example,
                      // PageCopy 2 and SNCount 3 give six images, with serial indexes 0, 1, 2, 0,
                      // 1, 2.
                      for (int i = 0; i < page.PageCopy;i ++ )
                      {
                          for (int j = 0; j < snDraw.SNCount; j++)
                          {
                              // The working list is rebuilt for every image, so each pass holds
                              // exactly one entry per page item.
                              this._currentPageGraphics.Clear();
                              for (int k = 0; k < page.Items.Count; k++)
                              {

                                  object obj = null;
                                  // Item k is parsed from JSON only on its first use and then
                                  // reused from TempDrawObjDic. The same serial object instance
                                  // therefore gets a new SNIndex on each pass rather than being
                                  // parsed again.
                                  if (!TempDrawObjDic.ContainsKey(k))
                                  {
                                      string Json = page.Items[k].Json;
                                      obj = JsonConvert.DeserializeObject(Json, jsonSerializerSettings);
                                      TempDrawObjDic.Add(k, obj);
                                  }
                                  else
                                  {
                                      obj = TempDrawObjDic[k];
                                  }

                                  // If the cache holds null for this index, the JSON is parsed
                                  // again for this pass only; that result is not written back to
                                  // the cache.
                                  if (obj == null)
                                  {
                                      string Json = page.Items[k].Json;
                                      obj = JsonConvert.DeserializeObject(Json, jsonSerializerSettings);
                                  }
                                  // Only the serial-number object changes between images. SNIndex
                                  // j is set and BuildText regenerates its text before the object
                                  // joins the layer.
                                  DrawSerialNumber sn = obj as DrawSerialNumber;
                                  if (sn != null)
                                  {
                                      sn.SNIndex = j;
                                      sn.BuildText();
                                      this._currentPageGraphics.Add(sn);
                                  }
                                  else
                                  {
                                      DrawObject drawGraphics = obj as DrawObject;
                                      this._currentPageGraphics.Add(drawGraphics);
                                  }
                              }
                              // The active layer is emptied and refilled from
                              // _currentPageGraphics, so BuildPrintImage sees only this pass's
                              // objects and not those left by LoadPage or an earlier pass.
                              this.paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                              for (int k = 0; k < this._currentPageGraphics.Count; k++)
                              {
                                  this.paintBoard.DrawArea.ActiveLayer.Graphics.Add(this._currentPageGraphics[k]);

                              }
                              // AutoAdjustPage runs only when the auto-size setting is on, and it
                              // runs after the layer is filled, so the adjustment is based on the
                              // objects that will be drawn.
                              if (printSettings.IsAutoSize)
                              {
                                  this.paintBoard.DrawArea.AutoAdjustPage();
                              }
                              // Invalidate comes after the optional resize, so the redraw request
                              // covers the final page layout before the image is built.
                              this.paintBoard.DrawArea.Invalidate();
                              // A null result adds neither an image nor a length. This keeps the
                              // lengths added in this branch paired one-to-one with the images
                              // added here.
                              Image result = this.BuildPrintImage(-1, true);
                              if (result != null)
                              {
                                  ImageList.Add(result);
                                  int length = 0;


                                  // The length comes from the paper side that lies along the tape:
                                  // Height for a horizontal background, otherwise Width. It is
                                  // divided by _projectVO.DPI and rounded half up by adding 0.5
                                  // before the int cast. For example, Height 300 with DPI 8 gives
                                  // 37.5 + 0.5 = 38, and Width 316 gives 39.5 + 0.5 = 40.
                                  if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                  {
                                      length = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                  }
                                  else
                                  {
                                      length = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                  }
                                      this._pageTapLengths.Add(length);
                              }
                          }
                      }
                      // Called once after all copies, so the serial object's index is reset only
                      // after every value has been drawn.
                      snDraw.ResetSNIndex();
                  }
                  else if (drawBarCode != null)
                  {
                      // As in the serial branch, the seed length is dropped so that only the
                      // lengths computed per image remain for this page.
                      this._pageTapLengths.RemoveAt(0);
                      for (int i = 0; i < page.PageCopy; i++)
                      {
                          // The bar code is rebound in place on the loaded page instead of
                          // rebuilding the layer. Each Index from 0 to Count - 1 is bound with
                          // BindSnData and drawn, once per copy, giving PageCopy × Count images.
                          for (int j = 0; j < drawBarCode.Count; j++)
                          {
                              

                              // Index must be set before BindSnData, because the bind step reads
                              // it to choose the value shown for this image.
                              drawBarCode.Index = j;
                              drawBarCode.BindSnData();
                              this.paintBoard.DrawArea.Invalidate();
                              Image result = this.BuildPrintImage(-1, true);
                              if (result != null)
                              {
                                  ImageList.Add(result);
                                  int length = 0;
                                 

                                  if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                  {
                                      length = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                  }
                                  else
                                  {
                                      length = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                  }
                                      this._pageTapLengths.Add(length);
                                  
                              }
                          }
                      }
                      // The bar code's index is reset once after the last copy, mirroring
                      // ResetSNIndex in the serial branch.
                      drawBarCode.ResetIndex();
                  }
                  else if (page.IsMultiStage)
                  {

                      // In this route, every table row is read, starting at row 0. Each row is
                      // drawn as many times as its copy count allows.
                      this._pageTapLengths.RemoveAt(0);
                      // Row_PrintCopies will hold each row's copy count. It is taken from the
                      // column whose cell in row 0 contains the copies marker text.
                      object[] Row_PrintCopies = null;
                      for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Rows.Count; i++)
                      {
                          if (Row_PrintCopies == null)
                          {
                              // The array is created with one slot per row on the first pass. It
                              // stays all null, which later means one copy each, unless a marker
                              // column is found.
                              Row_PrintCopies = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                          }

                          for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Columns.Count; j++)
                          {
                              var columnName = ShareMemery.PrintExcel.ExcelData.Columns[j].ColumnName.ToString();
                              // Row 0 is read for every column, so this step needs at least one
                              // row in the table. When several columns contain the marker, the
                              // last one found supplies the values.
                              if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                              {
                                  // The whole column is copied row by row, including row 0, which
                                  // is the marker cell itself.
                                  Row_PrintCopies = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable() 
                                                     select d.Field<object>(columnName)).ToArray();
                              }
                          }

                      }
                      // When the first value is exactly the marker text, it is removed. The array
                      // then lines up with the data rows and is one shorter than the row count.
                      if (Row_PrintCopies[0] != null&&Row_PrintCopies[0].ToString()== "打印份数")
                      {
                          List<object> printCopiesList = Row_PrintCopies.ToList();
                          printCopiesList.RemoveAt(0);
                          Row_PrintCopies = printCopiesList.ToArray();
                      }

                      // A null entry, or ExcelCopy being off, becomes 1. With ExcelCopy off, every
                      // row is printed once whatever the column holds.
                      for (int p = 0; p < Row_PrintCopies.Length; p++)
                      {
                          if (Row_PrintCopies[p] == null || (!printSettings.ExcelCopy))
                              Row_PrintCopies[p] = 1;                          
                      }
                      for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Rows.Count; i++)            //按行读取
                      {
                          this._currentPageGraphics.Clear();
                          // copyIndex maps a table row to the copies array by the difference in
                          // their lengths. For example, with 5 rows and 4 copy entries the offset
                          // is 1, so row 0 gives -1 and prints once, and row 3 reads entry 2.
                          int copyIndex = i - (ShareMemery.PrintExcel.ExcelData.Rows.Count - Row_PrintCopies.Length);
                          // The count is parsed with Convert.ToInt32 on every loop test. A count
                          // of 0 skips the row, and a cell that is not numeric throws into the
                          // catch, which sets _IsTrue to false.
                          for (int really_copy = 0; really_copy < (copyIndex < 0 || Row_PrintCopies[copyIndex] == null ? 1 : Convert.ToInt32(Row_PrintCopies[copyIndex])); really_copy++)
                          {
                              for (int k = 0; k < page.Items.Count; k++)
                              {
                                  // This route parses each item afresh for every copy without a
                                  // cache, so every bind starts from the item's current stored
                                  // JSON.
                                  string Json = page.Items[k].Json;
                                  object obj = JsonConvert.DeserializeObject(Json, jsonSerializerSettings);
                                  if (obj is DrawText)
                                  {
                                      DrawText drawText = obj as DrawText;
                                      if (drawText.IsBdExcel)
                                      {
                                          // The row index is set before BindDbData, which fills
                                          // the text from that row. The object's own width is
                                          // passed along with the include-title flag.
                                          drawText.RowIndex = i;
                                          drawText.BindDbData(page.IncludeTitle, (int)drawText.Bounds.Width);
                                          // A bound text that comes out empty, or made only of
                                          // '\n' characters, is left out of this image, but it
                                          // stays in the page's item list.
                                          if (!(drawText.Text.Length <= 0 || drawText.Text.Trim(new char[] { '\n' }).Length <= 0))
                                          {
                                              // The bound text is written back into the page
                                              // item's JSON, so after the loop the stored item
                                              // holds the last bound row.
                                              page.Items[k].Json = JsonConvert.SerializeObject(drawText, jsonSerializerSettings);
                                              this._currentPageGraphics.Add(drawText);
                                          }
                                            
                                      }
                                      else
                                      {
                                          DrawObject drawText = obj as DrawObject;
                                          this._currentPageGraphics.Add(drawText);
                                      }
                                  }
                                  else if (obj is DrawBarCode)
                                  {
                                      // Bound bar codes are always drawn, whatever their content.
                                      // Their JSON is rewritten after each bind, as for texts.
                                      DrawBarCode barCode = obj as DrawBarCode;
                                      if (barCode.IsBdExcel)
                                      {
                                          barCode.RowIndex = i;
                                          barCode.BindDbData(page.IncludeTitle, 0);
                                          page.Items[k].Json = JsonConvert.SerializeObject(barCode, jsonSerializerSettings);
                                          this._currentPageGraphics.Add(barCode);
                                      }
                                      else 
                                      {
                                          DrawObject barCode = obj as DrawObject;
                                          this._currentPageGraphics.Add(barCode);
                                      }
                                  }
                                  else
                                  {
                                      DrawObject drawGraphics = obj as DrawObject;
                                      this._currentPageGraphics.Add(drawGraphics);
                                  }
                              }
                              // The layer is replaced with exactly this copy's objects before the
                              // image is taken.
                              this.paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                              for (int k = 0; k < this._currentPageGraphics.Count; k++)
                              {
                                  this.paintBoard.DrawArea.ActiveLayer.Graphics.Add(this._currentPageGraphics[k]);
                              }
                              this.paintBoard.DrawArea.Invalidate();
                              if (printSettings.IsAutoSize)
                              {
                                  this.paintBoard.DrawArea.AutoAdjustPage();
                              }
                              // Unlike the other branches of the "#" route, this call passes the
                              // opened page's index instead of -1.
                              Image result = this.BuildPrintImage(_pageIndex, true);
                              if (result != null)
                              {
                                  ImageList.Add(result);
                                  int length = 0;


                                  // Same length rule as above: the paper side along the tape,
                                  // divided by DPI and rounded half up.
                                  if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                  {
                                      length = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                  }
                                  else
                                  {
                                      length = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                  }
                                      this._pageTapLengths.Add(length);
                                  
                              }
                          }
                      }
                  }
                    
                  else if (dbDraw.Count > 0)
                  {
                      // In this database branch, each copy prints every ticked grid row, and the
                      // objects are rebound in place on the loaded page.
                      this._pageTapLengths.RemoveAt(0);
                      // The grid is read from the main form's database window. Its first column
                      // decides which rows are printed.
                      DataGridView dataGridView = MainForm.Instance.m_databaseWindow.GetDataGridView();
                      // The font sizes are captured before any binding, so each row starts from
                      // the sizes the objects had before the first bind.
                      List<Nullable<float>> primeFontSize = (from g in dbDraw select g.FontFormat.FontSize).ToList();
                      for (int pirntnum = 0; pirntnum < page.PageCopy; pirntnum++)
                      {
                          for (int i = 0; i < dataGridView.RowCount; i++)
                          {
                              // A row is printed only when its first cell holds a value whose text
                              // is exactly "1". Rows with a null value, or any other value, are
                              // skipped.
                              if (dataGridView.Rows[i].Cells[0].Value != null && dataGridView.Rows[i].Cells[0].Value.ToString() == "1")
                              {
                                  for (int j = 0; j < dbDraw.Count; j++)
                                  {
                                      // Each bound object is pointed at the grid and row, has its
                                      // font size restored, and is rebound before the draw area is
                                      // refreshed.
                                      DrawObject object_html = dbDraw[j];
                                      object_html.DataGridView = dataGridView;
                                      object_html.DataGridViewRowIndex = i;
                                      object_html.FontFormat.FontSize = primeFontSize[j];
                                      object_html.BindDbData();
                                  }
                                  this.paintBoard.DrawArea.Invalidate();
                                  Image result = this.BuildPrintImage(-1, true);
                                  if (result != null)
                                  {
                                      ImageList.Add(result);
                                      int length = 0;


                                      if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                      {
                                          length = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                      }
                                      else
                                      {
                                          length = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                      }
                                          this._pageTapLengths.Add(length);
                                      
                                  }
                              }
                          }
                      }                 
                  }
                  else
                  {
                      // With no bound or serial objects, the loaded page is captured PageCopy
                      // times unchanged.
                      for (int i = 0; i < page.PageCopy; i++)
                      {
                          Image result = this.BuildPrintImage(-1, true);
                          if (result != null)
                          {
                              
                              this._pageTapLengths.RemoveAt(0);
                              ImageList.Add(result);
                              int length = 0;
                              

                              if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                              {
                                  length = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                              }
                              else
                              {
                                  length = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                              }
                                  this._pageTapLengths.Add(length);
                          }
                      }
                  }
                   
              }

              else 
              {
                  // GetPrintPageRange supplies the page indexes to print and decides _IsTrue. The
                  // images below follow the order of this list.
                  List<int> pagelist = GetPrintPageRange(out _IsTrue);

                  // Stored PageLength values are seeded once per copy, for each selected page, in
                  // project page order. For example, if page 0 has one copy and page 2 has three,
                  // and both are selected, the seed is [L0, L2, L2, L2]. An index listed twice is
                  // seeded twice per copy.
                  for (int i = 0; i < _projectVO.Pages.Count; i++)
                  {
                      for (int j = 0; j < _projectVO.Pages[i].PageCopy; j++)
                      {
                          for (int k = 0; k < pagelist.Count; k++)
                          {
                              if (pagelist[k] == i)
                              this._pageTapLengths.Add(_projectVO.Pages[i].PageLength);
                          }
                      }
                  }
                  // When the range is rejected, no page is loaded. The method then returns an
                  // empty image list with _IsTrue false.
                  if (_IsTrue)
                  {


                      foreach (int page_index in pagelist)
                      {
                          PageVO page = _projectVO.Pages[page_index];
                          // Each selected page is loaded before the object lookups, so those
                          // lookups and the mode they choose apply to that page alone.
                          LoadPage(page_index);
                          DrawBarCode drawBarCode = GetDrawDrawBarCode();
                          DrawSerialNumber snDraw = GetDrawSerialNumber();
                          List<DrawObject> dbDraw = GetDBDrawObjectList();
                          // A fresh cache per page ensures that item index k never returns an
                          // object parsed from a different page.
                          this.TempDrawObjDic = new Dictionary<int, object>();
                          if (snDraw != null)
                          {
                              // Same serial scheme as the "#" route: PageCopy × SNCount images,
                              // with each cached item reused and the serial object rebuilt for
                              // index j.
                              for (int i = 0; i < page.PageCopy; i++)
                              {
                                  for (int j = 0; j < snDraw.SNCount; j++)
                                  {

                                      this._currentPageGraphics.Clear();
                                      for (int k = 0; k < page.Items.Count; k++)
                                      {
                                          object obj = null;
                                          // Cached per item index within this page, so each item's
                                          // JSON is parsed at most once while the serial values
                                          // vary.
                                          if (!TempDrawObjDic.ContainsKey(k))
                                          {
                                              string Json = page.Items[k].Json;
                                              obj = JsonConvert.DeserializeObject(Json, jsonSerializerSettings);
                                              TempDrawObjDic.Add(k, obj);
                                          }
                                          else
                                          {
                                              obj = TempDrawObjDic[k];
                                          }

                                          if (obj == null)
                                          {
                                              string Json = page.Items[k].Json;
                                              obj = JsonConvert.DeserializeObject(Json, jsonSerializerSettings);
                                          }
                                          DrawSerialNumber sn = obj as DrawSerialNumber;
                                          if (sn != null)
                                          {
                                              sn.SNIndex = j;
                                              sn.BuildText();
                                              this._currentPageGraphics.Add(sn);
                                          }
                                          else
                                          {
                                              DrawObject drawGraphics = obj as DrawObject;
                                              this._currentPageGraphics.Add(drawGraphics);
                                          }
                                      }
                                      // The active layer is refilled from the working list so that
                                      // only this page's objects for serial value j are drawn.
                                      this.paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                      for (int k = 0; k < this._currentPageGraphics.Count; k++)
                                      {
                                          this.paintBoard.DrawArea.ActiveLayer.Graphics.Add(this._currentPageGraphics[k]);
                                      }
                                      if (printSettings.IsAutoSize)
                                      {
                                          this.paintBoard.DrawArea.AutoAdjustPage();
                                      }
                                      this.paintBoard.DrawArea.Invalidate();

                                      Image result = this.BuildPrintImage(-1, true);
                                      if (result != null)
                                      {
                                          ImageList.Add(result);
                                          int length = 0;



                                          if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                          {
                                              length = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                          }
                                          else
                                          {
                                              length = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                          }
                                          this._pageTapLengths.Add(length);
                                      }
                                  }
                              }

                              //恢复磅签里的流水号
                              snDraw.ResetSNIndex();
                              // SetSerialNumber is given the serial object only after ResetSNIndex
                              // has run on it.
                              SetSerialNumber(snDraw);
                              this._pageTapLengths.RemoveAt(page_index);
                          }
                          else if (drawBarCode != null)
                          {
                              // Bar-code pages are drawn PageCopy × Count times, with each Index
                              // bound in place through BindSnData.
                              for (int i = 0; i < page.PageCopy; i++)
                              {
                                  for (int j = 0; j < drawBarCode.Count; j++)
                                  {
                                      drawBarCode.Index = j;
                                      drawBarCode.BindSnData();
                                      this.paintBoard.DrawArea.Invalidate();
                                      Image result = this.BuildPrintImage(-1, true);
                                      if (result != null)
                                      {
                                          ImageList.Add(result);
                                          int length = 0;



                                          if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                          {
                                              length = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                          }
                                          else
                                          {
                                              length = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                          }

                                          this._pageTapLengths.Add(length);

                                      }
                                  }
                              }
                              drawBarCode.ResetIndex();
                          }
                          else if (page.IsMultiStage)
                          {
                              // In this multi-stage range route, data rows start at table position
                              // 1, because position 0 holds the title row, and an optional row
                              // filter can limit which rows print.
                              this._pageTapLengths.RemoveAt(0);

                              // startIndex and endIndex are table positions. They bound the loop
                              // only when a filter range is given; without one, the loop runs to
                              // the last table row.
                              int startIndex = 0;
                              int endIndex = 0;
                              bool isFilterRowPrint = false;
                              Dictionary<int, bool> filterRowPrintDic = new Dictionary<int, bool>();

                              if (!string.IsNullOrEmpty(printSettings.ExcelPrintRange.Trim()))
                              {
                                  // The filter keys are zero-based data row numbers. The start is
                                  // the first key + 1, and the end is the larger of the last key +
                                  // 1 and the start, both taken in the dictionary's enumeration
                                  // order. For example, keys 2, 3 and 7 give start 3 and end 8.
                                  filterRowPrintDic = GetRangeCustomDic(printSettings.ExcelPrintRange);
                                  int[] dicArr = new int[filterRowPrintDic.Count];
                                  filterRowPrintDic.Keys.CopyTo(dicArr, 0);
                                  startIndex = dicArr[0] + 1;
                                  endIndex = Math.Max(dicArr[dicArr.Count() - 1] + 1, startIndex);

                                  isFilterRowPrint = true;

                              }
                              else
                              {
                                  // Without a filter, startIndex is 1 and endIndex is at least 1.
                                  // The loop below then ignores endIndex and runs to the table's
                                  // row count.
                                  startIndex = 1;
                                  endIndex = Math.Max(GetValidExcelRowCount(page), startIndex);
                              }


                              object[] Row_PrintCopies = null;
                              // Unless MultiLanguage.IsMinimal is set, a row holding the column
                              // names is built. It is inserted at position 0 unless the first and
                              // last cells of row 0 already compare equal to those names.
                              if (!MultiLanguage.IsMinimal)
                              {
                                  //标题行添加判断
                                  DataRow title_dr = ShareMemery.PrintExcel.ExcelData.NewRow();
                                  for (int col = 0; col < ShareMemery.PrintExcel.ExcelData.Columns.Count; col++)
                                  {

                                      title_dr[col] = ShareMemery.PrintExcel.ExcelData.Columns[col].ColumnName;

                                  }
                                  if ((ShareMemery.PrintExcel.ExcelData.Rows[0][0] == title_dr[0]) &
                                      (ShareMemery.PrintExcel.ExcelData.Rows[0][ShareMemery.PrintExcel.ExcelData.Columns.Count - 1] == title_dr[ShareMemery.PrintExcel.ExcelData.Columns.Count - 1]))
                                  { }
                                  else
                                  {
                                      // The flag is raised as soon as the row is in the shared
                                      // table, so an exception in the rows below still leads
                                      // finally to take it out.
                                      ShareMemery.PrintExcel.ExcelData.Rows.InsertAt(title_dr, 0);
                                      titleRowInserted = true;
                                  }
                              }
                              // The copies column is found as in the "#" route. With a title row
                              // inserted, row 0 now holds column names, so the marker must appear
                              // in a column name for a match.
                              for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Rows.Count; i++)
                              {
                                  if (Row_PrintCopies == null)
                                  {
                                      Row_PrintCopies = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                  }

                                  for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Columns.Count; j++)
                                  {
                                      var columnName = ShareMemery.PrintExcel.ExcelData.Columns[j].ColumnName.ToString();
                                      if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                      {
                                          Row_PrintCopies = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                                             select d.Field<object>(columnName)).ToArray();
                                      }
                                  }

                              }
                              // Dropping the marker entry makes entry i - 1 belong to table row i,
                              // which the copy loop below relies on.
                              if (Row_PrintCopies[0] != null && Row_PrintCopies[0].ToString() == "打印份数")
                              {
                                  List<object> printCopiesList = Row_PrintCopies.ToList();
                                  printCopiesList.RemoveAt(0);
                                  Row_PrintCopies = printCopiesList.ToArray();
                              }

                              // Entries that are null, or all entries when ExcelCopy is off,
                              // become 1 copy.
                              for (int p = 0; p < Row_PrintCopies.Length; p++)
                              {
                                  if (Row_PrintCopies[p] == null || (!printSettings.ExcelCopy))
                                      Row_PrintCopies[p] = 1;
                              }




                              // CalBounds runs once for this page before the row loop, not once
                              // per row.
                              CalBounds(page_index);
                              // A fresh cache for this page. Rebound texts and bar codes replace
                              // their entries below, so later rows reuse the same instances.
                              TempDrawObjDic = new Dictionary<int, object>();


                              // When filtering, rows from startIndex to endIndex inclusive are
                              // visited. Otherwise rows from 1 up to the row count are visited.
                              // Row 0 is always skipped as the title row.
                              for (int i = isFilterRowPrint?startIndex:1; isFilterRowPrint?i <= endIndex:i < ShareMemery.PrintExcel.ExcelData.Rows.Count; i++)            //按行读取
                              {
                                  this._currentPageGraphics.Clear();
                                  // Row i is data row i - 1. For keys 2, 3 and 7, rows 3, 4 and 8
                                  // print, and rows 5 to 7 are skipped.
                                  if (isFilterRowPrint && !filterRowPrintDic.ContainsKey(i - 1))
                                  {
                                      continue;
                                  }
                                  // Entry i - 1 holds row i's copy count. For example, a copies
                                  // column of [marker, 2, null, 1] with ExcelCopy on becomes [2,
                                  // 1, 1], so row 1 prints twice and rows 2 and 3 print once each.
                                  for (int really_copy = 0; really_copy < Convert.ToInt32(Row_PrintCopies[i - 1]); really_copy++)
                                  {
                                      for (int k = 0; k < page.Items.Count; k++)
                                      {
                                          object obj = null;
                                          // While previewing, item k is taken from the cache.
                                          // Otherwise it is parsed fresh from the stored JSON,
                                          // which earlier rows may have rewritten.
                                          if (ShareMemery.PreviewFlag)
                                          {
                                              if (!TempDrawObjDic.ContainsKey(k))
                                              {
                                                  string Json = page.Items[k].Json;
                                                  obj = JsonConvert.DeserializeObject(Json, jsonSerializerSettings);
                                                  TempDrawObjDic.Add(k, obj);
                                              }
                                              else
                                              {
                                                  obj = TempDrawObjDic[k];
                                              }
                                          }

                                          if (obj == null)
                                          {
                                              string Json = page.Items[k].Json;
                                              obj = JsonConvert.DeserializeObject(Json, jsonSerializerSettings);
                                          }
                                          
                                          RotationAngle angles = (obj as DrawObject).RotationAngle;
                                          if (obj is DrawText)
                                          {
                                              DrawText drawText = obj as DrawText;
                                              if (drawText.IsBdExcel)
                                              {
                                                  // RowIndex is the table position, title row
                                                  // included. BindDbData also receives the page's
                                                  // include-title flag and the text's width.
                                                  drawText.RowIndex = i;
                                                  drawText.BindDbData(page.IncludeTitle, (int)drawText.Bounds.Width);
                                                  // This branch drops bound texts that are empty,
                                                  // or made only of '\0'. The current-page branch
                                                  // trims '\n' instead.
                                                  if (!(drawText.Text.Length <= 0 || drawText.Text.Trim(new char[] { '\0' }).Length < 1))
                                                  {
                                                      // While previewing, the bound object replaces the
                                                      // cache entry and the page JSON is left untouched.
                                                      // Outside preview, the bound result is saved into
                                                      // the item's JSON.
                                                      if (ShareMemery.PreviewFlag)
                                                      {
                                                          if (TempDrawObjDic.ContainsKey(k))
                                                          {
                                                              TempDrawObjDic[k] = drawText;
                                                          }
                                                          else
                                                          {
                                                              TempDrawObjDic.Add(k, drawText);
                                                          }
                                                      }
                                                      else
                                                      {
                                                          page.Items[k].Json = JsonConvert.SerializeObject(drawText, jsonSerializerSettings);
                                                      }
                                                      this._currentPageGraphics.Add(drawText);
                                                  }
                                                  
                                              }
                                              else
                                              {
                                                  DrawObject drawText = obj as DrawObject;
                                                  this._currentPageGraphics.Add(drawText);
                                              }
                                          }
                                          else if (obj is DrawBarCode)
                                          {
                                              DrawBarCode barCode = obj as DrawBarCode;
                                              // Bound bar codes follow the same cache-or-JSON rule
                                              // as texts. They are added to the image even when
                                              // the bound value is empty.
                                              if (barCode.IsBdExcel)
                                              {
                                                  barCode.RowIndex = i;
                                                  barCode.BindDbData(page.IncludeTitle, 0);
                                                  if (ShareMemery.PreviewFlag)
                                                  {
                                                      if (TempDrawObjDic.ContainsKey(k))
                                                      {
                                                          TempDrawObjDic[k] = barCode;
                                                      }
                                                      else
                                                      {
                                                          TempDrawObjDic.Add(k, barCode);
                                                      }
                                                  }
                                                  else {
                                                      page.Items[k].Json = JsonConvert.SerializeObject(barCode, jsonSerializerSettings);
                                                  }
                                                  
                                                  this._currentPageGraphics.Add(barCode);
                                              }
                                              else
                                              {
                                                  DrawObject barCode = obj as DrawObject;
                                                  this._currentPageGraphics.Add(barCode);
                                              }
                                          }
                                          else
                                          {
                                              DrawObject drawGraphics = obj as DrawObject;
                                              this._currentPageGraphics.Add(drawGraphics);
                                          }
                                      }

                                      // The layer is rebuilt from the working list before
                                      // auto-size and invalidation, so the captured image shows
                                      // only this row's objects.
                                      this.paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                      for (int k = 0; k < this._currentPageGraphics.Count; k++)
                                      {

                                          if (isFilterRowPrint ? i == endIndex + 1 : i == ShareMemery.PrintExcel.ExcelData.Rows.Count)
                                          {
                                              this._currentPageGraphics[k].RowIndex = 0;
                                          }
                                          this.paintBoard.DrawArea.ActiveLayer.Graphics.Add(this._currentPageGraphics[k]);
                                      }
                                      // Auto-size is applied before Invalidate in this route, so
                                      // the redraw reflects the adjusted page.
                                      if (printSettings.IsAutoSize)
                                      {
                                          this.paintBoard.DrawArea.AutoAdjustPage();
                                      }
                                      this.paintBoard.DrawArea.Invalidate();

                                      Image result = null;

                                      
                                      if (ShareMemery.PreviewFlag && (!printSettings.IsAutoSize))
                                      {
                                          result = this.BuildPrintImage(page_index, true);
                                      }
                                      else
                                          result = this.BuildPrintImage(page_index, true);
                                      // Only a non-null image adds a length. The length uses the
                                      // same paper-side rule and half-up rounding as the other
                                      // branches.
                                      if (result != null)
                                      {
                                          ImageList.Add(result);
                                          int length = 0;


                                          if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                          {
                                              length = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                          }
                                          else
                                          {
                                              length = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                          }

                                          this._pageTapLengths.Add(length);

                                      }
                                  }
                              }
                              // On normal completion, when IsMinimal is false, the row at position
                              // 0 is removed here.
                              if(!MultiLanguage.IsMinimal)
                                ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
                              // The flag is cleared after this removal so that finally does not
                              // remove a second row from the shared table.
                              titleRowInserted = false;
                          }
                          else if (dbDraw.Count > 0)
                          {
                              // The page model's JSON is read only for PaperType, which chooses
                              // between continuous-paper layout and one row per image.
                              GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(this.paintBoard.DrawArea.PageModel.ModelJson);

                              // IsDatabase is set on the settings object in use, and it stays set
                              // after this method returns.
                              printSettings.IsDatabase = true;
                              List<int> rowNumlist = new List<int>();

                              DataGridView dataGridView = MainForm.Instance.m_databaseWindow.GetDataGridView();
                              for (int k = 0; k < page.PageCopy; k++)
                              {
                                  // The ticked rows are collected again on each copy. Rows count
                                  // as ticked when the first cell's text is "1", as in the "#"
                                  // route.
                                  rowNumlist.Clear();
                                  for (int i = 0; i < dataGridView.RowCount; i++)
                                  {
                                      if (dataGridView.Rows[i].Cells[0].Value != null && dataGridView.Rows[i].Cells[0].Value.ToString() == "1")
                                      {
                                          rowNumlist.Add(i);
                                      }
                                  }
                                  // An empty selection shows a warning instead of printing. When
                                  // the box returns OK, the images built so far are returned and
                                  // pages later in pagelist are not processed.
                                  if (rowNumlist.Count != 0)
                                  {
                                      if (generalModel.PaperType == PaperType.ContinuousPaper)
                                      {
                                          // NullLine is the number of extra ticked rows skipped
                                          // after each image. Its value carries over between rows
                                          // until another comparison sets it.
                                          int NullLine = 0;
                                          List<Nullable<float>> primeFontSize = (from g in dbDraw select g.FontFormat.FontSize).ToList();
                                          for (int i = 0; i < rowNumlist.Count; i++)
                                          {

                                              // firstObj is the most recent object with AreaIndex
                                              // 0 in this pass, in the order of dbDraw.
                                              DrawObject firstObj = null;


                                              for (int j = 0; j < dbDraw.Count(); j++)
                                              {
                                                  DrawObject object_html = dbDraw[j];
                                                  object_html.DataGridView = dataGridView;
                                                  // For continuous paper each object reads the ticked
                                                  // row AreaIndex places after position i. It falls
                                                  // back to the ticked row at i when that would pass
                                                  // the last ticked row. For example, with 6 ticked
                                                  // rows, i = 4 and AreaIndex 1 give the sixth, while
                                                  // i = 5 stays at the sixth.
                                                  object_html.DataGridViewRowIndex = i + object_html.AreaIndex < rowNumlist.Count ? rowNumlist[i + object_html.AreaIndex] : rowNumlist[i];
                                                  if (object_html.AreaIndex == 0)
                                                      firstObj = object_html;

                                                  // The column comparison happens only when an
                                                  // AreaIndex 1 object follows an AreaIndex 0 object
                                                  // in dbDraw order. It compares the first grid column
                                                  // index of each object.
                                                  if ((object_html.AreaIndex == 1) && (firstObj != null))
                                                  {
                                                      if (!(object_html.DataGridViewColumnIndexList[0] == firstObj.DataGridViewColumnIndexList[0]))
                                                      {
                                                          NullLine = 0;//如果第一个和第三个文本框不在一列，则空行数为0
                                                      }
                                                 
                                                      else
                                                      {
                                                          NullLine = 1;//如果第一个和第三个文本框在一列，则空行数为1
                                                      }
                                                  }
                                                    
                                                  object_html.BindDbData();
                                              }
                                              // With NullLine 1, i advances by two per image. For
                                              // example, six ticked rows give images at i = 0, 2
                                              // and 4.
                                              i += NullLine;//跳过空行

                                              this.paintBoard.DrawArea.Invalidate();
                                              // The image is taken after every object is bound for
                                              // this position, using the same length rule as
                                              // elsewhere.
                                              Image result = this.BuildPrintImage(-1, true);
                                              if (result != null)
                                              {
                                                  ImageList.Add(result);
                                                  int length = 0;



                                                  if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                                  {
                                                      length = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                                  }
                                                  else
                                                  {
                                                      length = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                                  }
                                                  this._pageTapLengths.Add(length);

                                              }
                                          }
                                      }
                                      else
                                      {
                                          // Font sizes are saved before binding and restored on
                                          // every row, so each ticked row starts from the sizes
                                          // the objects had before this copy.
                                          List<Nullable<float>> primeFontSize = (from g in dbDraw select g.FontFormat.FontSize).ToList();
                                          for (int i = 0; i < rowNumlist.Count; i++)
                                          {
                                              for (int j = 0; j < dbDraw.Count(); j++)
                                              {
                                                  DrawObject object_html = dbDraw[j];
                                                  object_html.DataGridView = dataGridView;
                                                  // Here the grid row comes from the ticked list
                                                  // itself, as in the continuous-paper path.
                                                  object_html.DataGridViewRowIndex = rowNumlist[i];
                                                  // Restoring the size before BindDbData means a size
                                                  // set while binding one row does not carry over to
                                                  // the next.
                                                  object_html.FontFormat.FontSize = primeFontSize.ElementAt(j);
                                                  object_html.BindDbData();
                                              }
                                              this.paintBoard.DrawArea.Invalidate();
                                              Image result = this.BuildPrintImage(-1, true);
                                              if (result != null)
                                              {
                                                  ImageList.Add(result);
                                                  int length = 0;


                                                  if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                                  {
                                                      length = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                                  }
                                                  else
                                                  {
                                                      length = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                                  }
                                                  this._pageTapLengths.Add(length);

                                              }
                                          }
                                      }
                                  }
                                  else
                                  {
                                      // Both the message and the caption go through
                                      // MultiLanguage.GetContorlText before they are shown.
                                      if (MessageBox.Show(MultiLanguage.GetContorlText("请选择需要打印内容"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                                      {
                                          return ImageList;
                                      }
                                  }
                              }
                          }
                          else
                          {
                              // Plain pages are captured PageCopy times. No length is added here,
                              // so the stored lengths seeded earlier remain for these images.
                              for (int i = 0; i < page.PageCopy; i++)
                              {
                                  Image result = this.BuildPrintImage(-1, true);
                                  if (result != null)
                                  {
                                      ImageList.Add(result);
                                  }
                              }
                          }
                      }
                  }
              }
              // All selected pages are done. The list is returned with _IsTrue as
              // GetPrintPageRange left it.
              return ImageList;
          }
          catch { _IsTrue = false; return ImageList; }
          finally
          {
              // A full garbage collection runs on every exit, after the images and parsed objects
              // of the run have been built.
              GC.Collect();
              ShareMemery.PreviewFlag = false;
              // This undoes the title row only when an exception left it in the table. On normal
              // completion the flag was already cleared.
              if (titleRowInserted) ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
          }
      }
    }
}
