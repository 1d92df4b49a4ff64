using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Inserts a Word / Excel / PowerPoint file as an OLE object. Stand-in without an Office host: the object's picture
    /// (Metafile) is a frame showing the file type and name; the file itself is kept (FileStream) for the object.
    /// With an existing object the dialog only shows it.
    /// </summary>
    public class OleObjectDialog : Form
    {
        private TextBox tbPath;
        private readonly DrawObject _drawObject;

        public Metafile Metafile { get; private set; }
        public OleFileType FileType { get; private set; } = OleFileType.Unknown;
        public Stream FileStream { get; private set; }

        public OleObjectDialog() : this(null)
        {
        }

        public OleObjectDialog(DrawObject drawObject)
        {
            _drawObject = drawObject;
            SimpleDialog.Setup(this, "插入对象", 420);
            tbPath = SimpleDialog.Row(this, "文件", new TextBox { ReadOnly = true, Width = 200 });
            tbPath.Width = 210;
            Button browse = new Button { Text = "浏览...", Location = new Point(tbPath.Right + 5, tbPath.Top - 1), Width = 70, Enabled = drawObject == null };
            browse.Click += Browse_Click;
            Controls.Add(browse);
            if (drawObject != null) tbPath.Text = drawObject.Title;
            SimpleDialog.OkCancel(this).Click += Ok_Click;
        }

        private void Browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Office(*.doc;*.docx;*.xls;*.xlsx;*.et;*.ppt;*.pptx)|*.doc;*.docx;*.xls;*.xlsx;*.et;*.ppt;*.pptx";
                if (dlg.ShowDialog(this) == DialogResult.OK) tbPath.Text = dlg.FileName;
            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            if (_drawObject != null) return;
            string path = tbPath.Text;
            switch (Path.GetExtension(path).ToLower())
            {
                case ".doc": case ".docx": FileType = OleFileType.Word; break;
                case ".xls": case ".xlsx": case ".et": FileType = OleFileType.Excel; break;
                case ".ppt": case ".pptx": FileType = OleFileType.PowerPoint; break;
                default: FileType = OleFileType.Unknown; break;
            }
            if (FileType == OleFileType.Unknown || !File.Exists(path))
            {
                DialogResult = DialogResult.None;
                return;
            }
            try
            {
                FileStream = new MemoryStream(File.ReadAllBytes(path));
                Metafile = DrawPicture(FileType + "\r\n" + Path.GetFileName(path));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
            }
        }

        private static Metafile DrawPicture(string text)
        {
            RectangleF frame = new RectangleF(0, 0, 300, 120);
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics refG = Graphics.FromImage(bmp))
            {
                IntPtr hdc = refG.GetHdc();
                Metafile mf;
                try
                {
                    mf = new Metafile(new MemoryStream(), hdc, frame, MetafileFrameUnit.Pixel, EmfType.EmfPlusDual);
                }
                finally
                {
                    refG.ReleaseHdc(hdc);
                }
                using (Graphics g = Graphics.FromImage(mf))
                using (Font font = new Font(FontFamily.GenericSansSerif, 14f, GraphicsUnit.Pixel))
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    g.FillRectangle(Brushes.White, frame);
                    g.DrawRectangle(Pens.Black, 0, 0, frame.Width - 1, frame.Height - 1);
                    g.DrawString(text, font, Brushes.Black, frame, sf);
                }
                return mf;
            }
        }
    }
}
