/*
 * Dialog that repeats the single selected drawing object into a grid of the chosen rows and
 * columns on the given DrawArea. Each copy is a clone offset by the object's size plus a 20-unit
 * gap, marked selected and added to the area, which is then repainted.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.DialogForms
{
    public class frmArraySettings : Form
    {
        /// <summary>
        /// Static, so it holds the DrawArea of the most recently constructed dialog and is shared
        /// by all instances.
        /// </summary>
        private static DrawArea DrawArea;

        private Label lblRows;
        private NumericUpDown numRows;
        private NumericUpDown numColumns;
        private Label lblColumns;
        private Button btnOK;
        private Button btnClose;

        private IContainer components = null;

        public frmArraySettings(DrawArea drawArea)
        {
            DrawArea = drawArea;
            this.ShowInTaskbar = false;
            InitializeComponent();
            string warning;
            MultiLanguage.LoadLeftAndRight(this, MainForm.OldLanguage, out warning);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (DrawArea == null)
            {
                this.Close();
                return;
            }

            // Nothing is copied unless exactly one object is selected and the grid is larger than
            // 1 by 1; the area is still repainted and the dialog closed.
            if (DrawArea.SelectionObjects.Count == 1 && (this.numColumns.Value > 1 || this.numRows.Value > 1))
            {
                DrawObject drawObj = DrawArea.SelectionObjects[0];

                // Tables and decorative frames are never repeated, and the dialog closes without
                // repainting.
                if (drawObj is DrawTable)
                {
                    this.Close();
                    return;
                }

                if (drawObj is DrawDecorativeFrame)
                {
                    this.Close();
                    return;
                }

                float x = drawObj.Bounds.X;
                float y = drawObj.Bounds.Y;
                float width = drawObj.Bounds.Width;
                float height = drawObj.Bounds.Height;

                int numRowX = Math.Max(1, (int)this.numRows.Value);
                int numColX = Math.Max(1, (int)this.numColumns.Value);

                for (int i = 0; i < numRowX; i++)
                {
                    for (int j = 0; j < numColX; j++)
                    {
                        // Cell (0,0) is the original object, so a 2 by 3 grid adds five copies.
                        if (i == 0 && j == 0)
                        {
                            continue;
                        }

                        DrawObject newDrawObj = drawObj.Clone();
                        // For example, with bounds (10,10,50,30), cell (1,2) lands at x = 10 +
                        // 2*50 + 2*20 = 150 and y = 10 + 30 + 20 = 60.
                        newDrawObj.Bounds = new RectangleF(x + j * width + j * 20f, y + i * height + i * 20f, width, height);

                        newDrawObj.Selected = true;
                        // Text clones rebuild their character attributes before being added.
                        if (newDrawObj is DrawText)
                            ((DrawText)newDrawObj).BuildCharacterAttributes(false);
                        

                        DrawArea.AddNewObject(newDrawObj, true, true);
                    }
                }
            }

            DrawArea.Invalidate();

            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblRows = new Label();
            this.numRows = new NumericUpDown();
            this.numColumns = new NumericUpDown();
            this.lblColumns = new Label();
            this.btnOK = new Button();
            this.btnClose = new Button();
            ((ISupportInitialize)(this.numRows)).BeginInit();
            ((ISupportInitialize)(this.numColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRows
            // 
            this.lblRows.AutoSize = true;
            this.lblRows.Font = new Font("宋体", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblRows.Location = new Point(60, 47);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new Size(58, 24);
            this.lblRows.TabIndex = 0;
            this.lblRows.Text = "行数";
            // 
            // numRows
            // 
            this.numRows.Font = new Font("宋体", 15F);
            this.numRows.Location = new Point(144, 46);
            this.numRows.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRows.Name = "numRows";
            this.numRows.Size = new Size(120, 30);
            this.numRows.TabIndex = 7;
            this.numRows.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numColumns
            // 
            this.numColumns.Font = new Font("宋体", 15F);
            this.numColumns.Location = new Point(144, 112);
            this.numColumns.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numColumns.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numColumns.Name = "numColumns";
            this.numColumns.Size = new Size(120, 30);
            this.numColumns.TabIndex = 6;
            this.numColumns.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblColumns
            // 
            this.lblColumns.AutoSize = true;
            this.lblColumns.Font = new Font("宋体", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblColumns.Location = new Point(60, 112);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new Size(58, 24);
            this.lblColumns.TabIndex = 2;
            this.lblColumns.Text = "列数";
            // 
            // btnOK
            // 
            this.btnOK.Font = new Font("宋体", 15F);
            this.btnOK.Location = new Point(62, 187);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 37);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new Font("宋体", 15F);
            this.btnClose.Location = new Point(195, 187);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(86, 37);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmArraySettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(341, 280);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numColumns);
            this.Controls.Add(this.lblColumns);
            this.Controls.Add(this.numRows);
            this.Controls.Add(this.lblRows);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmArraySettings";
            this.Text = "设置阵列";
            ((ISupportInitialize)(this.numRows)).EndInit();
            ((ISupportInitialize)(this.numColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
