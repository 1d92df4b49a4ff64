/*
 * Lists decorative frames and returns the one picked. It holds three ring shapes built here as
 * PathData, plus every concrete SudokuData subclass found by reflection, and keeps them in _frames
 * in the same order as the list items. The selected index drives the three public properties. Each
 * selection change repaints the preview panel, which wraps the chosen frame in a
 * DrawDecorativeFrame sized to the panel. OK or a double click closes the dialog only when an item
 * is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.PathDatas;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Picks a decorative frame: a plain ring outline (PathData) or one of the library's nine-grid frames (SudokuData),
    /// with a preview drawn by DrawDecorativeFrame itself.
    /// </summary>
    public class DecorativeFrameForm : Form
    {
        private ListBox lbFrames;
        private Panel pnlPreview;
        /// <summary>
        /// Parallel to lbFrames.Items: AddShape and the reflection loop each add one entry to both,
        /// so list index i always names _frames[i].
        /// </summary>
        private readonly List<object> _frames = new List<object>();

        /// <summary>
        /// All three return false or null when nothing is selected; SudokuData and PathData are
        /// also null when the selection is the other kind of frame.
        /// </summary>
        public bool IsSudoku { get { return lbFrames.SelectedIndex >= 0 && _frames[lbFrames.SelectedIndex] is SudokuData; } }
        public SudokuData SudokuData { get { return lbFrames.SelectedIndex >= 0 ? _frames[lbFrames.SelectedIndex] as SudokuData : null; } }
        public PathData PathData { get { return lbFrames.SelectedIndex >= 0 ? _frames[lbFrames.SelectedIndex] as PathData : null; } }

        public DecorativeFrameForm()
        {
            SimpleDialog.Setup(this, "装饰边框", 460);
            lbFrames = new ListBox { Location = new Point(15, 15), Size = new Size(170, 240) };
            pnlPreview = new Panel { Location = new Point(200, 15), Size = new Size(245, 240), BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(lbFrames);
            Controls.Add(pnlPreview);
            ClientSize = new Size(ClientSize.Width, 310);
            AddShape("矩形", p => p.AddRectangle(new Rectangle(0, 0, 100, 100)));
            AddShape("椭圆", p => p.AddEllipse(0, 0, 100, 100));
            AddShape("菱形", p => p.AddPolygon(new[] { new Point(50, 0), new Point(100, 50), new Point(50, 100), new Point(0, 50) }));
            // Finds every non-abstract subclass of SudokuData in that class's assembly and sorts
            // them by type name, so the list order stays the same between runs; Activator needs
            // each of them to have a public parameterless constructor.
            foreach (Type t in typeof(SudokuData).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(SudokuData)) && !t.IsAbstract).OrderBy(t => t.Name))
            {
                _frames.Add(Activator.CreateInstance(t));
                // The shown name replaces "SudokuData" inside the type name with the translated
                // word and a space, so a type named XSudokuData is listed as X followed by that
                // word.
                lbFrames.Items.Add(t.Name.Replace("SudokuData", MultiLanguage.GetContorlText("边框") + " "));
            }
            lbFrames.SelectedIndexChanged += (s, e) => pnlPreview.Invalidate();
            lbFrames.DoubleClick += (s, e) => { if (lbFrames.SelectedIndex >= 0) DialogResult = DialogResult.OK; };
            pnlPreview.Paint += PnlPreview_Paint;
            // Setting index 0 fires SelectedIndexChanged, so the first preview is drawn without a
            // click.
            if (lbFrames.Items.Count > 0) lbFrames.SelectedIndex = 0;
            // An OK click with no selection resets DialogResult to None, which keeps the dialog
            // open.
            SimpleDialog.OkCancel(this).Click += (s, e) => { if (lbFrames.SelectedIndex < 0) DialogResult = DialogResult.None; };
        }

        private void AddShape(string name, Action<GraphicsPath> build)
        {
            // A ring: the shape and a copy shrunk to 92% about its centre; the alternate fill leaves the inside open.
            using (GraphicsPath path = new GraphicsPath())
            using (GraphicsPath inner = new GraphicsPath())
            using (Matrix m = new Matrix())
            {
                build(path);
                build(inner);
                // Matrix calls prepend by default, so the scale applies first and the shift
                // second: (0,0) goes to (4,4) and (100,100) to 92+4 = (96,96). The inner copy is
                // therefore centred in the 100×100 shape.
                m.Translate(4, 4);
                m.Scale(0.92f, 0.92f);
                inner.Transform(m);
                path.AddPath(inner, false);
                // PathData returns arrays of points and types that outlive the path being disposed
                // here.
                _frames.Add(path.PathData);
            }
            lbFrames.Items.Add(MultiLanguage.GetContorlText(name));
        }

        private void PnlPreview_Paint(object sender, PaintEventArgs e)
        {
            if (lbFrames.SelectedIndex < 0) return;
            try
            {
                DrawDecorativeFrame frame;
                if (IsSudoku)
                {
                    frame = new DrawDecorativeFrame { IsSudokuMode = true, SudokuPathDatas = SudokuData.SudokuPathDatas, SudokuGap = SudokuData.Gap, SudokuType = SudokuData.GetType().Name };
                    frame.FillFormat.LineWeight = 4;
                }
                else
                {
                    frame = new DrawDecorativeFrame(PathData);
                }
                // Leaves a 20-pixel margin inside the panel on every side.
                frame.ChangeBounds(new RectangleF(20, 20, pnlPreview.ClientSize.Width - 40, pnlPreview.ClientSize.Height - 40));
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                frame.Draw(e.Graphics);
            }
            catch (Exception)
            {
                // A frame that cannot be drawn here simply shows no preview.
            }
        }
    }
}
