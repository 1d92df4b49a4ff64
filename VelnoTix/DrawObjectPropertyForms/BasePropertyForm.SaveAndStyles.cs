/*
 * Copies the property dialog's edited values onto the selected drawing object, and runs the
 * dialog's live font preview and its owner-drawn list items. Changes to font, alignment,
 * orientation and rotation controls go first into PreviewDrawText, and UpdatePreview repaints the
 * preview panel from it. When the form closes with OK, SaveDrawObjectProperty moves values onto
 * DrawObject, taking each tab only while that tab is attached to the tab control. It then calls
 * SaveTemplateProperty. The template-property tab is built in code, and only for objects that pass
 * SupportTemplateProperty. On every close, fonts the form owns and tab pages left outside the tab
 * control are disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using VelnoTix.Utils;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Helpers;
using Vellevia.LibCore.Utils;
using Vellevia.SpData;
using Vellevia.UsbDev;
using Base = Vellevia.Utils;
using ValidationUtil = Vellevia.Utils.ValidationUtil;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;
using VerticalAlignment = Vellevia.LibCore.VerticalAlignment;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;
using VelnoTix.DialogForms;
using Vellevia.LibCore.Enums;

namespace VelnoTix.DrawObjectPropertyForms

{
    public partial class BasePropertyForm : Form
    {
        /// <summary>
        /// Each section runs only when its tab page has a non-null Parent, so a tab that is not in
        /// the tab control for this object leaves those properties unchanged. IsHorizontalThan is
        /// the one value written whatever tabs are present. SaveTemplateProperty runs last, after
        /// every tab section.
        /// </summary>
        protected virtual void SaveDrawObjectProperty()
        {
            //-----------------------------------------------------------------------------------------
            //定位选项卡
            if (tpLocation.Parent != null)
            {
                // The numeric fields are multiplied by the active document's DrawArea.DPI to get
                // bounds in drawing pixels; for example, X = 12.5 with DPI 8 gives 100.
                float dpi = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI;
                // The location rounds half away from zero, so 2.5625 × 8 = 20.5 becomes 21 and
                // -20.5 becomes -21.
                Point location = new Point((int)Math.Round((double)nudX.Value * dpi, MidpointRounding.AwayFromZero),
                    (int)Math.Round((double)nudY.Value * dpi, MidpointRounding.AwayFromZero));
                // The size adds 0.5 and truncates, which rounds positive values half up: 20.5 +
                // 0.5 = 21.
                Size size = new Size((int)((float)nudWidth.Value*dpi + 0.5f),
                    (int)((float)nudHeight.Value * dpi + 0.5f));
                // The DrawText check that follows uses one DPI value, in pixels, as its tolerance.
                // With DPI 8, a width going from 100 to 107 leaves the fit flags alone. Going from
                // 100 to 109 sets FitBounds and clears FitFontSize.
                Rectangle rect = new Rectangle(location, size);

                //文本，在调整尺寸的时候，设置适应边框的较大字号。
                if (DrawObject is DrawText
                    && (Math.Abs(size.Width - DrawObject.Bounds.Width) > MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI
                    || Math.Abs(size.Height - DrawObject.Bounds.Height) > MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.DPI))
                {
                    ((DrawText)DrawObject).FitBounds = true;
                    ((DrawText)DrawObject).FitFontSize = false;
                }
                DrawObject.ChangeBounds(rect);
                // The rotation comes from the preview object, which PropertyCompontent_Changed
                // sets from the angle radio buttons.
                DrawObject.ChangeRotationAngle(PreviewDrawText.RotationAngle);
            }
            //-----------------------------------------------------------------------------------------
            //字体字号
            if (tpFont.Parent != null)
            {
                // The font format is replaced only when Equals reports a difference from the
                // preview. For DrawText, the orientation and every character's format are updated
                // as well, so the existing characters take the new font.
                if (!DrawObject.FontFormat.Equals(PreviewDrawText.FontFormat))
                {
                    DrawObject.FontFormat = PreviewDrawText.FontFormat;
                    if (DrawObject is DrawText)
                    {
                        (DrawObject as DrawText).Orientation = PreviewDrawText.Orientation;
                        (DrawObject as DrawText).SetAllTextFontFormat(DrawObject.FontFormat);
                    }
                }
                // The colour format follows the same rule. A DrawText object also pushes the new
                // colours to all of its characters.
                if (!DrawObject.ColorFormat.Equals(PreviewDrawText.ColorFormat))
                {
                    DrawObject.ColorFormat = PreviewDrawText.ColorFormat;
                    if (DrawObject is DrawText)
                    {
                        (DrawObject as DrawText).SetAllTextColorFormat(DrawObject.ColorFormat);
                    }
                }
            }
            //-----------------------------------------------------------------------------------------
            //文本
            if (tpText.Parent != null)
            {
                // Only the checked button in each group writes a value, so if none is checked the
                // alignment keeps its old value. If several were checked, the later line wins, so
                // Right beats Center and Center beats Left.
                if (btnLeft.Checked == true) DrawObject.FontFormat.HorizontalAlignment = HorizontalAlignment.Left;
                if (btnCenter.Checked == true) DrawObject.FontFormat.HorizontalAlignment = HorizontalAlignment.Center;
                if (btnRight.Checked == true) DrawObject.FontFormat.HorizontalAlignment = HorizontalAlignment.Right;
                if (btnTop.Checked == true) DrawObject.FontFormat.VerticalAlignment = VerticalAlignment.Top;
                if (btnMiddle.Checked == true) DrawObject.FontFormat.VerticalAlignment = VerticalAlignment.Middle;
                if (btnBottom.Checked == true) DrawObject.FontFormat.VerticalAlignment = VerticalAlignment.Bottom;
                // The int casts truncate, so a spacing of 2.7 is stored as 2.
                DrawObject.FontFormat.CharacterSpacing = (int)nudCharacterSpacing.Value;
                DrawObject.FontFormat.LineSpacing = (int)nudLineSpacing.Value;

                // BuildCharacterAttributes(false) runs after alignment, spacing and orientation
                // are all set, so the rebuilt character attributes reflect the new values.
                if (DrawObject is DrawText)
                {
                    (DrawObject as DrawText).Orientation = PreviewDrawText.Orientation;

                    (DrawObject as DrawText).BuildCharacterAttributes(false);
                }
             
            }
            //-----------------------------------------------------------------------------------------
            //颜色
            if (tpColor.Parent != null)
            {
                // Each colour combo keeps its chosen Color in Tag, which cbbColor_Click sets.
                // These unboxing casts need every Tag to hold a Color.
                DrawObject.ColorFormat.LineColor = (Color)cbbLineColor.Tag;
                DrawObject.ColorFormat.FillColor = (Color)cbbForeColor.Tag;
                DrawObject.ColorFormat.BackColor = (Color)cbbBackColor.Tag;
            }
            // This is outside every tab check, so it is saved for every object type.
            DrawObject.IsHorizontalThan = cbBaseBl.Checked;
            //-----------------------------------------------------------------------------------------
            //填充&线条
            if (tpFill.Parent != null)
            {
                // A fill-type index of 0 or -1 writes pattern 1000 and texture 0. Index 1 takes
                // the pattern from the selected FillStyleVO, and any other index takes its
                // texture. lbFillType_SelectedIndexChanged fills lbFillStyle and selects item 0
                // for indexes 1 and 2, which gives SelectedItem a value here.
                if (lbFillType.SelectedIndex <= 0)
                {
                    DrawObject.FillFormat.FillPattern = 1000;
                    DrawObject.FillFormat.FillTexture = 0;
                }
                else if (lbFillType.SelectedIndex == 1)
                {   //网纹
                    DrawObject.FillFormat.FillPattern = ((FillStyleVO)lbFillStyle.SelectedItem).FillPattern;
                    DrawObject.FillFormat.FillTexture = 0;
                }
                else
                {   //材质
                    DrawObject.FillFormat.FillPattern = 1000;
                    DrawObject.FillFormat.FillTexture = ((FillStyleVO)lbFillStyle.SelectedItem).FillTexture;
                }
                // The line weight is read from the combo's text, not its selected item. Typed text
                // such as "2.5 pt" therefore gives 2.5, and text that cannot be read gives 1.
                DrawObject.FillFormat.LineStyle = (LineStyle)cbbLineStyle.SelectedItem;
                DrawObject.FillFormat.LineWeight = ParseLineWeightText(cbbLineWeight.Text);
                // Only round rectangles take the radius; other objects keep theirs.
                if (DrawObject is DrawRoundRectangle)
                {
                    DrawObject.Radius = (int)numRadius.Value;
                }
            }
            if (tpDataSource.Parent != null)
            {
                // The data-source index selects the branch. Index 1 stores the data-type text as
                // VarElement. For RFID objects, index 2 stores the data-type index as an Excel
                // column, and index 3 marks the object as a serial number with that index as
                // IncType.
                if (cmbDataSource.SelectedIndex == 1)
                {
                    DrawObject.VarElement = cmbDataType.SelectedItem.ToString();
                }
                //rfid
                if (DrawObject is DrawRfid)
                {
                    //excel
                    if (cmbDataSource.SelectedIndex == 2)
                    {
                        ((DrawRfid)DrawObject).DataColumn = cmbDataType.SelectedIndex;
                        ((DrawRfid)DrawObject).IsBdExcel = true;
                    }
                    //流水号
                    else if (cmbDataSource.SelectedIndex == 3)
                    {
                        ((DrawRfid)DrawObject).IsSerialNumber = true;
                        ((DrawRfid)DrawObject).IncType = cmbDataType.SelectedIndex;
                    }
                }
                DrawObject.IsSharedVariable = checkSharedVariable.Checked;
                // The enum value is the combo's index, so the list order must match the
                // SharedVariableType values; index -1 with nothing selected casts to -1.
                DrawObject.SharedVariableType = (SharedVariableType)(this.cmbSharedVariableList.SelectedIndex);
            }

            SaveTemplateProperty();
        }

        /// <summary>
        /// Serial-number and date-time objects are rejected before the type test, and so are PDF417
        /// barcodes. After that, only DrawText and DrawBarCode objects qualify.
        /// </summary>
        private bool SupportTemplateProperty()
        {
            if (DrawObject is DrawSerialNumber || DrawObject is DrawDatetime)
                return false;

            DrawBarCode barCode = DrawObject as DrawBarCode;
            if (barCode != null && barCode.BarcodeFormatEx == BarcodeFormatEx.PDF417)
                return false;

            return DrawObject is DrawText || DrawObject is DrawBarCode;
        }

        private void InitTemplatePropertyPage()
        {
            // A non-null tpTemplateProperty means the page already exists, so later calls do not
            // add a second tab.
            if (!SupportTemplateProperty() || tpTemplateProperty != null)
                return;

            tpTemplateProperty = new TabPage
            {
                Text = "模板属性",
                ToolTipText = "模板属性",
                UseVisualStyleBackColor = true,
                BackColor = Color.White
            };

            Panel panel1 = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = Color.White,
                Padding = new Padding(22, 24, 22, 22)
            };

            Label lblTitle = new Label
            {
                AutoSize = false,
                Font = new System.Drawing.Font("微软雅黑", 12F, FontStyle.Bold),
                ForeColor = Color.FromArgb(38, 38, 38),
                Location = new Point(22, 24),
                Size = new Size(360, 28),
                Text = MultiLanguage.GetContorlText("模板属性")
            };

            Label lblDescription = new Label
            {
                AutoSize = false,
                Font = new System.Drawing.Font("微软雅黑", 9.5F),
                ForeColor = Color.FromArgb(110, 110, 110),
                Location = new Point(22, 55),
                Size = new Size(380, 42),
                Text = MultiLanguage.GetContorlText("填写标题后，该文本或条形码会出现在右侧模板属性面板中。")
            };

            Label lblTitleName = new Label
            {
                AutoSize = false,
                Font = new System.Drawing.Font("微软雅黑", 10.5F),
                ForeColor = Color.FromArgb(64, 64, 64),
                Location = new Point(22, 116),
                Size = new Size(360, 24),
                Text = MultiLanguage.GetContorlText("属性标题")
            };

            // InitTemplatePropertyView and SaveTemplateProperty do nothing while this field is
            // null, that is, until this page has been built.
            txtTemplatePropertyTitle = new TextBox
            {
                Font = new System.Drawing.Font("微软雅黑", 12F),
                Location = new Point(22, 145),
                Size = new Size(360, 29)
            };

            Label lblHint = new Label
            {
                AutoSize = false,
                Font = new System.Drawing.Font("微软雅黑", 9F),
                ForeColor = Color.FromArgb(140, 140, 140),
                Location = new Point(22, 184),
                Size = new Size(380, 48),
                Text = MultiLanguage.GetContorlText("留空表示不加入模板属性。输入方式默认按文本处理。")
            };

            panel1.Controls.Add(lblTitle);
            panel1.Controls.Add(lblDescription);
            panel1.Controls.Add(lblTitleName);
            panel1.Controls.Add(txtTemplatePropertyTitle);
            panel1.Controls.Add(lblHint);
            tpTemplateProperty.Controls.Add(panel1);
            // The page is added last in the tab order. Because it gets a Parent here,
            // DisposeOrphanedTabPages leaves it alone while it stays attached.
            tabControlMain.TabPages.Add(tpTemplateProperty);
        }

        /// <summary>
        /// Shows the object's stored DataColumnName as the title. A null name shows as empty.
        /// </summary>
        private void InitTemplatePropertyView()
        {
            if (!SupportTemplateProperty() || txtTemplatePropertyTitle == null)
                return;

            txtTemplatePropertyTitle.Text = DrawObject.DataColumnName ?? string.Empty;
        }

        /// <summary>
        /// The trimmed title becomes DataColumnName. A non-empty title sets DataColumnFormat to
        /// TemplateTextInputType, and an empty one clears it. For example, "  Name " stores "Name"
        /// with the format set, while "   " stores "" with no format. DispatchModifiedEvent is
        /// raised on every call, whether or not the value changed.
        /// </summary>
        private void SaveTemplateProperty()
        {
            if (!SupportTemplateProperty() || txtTemplatePropertyTitle == null)
                return;

            string propertyTitle = txtTemplatePropertyTitle.Text.Trim();

            DrawObject.DataColumnName = propertyTitle;
            DrawObject.DataColumnFormat = string.IsNullOrEmpty(propertyTitle)
                ? string.Empty
                : TemplateTextInputType;
            DrawObject.DispatchModifiedEvent();
        }



        protected void CommonPropertyForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The flag is cleared before the save attempt, so it is reset even if saving throws.
            NdsDialogOpen = false;

            try
            {
                // OK commits the edits and then the new data-source state. Any other result
                // restores the data-source content snapshot. Exceptions from either path are
                // caught, so the disposal steps below still run.
                if (DialogResult == DialogResult.OK)
                {
                    SaveDrawObjectProperty();
                    SaveNewDataSourceState();
                }
                else
                {
                    RestoreNewDataSourceContentSnapshot();
                }
            }
            catch { }
            // Both disposal steps run on every close, whatever the dialog result.
            DisposeOwnedFonts();
            DisposeOrphanedTabPages();
        }

        /// <summary>
        /// Tab pages removed from the tab control are no longer children of the form, so disposing
        /// the form does not reach them. This method finds them through TabPage-typed instance
        /// fields and disposes each one that has no Parent and is not already disposed.
        /// </summary>
        private void DisposeOrphanedTabPages()
        {
            try
            {
                // The walk covers the runtime type and each base class up to, but not including,
                // Form. DeclaredOnly makes each level return only its own fields, so no field is
                // visited twice.
                for (Type type = GetType(); type != null && type != typeof(Form); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!typeof(TabPage).IsAssignableFrom(field.FieldType))
                        {
                            continue;
                        }

                        TabPage tabPage = field.GetValue(this) as TabPage;
                        if (tabPage != null && !tabPage.IsDisposed && tabPage.Parent == null)
                        {
                            try { tabPage.Dispose(); }
                            catch { }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The cleanup is handed to ControlFontDisposer for this form.
        /// </summary>
        private void DisposeOwnedFonts()
        {
            VelnoTix.Utils.ControlFontDisposer.DisposeOwnedFonts(this);
        }

        /// <summary>
        /// Bold and Italic are read as flags of the chosen style, so a Bold|Italic entry sets both
        /// to true and Regular clears both.
        /// </summary>
        private void lbFontStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            FontStyleVO fsvo = (FontStyleVO)lbFontStyle.SelectedItem;
            tbFontStyle.Text = fsvo.ToString();
            PreviewDrawText.FontFormat.Bold = fsvo.Style.HasFlag(FontStyle.Bold);
            PreviewDrawText.FontFormat.Italic = fsvo.Style.HasFlag(FontStyle.Italic);
            UpdatePreview();
        }

        private void lbFontFamily_SelectedIndexChanged(object sender, EventArgs e)
        {
            PreviewDrawText.FontFormat.FontName = lbFontFamily.SelectedItem.ToString();
            UpdatePreview();
        }

        /// <summary>
        /// The text box shows the item's Text, while the size is parsed from its Values string
        /// through ValidationUtil.FloatParse.
        /// </summary>
        private void lbFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbFontSize.Text = ((ComboxItem)lbFontSize.SelectedItem).Text;
            string value = ((ComboxItem)lbFontSize.SelectedItem).Values;
            PreviewDrawText.FontFormat.FontSize = ValidationUtil.FloatParse(value);
        }

        private void cbbUnderline_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index below 0 arrives when there is no item to draw, and nothing is painted then.
            if (e.Index < 0) return;

            e.DrawBackground();
            e.DrawFocusRectangle();
            Graphics graphics = e.Graphics;

            UnderlineStyleVO item = (UnderlineStyleVO)cbbUnderline.Items[e.Index];

            // An item whose LineStyle is false is shown as a centred "(none)" label, moved 3 px
            // down. Otherwise a line is drawn across the vertical middle; bounds with top 0 and
            // bottom 17 give y = 8.
            if (!item.LineStyle)
            {
                string text = "（无）";

                using (StringFormat sf = new StringFormat())
                using (Font font = new Font(FontFamily.GenericSerif, 9))
                {
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;

                    Rectangle bounds = e.Bounds;
                    bounds.Offset(0, 3);

                    graphics.DrawString(text, font, Brushes.Black, bounds, sf);
                }
            }
            else
            {
                int y = e.Bounds.Top + (e.Bounds.Bottom - e.Bounds.Top) / 2;

                graphics.DrawLine(Pens.Black,
                    new Point(e.Bounds.Left, y),
                    new Point(e.Bounds.Right, y));
            }
        }

        private void cbbStrikethrough_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Drawn the same way as the underline list: a "(none)" label for a false LineStyle,
            // otherwise a middle line.
            if (e.Index < 0) return;

            e.DrawBackground();
            e.DrawFocusRectangle();
            Graphics graphics = e.Graphics;

            UnderlineStyleVO item = (UnderlineStyleVO)cbbStrikethrough.Items[e.Index];

            if (!item.LineStyle)
            {
                string text = "（无）";

                using (StringFormat sf = new StringFormat())
                using (Font font = new Font(FontFamily.GenericSerif, 9))
                {
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;

                    Rectangle bounds = e.Bounds;
                    bounds.Offset(0, 3);

                    graphics.DrawString(text, font, Brushes.Black, bounds, sf);
                }
            }
            else
            {
                int y = e.Bounds.Top + (e.Bounds.Bottom - e.Bounds.Top) / 2;

                graphics.DrawLine(Pens.Black,
                    new Point(e.Bounds.Left, y),
                    new Point(e.Bounds.Right, y));
            }
        }

        /// <summary>
        /// Every item is painted as a solid block of the single Color in the combo's Tag, so the
        /// box shows the chosen colour rather than one colour per item. Without a Tag, nothing is
        /// drawn.
        /// </summary>
        private void cbbColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics graphics = e.Graphics;
            ComboBox cbb = sender as ComboBox;

            // 如果没有颜色数据，直接返回
            if (cbb.Tag == null) return;

            // 使用强类型 Color 对象（而不是 int）
            Color lineColor = (Color)cbb.Tag;

            // 只需要绘制颜色框
            using (Brush brush = new SolidBrush(lineColor))
            {
                graphics.FillRectangle(brush, e.Bounds);
            }
        }

        private void cbbFontColor_Click(object sender, EventArgs e)
        {
            // A chosen colour is stored on both font-colour combos and on the preview. Cancelling
            // changes none of them.
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                cbbFontColor.Tag = colorDialog.Color;
                cbbFontColor2.Tag = colorDialog.Color;
                PreviewDrawText.ColorFormat.FontColor = colorDialog.Color;
                UpdatePreview();
            }
            colorDialog.Dispose();

            // Enabled is turned off and back on for both combos after the dialog, whether or not a
            // colour was chosen.
            cbbFontColor.Enabled = false;
            cbbFontColor.Enabled = true;
            cbbFontColor2.Enabled = false;
            cbbFontColor2.Enabled = true;
        }

        /// <summary>
        /// This only invalidates the preview panel, and the drawing happens in panelPreview_Paint.
        /// Derived forms can override it.
        /// </summary>
        protected virtual void UpdatePreview()
        {
            panelFontPreview.Invalidate();
        }

        private void panelPreview_Paint(object sender, PaintEventArgs e)
        {
            // Each paint resets the preview object to the fixed one-line sample and reapplies the
            // preview font format to every character. Font edits therefore show on the sample
            // text.
            DrawText drawText = PreviewDrawText;
            drawText.InitText("硕方打印 Vellevia");   //只有一行
            drawText.SetAllTextFontFormat(PreviewDrawText.FontFormat);

            //边框总是是panel的大小
            Rectangle bounds = new Rectangle(new Point(), panelFontPreview.Bounds.Size);
            drawText.ChangeBounds(bounds);

            drawText.DrawPreview(e.Graphics);
        }

        private void cbbFontEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected effect is applied only to the preview. SaveDrawObjectProperty carries
            // it over when it copies the preview's FontFormat.
            FontEffectVO effectVO = (FontEffectVO)cbbFontEffect.SelectedItem;
            PreviewDrawText.FontFormat.Effect = effectVO.Effect;
            UpdatePreview();
        }

        private void cbbUnderline_SelectedIndexChanged(object sender, EventArgs e)
        {
            UnderlineStyleVO styleVO = (UnderlineStyleVO)cbbUnderline.SelectedItem;
            PreviewDrawText.FontFormat.Underline = styleVO.LineStyle;
            UpdatePreview();
        }

        private void cbbStrikethrough_SelectedIndexChanged(object sender, EventArgs e)
        {
            UnderlineStyleVO styleVO = (UnderlineStyleVO)cbbStrikethrough.SelectedItem;
            PreviewDrawText.FontFormat.Strikeout = styleVO.LineStyle;
            UpdatePreview();
        }

        /// <summary>
        /// Mirrors the alignment rules of SaveDrawObjectProperty, but writes to the preview. Then
        /// it sets the orientation and rotation.
        /// </summary>
        private void PropertyCompontent_Changed(object sender, EventArgs e)
        {
            if (btnLeft.Checked == true) PreviewDrawText.FontFormat.HorizontalAlignment = HorizontalAlignment.Left;
            if (btnCenter.Checked == true) PreviewDrawText.FontFormat.HorizontalAlignment = HorizontalAlignment.Center;
            if (btnRight.Checked == true) PreviewDrawText.FontFormat.HorizontalAlignment = HorizontalAlignment.Right;
            if (btnTop.Checked == true) PreviewDrawText.FontFormat.VerticalAlignment = VerticalAlignment.Top;
            if (btnMiddle.Checked == true) PreviewDrawText.FontFormat.VerticalAlignment = VerticalAlignment.Middle;
            if (btnBottom.Checked == true) PreviewDrawText.FontFormat.VerticalAlignment = VerticalAlignment.Bottom;
            
            // With vertical checked on a DrawText whose _charRowCount is above 1, the method
            // returns here. The orientation is not changed, and the rotation update and repaint
            // below are skipped too.
            if (btnVercital.Checked && DrawObject!=null && DrawObject is DrawText)
            {
                var drawText = DrawObject as DrawText;
                if (drawText._charRowCount > 1)
                {
                    return;
                }
                PreviewDrawText.Orientation = (btnVercital.Checked == true) ?
                Orientation.Up2Down : Orientation.Left2Right;
            }
            else
            {
                // A vertical check gives Up2Down; otherwise the orientation is Left2Right.
                PreviewDrawText.Orientation = (btnVercital.Checked == true) ? 
                Orientation.Up2Down : Orientation.Left2Right;
            }




            // If several angle buttons were checked, the later line wins.
            if (rbAngle0.Checked == true) PreviewDrawText.RotationAngle = RotationAngle.Angle0;
            if (rbAngle90.Checked == true) PreviewDrawText.RotationAngle = RotationAngle.Angle90;
            if (rbAngle180.Checked == true) PreviewDrawText.RotationAngle = RotationAngle.Angle180;
            if (rbAngle270.Checked == true) PreviewDrawText.RotationAngle = RotationAngle.Angle270;

            UpdatePreview();
        }

        private void lbFillStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();
            Graphics graphics = e.Graphics;
            FillStyleVO data = lbFillStyle.Items[e.Index] as FillStyleVO;
            Rectangle bounds = Rectangle.Truncate(e.Bounds);
            // The swatch is inset 3 px on each side, so 100×20 bounds become 94×14.
            bounds.Inflate(-3, -3);
            if (data.FillPattern > -1)
            {
                // Pattern values of 1000 and above are cast to HatchStyleEx, and only its White
                // and Black members are painted, as solid fills. Values from 0 to 999 are drawn as
                // a GDI+ HatchStyle, black on white.
                if (data.FillPattern >= 1000)
                {
                    var hatchStyleEx = (HatchStyleEx)data.FillPattern;
                    if (hatchStyleEx == HatchStyleEx.White)
                    {
                        graphics.FillRectangle(Brushes.White, bounds);
                    }

                    if (hatchStyleEx == HatchStyleEx.Black)
                    {
                        graphics.FillRectangle(Brushes.Black, bounds);
                    }
                }
                else
                {
                    var hatchStyle = (HatchStyle)data.FillPattern;
                    HatchBrush hatchBrush = new HatchBrush(hatchStyle, Color.Black, Color.White);
                    graphics.FillRectangle(hatchBrush, bounds);

                    hatchBrush.Dispose();
                }
            }

            // A texture above 0 is painted after the pattern, so it covers the pattern if an item
            // has both.
            if (data.FillTexture > 0)
            {
                TextureStyle textureStyle = (TextureStyle)data.FillTexture;
                TextureBrush textureBrush = GetTextureBrushFromCache(textureStyle);
                graphics.FillRectangle(textureBrush, bounds);
            }
        }

        /// <summary>
        /// Each TextureStyle gets one brush, built from TextureManager on first use and kept in
        /// _textureBrushHash. Later repaints reuse that brush instead of building a new one.
        /// </summary>
        private TextureBrush GetTextureBrushFromCache(TextureStyle textureStyle)
        {
            if (!_textureBrushHash.ContainsKey(textureStyle))
            {
                Image textureImage = TextureManager.GetTextureStyle(textureStyle);
                TextureBrush textureBrush = new TextureBrush(textureImage);
                _textureBrushHash.Add(textureStyle, textureBrush);
            }
            return (TextureBrush)_textureBrushHash[textureStyle];
        }

        private void lbFillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The style list is cleared on every change. Index 0 or less leaves it empty and
            // disabled. Index 1 loads the hatch patterns and index 2 the textures, and each
            // selects the first entry.
            lbFillStyle.Items.Clear();
            if (lbFillType.SelectedIndex <= 0)
            {
                lbFillStyle.Enabled = false;
            }
            else
            {
                lbFillStyle.Enabled = true;

                if (lbFillType.SelectedIndex == 1)
                {
                    foreach (FillStyleVO fillStyleVo in FillStyleVO.GetPatternList())
                    {
                        lbFillStyle.Items.Add(fillStyleVo);
                    }
                    lbFillStyle.SelectedIndex = 0;
                }
                if (lbFillType.SelectedIndex == 2)
                {
                    foreach (FillStyleVO fillStyleVo in FillStyleVO.GetTextureList())
                    {
                        lbFillStyle.Items.Add(fillStyleVo);
                    }
                    lbFillStyle.SelectedIndex = 0;
                }
            }
        }

        private void cbbLineStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();
            Graphics graphics = e.Graphics;
            object item = cbbLineStyle.Items[e.Index];
            // A disabled combo draws in GrayText, so the sample looks inactive.
            Color drawColor = cbbLineStyle.Enabled ? Color.Black : SystemColors.GrayText;

            if (item.Equals(LineStyle.None))
            {
                string text = "（无）";
                using (StringFormat sf = new StringFormat())
                using (Font font = new Font(FontFamily.GenericSerif, 9))
                using (Brush brush = new SolidBrush(drawColor))
                {
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    Rectangle bounds = e.Bounds; bounds.Offset(0, 3);
                    graphics.DrawString(text, font, brush, bounds, sf);
                }
                return;
            }

            {
                // LineStyle is cast straight to DashStyle, so their numeric values must match.
                // DashPatternManager can supply a custom dash pattern, which replaces the default
                // one when it is not null.
                DashStyle dashStyle = (DashStyle)(LineStyle)item;
                using (Pen pen = new Pen(drawColor))
                {
                    pen.DashStyle = dashStyle;
                    float[] pattern = DashPatternManager.GetDefaultDashPattern(dashStyle);
                    if (pattern != null) pen.DashPattern = pattern;

                    int offsetY = e.Bounds.Top + (e.Bounds.Bottom - e.Bounds.Top) / 2;
                    graphics.DrawLine(pen, new Point(e.Bounds.Left, offsetY), new Point(e.Bounds.Right, offsetY));
                }
            }
        }

        private void cbbLineWeight_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();
            Graphics graphics = e.Graphics;
            // Items are plain strings and are drawn exactly as listed.
            string item = (string)cbbLineWeight.Items[e.Index];
            var textRect = e.Bounds;

            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            {
                graphics.DrawString(item, font, Brushes.Black, textRect);
            }
        }

        /// <summary>
        /// Selects the first item whose parsed weight exactly equals the given value, so 0.5
        /// matches "0.5 pt". With no match, the selection is cleared and the text is set to
        /// "&lt;weight&gt; pt", which ParseLineWeightText reads back to the same number.
        /// </summary>
        private void SelectLineWeight(float weight)
        {
            for (int i = 0; i < cbbLineWeight.Items.Count; i++)
            {
                if (ParseLineWeightText(cbbLineWeight.Items[i].ToString()) == weight)
                {
                    cbbLineWeight.SelectedIndex = i;
                    return;
                }
            }

            cbbLineWeight.SelectedIndex = -1;
            cbbLineWeight.Text = weight.ToString() + " pt";
        }

        /// <summary>
        /// Keeps only the leading digits and dots of the trimmed text. "2.5 pt" becomes 2.5, while
        /// "pt 2" leaves nothing and gives 1. "1.2.3" fails to parse and gives 1. Zero, empty text
        /// and whitespace also give 1, so the result is always above 0.
        /// </summary>
        private static float ParseLineWeightText(string text)
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                StringBuilder numberText = new StringBuilder();
                string trimmed = text.Trim();
                for (int i = 0; i < trimmed.Length; i++)
                {
                    char ch = trimmed[i];
                    if (char.IsDigit(ch) || ch == '.')
                        numberText.Append(ch);
                    else
                        break;
                }

                float value;
                if (float.TryParse(numberText.ToString(), out value) && value > 0)
                {
                    return value;
                }
            }

            return 1f;
        }

        /// <summary>
        /// Shared by the colour combos. The picked Color goes into Tag, which cbbColor_DrawItem
        /// paints and SaveDrawObjectProperty reads. Cancelling keeps the old Tag.
        /// </summary>
        private void cbbColor_Click(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                ComboBox cbb = sender as ComboBox;
                ColorDialog colorDialog = new ColorDialog();
                if (colorDialog.ShowDialog(this) == DialogResult.OK)
                {
                    cbb.Tag = colorDialog.Color;
                }
                colorDialog.Dispose();
                cbb.Enabled = false;
                cbb.Enabled = true;
            }
        }
    }
}
