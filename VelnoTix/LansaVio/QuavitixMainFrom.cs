// QuavitixMainFrom: the LansaVio editor window, written from its callers (no source file held it).
// It hosts one LansaVio PaintDocument, the top bar MainFromMinTop, the left menus (import, material,
// tools) in panelMenu and the property panels in panelRight, and keeps the state the LansaVio screens share.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using VelnoTix.LansaVio.UserControls;

namespace VelnoTix.LansaVio
{
    /// <summary>
    /// Editor window whose fields the other LansaVio screens read and change directly through
    /// Instance. The whole layout is built in code.
    /// </summary>
    public class QuavitixMainFrom : Form
    {
        /// <summary>
        /// Handler type for WatcherUSB; it takes no arguments, so handlers must query the device
        /// state themselves.
        /// </summary>
        public delegate void WatcherUSBDEVICE();
        /// <summary>Raised on the UI thread when a device is plugged in or removed.</summary>
        public event WatcherUSBDEVICE WatcherUSB;

        /// <summary>
        /// Holds whichever window was constructed last, so building a second window replaces the
        /// first here.
        /// </summary>
        public static QuavitixMainFrom Instance { get; private set; }

        /// <summary>
        /// _currentPrinter and modelData are read by InitNewDocument, so they must be set before it
        /// is called.
        /// </summary>
        public PrinterSeries _currentPrinter;
        public string DevPath = "";
        public PageModelData modelData;
        public List<PageModelData> allModelData;
        public bool IsRFIDLabel;
        public bool isHorizontal;
        /// <summary>True while the property panel of the selected object is to be shown.</summary>
        public bool isShowObject = true;

        /// <summary>
        /// Created once in InitializeComponent, and every menu and property panel is wired to its
        /// DrawArea.
        /// </summary>
        public PaintDocument CurrentActivatedPaintDocument { get; private set; }

        /// <summary>
        /// Holds the three left menus, and the menu buttons show one at a time.
        /// </summary>
        public Panel panelMenu;
        /// <summary>
        /// The property panels all sit at (0,0) and overlap, so which one shows depends only on
        /// their Visible flags.
        /// </summary>
        public Panel panelRight;
        public Panel ObjectPanel;
        public Button ObjectBtn;
        /// <summary>
        /// Starts disabled. Clicking sets isShowObject to the opposite of the layer panel's
        /// visibility, so OpenImageLayer shows a hidden layer panel and hides a shown one.
        /// </summary>
        public Button btnImg;
        public MainFromMinTop mainFromMinTop;
        public MainCommonImport mainCommonImport;
        public MainCommonSourceMaterial mainCommonSource;
        public PaintToolBarGroup paintToolBarGroup;
        public PaintToolBarGroupText PaintToolBarGroupText;
        public PaintToolBarGroupTable PaintToolBarGroupTable;
        public PaintToolBarGroupShare PaintToolBarGroupShare;
        public PaintToolBarGroupSerialNum PaintToolBarGroupSerialNum;
        public PaintToolBarGroupQRCode PaintToolBarGroupQRCode;
        public PaintToolBarGroupLayer PaintToolBarGroupLayer;
        public PaintToolBarGroupExcel PaintToolBarGroupExcel;
        public PaintToolBarGroupDate PaintToolBarGroupDate;
        public PaintToolBarGroupBarCode PaintToolBarGroupBarCode;

        private Panel panelLeft;
        private Panel panelDocument;
        private Button btnMenuImport;
        private Button btnMenuSource;
        private Button btnMenuTools;
        /// <summary>
        /// Read in OnLoad, after the window exists.
        /// </summary>
        private readonly string _openFileName;

