/*
 * Handles drawing-colour selection, the page background colour, rebuilding the main tool strip
 * from a saved list of button names, saving a custom (DIY) page template to disk, and several
 * toolbar handlers for the selected drawing objects. Front colour has two entry points:
 * SetFrontColor maps a colour to its palette button and clicks it, while tsbCrlCorlorClick turns
 * the checked button back into a colour and writes it into DrawArea.DefaultColorFormat. Shared
 * state is the DrawArea default formats, the items of toolStripMain and tlsColors, and the
 * grid-line buttons mirrored on MainForm.Instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Newtonsoft.Json;
using ESBasic.Helpers;

using Vellevia.LibCore;
using VelnoTix.Properties;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using WeifenLuo.WinFormsUI.Docking;
using Vellevia.LibCore.Utils;

namespace VelnoTix
{
	public partial class PaintDocument : DockContent
    {
        public void SetFrontColor(Color color)
        {
            // Black is the fallback. Color equality also compares the name and known-colour state,
            // so Color.FromArgb(255, 0, 0) does not match Color.Red and falls back to black.
            ToolStripButton crlButton = tsbClrBlack;
            
            if (color == Color.Black)
                crlButton = tsbClrBlack;
            else if (color == Color.Red)
                crlButton = tsbClrRed;
            else if (color == Color.Blue)
                crlButton = tsbClrBlue;
            else if (color == Color.White)
                crlButton = tsbClrWhite;
            else if (color == Color.Green)
                crlButton = tsbClrGreen;
            else if (color == Color.DarkGreen)
                crlButton = tsbClrDarkGreen;
            else if (color == Color.DarkBlue)
                crlButton = tsbClrDarkBlue;
            else if (color == Color.Yellow)
                crlButton = tsbClrYellow;
            else if (color == Color.Gray)
                crlButton = tsbClrGray;
            else if (color == Color.Orange)
                crlButton = tsbClrOrange;
            else if (color == Color.Transparent)
                crlButton = tsbClrTransparent;
            else if (color == Color.Gold)
                crlButton = tsbClrGold;

            // The colour is applied by the button's Click handlers rather than here; PerformClick
            // raises that Click event.
            crlButton.PerformClick();
        }

        public void SetBackgroundColor(Color color)
        {
            // PageBackground must be a BaseShape; otherwise the `as` cast yields null and setting
            // MatColor throws.
            DrawArea.DefaultColorFormat.BackColor = color;
            (DrawArea.PageBackground as BaseShape).MatColor = color;
            ChangeBackColor();
        }

        /// <summary>
        /// Reorders toolStripMain in place so that its first count items follow name[index ..
        /// index+count-1]; any items after that are hidden. Trace: names [A, Split line, B] with
        /// items [B, A, C]. At i=0, A is moved to the front, giving [A, B, C]. At i=1 a separator
        /// is inserted, giving [A, sep, B, C]. At i=2, B already matches and is shown. Finally C is
        /// hidden.
        /// </summary>
        private void LoadCustomBar(string[] name, int index, int count)
        {
            int i = 0;

            for (; i < count; i++)
            {
                // A separator slot is matched by either label text; an existing separator at that
                // slot is reused.
                if (name[index + i] == "分隔线" || name[index + i] == "Split line")
                {
                    if (i < toolStripMain.Items.Count)
                    {
                        if(!(toolStripMain.Items[i] is ToolStripSeparator))
                        {
                            ToolStripSeparator separator = new ToolStripSeparator();
                            toolStripMain.Items.Insert(i, separator);
                        }
                        else
                        {
                            toolStripMain.Items[i].Visible = true;
                        }
                    }
                    else
                    {
                        ToolStripSeparator separator = new ToolStripSeparator();
                        toolStripMain.Items.Add(separator);
                    }
                }
                else
                {
                    // A stray separator where a button belongs is removed, and i is stepped back
                    // so the same slot is checked again against the same name.
                    if(toolStripMain.Items[i] is ToolStripSeparator)
                    {
                        toolStripMain.Items.RemoveAt(i);
                        --i;
                    }
                    else if (toolStripMain.Items[i].Text != name[index + i])
                    {
                        int indexOfButton = IndexOfButton(toolStripMain.Items, name[index + i]);
                        
                        // When no item has that text, nothing moves; the item already at slot i
                        // stays and still uses up one of the count positions.
                        if (indexOfButton != -1)
                        {
                            ToolStripItem exchange = toolStripMain.Items[indexOfButton];
                            exchange.Visible = true;
                            toolStripMain.Items.RemoveAt(indexOfButton);
                            toolStripMain.Items.Insert(i, exchange);
                        }
                    }
                    else
                    {
                        toolStripMain.Items[i].Visible = true;
                    }
                }
            }

            // Items past the listed ones, including any pushed back by the insertions, are hidden.
            for (; i < toolStripMain.Items.Count; i++)
            {
                toolStripMain.Items[i].Visible = false;
            }

            #region Except Chinese
            // Runs after the hiding loop, so these three buttons follow the language setting
            // whatever the saved list says.
            if (MultiLanguage.DefaultLanguage != "Chinese")
            {
                tsbPurchase.Visible = false;
                tsbMirror.Visible = false;
                tsbOverturn.Visible = false;
            }
            else
            {
                tsbPurchase.Visible = true;
                tsbMirror.Visible = true;
                tsbOverturn.Visible = true;
            }
            #endregion Except Chinese
        }

        /// <summary>
        /// Linear search on Text that returns the first match, or -1 when none is found.
        /// </summary>
        private int IndexOfButton(ToolStripItemCollection items, string name)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if(items[i].Text == name)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Writes the page model as a .set project file, then replaces its entry in the series'
        /// templates.json. Any exception, including IO, JSON or image errors, turns into a false
        /// return.
        /// </summary>
        private bool SaveDIYFile(ProjectVO diyProjectVO)
        {
            try
            {
                PageModelData pageModelData = diyProjectVO.PageModel;

                string diyFilePath = "";
                string diyConfigPath = "";

                // Each series picks its own folder; T50Plus and T50PlusV2 share one. Any other
                // series leaves both paths empty, so the write below throws and the method returns
                // false.
                if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.BP106)
                {
                    diyConfigPath = Application.StartupPath + @"\templates\DIY\BP106\templates.json";
                    diyFilePath = Application.StartupPath + @"\templates\DIY\BP106\custom\" + pageModelData.Name + ".set";
                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.BP108)
                {
                    diyConfigPath = Application.StartupPath + @"\templates\DIY\BP108\templates.json";
                    diyFilePath = Application.StartupPath + @"\templates\DIY\BP108\custom\" + pageModelData.Name + ".set";
                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.SP)
                {
                    diyConfigPath = Application.StartupPath + @"\templates\DIY\SP\templates.json";
                    diyFilePath = Application.StartupPath + @"\templates\DIY\SP\custom\" + pageModelData.Name + ".set";
                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.T50Plus || diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.T50PlusV2)
                {
                    diyConfigPath = Application.StartupPath + @"\templates\DIY\T50Plus\templates.json";
                    diyFilePath = Application.StartupPath + @"\templates\DIY\T50Plus\custom\" + pageModelData.Name + ".set";
                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.T50S)
                {
                    diyConfigPath = Application.StartupPath + @"\templates\DIY\T50S\templates.json";
                    diyFilePath = Application.StartupPath + @"\templates\DIY\T50S\custom\" + pageModelData.Name + ".set";
                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.T80Pro)
                {
                    diyConfigPath = Application.StartupPath + @"\templates\DIY\T80Pro\templates.json";
                    diyFilePath = Application.StartupPath + @"\templates\DIY\T80Pro\custom\" + pageModelData.Name + ".set";
                }
                else if (diyProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.T50)
                {
                    diyConfigPath = Application.StartupPath + @"\templates\DIY\T50\templates.json";
                    diyFilePath = Application.StartupPath + @"\templates\DIY\T50\custom\" + pageModelData.Name + ".set";
                }

                // The path is stored on the model before it is serialised, so both the .set file
                // and the template list point to it.
                pageModelData.TemplateFilePath = diyFilePath;
                ProjectVO projectVO = ProjectManager.CreateNewProject(diyProjectVO.PrinterSerie, null, pageModelData, "自定义");
                File.WriteAllText(diyFilePath, JsonConvert.SerializeObject(projectVO));

                #region write template
                string s = File.ReadAllText(diyConfigPath);
                List<LabelKindVO> objList = JsonConvert.DeserializeObject<List<LabelKindVO>>(s);
                // Removing entries with the same name first makes a re-save replace the old entry
                // rather than add a duplicate. Only the first label kind in the file is read or
                // changed.
                objList[0].PageModels.RemoveAll(g => g.Name.Equals(pageModelData.Name));

                // Only non-plate models carry a GeneralModel whose base64 background image is
                // written out as a file.
                if (!pageModelData.ModelClass.Contains("PlateModel"))
                {
                    GeneralModel model = JsonConvert.DeserializeObject<GeneralModel>(pageModelData.ModelJson);
                    if (!string.IsNullOrEmpty(model.BackgroundImgBase64))
                    {
                        byte[] bytes = Convert.FromBase64String(model.BackgroundImgBase64);
                        using (var stream = new MemoryStream(bytes, 0, bytes.Length))
                        {
                            stream.Write(bytes, 0, bytes.Length);
                            // The preceding Write leaves the position at the end, so it is reset
                            // before Image.FromStream reads.
                            stream.Position = 0;

                            Image img = Image.FromStream(stream, true);
                            string imgName = Guid.NewGuid().ToString() + ".png";
                            // The file is named after model.BackgroundImg under Resources, so an
                            // existing file with that name is overwritten.
                            string imgPath = Application.StartupPath + "\\Resources\\" + model.BackgroundImg;
                            img.Save(imgPath);
                        }
                    }
                }
                // The model is appended after the removal, so it ends up last in the list.
                objList[0].PageModels.Add(pageModelData);
                File.WriteAllText(diyConfigPath, JsonConvert.SerializeObject(objList));
                #endregion

                return true;
            }
            catch
            {
                return false;
            }
        }
        private void tsbCrlCorlorClick(object sender, EventArgs e)
        {
            // Every item in tlsColors is cast to ToolStripButton, so the strip must hold only
            // buttons.
            ToolStripButton sdr = (ToolStripButton)sender;

            foreach (ToolStripButton crlButton in tlsColors.Items)
            {
                crlButton.Checked = false;
            }
            // After this only the sender is checked, so the chain below resolves to the sender's
            // colour. A sender outside the listed buttons gives black.
            sdr.Checked = true;

            Color color = Color.Black;
            if (tsbClrBlack.Checked)
                color = Color.Black;
            else if (tsbClrRed.Checked)
                color = Color.Red;
            else if (tsbClrBlue.Checked)
                color = Color.Blue;
            else if (tsbClrWhite.Checked)
                color = Color.White;
            else if (tsbClrGreen.Checked)
                color = Color.Green;
            else if (tsbClrDarkGreen.Checked)
                color = Color.DarkGreen;
            else if (tsbClrDarkBlue.Checked)
                color = Color.DarkBlue;
            else if (tsbClrYellow.Checked)
                color = Color.Yellow;
            else if (tsbClrGray.Checked)
                color = Color.Gray;
            else if (tsbClrOrange.Checked)
                color = Color.Orange;
            else if (tsbClrTransparent.Checked)
                color = Color.Transparent;
            else if (tsbClrGold.Checked)
                color = Color.Gold;
            else color = Color.Black;

            // Transparent toggles in two steps. If the fill is, say, Red, only the fill becomes
            // Transparent and the font and line colours are kept. If the fill is already
            // Transparent or Gray, all three become Gray.
            if (color == Color.Transparent)
            {
                //矩形--背景由透明变灰
                if (DrawArea.DefaultColorFormat.FillColor != Color.Transparent && DrawArea.DefaultColorFormat.FillColor != Color.Gray)
                {
                    DrawArea.DefaultColorFormat.FillColor = color;
                }
                else
                {
                    DrawArea.DefaultColorFormat.FontColor =
                    DrawArea.DefaultColorFormat.LineColor =
                    DrawArea.DefaultColorFormat.FillColor = Color.Gray;
                }
            }
            else
            {
                DrawArea.DefaultColorFormat.FontColor =
                DrawArea.DefaultColorFormat.LineColor =
                DrawArea.DefaultColorFormat.FillColor = color;
            }

            // Runs after the defaults are written, so it sees the new colours.
            ChangeFrontColor();
        }
        #region 自适应背景
        /// <summary>
        /// Fits every selected object to the printable area of the page.
        /// </summary>
        void tsmAdaptive_Click(Object sender, EventArgs e)
        {
            List<DrawObject> objects = this.DrawArea.SelectionObjects;
            System.Drawing.Rectangle shape = PaintBoard.DrawArea.PageBackground.PaperAvailableBounds;
            // Only X and Y are offset by half the default line weight; the size stays the same.
            // Bounds (10,10,200,100) with weight 2 give (11,11,200,100).
            RectangleF frame = new RectangleF(shape.X + PaintBoard.DrawArea.DefaultFillFormat.LineWeight.Value / 2.0F,
                shape.Y + PaintBoard.DrawArea.DefaultFillFormat.LineWeight.Value / 2.0F,
                (float)shape.Width,
                (float)shape.Height);
            // frame is shared across iterations and shrinks by 1 on each side per object. The
            // first object gets (12,12,198,98) and the second (13,13,196,96). A decorative frame
            // resets it to the raw bounds before shrinking.
            foreach (DrawObject obj in objects)
            {
                if (obj is DrawText)//获取文本对象 
                {
                    DrawText text = obj as DrawText;
                    // Text is switched to fit its bounds instead of scaling the font, and is
                    // centred both ways.
                    text.FitFontSize = false;
                    text.FitBounds = true;
                    obj.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                    obj.FontFormat.VerticalAlignment = VerticalAlignment.Center;
                }
                else if (obj is DrawDecorativeFrame)
                {
                    frame = shape;
                }
                frame.Inflate(-1, -1);
                obj.ChangeBounds(frame);
            }
            DrawArea.Invalidate();
        }
        #endregion

        #region 清除所选表格、单元格内容
        void tsmClear_Click(Object sender, EventArgs e)
        {
            // Only the first selected object is considered, and only when it is a table.
            if (DrawArea.SelectionObjects[0] is DrawTable)
            {
                DrawArea.CommandClearCell(DrawArea.SelectionObjects[0] as DrawTable);
                DrawArea.Invalidate();
            }
        }
        #endregion

        #region 收藏对象
        void tsbCollect_Click(Object sender, EventArgs e)
        {
            // With nothing selected, a warning is shown and nothing is added to favourites.
            if (!(DrawArea.SelectionObjects.Count > 0))
            {
                MessageBox.Show(MultiLanguage.GetContorlText("请选择需要收藏的对象"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MainForm.Instance.m_rightsideToolForm.AddDrawObject2Favorite();
        }
        #endregion 收藏对象
        #region 打开辅助线
        void tsbgridline_Click(Object sender, EventArgs e)
        {

            // The local button and the MainForm button are kept in the same state, and the width
            // control is enabled only while the lines are shown.
            this.tsbgridline.Checked = !this.tsbgridline.Checked;
            MainForm.Instance.tsbgridline.Checked = this.tsbgridline.Checked;
            if (MainForm.Instance.tsbgridline.Checked)
                MainForm.Instance.gridLinesWidth.Enabled = true;
            else
                MainForm.Instance.gridLinesWidth.Enabled = false;
            DrawArea drawarea = this.PaintBoard.DrawArea;

            drawarea.SetGridLineVisible(this.tsbgridline.Checked);
            // The width is reset on every click to 5 times the DPI, truncated. A DPI of 1.5 gives
            // 7.
            drawarea.GridLinesWidth = (int)(5f * drawarea.DPI);
            drawarea.Invalidate();
        }

        #endregion
        #region 图形对象复用
        /// <summary>
        /// Delegates entirely to DrawArea.CommandAutoText.
        /// </summary>
        private void autoText_Click(Object sender, EventArgs e)
        {
            this.DrawArea.CommandAutoText();
        }

        #endregion
    }
}
