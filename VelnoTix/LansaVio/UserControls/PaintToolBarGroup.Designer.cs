namespace VelnoTix.LansaVio.UserControls
{
    using Vellevia.Forms.LansaVioUI;
    using LibCore = Vellevia.LibCore;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class PaintToolBarGroup : DrawAreaControlsBase
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 主窗体对象
        /// </summary>
        QuavitixMainFrom mainFrom = null;
        /// <summary>
        /// 菜单的 Panel
        /// </summary>
        private Panel panel;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PaintToolBarGroup()
        {
            // 设计工具支持所必需的

            InitializeComponent();
            mainFrom = QuavitixMainFrom.Instance;
            string lb;
            Vellevia.LibCore.Lansavio.MultiLanguage.LoadControlLanguage(this, Vellevia.LibCore.Lansavio.MultiLanguage.DefaultLanguage, out lb);
        }

        #region 顶部工具栏的事件 

        /// <summary>
        /// 鼠标移进事件
        /// 高亮显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnText_MouseEffected(object sender, EventArgs e)
        {

            // 获取当前鼠标事件归属的控件
            BtnImageTxt btntxt = sender as BtnImageTxt;
            btntxt.BtnForeColor = System.Drawing.Color.Black;
            //文本
            if ("btnText".Equals(btntxt.Name))
            {
                btntxt.Image = VelnoTix.Properties.Resources.ktCommonText;
            }
            //表格
            else if ("btnTable".Equals(btntxt.Name))
            {
                btntxt.Image = VelnoTix.Properties.Resources.ktCommonTable;
            }
            //二维码
            else if ("btnQRCode".Equals(btntxt.Name))
            {
                btntxt.Image = VelnoTix.Properties.Resources.ktCommonQRCode;
            }
            //条形码
            else if ("btnBarCode".Equals(btntxt.Name))
            {
                btntxt.Image = VelnoTix.Properties.Resources.ktCommonBarCode;
            }
            //日期
            else if ("btnDate".Equals(btntxt.Name))
            {
                btntxt.Image = VelnoTix.Properties.Resources.ktCommonDate;
            }
            //序号
            else if ("btnNumber".Equals(btntxt.Name))
            {
                btntxt.Image = VelnoTix.Properties.Resources.ktCommonNum;
            }
            //形状
            else if ("btnShare".Equals(btntxt.Name))
            {
                btntxt.Image = VelnoTix.Properties.Resources.ktCommonShare;
            }

        }

        /// <summary>
        /// 鼠标移开事件
        /// 取消高亮显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnText_MouseEffecting(object sender, EventArgs e)
        {

            // 获取当前鼠标事件归属的控件
            BtnImageTxt btntxt = sender as BtnImageTxt;
            btntxt.BtnForeColor = System.Drawing.Color.FromArgb(8, 102, 222);
            //文本
            if ("btnText".Equals(btntxt.Name))
            {
                btntxt.Image = VelnoTix.Properties.Resources.ktDrawText;
            }
            //表格
            else if ("btnTable".Equals(btntxt.Name))
            {
                btntxt.Image = VelnoTix.Properties.Resources.ktDrawTable;
            }
            //二维码
            else if ("btnQRCode".Equals(btntxt.Name))
            {
                btntxt.Image = VelnoTix.Properties.Resources.ktDrawQRCode;
            }
            //条形码
            else if ("btnBarCode".Equals(btntxt.Name))
            {
                btntxt.Image = VelnoTix.Properties.Resources.ktDrawBarcode;
            }
            //日期
            else if ("btnDate".Equals(btntxt.Name))
            {
                btntxt.Image = VelnoTix.Properties.Resources.ktDrawDate;
            }
            //序号
            else if ("btnNumber".Equals(btntxt.Name))
            {
                btntxt.Image = VelnoTix.Properties.Resources.ktDrawNumber;
            }
            //形状
            else if ("btnShare".Equals(btntxt.Name))
            {
                btntxt.Image = VelnoTix.Properties.Resources.ktDrawShare;
            }
        }

        /// <summary>
        /// 伸缩按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRetract_BtnClick(object sender, EventArgs e)
        {
            // 收缩
            mainFrom.paintToolBarGroup.Visible = false;
            mainFrom.panelMenu.Visible = false;

            mainFrom.ClearCommonBtnStyle();
        }

        /// <summary>
        /// 顶部工具栏文本工具的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnText_BtnClick(object sender, EventArgs e)
        {
            if (mainFrom.isShowObject)
            {
                SetControlVisble();

                mainFrom.PaintToolBarGroupText.Visible = true;

                mainFrom.PaintToolBarGroupText.textBox.Enabled = false;
                mainFrom.PaintToolBarGroupText.textBox.TextChanged -= mainFrom.PaintToolBarGroupText.TextBox_TextChanged;
                mainFrom.PaintToolBarGroupText.textBox.Text = "";
                mainFrom.PaintToolBarGroupText.textBox.TextChanged += mainFrom.PaintToolBarGroupText.TextBox_TextChanged;


                mainFrom.PaintToolBarGroupText.Size = new System.Drawing.Size(mainFrom.PaintToolBarGroupText.Width, mainFrom.panelRight.Height);
                mainFrom.panelRight.Visible = true;
            }
            if (DrawArea == null) return;
            DrawArea.ActiveTool = DrawArea.ToolText;
        }

        /// <summary>
        /// 顶部工具栏表格工具的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTabel_BtnClick(object sender, EventArgs e)
        {
            if (mainFrom.isShowObject)
            {
                SetControlVisble();
                mainFrom.PaintToolBarGroupTable.Visible = true;

                mainFrom.PaintToolBarGroupTable.Size = new System.Drawing.Size(mainFrom.PaintToolBarGroupTable.Width, mainFrom.panelRight.Height);
                mainFrom.panelRight.Visible = true;
            }
            if (DrawArea == null) return;
            Vellevia.LibCore.DrawObjects.DrawTable drawTable = new Vellevia.LibCore.DrawObjects.DrawTable(3, 2, false);
            drawTable.DrawTextVisible = false;
            Rectangle rectaglePaper = DrawArea.PaperAvailableBounds;
            rectaglePaper.Inflate(-1, -1);
            drawTable.PaperAvailableBounds = rectaglePaper;
            drawTable.ChangeBounds(new Rectangle(rectaglePaper.Location.X + (int)drawTable.PenWidth, rectaglePaper.Location.Y + (int)drawTable.PenWidth, rectaglePaper.Width - (int)drawTable.PenWidth, rectaglePaper.Height - (int)drawTable.PenWidth));
            drawTable.BuildCells();
            DrawArea.AddNewObject(drawTable);
            DrawArea.Invalidate();
        }

        /// <summary>
        /// 顶部工具栏二维码工具的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQRCode_BtnClick(object sender, EventArgs e)
        {
            if (mainFrom.isShowObject)
            {
                SetControlVisble();
                mainFrom.PaintToolBarGroupQRCode.Visible = true;

                mainFrom.PaintToolBarGroupQRCode.Size = new System.Drawing.Size(mainFrom.PaintToolBarGroupQRCode.Width, mainFrom.panelRight.Height);
                mainFrom.panelRight.Visible = true;
            }
            if (DrawArea == null) return;
            Vellevia.LibCore.DrawObjects.DrawBarCode drawtext = new Vellevia.LibCore.DrawObjects.DrawBarCode();
            drawtext.Content = "123456789";
            drawtext.BarcodeFormat = ZXing.BarcodeFormat.QR_CODE;
            drawtext.InitBarCode(ZXing.BarcodeFormat.QR_CODE);
            drawtext.RotationAngle = Vellevia.LibCore.DrawObjects.RotationAngle.Angle_0;
            RectangleF rectaglePaper = DrawArea.PaperAvailableBounds;
            rectaglePaper.Width = 200;
            rectaglePaper.Height = 200;
            drawtext.PaperAvailableBounds = DrawArea.PaperAvailableBounds;
            drawtext.ChangeBounds(rectaglePaper);
            DrawArea.AddNewObject(drawtext);
            DrawArea.Invalidate();
            Show();
        }

        /// <summary>
        /// 顶部工具栏条形码工具的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBarCode_BtnClick(object sender, EventArgs e)
        {
            if (mainFrom.isShowObject)
            {
                SetControlVisble();
                mainFrom.PaintToolBarGroupBarCode.Visible = true;

                mainFrom.PaintToolBarGroupBarCode.Size = new System.Drawing.Size(mainFrom.PaintToolBarGroupBarCode.Width, mainFrom.panelRight.Height);
                mainFrom.panelRight.Visible = true;
            }
            if (DrawArea == null) return;
            Vellevia.LibCore.DrawObjects.DrawBarCode drawBarCode = new Vellevia.LibCore.DrawObjects.DrawBarCode();
            drawBarCode.BarcodeFormat = ZXing.BarcodeFormat.UPC_A;
            drawBarCode.RotationAngle = Vellevia.LibCore.DrawObjects.RotationAngle.Angle_0;
            drawBarCode.Content = "12345678900";
            drawBarCode.PaperAvailableBounds = DrawArea.PageBackground.PaperAvailableBounds;
            DrawArea.AddNewObject(drawBarCode);
            DrawArea.Invalidate();
            Show();



        }

        /// <summary>
        /// 顶部工具栏日期工具的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDate_BtnClick(object sender, EventArgs e)
        {
            if (mainFrom.isShowObject)
            {
                SetControlVisble();
                mainFrom.PaintToolBarGroupDate.Visible = true;

                mainFrom.PaintToolBarGroupDate.Size = new System.Drawing.Size(mainFrom.PaintToolBarGroupDate.Width, mainFrom.panelRight.Height);
                mainFrom.panelRight.Visible = true;
            }
            if (DrawArea == null) return;
            var drawDate = new Vellevia.LibCore.DrawObjects.DrawDatetime()
            {
                Bounds = new RectangleF(new PointF(DrawArea.PaperAvailableBounds.X, DrawArea.PaperAvailableBounds.Y), new Size(DrawArea.PaperAvailableBounds.Width, DrawArea.PaperAvailableBounds.Height)),
                PaperAvailableBounds = DrawArea.PaperAvailableBounds,
                FontFormat = DrawArea.DefaultFontFormat.Clone()
            };
            drawDate.FontFormat.HorizontalAlignment = LibCore.HorizontalAlignment.Center;
            drawDate.FontFormat.VerticalAlignment = LibCore.VerticalAlignment.Middle;
            drawDate.FillFormat.LineStyle = Vellevia.LibCore.LineStyle.None;
            drawDate.FitBounds = false;
            drawDate.FitFontSize = true;
            drawDate.Datetime = DateTime.Now;
            drawDate.SplitChar = "";
            drawDate.DateFormat = "yyyy-MM-dd";
            drawDate.TimeFormat = "无";
            drawDate.UseSystemTime = false;
            drawDate.TimeOffsetUnit = Vellevia.LibCore.DrawObjects.TimeOffsetUnit.Day;
            drawDate.TimeOffsetCycle = 0;
            DrawArea.AddNewObject(drawDate);
            DrawArea.Invalidate();
        }

        /// <summary>
        /// 顶部工具栏序号工具的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNumber_BtnClick(object sender, EventArgs e)
        {
            if (mainFrom.isShowObject)
            {
                SetControlVisble();
                mainFrom.PaintToolBarGroupSerialNum.Visible = true;

                mainFrom.PaintToolBarGroupSerialNum.Size = new System.Drawing.Size(mainFrom.PaintToolBarGroupSerialNum.Width, mainFrom.panelRight.Height);
                mainFrom.panelRight.Visible = true;
            }

            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.VerifyDrawAreaSymbol())
            {
                Form parentForm = this.FindForm();
                Vellevia.Forms.LansaVioUI.Forms.FrmTips.ShowTips(parentForm, Vellevia.LibCore.Lansavio.MultiLanguage.GetContorlText("已经存在序号，请不要重复添加。"), 2000, false,
                       System.Drawing.ContentAlignment.TopCenter, null, Vellevia.Forms.LansaVioUI.Forms.TipsSizeMode.AutoSize, new System.Drawing.Size(300, 50));

            }
            else if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.VerifyDrawAreaBarCode())
            {
                Form parentForm = this.FindForm();
                Vellevia.Forms.LansaVioUI.Forms.FrmTips.ShowTips(parentForm, Vellevia.LibCore.Lansavio.MultiLanguage.GetContorlText("已经存在条码序号，不可添加序号。"), 2000, false,
                       System.Drawing.ContentAlignment.TopCenter, null, Vellevia.Forms.LansaVioUI.Forms.TipsSizeMode.AutoSize, new System.Drawing.Size(300, 50));
            }

            else if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.VerifyDrawAreaDB())
            {
                Form parentForm = this.FindForm();
                Vellevia.Forms.LansaVioUI.Forms.FrmTips.ShowTips(parentForm, Vellevia.LibCore.Lansavio.MultiLanguage.GetContorlText("已存在数据库对象，不可添加序号。"), 2000, false,
                       System.Drawing.ContentAlignment.TopCenter, null, Vellevia.Forms.LansaVioUI.Forms.TipsSizeMode.AutoSize, new System.Drawing.Size(300, 50));
            }
            else
            {
                if (DrawArea == null) return;
                // 实例化序号对象
                Vellevia.LibCore.DrawObjects.DrawSerialNumber drawText;
                if (DrawArea != null)
                {
                    drawText = new Vellevia.LibCore.DrawObjects.DrawSerialNumber(DrawArea.PaperAvailableBounds.Location, DrawArea.PaperAvailableBounds.Size);
                }
                else
                {
                    drawText = new Vellevia.LibCore.DrawObjects.DrawSerialNumber();
                }
                drawText.FontFormat = DrawArea.DefaultFontFormat.Clone();
                drawText.FontFormat.HorizontalAlignment = LibCore.HorizontalAlignment.Center;
                drawText.FontFormat.VerticalAlignment = LibCore.VerticalAlignment.Middle;
                drawText.FitBounds = false;
                drawText.FitFontSize = true;
                drawText.FillFormat.LineStyle = Vellevia.LibCore.LineStyle.None;

                drawText.PrefixContent = "";
                drawText.SuffixContent = "";
                drawText.StartValue = "1";
                drawText.EndValue = "10";
                drawText.Interval = 1;
                drawText.SNStyle = Vellevia.LibCore.DrawObjects.SNStyle.Arabic;
                drawText.FillFormat.LineStyle = Vellevia.LibCore.LineStyle.None;
                drawText.PaperAvailableBounds = DrawArea.PaperAvailableBounds;
                drawText.RatioResize = true;
                drawText.BuildText();
                DrawArea.AddNewObject(drawText);
                DrawArea.Invalidate();

                //模板创建时，默认从第一个开始启动，页数增加直接显示（无需切代码的页数文件）
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.pageIndex = 0;
                //判断编辑表格上是否添加了序号，若有序号，则传数据到新建表格中，显示序号字符
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.pvNumberListImage();
            }
        }

        /// <summary>
        /// 顶部工具栏形状工具的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShare_BtnClick(object sender, EventArgs e)
        {
            if (DrawArea == null) return;
            Vellevia.LibCore.DrawObjects.DrawRectangle drawRectangle = new Vellevia.LibCore.DrawObjects.DrawRectangle(0, 0, 200, 150,
              DrawArea.LineColor, DrawArea.FillColor, DrawArea.DrawFilled, DrawArea.LineWidth);
            drawRectangle.ColorFormat = new Vellevia.LibCore.DrawObjects.ColorFormat();
            drawRectangle.FillFormat = new Vellevia.LibCore.DrawObjects.FillFormat();
            _drawArea.DefaultColorFormat = drawRectangle.ColorFormat;
            _drawArea.DefaultFillFormat = drawRectangle.FillFormat;
            drawRectangle.InDrawing = false;
            drawRectangle.PaperAvailableBounds = DrawArea.PaperAvailableBounds;
            DrawArea.AddNewObject(drawRectangle);
            DrawArea.Invalidate();
            DrawArea.Show();


            if (mainFrom.isShowObject)
            {
                SetControlVisble();
                mainFrom.PaintToolBarGroupShare.ChangeObjectContainer(_drawArea);
                mainFrom.PaintToolBarGroupShare.Visible = true;

                mainFrom.PaintToolBarGroupShare.Size = new System.Drawing.Size(mainFrom.PaintToolBarGroupShare.Width, mainFrom.panelRight.Height);
                mainFrom.panelRight.Visible = true;
            }
        }

        #endregion

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PaintToolBarGroup_Load(object sender, EventArgs e)
        {
            btnText.MouseEffecting += BtnText_MouseEffecting;
            btnText.MouseEffected += BtnText_MouseEffected;
            btnTable.MouseEffecting += BtnText_MouseEffecting;
            btnTable.MouseEffected += BtnText_MouseEffected;
            btnQRCode.MouseEffecting += BtnText_MouseEffecting;
            btnQRCode.MouseEffected += BtnText_MouseEffected;
            btnBarCode.MouseEffecting += BtnText_MouseEffecting;
            btnBarCode.MouseEffected += BtnText_MouseEffected;
            btnDate.MouseEffecting += BtnText_MouseEffecting;
            btnDate.MouseEffected += BtnText_MouseEffected;
            btnNumber.MouseEffecting += BtnText_MouseEffecting;
            btnNumber.MouseEffected += BtnText_MouseEffected;
            btnShare.MouseEffecting += BtnText_MouseEffecting;
            btnShare.MouseEffected += BtnText_MouseEffected;
        }

        /// <summary>
        /// 重绘窗体区域
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);

            //移动时如果限制窗体范围，这里需要为空
            panel.Region = null;

            //这里的this指的是修改空间区域的对象所传入的控件
            Vellevia.Forms.LansaVioUI.Round.RoundOK.SetWindowR(panel);

        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.btnShare = new Vellevia.Forms.LansaVioUI.BtnImageTxt();
            this.btnDate = new Vellevia.Forms.LansaVioUI.BtnImageTxt();
            this.btnNumber = new Vellevia.Forms.LansaVioUI.BtnImageTxt();
            this.btnQRCode = new Vellevia.Forms.LansaVioUI.BtnImageTxt();
            this.btnBarCode = new Vellevia.Forms.LansaVioUI.BtnImageTxt();
            this.btnText = new Vellevia.Forms.LansaVioUI.BtnImageTxt();
            this.btnTable = new Vellevia.Forms.LansaVioUI.BtnImageTxt();
            this.btnImg1 = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnRetract = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel.Controls.Add(this.btnShare);
            this.panel.Controls.Add(this.btnDate);
            this.panel.Controls.Add(this.btnNumber);
            this.panel.Controls.Add(this.btnQRCode);
            this.panel.Controls.Add(this.btnBarCode);
            this.panel.Controls.Add(this.btnText);
            this.panel.Controls.Add(this.btnTable);
            this.panel.Location = new System.Drawing.Point(11, 4);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(168, 333);
            this.panel.TabIndex = 0;
            // 
            // btnShare
            // 
            this.btnShare.BackColor = System.Drawing.Color.Transparent;
            this.btnShare.BtnForeColor = System.Drawing.Color.Black;
            this.btnShare.btnText = "形状";
            this.btnShare.Image = global::VelnoTix.Properties.Resources.ktCommonShare;
            this.btnShare.Location = new System.Drawing.Point(18, 249);
            this.btnShare.Name = "btnShare";
            this.btnShare.Size = new System.Drawing.Size(53, 71);
            this.btnShare.TabIndex = 17;
            this.btnShare.BtnClick += new System.EventHandler(this.btnShare_BtnClick);
            // 
            // btnDate
            // 
            this.btnDate.BackColor = System.Drawing.Color.Transparent;
            this.btnDate.BtnForeColor = System.Drawing.Color.Black;
            this.btnDate.btnText = "日期";
            this.btnDate.Image = global::VelnoTix.Properties.Resources.ktCommonDate;
            this.btnDate.Location = new System.Drawing.Point(18, 172);
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size(53, 71);
            this.btnDate.TabIndex = 15;
            this.btnDate.BtnClick += new System.EventHandler(this.btnDate_BtnClick);
            // 
            // btnNumber
            // 
            this.btnNumber.BackColor = System.Drawing.Color.Transparent;
            this.btnNumber.BtnForeColor = System.Drawing.Color.Black;
            this.btnNumber.btnText = "序号";
            this.btnNumber.Image = global::VelnoTix.Properties.Resources.ktCommonNum;
            this.btnNumber.Location = new System.Drawing.Point(95, 172);
            this.btnNumber.Name = "btnNumber";
            this.btnNumber.Size = new System.Drawing.Size(53, 71);
            this.btnNumber.TabIndex = 14;
            this.btnNumber.BtnClick += new System.EventHandler(this.btnNumber_BtnClick);
            // 
            // btnQRCode
            // 
            this.btnQRCode.BackColor = System.Drawing.Color.Transparent;
            this.btnQRCode.BtnForeColor = System.Drawing.Color.Black;
            this.btnQRCode.btnText = "二维码";
            this.btnQRCode.Image = global::VelnoTix.Properties.Resources.ktCommonQRCode;
            this.btnQRCode.Location = new System.Drawing.Point(18, 95);
            this.btnQRCode.Name = "btnQRCode";
            this.btnQRCode.Size = new System.Drawing.Size(53, 71);
            this.btnQRCode.TabIndex = 13;
            this.btnQRCode.BtnClick += new System.EventHandler(this.btnQRCode_BtnClick);
            // 
            // btnBarCode
            // 
            this.btnBarCode.BackColor = System.Drawing.Color.Transparent;
            this.btnBarCode.BtnForeColor = System.Drawing.Color.Black;
            this.btnBarCode.btnText = "条形码";
            this.btnBarCode.Image = global::VelnoTix.Properties.Resources.ktCommonBarCode;
            this.btnBarCode.Location = new System.Drawing.Point(95, 95);
            this.btnBarCode.Name = "btnBarCode";
            this.btnBarCode.Size = new System.Drawing.Size(53, 71);
            this.btnBarCode.TabIndex = 12;
            this.btnBarCode.BtnClick += new System.EventHandler(this.btnBarCode_BtnClick);
            // 
            // btnText
            // 
            this.btnText.BackColor = System.Drawing.Color.Transparent;
            this.btnText.BtnForeColor = System.Drawing.Color.Black;
            this.btnText.btnText = "文本";
            this.btnText.Image = global::VelnoTix.Properties.Resources.ktCommonText;
            this.btnText.Location = new System.Drawing.Point(18, 18);
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(53, 71);
            this.btnText.TabIndex = 11;
            this.btnText.BtnClick += new System.EventHandler(this.btnText_BtnClick);
            // 
            // btnTable
            // 
            this.btnTable.BackColor = System.Drawing.Color.Transparent;
            this.btnTable.BtnForeColor = System.Drawing.Color.Black;
            this.btnTable.btnText = "表格";
            this.btnTable.Image = global::VelnoTix.Properties.Resources.ktCommonTable;
            this.btnTable.Location = new System.Drawing.Point(95, 18);
            this.btnTable.Name = "btnTable";
            this.btnTable.Size = new System.Drawing.Size(53, 71);
            this.btnTable.TabIndex = 10;
            this.btnTable.BtnClick += new System.EventHandler(this.btnTabel_BtnClick);
            // 
            // btnImg1
            // 
            this.btnImg1.BackColor = System.Drawing.Color.Transparent;
            this.btnImg1.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImg1.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnImg1.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnImg1.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnImg1.BtnText = "";
            this.btnImg1.ConerRadius = 10;
            this.btnImg1.EnabledMouseEffect = false;
            this.btnImg1.FillColor = System.Drawing.Color.Transparent;
            this.btnImg1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnImg1.Image = global::VelnoTix.Properties.Resources.ktCommonShow;
            this.btnImg1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImg1.ImageFontIcons = null;
            this.btnImg1.IsChecked = false;
            this.btnImg1.IsRadius = false;
            this.btnImg1.IsShowRect = false;
            this.btnImg1.IsShowTips = false;
            this.btnImg1.LineShow = false;
            this.btnImg1.Location = new System.Drawing.Point(1, 16);
            this.btnImg1.Name = "btnImg1";
            this.btnImg1.RectColor = System.Drawing.Color.White;
            this.btnImg1.RectWidth = 1;
            this.btnImg1.Size = new System.Drawing.Size(10, 32);
            this.btnImg1.TabIndex = 7;
            this.btnImg1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImg1.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnImg1.TipsText = "";
            // 
            // btnRetract
            // 
            this.btnRetract.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnRetract.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnRetract.BtnText = "";
            this.btnRetract.ConerRadius = 10;
            this.btnRetract.EnabledMouseEffect = false;
            this.btnRetract.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnRetract.Image = global::VelnoTix.Properties.Resources.ktShouqi;
            this.btnRetract.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.ImageFontIcons = null;
            this.btnRetract.IsChecked = false;
            this.btnRetract.IsRadius = true;
            this.btnRetract.IsShowRect = false;
            this.btnRetract.IsShowTips = false;
            this.btnRetract.LineShow = false;
            this.btnRetract.Location = new System.Drawing.Point(176, 149);
            this.btnRetract.Name = "btnRetract";
            this.btnRetract.RectColor = System.Drawing.Color.White;
            this.btnRetract.RectWidth = 1;
            this.btnRetract.Size = new System.Drawing.Size(35, 32);
            this.btnRetract.TabIndex = 2;
            this.btnRetract.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnRetract.TipsText = "";
            this.btnRetract.BtnClick += new System.EventHandler(this.btnRetract_BtnClick);
            // 
            // PaintToolBarGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnImg1);
            this.Controls.Add(this.btnRetract);
            this.Controls.Add(this.panel);
            this.Name = "PaintToolBarGroup";
            this.Size = new System.Drawing.Size(210, 352);
            this.Load += new System.EventHandler(this.PaintToolBarGroup_Load);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private BtnImg btnRetract;
        private BtnImg btnImg1;
        private BtnImageTxt btnTable;
        private BtnImageTxt btnText;
        private BtnImageTxt btnShare;
        private BtnImageTxt btnDate;
        private BtnImageTxt btnNumber;
        private BtnImageTxt btnQRCode;
        private BtnImageTxt btnBarCode;
        #endregion
    }
}