        /// <param name="fileName">A project file to open at start, or "" for a new label chosen later.</param>
        public QuavitixMainFrom(string fileName)
        {
            // The bars read Instance in their constructors, so it is set before they are built.
            Instance = this;
            _openFileName = fileName;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Text = "LansaVio";
            Name = "QuavitixMainFrom";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(1280, 800);
            BackColor = Color.FromArgb(240, 240, 240);

            CurrentActivatedPaintDocument = new PaintDocument { Dock = DockStyle.Fill };
            panelDocument = new Panel { Dock = DockStyle.Fill };
            panelDocument.Controls.Add(CurrentActivatedPaintDocument);

            panelRight = new Panel { Dock = DockStyle.Right, Width = 299, Visible = false, BackColor = Color.White };
            PaintToolBarGroupText = new PaintToolBarGroupText();
            PaintToolBarGroupTable = new PaintToolBarGroupTable();
            PaintToolBarGroupShare = new PaintToolBarGroupShare();
            PaintToolBarGroupSerialNum = new PaintToolBarGroupSerialNum();
            PaintToolBarGroupQRCode = new PaintToolBarGroupQRCode();
            PaintToolBarGroupLayer = new PaintToolBarGroupLayer();
            PaintToolBarGroupExcel = new PaintToolBarGroupExcel();
            PaintToolBarGroupDate = new PaintToolBarGroupDate();
            PaintToolBarGroupBarCode = new PaintToolBarGroupBarCode();
            foreach (Control c in new Control[] { PaintToolBarGroupText, PaintToolBarGroupTable, PaintToolBarGroupShare,
                PaintToolBarGroupSerialNum, PaintToolBarGroupQRCode, PaintToolBarGroupLayer, PaintToolBarGroupExcel,
                PaintToolBarGroupDate, PaintToolBarGroupBarCode })
            {
                c.Location = new Point(0, 0);
                c.Visible = false;
                panelRight.Controls.Add(c);
            }

            ObjectBtn = new Button { Text = "»", Dock = DockStyle.Top, Height = 60, FlatStyle = FlatStyle.Flat, Visible = false };
            ObjectBtn.Click += ObjectBtn_Click;
            ObjectPanel = new Panel { Dock = DockStyle.Right, Width = 24, Visible = false };
            ObjectPanel.Controls.Add(ObjectBtn);

            mainCommonImport = new MainCommonImport { Dock = DockStyle.Fill, Visible = false };
            mainCommonSource = new MainCommonSourceMaterial { Dock = DockStyle.Fill, Visible = false };
            paintToolBarGroup = new PaintToolBarGroup { Dock = DockStyle.Fill, Visible = false };
            panelMenu = new Panel { Dock = DockStyle.Left, Width = 253, Visible = false, BackColor = Color.White };
            panelMenu.Controls.AddRange(new Control[] { mainCommonImport, mainCommonSource, paintToolBarGroup });

            btnMenuTools = MenuButton("Tools", paintToolBarGroup);
            btnMenuSource = MenuButton("Material", mainCommonSource);
            btnMenuImport = MenuButton("Import", mainCommonImport);
            btnImg = new Button { Text = "Layer", Dock = DockStyle.Bottom, Height = 56, FlatStyle = FlatStyle.Flat, Enabled = false };
            btnImg.Click += (s, e) => { isShowObject = !PaintToolBarGroupLayer.Visible; OpenImageLayer(); };
            panelLeft = new Panel { Dock = DockStyle.Left, Width = 64, BackColor = Color.White };
            panelLeft.Controls.AddRange(new Control[] { btnMenuTools, btnMenuSource, btnMenuImport, btnImg });

            mainFromMinTop = new MainFromMinTop { Dock = DockStyle.Top };

            // Docked controls are laid out from the last added, so the top bar goes in last.
            Controls.Add(panelDocument);
            Controls.Add(panelRight);
            Controls.Add(ObjectPanel);
            Controls.Add(panelMenu);
            Controls.Add(panelLeft);
            Controls.Add(mainFromMinTop);
            ResumeLayout(false);

            // The tool menus and the property panels all work on the canvas of this document.
            var drawArea = CurrentActivatedPaintDocument.DrawArea;
            paintToolBarGroup.DrawArea = drawArea;
            mainCommonImport.DrawArea = drawArea;
            PaintToolBarGroupText.ChangeObjectContainer(drawArea);
            PaintToolBarGroupTable.ChangeObjectContainer(drawArea);
            PaintToolBarGroupShare.ChangeObjectContainer(drawArea);
            PaintToolBarGroupSerialNum.ChangeObjectContainer(drawArea);
            PaintToolBarGroupQRCode.ChangeObjectContainer(drawArea);
            PaintToolBarGroupDate.ChangeObjectContainer(drawArea);
            PaintToolBarGroupBarCode.ChangeObjectContainer(drawArea);
        }

