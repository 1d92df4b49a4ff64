/*
 * Renders the current preview page to a bitmap for printing and runs the paging arrows of the
 * preview panel. A click moves pageIndex by one only when the current page holds a serial-number
 * object or, while Excel data is loaded or a project page is multi-stage, an Excel-bound text.
 * After that step the page is re-rendered through pvNumberListImage or InitDrawItemsPreview.
 * RefreshPageIcons matches the arrow images to pageIndex against pageTotalCount, and the hover
 * handlers swap in hover images. The visibility handler makes the main window's right panel 130
 * shorter or taller as the panel is shown or hidden.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using VelnoTix.Properties;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using DrawObject = Vellevia.LibCore.DrawObjects.DrawObject;
using ExcelDataReader;

namespace VelnoTix.LansaVio
{
    public partial class PaintDocument : UserControl
    {
        /// <summary>
        /// Draws every object in _currentPageGraphics onto a paper-sized bitmap and copies it into
        /// a second bitmap. On OS major version 6 or later it returns a 1 bit per pixel clone of
        /// that copy. If the clone step throws, the full-colour copy is returned instead, and if
        /// anything earlier throws, the result is null. GC.Collect runs on every path.
        /// </summary>
        private System.Drawing.Image BuildPrintImage()
        {
            try
            {
                Bitmap workimage = new Bitmap(DrawArea.PageBackground.PaperBounds.Width, DrawArea.PageBackground.PaperBounds.Height);
                using (Graphics gfx = Graphics.FromImage(workimage))
                {
                    // A new Bitmap starts fully transparent, so the page is filled white before
                    // the objects are drawn on it.
                    gfx.FillRectangle(Brushes.White, new RectangleF(0, 0, workimage.Width, workimage.Height));

                    foreach (DrawObject obj in _currentPageGraphics)
                        obj.DrawPreview(gfx);
                }

                Bitmap image = new Bitmap(workimage.Width, workimage.Height);
                try
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.DrawImage(workimage, 0, 0);
                        g.Dispose();
                        workimage.Dispose();
                    }
                    // Below major version 6 the colour copy is returned without the monochrome
                    // conversion.
                    if (Environment.OSVersion.Version.Major < 6)
                        return image;
                    // Same size as the source, e.g. 800x600 stays 800x600, but converted to
                    // Format1bppIndexed, so each pixel is black or white.
                    Bitmap bitmap = image.Clone(new Rectangle(0, 0, image.Width, image.Height), PixelFormat.Format1bppIndexed);

                    return bitmap;
                }
                catch
                {
                    return image;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                GC.Collect();
            }
            return null;
        }

        #region events


        private void pvExcelView_VisibleChanged(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.Visible)
            {
                // _pvExcelShow records that the 130 pixels have already been taken off, so a later
                // visible event with the panel shown does not shrink it again.
                if (panel1.Visible && _pvExcelShow == false)
                {
                    _pvExcelShow = true;
                    QuavitixMainFrom.Instance.panelRight.Height = QuavitixMainFrom.Instance.panelRight.Height - 130;
                }
                else if (!panel1.Visible)
                {
                    _pvExcelShow = false;
                    QuavitixMainFrom.Instance.panelRight.Height = QuavitixMainFrom.Instance.panelRight.Height + 130;

                }
            }
        }
        private void btnLeft_Click(object sender, EventArgs e)
        {
            RefreshPageIcons();
            // On the first page the click does nothing beyond refreshing the icons.
            if (pageIndex == 0)
            {
                return;
            }
            if (DrawArea == null)
            {
                panel1.Visible = false;
                return;
            }

            // isExit turns false once an item has moved the page, and the next loop pass then
            // returns, so one click moves at most one page.
            var isExit = true;
            foreach (var item in CurrentPageVO.Items)
            {
                if (!isExit)
                {
                    return;
                }

                // Serial-number pages are redrawn by pvNumberListImage after pageIndex changes.
                if (item.ClassName.Contains("DrawSerialNumber"))
                {
                    isExit = false;
                    pageIndex--;
                    pvNumberListImage();
                }
                else if (ShareMemery.PrintExcel != null || QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Find(m => m.IsMultiStage) != null)
                {
                    // The item's JSON is deserialized with jsonSerializerSettings to see if it is
                    // a DrawText, and only a text with IsBdExcel set moves the page and calls
                    // InitDrawItemsPreview.
                    if (JsonConvert.DeserializeObject(item.Json, jsonSerializerSettings) is DrawText)
                    {
                        var drawText = JsonConvert.DeserializeObject(item.Json, jsonSerializerSettings) as DrawText;
                        if (drawText.IsBdExcel)
                        {
                            isExit = false;
                            pageIndex--;
                            InitDrawItemsPreview();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of btnLeft_Click that steps forward instead, with the same item checks and the
        /// same one-page limit.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            RefreshPageIcons();
            // True on the last page, with pageIndex zero-based; e.g. pageTotalCount 5 gives the last
            // index 4.
            if (pageIndex + 1 == pageTotalCount)
            {
                return;
            }
            if (DrawArea == null)
            {
                panel1.Visible = false;
                return;
            }

            bool isExit = true;
            foreach (var item in CurrentPageVO.Items)
            {
                if (!isExit)
                {
                    return;
                }

                if (item.ClassName.Contains("DrawSerialNumber"))
                {
                    isExit = false;
                    pageIndex++;
                    pvNumberListImage();
                }
                else if (ShareMemery.PrintExcel != null || QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Find(m => m.IsMultiStage) != null)
                {
                    if (JsonConvert.DeserializeObject(item.Json, jsonSerializerSettings) is DrawText)
                    {
                        var drawText = JsonConvert.DeserializeObject(item.Json, jsonSerializerSettings) as DrawText;
                        if (drawText.IsBdExcel)
                        {
                            isExit = false;
                            pageIndex++;
                            InitDrawItemsPreview();
                        }
                    }
                }
            }
        }




        private void btnLeft_MouseMove(object sender, MouseEventArgs e)
        {
            if (pageIndex == 0)
            {
                return;
            }

            // The hover icon appears only when there is an earlier page; leaving restores it
            // through RefreshPageIcons.
            btnLeft.Image = Resources.ktBtnExlLeftMove;
        }
        private void btnLeft_MouseLeave(object sender, EventArgs e)
        {
            RefreshPageIcons();
        }
        private void btnRight_MouseLeave(object sender, EventArgs e)
        {
            RefreshPageIcons();
        }
        /// <summary>
        /// The hover image appears only when a later page exists.
        /// </summary>
        private void btnRight_MouseMove(object sender, MouseEventArgs e)
        {
            if (pageIndex + 1 == pageTotalCount)
            {
                return;
            }
            btnRight.Image = Resources.ktBtnExlRightMove;
        }
        /// <summary>
        /// Sets both arrows from the current position. For example, pageTotalCount 1 with pageIndex
        /// 0 shows both disabled images, and pageTotalCount 3 with pageIndex 1 shows both active
        /// ones.
        /// </summary>
        void RefreshPageIcons()
        {
            if (pageIndex + 1 == pageTotalCount)
            {
                btnRight.Image = Resources.ktBtnExlRightNo;
            }
            else
            {
                btnRight.Image = Resources.ktBtnExlRight;
            }

            if (pageIndex == 0)
            {
                btnLeft.Image = Resources.ktBtnExlLeftNo;
            }
            else
            {
                btnLeft.Image = Resources.ktBtnExlLeft;
            }
        }
        #endregion

        #region 设计器代码
        /// <summary>
        /// The components container is disposed only when disposing is true, meaning the call comes
        /// from Dispose rather than a finalizer, and the base control is always disposed
        /// afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion        
    }
}
