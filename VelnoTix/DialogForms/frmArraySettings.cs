/*
 * Turns the single selected drawing object on a DrawArea into a grid of copies. The constructor
 * stores the area in a static field, builds the controls and loads their texts. btnOK_Click reads
 * the row and column counts and the spacings, then places clones offset from the original's
 * bounds. It adds the clones to the area and repaints. Cancel closes and disposes the form.
 */
using System.Drawing;

namespace VelnoTix.DialogForms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Vellevia.LibCore;
    using Vellevia.LibCore.DrawObjects;

    public class frmArraySettings : Form
    {
        /// <summary>
        /// Static, so every instance shares it, and each new dialog replaces the area used by the
        /// one before.
        /// </summary>
        private static DrawArea DrawArea;
        private Label label1;
        private Label label2;
        private Label lblColNum;
        private Label lblColumnSpace;
        private Label lblRowNum;
        private Label lblRowSpace;
        private NumericUpDown numColumns;
        private NumericUpDown numColumnSpace;
        private NumericUpDown numRows;
        private NumericUpDown numRowSpace;
        private IContainer components = null;
        private Button btnOK;
        private Button btnClose;

        public frmArraySettings(DrawArea drawArea)
        {
            DrawArea = drawArea;
            ShowInTaskbar = false;
            InitializeComponent();

            string language;
            // Runs after InitializeComponent so that the controls reached through this form
            // already exist.
            MultiLanguage.LoadLeftAndRight(this, MainForm.OldLanguage, out language);

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (DrawArea == null)
            {
                Close();
                return;
            }
            // Only one selected object is arrayed. With none or several, the code falls through to
            // repaint and close without adding anything.
            if (DrawArea.SelectionObjects.Count == 1)
            {
                if (((int)numColumns.Value > 1) || ((int)numRows.Value > 1))
                {
                    var drawObject = DrawArea.SelectionObjects[0];
                    if (drawObject is DrawTable)
                    {
                        Close();
                        return;
                    }
                    if (drawObject is DrawDecorativeFrame)
                    {
                        Close();
                        return;
                    }
                    var x = drawObject.Bounds.X;
                    var y = drawObject.Bounds.Y;
                    var width = drawObject.Bounds.Width;
                    var height = drawObject.Bounds.Height;
                    int rowCount = Math.Max(1, (int)numRows.Value);
                    int columnCount = Math.Max(1, (int)numColumns.Value);
                    // The spacing value is multiplied by DrawArea.DPI and truncated to an int.
                    var rowSpace = (int)(((float)numRowSpace.Value) * DrawArea.DPI);
                    var columnSpace = (int)(((float)numColumnSpace.Value) * DrawArea.DPI);
                    for (int i = 0; i < rowCount; i++)
                    {
                        for (int j = 0; j < columnCount; j++)
                        {
                            // Cell (0,0) is where the original object already sits, so no copy is
                            // made there.
                            if ((i != 0) || (j != 0))
                            {
                                DrawObject copy = drawObject.Clone();
                                // Example: with x = 10, width = 50 and columnSpace = 8, column j =
                                // 2 starts at 10 + 2 * 58 = 126. Rows use height and rowSpace the
                                // same way.
                                copy.Bounds = new RectangleF(x + (j * (width + columnSpace)),
                                    y + (i * (height + rowSpace)), width, height);
                                copy.Selected = true;
                                if (copy is DrawText)
                                {
                                    ((DrawText)copy).BuildCharacterAttributes(false);
                                }
                                DrawArea.AddNewObject(copy, true, true);
                            }
                        }
                    }
                }
            }
            DrawArea.Invalidate();
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows and columns range from 1 to 20. Row spacing ranges from 0 to 20 and column spacing
        /// from 0 to 200, each with one decimal place and a default of 2.
        /// </summary>
        private void InitializeComponent()
        {
            numRows = new NumericUpDown();
            numColumns = new NumericUpDown();
            numRowSpace = new NumericUpDown();
            lblRowSpace = new Label();
            numColumnSpace = new NumericUpDown();
            lblColumnSpace = new Label();
            lblRowNum = new Label();
            lblColNum = new Label();
            label1 = new Label();
            label2 = new Label();
            btnOK = new Button();
            btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(numRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numRowSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numColumnSpace)).BeginInit();
            SuspendLayout();
            // 
            // numRows
            // 
            numRows.Font = new Font("宋体", 9F);
            numRows.Location = new System.Drawing.Point(62, 19);
            numRows.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            numRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numRows.Name = "numRows";
            numRows.Size = new System.Drawing.Size(71, 21);
            numRows.TabIndex = 7;
            numRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numColumns
            // 
            numColumns.Font = new Font("宋体", 9F);
            numColumns.Location = new System.Drawing.Point(62, 55);
            numColumns.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            numColumns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numColumns.Name = "numColumns";
            numColumns.Size = new System.Drawing.Size(71, 21);
            numColumns.TabIndex = 6;
            numColumns.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numRowSpace
            // 
            numRowSpace.DecimalPlaces = 1;
            numRowSpace.Font = new Font("宋体", 9F);
            numRowSpace.Location = new System.Drawing.Point(208, 19);
            numRowSpace.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            numRowSpace.Name = "numRowSpace";
            numRowSpace.Size = new System.Drawing.Size(72, 21);
            numRowSpace.TabIndex = 9;
            numRowSpace.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lblRowSpace
            // 
            lblRowSpace.AccessibleName = "行间距：";
            lblRowSpace.AutoSize = true;
            lblRowSpace.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblRowSpace.Location = new System.Drawing.Point(149, 21);
            lblRowSpace.Name = "lblRowSpace";
            lblRowSpace.Size = new System.Drawing.Size(53, 12);
            lblRowSpace.TabIndex = 8;
            lblRowSpace.Text = "行间距：";
            // 
            // numColumnSpace
            // 
            numColumnSpace.DecimalPlaces = 1;
            numColumnSpace.Font = new Font("宋体", 9F);
            numColumnSpace.Location = new System.Drawing.Point(208, 55);
            numColumnSpace.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            numColumnSpace.Name = "numColumnSpace";
            numColumnSpace.Size = new System.Drawing.Size(72, 21);
            numColumnSpace.TabIndex = 11;
            numColumnSpace.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lblColumnSpace
            // 
            lblColumnSpace.AccessibleName = "列间距：";
            lblColumnSpace.AutoSize = true;
            lblColumnSpace.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblColumnSpace.Location = new System.Drawing.Point(149, 57);
            lblColumnSpace.Name = "lblColumnSpace";
            lblColumnSpace.Size = new System.Drawing.Size(53, 12);
            lblColumnSpace.TabIndex = 10;
            lblColumnSpace.Text = "列间距：";
            // 
            // lblRowNum
            // 
            lblRowNum.AccessibleName = "行数：";
            lblRowNum.AutoSize = true;
            lblRowNum.Location = new System.Drawing.Point(12, 21);
            lblRowNum.Name = "lblRowNum";
            lblRowNum.Size = new System.Drawing.Size(41, 12);
            lblRowNum.TabIndex = 12;
            lblRowNum.Text = "行数：";
            // 
            // lblColNum
            // 
            lblColNum.AccessibleName = "列数：";
            lblColNum.AutoSize = true;
            lblColNum.Location = new System.Drawing.Point(12, 57);
            lblColNum.Name = "lblColNum";
            lblColNum.Size = new System.Drawing.Size(41, 12);
            lblColNum.TabIndex = 13;
            lblColNum.Text = "列数：";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label1.Location = new System.Drawing.Point(286, 21);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(17, 12);
            label1.TabIndex = 14;
            label1.Text = "mm";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label2.Location = new System.Drawing.Point(286, 57);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(17, 12);
            label2.TabIndex = 15;
            label2.Text = "mm";
            // 
            // btnOK
            // 
            btnOK.AccessibleName = "确定";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(137, 111);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 16;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // btnClose
            // 
            btnClose.AccessibleName = "取消";
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(228, 111);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 17;
            btnClose.Text = "取消";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // frmArraySettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(315, 151);
            Controls.Add(btnOK);
            Controls.Add(btnClose);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(lblColNum);
            Controls.Add(lblRowNum);
            Controls.Add(numColumnSpace);
            Controls.Add(lblColumnSpace);
            Controls.Add(numRowSpace);
            Controls.Add(lblRowSpace);
            Controls.Add(numColumns);
            Controls.Add(numRows);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "frmArraySettings";
            Text = "设置阵列";
            ((System.ComponentModel.ISupportInitialize)(numRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numRowSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numColumnSpace)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
