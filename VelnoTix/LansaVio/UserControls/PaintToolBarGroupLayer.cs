/*
 * Shows the active paint document's draw objects as a layer list with thumbnails, and lets the
 * user select an object from the list, reorder it with four z-order buttons, pass an item's lock
 * click to the document, or collapse and expand the form's right-hand attribute panel.
 * RefreshlistViewObject rebuilds the list from DrawArea.items and renders thumbnails through
 * LayerImage, keeping those of image objects in the public imageIdList cache keyed by object Id.
 * The z-order buttons and the lock handler set that cache to null so the next refresh renders
 * every thumbnail again. A refresh runs whenever the control becomes visible and after each lock
 * click. The most recently constructed control is exposed through the static Instance property.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vellevia.Forms.LansaVioUI;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using System.IO;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using Vellevia.Utils;

namespace VelnoTix.LansaVio.UserControls
{
    /// <summary>
    /// 图层视图
    /// </summary>
    public partial class PaintToolBarGroupLayer : UserControl
    {
        #region 字段
        /// <summary>
        /// Backing field for Instance; each constructor call overwrites it, so it holds the last
        /// control built.
        /// </summary>
        private static PaintToolBarGroupLayer _instance;
        /// <summary>
        /// Localized prefix for list item names; it is read again on Load so it matches the
        /// language in effect at that point.
        /// </summary>
        private string objectLang = MultiLanguage.GetContorlText("对象");
        /// <summary>
        /// Thumbnail cache keyed by the object Id as a string; null means empty, and
        /// RefreshlistViewObject creates a new dictionary when it finds it null.
        /// </summary>
        public Dictionary<string,Image> imageIdList = null;
        /// <summary>
        /// Reused on every refresh: cleared, filled in items order, then reversed before being
        /// handed to the list view.
        /// </summary>
        private List<LayerListView.DataSource> dataSources = new List<LayerListView.DataSource>();
        #endregion

        #region 初始化 
       
        public PaintToolBarGroupLayer()
        {
            InitializeComponent();
            // Registers this control as the shared Instance before the language texts are loaded.
            _instance = this;
            String strInfo;
            MultiLanguage.LoadControlLanguage(this, MultiLanguage.DefaultLanguage, out strInfo);
        }

        private void PaintToolBarGroupLayer_Load(object sender, EventArgs e)
        {
            objectLang = MultiLanguage.GetContorlText("对象");
            // Subscribed here rather than in the designer, so size changes are only handled after
            // the control has loaded.
            layerListView1.SizeChanged += ListView_SizeChanged;
            layerListView1.DataSources = null;
        }

        private void ListView_SizeChanged(object sender, EventArgs e)
        {
            // Reassigns the list to its own DataSources property so the view's setter runs again
            // with the new size.
            layerListView1.DataSources = layerListView1.DataSources;
        }

        /// <summary>
        /// 刷新图层对象列表
        /// </summary>
        public void RefreshlistViewObject()
        {
            // Nothing is shown or changed when there is no active document or it has no draw area.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null || QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea == null)
            {
                return;
            }
            DrawArea drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            // Keeps the selection handler detached while DataSources and SelectedSource are
            // reassigned, so any event raised during the rebuild does not change the drawing's
            // selection.
            layerListView1.SelectedItemEvent -= layerListView1_SelectedItemEvent;
            layerListView1.DataSources = null;
            dataSources.Clear();
            for (int i = 0; i < drawArea.items.Count; i++)
            {
                if (imageIdList != null)
                {
                    // Cached thumbnails are reused only for DrawImage objects that are not
                    // DrawBarCode and already have an entry; every other object is rendered again.
                    if (drawArea.items[i] is DrawImage && !(drawArea.items[i] is DrawBarCode) && imageIdList.ContainsKey(drawArea.items[i].Id.ToString()))
                    {
                        // The displayed number is the item's index plus one, so items[0] is named
                        // with the prefix followed by 1.
                        dataSources.Add(new LayerListView.DataSource()
                        {
                            image = imageIdList[drawArea.items[i].Id.ToString()],
                            name = objectLang + (i + 1).ToString(),
                            Id = drawArea.items[i].Id.ToString(),
                            IsLock = drawArea.items[i].Locked
                        });
                        continue;
                    }
                    else
                    {
                        // A clone is rendered because LayerImage moves the object's bounds to the
                        // origin and changes its flags; the live object stays untouched.
                        var image = LayerImage(drawArea.items[i].Clone());
                        dataSources.Add(new LayerListView.DataSource()
                        {
                            image = image,
                            name = objectLang + (i + 1).ToString(),
                            Id = drawArea.items[i].Id.ToString(),
                            IsLock = drawArea.items[i].Locked
                        });
                        // Only DrawImage objects are added to the cache; shapes and text are
                        // rendered again on every refresh.
                        if (drawArea.items[i] is DrawImage && !imageIdList.ContainsKey(drawArea.items[i].Id.ToString()))
                        {
                            imageIdList.Add(drawArea.items[i].Id.ToString(), image);
                        }
                    }
                }
                else
                {
                    // The dictionary is created on the first item, so later iterations take the
                    // branch above.
                    imageIdList = new Dictionary<string, Image>();
                    var image = LayerImage(drawArea.items[i].Clone());
                    dataSources.Add(new LayerListView.DataSource()
                    {
                        image = image,
                        name = objectLang + (i + 1).ToString(),
                        Id = drawArea.items[i].Id.ToString(),
                        IsLock = drawArea.items[i].Locked
                    });
                    if (drawArea.items[i] is DrawImage && !imageIdList.ContainsKey(drawArea.items[i].Id.ToString()))
                    {
                        imageIdList.Add(drawArea.items[i].Id.ToString(), image);
                    }
                }
                // Stops once 21 entries exist, so only the first 21 objects in items order are
                // listed.
                if (dataSources.Count > 20)
                {
                    break;
                }
            }
            if (drawArea.SelectionObjects != null && drawArea.SelectionObjects.Count > 0)
            {
                // Only the first selected object is highlighted in the list, even when several are
                // selected.
                layerListView1.SelectedSource = new List<string>() { drawArea.SelectionObjects[0].Id.ToString() };
            }
            // Reversal shows the last object in items first: with three objects the list reads 3,
            // 2, 1.
            dataSources.Reverse();
            layerListView1.DataSources = dataSources;
            layerListView1.SelectedItemEvent += layerListView1_SelectedItemEvent;
            layerListView1.Invalidate();
        }

        /// <summary>
        /// Mirrors a list selection onto the drawing: clears the drawing's selection, then selects
        /// each object whose Id matches the first selected list Id.
        /// </summary>
        private void layerListView1_SelectedItemEvent(object sender, EventArgs e)
        {
            DrawArea drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            // An empty list selection, or a drawing with no objects, leaves the drawing with
            // nothing selected.
            if (layerListView1.SelectedSource == null || drawArea.items.Count == 0 || layerListView1.SelectedSource.Count == 0) 
            {
                drawArea.UnselectAll();
                return;
            }
            drawArea.UnselectAll();
            var item = layerListView1.DataSources.Where(x => x.Id.Equals(layerListView1.SelectedSource[0])).FirstOrDefault();
            for (int j = 0; j < drawArea.items.Count; j++)
            {
                // The list stores Ids as strings, so the Id is parsed to an int before it is
                // compared with the object's Id.
                int id = ValidationUtil.IntParse(item.Id);
                if (drawArea.items[j].Id.Equals(id))
                {
                    drawArea.items[j].SelectIngoreLocked();
                }
            }
            // Leaving the text tool active would keep text editing going, so the pointer tool is
            // chosen after a selection from the list.
            if (drawArea.ActiveTool is Vellevia.LibCore.DrawTools.ToolText)
            {
                drawArea.ActiveTool = drawArea.ToolPointer;
            }
            drawArea.Invalidate();
        }

        /// <summary>
        /// 收缩，扩展右侧属性视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRetract_BtnClick(object sender, EventArgs e)
        {
            // Searches only the form's direct child controls for the panel named
            // panelRightAttribute.
            Form frm = this.FindForm();
            for (int i = 0; i < frm.Controls.Count; i++)
            {
                if ("panelRightAttribute".Equals(frm.Controls[i].Name))
                {
                    // A width of 50 or less counts as collapsed: the panel at X=1270 and width 40
                    // moves back to X=1000 with width 299; the next click reverses this.
                    if (frm.Controls[i].Size.Width <= 50)
                    {
                        btnRetract.Image = global::VelnoTix.Properties.Resources.ktCommonExpand;
                        frm.Controls[i].Location = new Point(frm.Controls[i].Location.X - 270, frm.Controls[i].Location.Y);
                        frm.Controls[i].Size = new Size(299, frm.Controls[i].Height);
                    }
                    else
                    {
                        btnRetract.Image = global::VelnoTix.Properties.Resources.ktShouqi;
                        frm.Controls[i].Location = new Point(frm.Controls[i].Location.X + 270, frm.Controls[i].Location.Y);
                        frm.Controls[i].Size = new Size(40, frm.Controls[i].Height);
                    }
                }
            }
        }
        #endregion

        #region 属性 
        /// <summary>
        /// 单例对象
        /// </summary>
        public static PaintToolBarGroupLayer Instance 
        {  get { return _instance; } }
        #endregion

        /// <summary>
        /// 图层图形预览
        /// </summary>
        /// <param name="drawObject"></param>
        /// <returns></returns>
        private Image LayerImage(DrawObject drawObject)
        {
            try
            {
                // Every thumbnail is 180 by 80 pixels on a white background.
                Bitmap bmp = new Bitmap(180, 80);
                Graphics graphics = Graphics.FromImage(bmp);
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                graphics.Clear(Color.White);
                if (drawObject is DrawDecorativeFrame)
                {
                    // Decorative frames are drawn from border.png in their frame folder, stretched
                    // over the whole thumbnail; if that file is missing they fall through to
                    // normal rendering.
                    string path = (drawObject as DrawDecorativeFrame).FramePath + "\\border.png";
                    if (File.Exists(path))
                    {
                        Bitmap bitmap = (Bitmap)Image.FromFile(path);
                        graphics.DrawImage(bitmap, new Rectangle(0, 0, bmp.Width, bmp.Height), new Rectangle(0, 0, bitmap.Width, bitmap.Height), GraphicsUnit.Pixel);
                        return bmp;
                    }
                }

                DrawObject drawOb = drawObject;
                drawOb.Selected = false;
                drawOb.PreviewFlag = true;
                // Moving the bounds to the origin lets the scale and translate below treat the
                // object as starting at 0,0.
                drawOb.ChangeBounds(new RectangleF(0, 0, drawOb.Bounds.Width, drawOb.Bounds.Height));
                Rectangle r = new Rectangle(0, 0, 180, 80);
                Rectangle tr = new Rectangle(0, 0, 180, 80);
                // Each axis gets its own scale factor after the line weight is subtracted, and the
                // smaller one is used so the whole object fits.
                var newwidth = (r.Width - drawOb.FillFormat.LineWeight.Value) * 1.0F / drawOb.Bounds.Width;
                var newheight = (r.Height - drawOb.FillFormat.LineWeight.Value) * 1.0F / drawOb.Bounds.Height;
                // Example: bounds 360 by 80 with line weight 0 give 0.5 and 1, so 0.5 is used; the
                // height becomes 40 and is centered with a top offset of (80 - 40) * 0.5 = 20.
                if (newwidth < newheight)
                {
                    graphics.ScaleTransform(newwidth, newwidth);
                    graphics.TranslateTransform(-drawOb.Bounds.X * newwidth + r.X, -drawOb.Bounds.Y * newwidth
                       + (r.Height - newwidth * drawOb.Bounds.Height) * 0.5f + r.Y,
                            System.Drawing.Drawing2D.MatrixOrder.Append);
                }
                else
                {
                    graphics.ScaleTransform(newheight, newheight);
                    graphics.TranslateTransform(-drawOb.Bounds.X * newheight + (r.Width - newheight * drawOb.Bounds.Width) * 0.5f + r.X
                       , -drawOb.Bounds.Y * newheight + r.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
                }
                // DrawShearBox objects are drawn with Draw; all other objects use DrawPreview.
                if (drawOb is DrawShearBox)
                {
                    drawOb.Draw(graphics);
                }
                else
                {
                    drawOb.DrawPreview(graphics);
                }
                graphics.ResetTransform();
                return bmp;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Runs on every call, whether the thumbnail succeeds or fails.
                GC.Collect();
            }
            // Reached only when an exception was caught, so a failed render adds an entry with no
            // image.
            return null;
        }

        #region 功能
        /// <summary>
        /// 置顶
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIndexTop_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
                return;
            }
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandZIndexTop();
            // Dropping the cache makes the next refresh render every thumbnail again after the
            // order change.
            imageIdList = null;
        }

        /// <summary>
        /// 置底
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIndexBottom_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
                return;
            }
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandZIndexBottom();
            imageIdList = null;
        }

        /// <summary>
        /// 下移一层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIndexBack_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
                return;
            }
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandZIndexBack();
            imageIdList = null;
        }

        /// <summary>
        /// 上移一层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIndexFront_BtnClick(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
                return;
            }
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.CommandZIndexFront();
            imageIdList = null;
        }

        #endregion

        private void PaintToolBarGroupLayer_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Refreshes each time the control is shown, so the list matches the document at
                // that moment.
                RefreshlistViewObject();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The old region is cleared before SetWindowR is applied to the panel at its new size.
            panel.Region = null;
            Vellevia.Forms.LansaVioUI.Round.RoundOK.SetWindowR(panel);
        }


        /// <summary>
        /// Handles a lock click on a list item: passes the item's Id to the document's LayerUnlock,
        /// rebuilds the list, then selects the same object in the list and in the drawing.
        /// </summary>
        private void layerListView1_IsLockItemEvent(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
                return;
            }
            // The event's sender is the LayerListItem that was clicked, and its DataSourceId holds
            // the object Id.
            var selectedItem = sender as Vellevia.Forms.LansaVioUI.LayerListItem;
            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.LayerUnlock(ValidationUtil.IntParse(selectedItem.DataSourceId.ToString()));

            RefreshlistViewObject();
            layerListView1.SelectedSource = new List<string>() { selectedItem.DataSourceId.ToString() };
            // The cache is cleared after the refresh, so the thumbnails stored during that refresh
            // are discarded and rendered again next time.
            imageIdList = null;
            DrawArea drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            if (layerListView1.SelectedSource == null || drawArea.items.Count == 0) return;
            drawArea.UnselectAll();
            // Repeats the matching used by layerListView1_SelectedItemEvent, but keeps the active
            // tool and does not invalidate the draw area.
            var item = layerListView1.DataSources.Where(x => x.Id.Equals(layerListView1.SelectedSource[0])).FirstOrDefault();
            for (int j = 0; j < drawArea.items.Count; j++)
            {
                int id = ValidationUtil.IntParse(item.Id);
                if (drawArea.items[j].Id.Equals(id))
                {
                    drawArea.items[j].SelectIngoreLocked();
                }
            }
        }
    }
}
