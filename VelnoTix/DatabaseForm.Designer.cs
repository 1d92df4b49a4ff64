using System;

namespace VelnoTix
{
    partial class DatabaseForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDisconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmChange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbTableName = new System.Windows.Forms.ToolStripTextBox();
            this.tsbFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbPrev = new System.Windows.Forms.ToolStripButton();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbLast = new System.Windows.Forms.ToolStripButton();
            this.tsb_totileCount = new System.Windows.Forms.ToolStripLabel();
            this.tsb_search = new System.Windows.Forms.ToolStripButton();
            this.tsbFilter = new System.Windows.Forms.ToolStripButton();
            this.tsbSortasc = new System.Windows.Forms.ToolStripButton();
            this.tsbSortdesc = new System.Windows.Forms.ToolStripButton();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.dbView = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmMergeAsText = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMergeAsBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemMergeImage = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCode = new System.Windows.Forms.Button();
            this.btnText = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.tsbTableName,
            this.tsbFirst,
            this.tsbPrev,
            this.tsbNext,
            this.tsbLast,
            this.tsb_totileCount,
            this.tsb_search,
            this.tsbFilter,
            this.tsbSortasc,
            this.tsbSortdesc,
            this.tsbRefresh});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmConnect,
            this.tsmDisconnect,
            this.tsmChange});
            this.toolStripDropDownButton1.Image = global::VelnoTix.Properties.Resources._20x20_数据库;
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // tsmConnect
            // 
            this.tsmConnect.Name = "tsmConnect";
            resources.ApplyResources(this.tsmConnect, "tsmConnect");
            this.tsmConnect.Click += new System.EventHandler(this.TsmConnect_Click);
            // 
            // tsmDisconnect
            // 
            resources.ApplyResources(this.tsmDisconnect, "tsmDisconnect");
            this.tsmDisconnect.Name = "tsmDisconnect";
            this.tsmDisconnect.Click += new System.EventHandler(this.TsmDisconnect_Click);
            // 
            // tsmChange
            // 
            resources.ApplyResources(this.tsmChange, "tsmChange");
            this.tsmChange.Name = "tsmChange";
            this.tsmChange.Click += new System.EventHandler(this.TsmChange_Click);
            // 
            // tsbTableName
            // 
            this.tsbTableName.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tsbTableName, "tsbTableName");
            this.tsbTableName.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tsbTableName.Name = "tsbTableName";
            this.tsbTableName.ReadOnly = true;
            // 
            // tsbFirst
            // 
            this.tsbFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbFirst, "tsbFirst");
            this.tsbFirst.Image = global::VelnoTix.Properties.Resources._20x20_到起始;
            this.tsbFirst.Name = "tsbFirst";
            this.tsbFirst.Padding = new System.Windows.Forms.Padding(2);
            this.tsbFirst.Click += new System.EventHandler(this.tsbFirst_Click);
            // 
            // tsbPrev
            // 
            this.tsbPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbPrev, "tsbPrev");
            this.tsbPrev.Image = global::VelnoTix.Properties.Resources._20x20_后退;
            this.tsbPrev.Name = "tsbPrev";
            this.tsbPrev.Padding = new System.Windows.Forms.Padding(2);
            this.tsbPrev.Click += new System.EventHandler(this.tsbPrev_Click);
            // 
            // tsbNext
            // 
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbNext, "tsbNext");
            this.tsbNext.Image = global::VelnoTix.Properties.Resources._20x20_前进;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Padding = new System.Windows.Forms.Padding(2);
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // tsbLast
            // 
            this.tsbLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbLast, "tsbLast");
            this.tsbLast.Image = global::VelnoTix.Properties.Resources._20x20_到最后;
            this.tsbLast.Name = "tsbLast";
            this.tsbLast.Padding = new System.Windows.Forms.Padding(2);
            this.tsbLast.Click += new System.EventHandler(this.tsbLast_Click);
            // 
            // tsb_totileCount
            // 
            this.tsb_totileCount.Margin = new System.Windows.Forms.Padding(0, 1, 50, 2);
            this.tsb_totileCount.Name = "tsb_totileCount";
            resources.ApplyResources(this.tsb_totileCount, "tsb_totileCount");
            // 
            // tsb_search
            // 
            this.tsb_search.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsb_search, "tsb_search");
            this.tsb_search.Image = global::VelnoTix.Properties.Resources._20x20_搜索;
            this.tsb_search.Name = "tsb_search";
            this.tsb_search.Padding = new System.Windows.Forms.Padding(2);
            this.tsb_search.Click += new System.EventHandler(this.tsb_search_Click);
            // 
            // tsbFilter
            // 
            this.tsbFilter.CheckOnClick = true;
            this.tsbFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbFilter, "tsbFilter");
            this.tsbFilter.Image = global::VelnoTix.Properties.Resources._20x20_过滤;
            this.tsbFilter.Margin = new System.Windows.Forms.Padding(0, 1, 20, 2);
            this.tsbFilter.Name = "tsbFilter";
            this.tsbFilter.Padding = new System.Windows.Forms.Padding(2);
            this.tsbFilter.CheckedChanged += new System.EventHandler(this.tsbFilter_CheckedChanged);
            // 
            // tsbSortasc
            // 
            this.tsbSortasc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbSortasc, "tsbSortasc");
            this.tsbSortasc.Image = global::VelnoTix.Properties.Resources._20x20_升序;
            this.tsbSortasc.Name = "tsbSortasc";
            this.tsbSortasc.Padding = new System.Windows.Forms.Padding(2);
            this.tsbSortasc.Click += new System.EventHandler(this.tsbSortasc_Click);
            // 
            // tsbSortdesc
            // 
            this.tsbSortdesc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbSortdesc, "tsbSortdesc");
            this.tsbSortdesc.Image = global::VelnoTix.Properties.Resources._20x20_降序;
            this.tsbSortdesc.Name = "tsbSortdesc";
            this.tsbSortdesc.Padding = new System.Windows.Forms.Padding(2);
            this.tsbSortdesc.Click += new System.EventHandler(this.tsbSortdesc_Click);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRefresh.Image = global::VelnoTix.Properties.Resources.刷新;
            resources.ApplyResources(this.tsbRefresh, "tsbRefresh");
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Padding = new System.Windows.Forms.Padding(2);
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // dbView
            // 
            this.dbView.AllowUserToAddRows = false;
            this.dbView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dbView, "dbView");
            this.dbView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dbView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dbView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dbView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dbView.ContextMenuStrip = this.contextMenuStrip1;
            this.dbView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dbView.EnableHeadersVisualStyles = false;
            this.dbView.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dbView.MultiSelect = false;
            this.dbView.Name = "dbView";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dbView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dbView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dbView.RowTemplate.Height = 23;
            this.dbView.RowTemplate.ReadOnly = true;
            this.dbView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dbView.StandardTab = true;
            this.dbView.ColumnHeadersHeightChanged += new System.EventHandler(this.dbView_ColumnHeadersHeightChanged);
            this.dbView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dbView_CellClick);
            this.dbView.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dbView_CellMouseMove);
            this.dbView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dbView_CellPainting);
            this.dbView.ColumnDividerWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dbView_ColumnDividerWidthChanged);
            this.dbView.SelectionChanged += new System.EventHandler(this.dbView_SelectionChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMergeAsText,
            this.tsmMergeAsBarcode,
            this.tsMenuItemMergeImage});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tsmMergeAsText
            // 
            this.tsmMergeAsText.Name = "tsmMergeAsText";
            resources.ApplyResources(this.tsmMergeAsText, "tsmMergeAsText");
            this.tsmMergeAsText.Click += new System.EventHandler(this.tsmMergeAsText_Click);
            // 
            // tsmMergeAsBarcode
            // 
            this.tsmMergeAsBarcode.Name = "tsmMergeAsBarcode";
            resources.ApplyResources(this.tsmMergeAsBarcode, "tsmMergeAsBarcode");
            this.tsmMergeAsBarcode.Click += new System.EventHandler(this.tsmMergeAsBarcode_Click);
            // 
            // tsMenuItemMergeImage
            // 
            this.tsMenuItemMergeImage.Name = "tsMenuItemMergeImage";
            resources.ApplyResources(this.tsMenuItemMergeImage, "tsMenuItemMergeImage");
            this.tsMenuItemMergeImage.Click += new System.EventHandler(this.tsMenuItemMergeImage_Click);
            // 
            // btnCode
            // 
            resources.ApplyResources(this.btnCode, "btnCode");
            this.btnCode.Name = "btnCode";
            this.btnCode.UseVisualStyleBackColor = true;
            this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnText
            // 
            resources.ApplyResources(this.btnText, "btnText");
            this.btnText.Name = "btnText";
            this.btnText.UseVisualStyleBackColor = true;
            this.btnText.Click += new System.EventHandler(this.btnText_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnText);
            this.panel1.Controls.Add(this.btnCode);
            this.panel1.Name = "panel1";
            // 
            // DatabaseForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dbView);
            this.Controls.Add(this.toolStrip1);
            this.Name = "DatabaseForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatabaseForm_FormClosing);
            this.Load += new System.EventHandler(this.DatabaseForm_Load);
            this.SizeChanged += new System.EventHandler(this.DatabaseForm_SizeChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbFirst;
        private System.Windows.Forms.ToolStripButton tsbPrev;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripButton tsbLast;
        private System.Windows.Forms.ToolStripButton tsbSortasc;
        private System.Windows.Forms.ToolStripButton tsbSortdesc;
        private System.Windows.Forms.ToolStripButton tsbFilter;
        public System.Windows.Forms.ToolStripTextBox tsbTableName;
        private System.Windows.Forms.ToolStripLabel tsb_totileCount;
        private System.Windows.Forms.ToolStripButton tsb_search;
        private System.Windows.Forms.DataGridView dbView;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem tsmConnect;
        private System.Windows.Forms.ToolStripMenuItem tsmDisconnect;
        private System.Windows.Forms.ToolStripMenuItem tsmChange;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmMergeAsText;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemMergeImage;
        private System.Windows.Forms.ToolStripMenuItem tsmMergeAsBarcode;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.Button btnCode;
        private System.Windows.Forms.Button btnText;
        private System.Windows.Forms.Panel panel1;
    }
}