        /// <summary>
        /// Builds a left button that toggles its menu. Clicking the open menu's button closes the
        /// panel, and clicking another button switches to that menu.
        /// </summary>
        private Button MenuButton(string text, Control menu)
        {
            Button btn = new Button { Text = text, Dock = DockStyle.Top, Height = 56, FlatStyle = FlatStyle.Flat };
            btn.Click += (s, e) =>
            {
                // show is false only when this same menu is already showing in a visible panel.
                bool show = !(panelMenu.Visible && menu.Visible);
                // Highlights are cleared and all menus hidden first, so at most one button stays
                // highlighted.
                ClearCommonBtnStyle();
                mainCommonImport.Visible = mainCommonSource.Visible = paintToolBarGroup.Visible = false;
                menu.Visible = show;
                panelMenu.Visible = show;
                if (show)
                    btn.BackColor = Color.FromArgb(226, 226, 226);
            };
            return btn;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A missing file is skipped without a message, and the window opens with an empty
            // document.
            if (!string.IsNullOrEmpty(_openFileName) && File.Exists(_openFileName))
                CurrentActivatedPaintDocument.OpenProjectDevice(_openFileName);
        }

        /// <summary>Starts a new label from modelData for the printer in _currentPrinter.</summary>
        public void InitNewDocument()
        {
            PaintDocument doc = CurrentActivatedPaintDocument;
            // The new project is made from the chosen printer series and modelData, and the canvas
            // uses the same page model.
            doc.ProjectVO = ProjectManager.CreateNewProject(new PrinterSerieVO { PrinterSerie = _currentPrinter }, null, modelData);
            doc.DrawArea.PageModel = modelData;
            doc.CurrentOpenedFileName = string.Empty;
            // The title is set only if the top bar exists; with no modelData its second part is
            // null.
            if (MainFromMinTop.Instance != null)
                MainFromMinTop.Instance.InitTitle(_currentPrinter.ToString(), modelData != null ? modelData.Text : null);
            doc.InitProject();
            doc.InitPagesPreview();
            // Cleared after the setup calls, so a fresh label counts as unchanged.
            doc.ModifyFlag = false;
            doc.DrawArea.Invalidate();
        }

        /// <summary>Makes the property panel of the selected object show again.</summary>
        public void OpenAttribute()
        {
            isShowObject = true;
            ObjectPanel.Visible = true;
            ObjectBtn.Visible = true;
        }

        /// <summary>Shows the layer panel when isShowObject is set, else hides it with panelRight.</summary>
        public void OpenImageLayer()
        {
            if (isShowObject)
            {
                // Every other property panel is hidden first because they all overlap at the same
                // spot.
                foreach (Control c in panelRight.Controls)
                    c.Visible = false;
                // Stretched to the panel's current height, since it is not docked.
                PaintToolBarGroupLayer.Size = new Size(PaintToolBarGroupLayer.Width, panelRight.Height);
                PaintToolBarGroupLayer.Visible = true;
                PaintToolBarGroupLayer.RefreshlistViewObject();
                panelRight.Visible = true;
                ObjectPanel.Visible = true;
            }
            else
            {
                PaintToolBarGroupLayer.Visible = false;
                panelRight.Visible = false;
            }
        }

        /// <summary>Takes the highlight off the left menu buttons.</summary>
        public void ClearCommonBtnStyle()
        {
            foreach (Button btn in new[] { btnMenuImport, btnMenuSource, btnMenuTools })
                btn.BackColor = Color.Transparent;
        }

        public void SetBackColor(Color color)
        {
            BackColor = color;
            panelDocument.BackColor = color;
        }

        private void ObjectBtn_Click(object sender, EventArgs e)
        {
            // Acts as a toggle: a visible panel is hidden and remembered as closed, and a hidden
            // one is reopened and refreshed.
            if (panelRight.Visible)
            {
                isShowObject = false;
                panelRight.Visible = false;
            }
            else
            {
                OpenAttribute();
                // Asks the draw area controls to rebuild the property panel as if the items had
                // changed; nothing happens when no instance exists.
                DrawAreaControlsBase.Instance?.DrawArea_ItemsChanged(this, EventArgs.Empty);
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Windows sends this message for device arrival, removal and other device changes
            // alike, and the check below does not tell them apart.
            const int WM_DEVICECHANGE = 0x0219;
            base.WndProc(ref m);
            if (m.Msg == WM_DEVICECHANGE && WatcherUSB != null)
                BeginInvoke(WatcherUSB);
        }
    }
}
