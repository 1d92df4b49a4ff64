namespace VelnoTix.DrawObjectPropertyForms
{
    partial class CableForm
    {
        
        private System.ComponentModel.IContainer components = null;

        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #region 组件设计器生成的代码

        
        private void InitializeComponent()
        {
            this.tpCable = new System.Windows.Forms.TabPage();
            this.cbbCableStyles = new System.Windows.Forms.ComboBox();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.cableContainer1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnStyleHalf = new Vellevia.Forms.ButtonEx();
            this.btnStyleFull = new Vellevia.Forms.ButtonEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDiameter = new Vellevia.Forms.ButtonEx();
            this.btnPerimeter = new Vellevia.Forms.ButtonEx();
            this.label6 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cbRepeatText = new System.Windows.Forms.CheckBox();
            this.nudCableSize = new System.Windows.Forms.NumericUpDown();
            this.gbCableLayout = new System.Windows.Forms.GroupBox();
            this.btnAABBV = new Vellevia.Forms.ButtonEx();
            this.btnAAAAV = new Vellevia.Forms.ButtonEx();
            this.btnAABB = new Vellevia.Forms.ButtonEx();
            this.btnAAAA = new Vellevia.Forms.ButtonEx();
            this.cableContainer2 = new System.Windows.Forms.Panel();
            this.gbDirection = new System.Windows.Forms.GroupBox();
            this.rbDirectionVertical = new System.Windows.Forms.RadioButton();
            this.rbDirectionHorizontal = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnRatio = new System.Windows.Forms.Button();
            this.nudBlockCount = new System.Windows.Forms.NumericUpDown();
            this.nudBlockWidth = new System.Windows.Forms.NumericUpDown();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnSplitDash = new Vellevia.Forms.ButtonEx();
            this.btnSplitSolid = new Vellevia.Forms.ButtonEx();
            this.btnSplitDot = new Vellevia.Forms.ButtonEx();
            this.btnSplitNone = new Vellevia.Forms.ButtonEx();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tabControlMain.SuspendLayout();
            this.tpFont.SuspendLayout();
            this.tpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            this.tpCable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            this.cableContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCableSize)).BeginInit();
            this.gbCableLayout.SuspendLayout();
            this.cableContainer2.SuspendLayout();
            this.gbDirection.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlockCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlockWidth)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tpCable);
            this.tabControlMain.Size = new System.Drawing.Size(502, 438);
            this.tabControlMain.Controls.SetChildIndex(this.tpColor, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFill, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFont, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpText, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpCable, 0);
            // 
            // tpFont
            // 
            this.tpFont.Size = new System.Drawing.Size(494, 412);
            // 
            // tpFill
            // 
            this.tpFill.Size = new System.Drawing.Size(494, 412);
            // 
            // tpColor
            // 
            this.tpColor.Size = new System.Drawing.Size(494, 412);
            // 
            // tpLocation
            // 
            this.tpLocation.Size = new System.Drawing.Size(494, 412);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(436, 452);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(357, 452);
            // 
            // lbFontSize
            // 
            this.lbFontSize.Size = new System.Drawing.Size(79, 100);
            // 
            // lbFontStyle
            // 
            this.lbFontStyle.Size = new System.Drawing.Size(113, 100);
            // 
            // lbFontFamily
            // 
            this.lbFontFamily.Size = new System.Drawing.Size(201, 100);
            // 
            // cbbStrikethrough
            // 
            UnderlineStyleVO UnderlineStyleVO1 = new UnderlineStyleVO();
            UnderlineStyleVO UnderlineStyleVO2 = new UnderlineStyleVO();
            UnderlineStyleVO1.LineStyle = false;
            UnderlineStyleVO2.LineStyle = true;
            this.cbbStrikethrough.Items.AddRange(new object[] { UnderlineStyleVO1, UnderlineStyleVO2 });
            // 
            // cbbUnderline
            // 
            UnderlineStyleVO UnderlineStyleVO3 = new UnderlineStyleVO();
            UnderlineStyleVO UnderlineStyleVO4 = new UnderlineStyleVO();
            UnderlineStyleVO3.LineStyle = false;
            UnderlineStyleVO4.LineStyle = true;
            this.cbbUnderline.Items.AddRange(new object[] { UnderlineStyleVO3, UnderlineStyleVO4 });
            // 
            // tpText
            // 
            this.tpText.Size = new System.Drawing.Size(494, 412);
            // 
            // tpCable
            // 
            this.tpCable.AccessibleName = "线缆标签";
            this.tpCable.Controls.Add(this.label4);
            this.tpCable.Controls.Add(this.pbPreview);
            this.tpCable.Controls.Add(this.cbbCableStyles);
            this.tpCable.Controls.Add(this.cableContainer1);
            this.tpCable.Controls.Add(this.cableContainer2);
            this.tpCable.Location = new System.Drawing.Point(4, 22);
            this.tpCable.Margin = new System.Windows.Forms.Padding(2);
            this.tpCable.Name = "tpCable";
            this.tpCable.Padding = new System.Windows.Forms.Padding(2);
            this.tpCable.Size = new System.Drawing.Size(494, 412);
            this.tpCable.TabIndex = 0;
            this.tpCable.Text = "线缆标签";
            this.tpCable.UseVisualStyleBackColor = true;
            // 
            // cbbCableStyles
            // 
            this.cbbCableStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCableStyles.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbCableStyles.FormattingEnabled = true;
            this.cbbCableStyles.Items.AddRange(new object[] {
            "对折标签",
            "缠绕标签",
            "面板标签",
            "端口标签"});
            this.cbbCableStyles.Location = new System.Drawing.Point(84, 10);
            this.cbbCableStyles.Margin = new System.Windows.Forms.Padding(2);
            this.cbbCableStyles.Name = "cbbCableStyles";
            this.cbbCableStyles.Size = new System.Drawing.Size(158, 25);
            this.cbbCableStyles.TabIndex = 18;
            this.cbbCableStyles.SelectedIndexChanged += new System.EventHandler(this.cbbCableStyles_SelectedIndexChanged);
            // 
            // pbPreview
            // 
            this.pbPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbPreview.Location = new System.Drawing.Point(8, 55);
            this.pbPreview.Margin = new System.Windows.Forms.Padding(2);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(476, 125);
            this.pbPreview.TabIndex = 19;
            this.pbPreview.TabStop = false;
            this.pbPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPreview_Paint);
            // 
            // cableContainer1
            // 
            this.cableContainer1.Controls.Add(this.panel2);
            this.cableContainer1.Controls.Add(this.panel1);
            this.cableContainer1.Controls.Add(this.label6);
            this.cableContainer1.Controls.Add(this.label21);
            this.cableContainer1.Controls.Add(this.label22);
            this.cableContainer1.Controls.Add(this.label16);
            this.cableContainer1.Controls.Add(this.cbRepeatText);
            this.cableContainer1.Controls.Add(this.nudCableSize);
            this.cableContainer1.Controls.Add(this.gbCableLayout);
            this.cableContainer1.Location = new System.Drawing.Point(0, 184);
            this.cableContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.cableContainer1.Name = "cableContainer1";
            this.cableContainer1.Size = new System.Drawing.Size(489, 213);
            this.cableContainer1.TabIndex = 20;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnStyleHalf);
            this.panel2.Controls.Add(this.btnStyleFull);
            this.panel2.Location = new System.Drawing.Point(86, 43);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(173, 33);
            this.panel2.TabIndex = 22;
            // 
            // btnStyleHalf
            // 
            this.btnStyleHalf.AccessibleName = "样式二";
            this.btnStyleHalf.BackColor = System.Drawing.Color.White;
            this.btnStyleHalf.Checkable = true;
            this.btnStyleHalf.Checked = false;
            this.btnStyleHalf.CheckedColor = System.Drawing.Color.Aqua;
            this.btnStyleHalf.DrawBorderOnChecked = false;
            this.btnStyleHalf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStyleHalf.GroupId = 0;
            this.btnStyleHalf.Location = new System.Drawing.Point(86, 2);
            this.btnStyleHalf.Margin = new System.Windows.Forms.Padding(2);
            this.btnStyleHalf.Name = "btnStyleHalf";
            this.btnStyleHalf.Size = new System.Drawing.Size(79, 28);
            this.btnStyleHalf.TabIndex = 19;
            this.btnStyleHalf.Text = "样式二";
            this.btnStyleHalf.UseVisualStyleBackColor = false;
            // 
            // btnStyleFull
            // 
            this.btnStyleFull.AccessibleName = "样式一";
            this.btnStyleFull.BackColor = System.Drawing.Color.White;
            this.btnStyleFull.Checkable = true;
            this.btnStyleFull.Checked = false;
            this.btnStyleFull.CheckedColor = System.Drawing.Color.Aqua;
            this.btnStyleFull.DrawBorderOnChecked = false;
            this.btnStyleFull.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStyleFull.GroupId = 0;
            this.btnStyleFull.Location = new System.Drawing.Point(3, 2);
            this.btnStyleFull.Margin = new System.Windows.Forms.Padding(2);
            this.btnStyleFull.Name = "btnStyleFull";
            this.btnStyleFull.Size = new System.Drawing.Size(79, 28);
            this.btnStyleFull.TabIndex = 18;
            this.btnStyleFull.Text = "样式一";
            this.btnStyleFull.UseVisualStyleBackColor = false;
            this.btnStyleFull.CheckedChanged += new Vellevia.Forms.ButtonEx.CheckedChangedEventHandler(this.btnStyleFull_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDiameter);
            this.panel1.Controls.Add(this.btnPerimeter);
            this.panel1.Location = new System.Drawing.Point(81, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(178, 37);
            this.panel1.TabIndex = 21;
            // 
            // btnDiameter
            // 
            this.btnDiameter.AccessibleName = "电缆直径";
            this.btnDiameter.BackColor = System.Drawing.Color.White;
            this.btnDiameter.Checkable = true;
            this.btnDiameter.Checked = false;
            this.btnDiameter.CheckedColor = System.Drawing.Color.Aqua;
            this.btnDiameter.DrawBorderOnChecked = false;
            this.btnDiameter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiameter.GroupId = 0;
            this.btnDiameter.Location = new System.Drawing.Point(90, 4);
            this.btnDiameter.Margin = new System.Windows.Forms.Padding(2);
            this.btnDiameter.Name = "btnDiameter";
            this.btnDiameter.Size = new System.Drawing.Size(79, 28);
            this.btnDiameter.TabIndex = 5;
            this.btnDiameter.Text = "电缆直径";
            this.btnDiameter.UseVisualStyleBackColor = false;
            // 
            // btnPerimeter
            // 
            this.btnPerimeter.AccessibleName = "电缆周长";
            this.btnPerimeter.BackColor = System.Drawing.Color.White;
            this.btnPerimeter.Checkable = true;
            this.btnPerimeter.Checked = false;
            this.btnPerimeter.CheckedColor = System.Drawing.Color.Aqua;
            this.btnPerimeter.DrawBorderOnChecked = false;
            this.btnPerimeter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPerimeter.GroupId = 0;
            this.btnPerimeter.Location = new System.Drawing.Point(7, 4);
            this.btnPerimeter.Margin = new System.Windows.Forms.Padding(2);
            this.btnPerimeter.Name = "btnPerimeter";
            this.btnPerimeter.Size = new System.Drawing.Size(79, 28);
            this.btnPerimeter.TabIndex = 4;
            this.btnPerimeter.Text = "电缆周长";
            this.btnPerimeter.UseVisualStyleBackColor = false;
            this.btnPerimeter.CheckedChanged += new Vellevia.Forms.ButtonEx.CheckedChangedEventHandler(this.btnPerimeter_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AccessibleName = "样式(&S):";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 51);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 20;
            this.label6.Text = "样式(&S):";
            // 
            // label21
            // 
            this.label21.AccessibleName = "数值(&L):";
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(5, 86);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 6;
            this.label21.Text = "数值(&L):";
            // 
            // label22
            // 
            this.label22.AccessibleName = "mm";
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(182, 88);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(17, 12);
            this.label22.TabIndex = 8;
            this.label22.Text = "mm";
            // 
            // label16
            // 
            this.label16.AccessibleName = "类型(&T):";
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(5, 14);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 17;
            this.label16.Text = "类型(&T):";
            // 
            // cbRepeatText
            // 
            this.cbRepeatText.AccessibleName = "重复文本(&R)";
            this.cbRepeatText.AutoSize = true;
            this.cbRepeatText.Location = new System.Drawing.Point(216, 85);
            this.cbRepeatText.Margin = new System.Windows.Forms.Padding(2);
            this.cbRepeatText.Name = "cbRepeatText";
            this.cbRepeatText.Size = new System.Drawing.Size(90, 16);
            this.cbRepeatText.TabIndex = 9;
            this.cbRepeatText.Text = "重复文本(&R)";
            this.cbRepeatText.UseVisualStyleBackColor = true;
            // 
            // nudCableSize
            // 
            this.nudCableSize.DecimalPlaces = 1;
            this.nudCableSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudCableSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCableSize.Location = new System.Drawing.Point(88, 82);
            this.nudCableSize.Margin = new System.Windows.Forms.Padding(2);
            this.nudCableSize.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudCableSize.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudCableSize.Name = "nudCableSize";
            this.nudCableSize.Size = new System.Drawing.Size(90, 23);
            this.nudCableSize.TabIndex = 7;
            this.nudCableSize.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // gbCableLayout
            // 
            this.gbCableLayout.AccessibleName = "布局(&L)";
            this.gbCableLayout.Controls.Add(this.btnAABBV);
            this.gbCableLayout.Controls.Add(this.btnAAAAV);
            this.gbCableLayout.Controls.Add(this.btnAABB);
            this.gbCableLayout.Controls.Add(this.btnAAAA);
            this.gbCableLayout.Location = new System.Drawing.Point(8, 116);
            this.gbCableLayout.Margin = new System.Windows.Forms.Padding(2);
            this.gbCableLayout.Name = "gbCableLayout";
            this.gbCableLayout.Padding = new System.Windows.Forms.Padding(2);
            this.gbCableLayout.Size = new System.Drawing.Size(475, 86);
            this.gbCableLayout.TabIndex = 0;
            this.gbCableLayout.TabStop = false;
            this.gbCableLayout.Text = "布局(&L)";
            // 
            // btnAABBV
            // 
            this.btnAABBV.BackColor = System.Drawing.Color.White;
            this.btnAABBV.Checkable = true;
            this.btnAABBV.Checked = false;
            this.btnAABBV.CheckedColor = System.Drawing.Color.Aqua;
            this.btnAABBV.DrawBorderOnChecked = false;
            this.btnAABBV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAABBV.GroupId = 0;
            this.btnAABBV.Image = global::VelnoTix.Properties.Resources.线缆标签_布局4;
            this.btnAABBV.Location = new System.Drawing.Point(350, 32);
            this.btnAABBV.Margin = new System.Windows.Forms.Padding(2);
            this.btnAABBV.Name = "btnAABBV";
            this.btnAABBV.Size = new System.Drawing.Size(90, 36);
            this.btnAABBV.TabIndex = 3;
            this.btnAABBV.UseVisualStyleBackColor = false;
            // 
            // btnAAAAV
            // 
            this.btnAAAAV.BackColor = System.Drawing.Color.White;
            this.btnAAAAV.Checkable = true;
            this.btnAAAAV.Checked = false;
            this.btnAAAAV.CheckedColor = System.Drawing.Color.Aqua;
            this.btnAAAAV.DrawBorderOnChecked = false;
            this.btnAAAAV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAAAAV.GroupId = 0;
            this.btnAAAAV.Image = global::VelnoTix.Properties.Resources.线缆标签_布局3;
            this.btnAAAAV.Location = new System.Drawing.Point(241, 32);
            this.btnAAAAV.Margin = new System.Windows.Forms.Padding(2);
            this.btnAAAAV.Name = "btnAAAAV";
            this.btnAAAAV.Size = new System.Drawing.Size(90, 36);
            this.btnAAAAV.TabIndex = 2;
            this.btnAAAAV.UseVisualStyleBackColor = false;
            // 
            // btnAABB
            // 
            this.btnAABB.BackColor = System.Drawing.Color.White;
            this.btnAABB.Checkable = true;
            this.btnAABB.Checked = false;
            this.btnAABB.CheckedColor = System.Drawing.Color.Aqua;
            this.btnAABB.DrawBorderOnChecked = true;
            this.btnAABB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAABB.GroupId = 0;
            this.btnAABB.Image = global::VelnoTix.Properties.Resources.线缆标签_布局2;
            this.btnAABB.Location = new System.Drawing.Point(131, 32);
            this.btnAABB.Margin = new System.Windows.Forms.Padding(2);
            this.btnAABB.Name = "btnAABB";
            this.btnAABB.Size = new System.Drawing.Size(90, 36);
            this.btnAABB.TabIndex = 1;
            this.btnAABB.UseVisualStyleBackColor = false;
            // 
            // btnAAAA
            // 
            this.btnAAAA.BackColor = System.Drawing.Color.White;
            this.btnAAAA.Checkable = true;
            this.btnAAAA.Checked = false;
            this.btnAAAA.CheckedColor = System.Drawing.Color.Aqua;
            this.btnAAAA.DrawBorderOnChecked = true;
            this.btnAAAA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAAAA.GroupId = 0;
            this.btnAAAA.Image = global::VelnoTix.Properties.Resources.线缆标签_布局1;
            this.btnAAAA.Location = new System.Drawing.Point(22, 32);
            this.btnAAAA.Margin = new System.Windows.Forms.Padding(2);
            this.btnAAAA.Name = "btnAAAA";
            this.btnAAAA.Size = new System.Drawing.Size(90, 36);
            this.btnAAAA.TabIndex = 0;
            this.btnAAAA.UseVisualStyleBackColor = false;
            // 
            // cableContainer2
            // 
            this.cableContainer2.Controls.Add(this.gbDirection);
            this.cableContainer2.Controls.Add(this.groupBox1);
            this.cableContainer2.Controls.Add(this.groupBox6);
            this.cableContainer2.Location = new System.Drawing.Point(2, 184);
            this.cableContainer2.Margin = new System.Windows.Forms.Padding(2);
            this.cableContainer2.Name = "cableContainer2";
            this.cableContainer2.Size = new System.Drawing.Size(487, 190);
            this.cableContainer2.TabIndex = 21;
            // 
            // gbDirection
            // 
            this.gbDirection.AccessibleName = "方向";
            this.gbDirection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDirection.Controls.Add(this.rbDirectionVertical);
            this.gbDirection.Controls.Add(this.rbDirectionHorizontal);
            this.gbDirection.Location = new System.Drawing.Point(5, 2);
            this.gbDirection.Margin = new System.Windows.Forms.Padding(2);
            this.gbDirection.Name = "gbDirection";
            this.gbDirection.Padding = new System.Windows.Forms.Padding(2);
            this.gbDirection.Size = new System.Drawing.Size(475, 62);
            this.gbDirection.TabIndex = 25;
            this.gbDirection.TabStop = false;
            this.gbDirection.Text = "方向";
            // 
            // rbDirectionVertical
            // 
            this.rbDirectionVertical.AccessibleName = "纵向(&V)";
            this.rbDirectionVertical.AutoSize = true;
            this.rbDirectionVertical.Location = new System.Drawing.Point(180, 26);
            this.rbDirectionVertical.Margin = new System.Windows.Forms.Padding(2);
            this.rbDirectionVertical.Name = "rbDirectionVertical";
            this.rbDirectionVertical.Size = new System.Drawing.Size(65, 16);
            this.rbDirectionVertical.TabIndex = 1;
            this.rbDirectionVertical.Text = "纵向(&V)";
            this.rbDirectionVertical.UseVisualStyleBackColor = true;
            // 
            // rbDirectionHorizontal
            // 
            this.rbDirectionHorizontal.AccessibleName = "横向(&H)";
            this.rbDirectionHorizontal.AutoSize = true;
            this.rbDirectionHorizontal.Checked = true;
            this.rbDirectionHorizontal.Location = new System.Drawing.Point(31, 26);
            this.rbDirectionHorizontal.Margin = new System.Windows.Forms.Padding(2);
            this.rbDirectionHorizontal.Name = "rbDirectionHorizontal";
            this.rbDirectionHorizontal.Size = new System.Drawing.Size(65, 16);
            this.rbDirectionHorizontal.TabIndex = 0;
            this.rbDirectionHorizontal.TabStop = true;
            this.rbDirectionHorizontal.Text = "横向(&H)";
            this.rbDirectionHorizontal.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleName = "对象设置";
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnRatio);
            this.groupBox1.Controls.Add(this.nudBlockCount);
            this.groupBox1.Controls.Add(this.nudBlockWidth);
            this.groupBox1.Location = new System.Drawing.Point(5, 78);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(221, 99);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "对象设置";
            // 
            // label5
            // 
            this.label5.AccessibleName = "块数(&N):";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 66);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "块数(&N):";
            // 
            // label3
            // 
            this.label3.AccessibleName = "模块长度(&L):";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 34);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "模块长度(&L):";
            // 
            // btnRatio
            // 
            this.btnRatio.AccessibleName = "系数(&M)";
            this.btnRatio.Location = new System.Drawing.Point(164, 59);
            this.btnRatio.Margin = new System.Windows.Forms.Padding(2);
            this.btnRatio.Name = "btnRatio";
            this.btnRatio.Size = new System.Drawing.Size(53, 24);
            this.btnRatio.TabIndex = 14;
            this.btnRatio.Text = "系数(&M)";
            this.btnRatio.UseVisualStyleBackColor = true;
            this.btnRatio.Visible = false;
            // 
            // nudBlockCount
            // 
            this.nudBlockCount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudBlockCount.Location = new System.Drawing.Point(94, 62);
            this.nudBlockCount.Margin = new System.Windows.Forms.Padding(2);
            this.nudBlockCount.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudBlockCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBlockCount.Name = "nudBlockCount";
            this.nudBlockCount.Size = new System.Drawing.Size(64, 23);
            this.nudBlockCount.TabIndex = 13;
            this.nudBlockCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // nudBlockWidth
            // 
            this.nudBlockWidth.DecimalPlaces = 1;
            this.nudBlockWidth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudBlockWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudBlockWidth.Location = new System.Drawing.Point(94, 30);
            this.nudBlockWidth.Margin = new System.Windows.Forms.Padding(2);
            this.nudBlockWidth.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudBlockWidth.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudBlockWidth.Name = "nudBlockWidth";
            this.nudBlockWidth.Size = new System.Drawing.Size(64, 23);
            this.nudBlockWidth.TabIndex = 10;
            this.nudBlockWidth.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // groupBox6
            // 
            this.groupBox6.AccessibleName = "分割线(&I)";
            this.groupBox6.Controls.Add(this.btnSplitDash);
            this.groupBox6.Controls.Add(this.btnSplitSolid);
            this.groupBox6.Controls.Add(this.btnSplitDot);
            this.groupBox6.Controls.Add(this.btnSplitNone);
            this.groupBox6.Location = new System.Drawing.Point(238, 78);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox6.Size = new System.Drawing.Size(242, 99);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "分割线(&I)";
            // 
            // btnSplitDash
            // 
            this.btnSplitDash.BackColor = System.Drawing.Color.White;
            this.btnSplitDash.Checkable = true;
            this.btnSplitDash.Checked = false;
            this.btnSplitDash.CheckedColor = System.Drawing.Color.Aqua;
            this.btnSplitDash.DrawBorderOnChecked = true;
            this.btnSplitDash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSplitDash.GroupId = 0;
            this.btnSplitDash.Image = global::VelnoTix.Properties.Resources.线缆标签_分割线2;
            this.btnSplitDash.Location = new System.Drawing.Point(136, 21);
            this.btnSplitDash.Margin = new System.Windows.Forms.Padding(2);
            this.btnSplitDash.Name = "btnSplitDash";
            this.btnSplitDash.Size = new System.Drawing.Size(22, 68);
            this.btnSplitDash.TabIndex = 2;
            this.btnSplitDash.UseVisualStyleBackColor = false;
            // 
            // btnSplitSolid
            // 
            this.btnSplitSolid.BackColor = System.Drawing.Color.White;
            this.btnSplitSolid.Checkable = true;
            this.btnSplitSolid.Checked = false;
            this.btnSplitSolid.CheckedColor = System.Drawing.Color.Aqua;
            this.btnSplitSolid.DrawBorderOnChecked = true;
            this.btnSplitSolid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSplitSolid.GroupId = 0;
            this.btnSplitSolid.Image = global::VelnoTix.Properties.Resources.线缆标签_分割线3;
            this.btnSplitSolid.Location = new System.Drawing.Point(193, 21);
            this.btnSplitSolid.Margin = new System.Windows.Forms.Padding(2);
            this.btnSplitSolid.Name = "btnSplitSolid";
            this.btnSplitSolid.Size = new System.Drawing.Size(22, 68);
            this.btnSplitSolid.TabIndex = 2;
            this.btnSplitSolid.UseVisualStyleBackColor = false;
            // 
            // btnSplitDot
            // 
            this.btnSplitDot.BackColor = System.Drawing.Color.White;
            this.btnSplitDot.Checkable = true;
            this.btnSplitDot.Checked = false;
            this.btnSplitDot.CheckedColor = System.Drawing.Color.Aqua;
            this.btnSplitDot.DrawBorderOnChecked = true;
            this.btnSplitDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSplitDot.GroupId = 0;
            this.btnSplitDot.Image = global::VelnoTix.Properties.Resources.线缆标签_分割线1;
            this.btnSplitDot.Location = new System.Drawing.Point(80, 21);
            this.btnSplitDot.Margin = new System.Windows.Forms.Padding(2);
            this.btnSplitDot.Name = "btnSplitDot";
            this.btnSplitDot.Size = new System.Drawing.Size(22, 68);
            this.btnSplitDot.TabIndex = 1;
            this.btnSplitDot.UseVisualStyleBackColor = false;
            // 
            // btnSplitNone
            // 
            this.btnSplitNone.AccessibleName = "无";
            this.btnSplitNone.BackColor = System.Drawing.Color.White;
            this.btnSplitNone.Checkable = true;
            this.btnSplitNone.Checked = false;
            this.btnSplitNone.CheckedColor = System.Drawing.Color.Aqua;
            this.btnSplitNone.DrawBorderOnChecked = true;
            this.btnSplitNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSplitNone.GroupId = 0;
            this.btnSplitNone.Location = new System.Drawing.Point(24, 21);
            this.btnSplitNone.Margin = new System.Windows.Forms.Padding(2);
            this.btnSplitNone.Name = "btnSplitNone";
            this.btnSplitNone.Size = new System.Drawing.Size(22, 68);
            this.btnSplitNone.TabIndex = 0;
            this.btnSplitNone.Text = "无";
            this.btnSplitNone.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.AccessibleName = "标签类型(&T):";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 14);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 17;
            this.label4.Text = "标签类型(&T):";
            // 
            // label1
            // 
            this.label1.AccessibleName = "预览";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 38);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "预览";
            // 
            // label2
            // 
            this.label2.AccessibleName = "mm";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(167, 34);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "mm";
            // 
            // label17
            // 
            this.label17.AccessibleName = "计量单位(&U):";
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 19);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(99, 15);
            this.label17.TabIndex = 3;
            this.label17.Text = "计量单位(&U):";
            // 
            // CableForm
            // 
            this.AccessibleName = "线缆标签";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 490);
            this.MinimumSize = new System.Drawing.Size(367, 406);
            this.Name = "CableForm";
            this.Text = "线缆标签";
            this.Load += new System.EventHandler(this.DrawCableForm_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tpFont.ResumeLayout(false);
            this.tpFont.PerformLayout();
            this.tpLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            this.tpCable.ResumeLayout(false);
            this.tpCable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            this.cableContainer1.ResumeLayout(false);
            this.cableContainer1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudCableSize)).EndInit();
            this.gbCableLayout.ResumeLayout(false);
            this.cableContainer2.ResumeLayout(false);
            this.gbDirection.ResumeLayout(false);
            this.gbDirection.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlockCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlockWidth)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tpCable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pbPreview;
        private System.Windows.Forms.Panel cableContainer1;
        private System.Windows.Forms.CheckBox cbRepeatText;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown nudCableSize;
        private System.Windows.Forms.Label label21;
        private Vellevia.Forms.ButtonEx btnDiameter;
        private System.Windows.Forms.Label label17;
        private Vellevia.Forms.ButtonEx btnPerimeter;
        private System.Windows.Forms.GroupBox gbCableLayout;
        private Vellevia.Forms.ButtonEx btnAABBV;
        private Vellevia.Forms.ButtonEx btnAAAAV;
        private Vellevia.Forms.ButtonEx btnAABB;
        private Vellevia.Forms.ButtonEx btnAAAA;
        private System.Windows.Forms.ComboBox cbbCableStyles;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel cableContainer2;
        private System.Windows.Forms.GroupBox gbDirection;
        private System.Windows.Forms.RadioButton rbDirectionVertical;
        private System.Windows.Forms.RadioButton rbDirectionHorizontal;
        private System.Windows.Forms.GroupBox groupBox6;
        private Vellevia.Forms.ButtonEx btnSplitDash;
        private Vellevia.Forms.ButtonEx btnSplitSolid;
        private Vellevia.Forms.ButtonEx btnSplitDot;
        private Vellevia.Forms.ButtonEx btnSplitNone;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown nudBlockCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudBlockWidth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnRatio;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private Vellevia.Forms.ButtonEx btnStyleHalf;
        private Vellevia.Forms.ButtonEx btnStyleFull;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
    }
}
