/*
 * Shows a dialog that fetches an organization's scene templates and products from a web API, lets
 * the user pick a template, tick its data columns, pick a product and a code generation rule, and
 * writes those choices back when closed with OK. Load and the refresh button both call
 * GetOrgenizationNamePrefix, which fills sceneTemplates, sceneProducts and both combo boxes.
 * Selecting a template raises SelectedValueChanged, whose handler refreshObject swaps
 * SceneTemplate for the chosen entry and rebuilds the checklist. On an OK close, FormClosing maps
 * ticked display names back to DataColumn values in PropertyNames and stamps product content and
 * GenerateType onto SceneTemplate.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// 工业码
    /// 
    /// </summary>
    public partial class frmGonyema : Form
    {
        private Button btnOK;
        private Button btnCancel;
        private System.Windows.Forms.Label lblorgname;
        private System.Windows.Forms.TextBox txtorgname;
        private System.Windows.Forms.Label lbltemplate;
        private System.Windows.Forms.ComboBox cmbtemplates;
        private System.Windows.Forms.Label lblprefix;
        private System.Windows.Forms.Button btnrefresh;
        private System.Windows.Forms.TextBox txtprefix;
        private System.Windows.Forms.LinkLabel linkweburl;
        private System.Windows.Forms.GroupBox grbCol;
        private System.Windows.Forms.CheckedListBox chklstCol;
        private System.Windows.Forms.Label lblproduct;
        private System.Windows.Forms.ComboBox cmbproduct;
        private System.Windows.Forms.GroupBox grbrule;
        private System.Windows.Forms.RadioButton radFixcontent;
        private System.Windows.Forms.RadioButton radRandom;
        private System.Windows.Forms.RadioButton radrefSn;

        /// <summary>
        /// Holds one empty template until a successful web call replaces the whole list;
        /// refreshObject reads it by the template combo's selected index, so its order must match
        /// cmbtemplates.Items.
        /// </summary>
        private List<SceneTemplate> sceneTemplates = new List<SceneTemplate>() { new SceneTemplate() };
        private List<SceneProduct> sceneProducts = new List<SceneProduct>() ;

        public SceneTemplate SceneTemplate { get; set; } = new SceneTemplate();
        /// <summary>
        /// Holds DataColumn values, not display names; refreshObject ticks the columns found here
        /// and an OK close rewrites the list in place.
        /// </summary>
        public List<string> PropertyNames = new List<string>();
        
        public frmGonyema()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both arguments are kept by reference, so an OK close clears and refills the caller's own
        /// propertyNames list, and once a template is selected in the combo SceneTemplate points at
        /// an entry of sceneTemplates instead of sceneTemplate.
        /// </summary>
        public frmGonyema(SceneTemplate sceneTemplate, List<string> propertyNames)
        {
            InitializeComponent();
            this.SceneTemplate = sceneTemplate;
            this.PropertyNames = propertyNames;
        }

        private void frmGonyema_Load(object sender, EventArgs e)
        {
            txtorgname.Text = "示例企业";
            this.GetOrgenizationNamePrefix(txtorgname.Text.ToString(), "5");
        }

        private void frmNameDataForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // A null list is replaced, then cleared, so the result holds only this close's
                // selection.
                if (this.PropertyNames == null) { this.PropertyNames = new List<string>(); }
                this.PropertyNames.Clear();
                List<string> listPropertyName = new List<string>();

                foreach (var item in chklstCol.CheckedItems)
                {
                    listPropertyName.Add(item.ToString());
                }
                if (listPropertyName.Count > 0)
                {
                    foreach (var col in listPropertyName)
                    {
                        // Checked items are display names; the first object with that
                        // DataColumnName supplies the stored DataColumn, and names with no match
                        // are dropped.
                        var item = SceneTemplate.Page.Objects.Where(g => g.DataColumnName.Equals(col)).FirstOrDefault();
                        if (item != null)
                        {
                            this.PropertyNames.Add(item.DataColumn);
                        }
                    }
                }

                // 把产品信息生成到对象对象
                if (cmbproduct.SelectedIndex > -1)
                {
                    var scentemplateProduct = (SceneProduct)cmbproduct.SelectedItem;
                    foreach (var tempObj in SceneTemplate.Page.Objects)
                    {
                        // Column names are compared exactly and case-sensitively: Barcode receives
                        // the bar code, ProductName and AssetName receive the product name, and
                        // every other object keeps its content.
                        if (tempObj.DataColumn.Equals("Barcode"))
                        {
                            tempObj.Content = scentemplateProduct.BarCode;
                        }
                        else if (tempObj.DataColumn.Equals("ProductName")|| tempObj.DataColumn.Equals("AssetName"))
                        {
                            tempObj.Content = scentemplateProduct.ProductName;
                        }
                    }
                }


                // 获取生码规则
                if (radrefSn.Checked) SceneTemplate.GenerateType = 0;
                else if (radRandom.Checked) SceneTemplate.GenerateType = 1;
                else if (radFixcontent.Checked) SceneTemplate.GenerateType = 2;
            }
        }

        private void linkweburl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any failure to start the browser is swallowed so the dialog stays open.
                System.Diagnostics.Process.Start("iexplore.exe", "http://www.vendor.example/");
            }
            catch { }
        }

        private void btnrefresh_Click(object sender, EventArgs e)
        {
            this.GetOrgenizationNamePrefix(txtorgname.Text.ToString(), "5");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
        }

        private void refreshObject()
        {
            // With no selection the current SceneTemplate, such as the one given to the
            // constructor, is listed unchanged.
            if (cmbtemplates.SelectedIndex > -1)
            {
                SceneTemplate = sceneTemplates[cmbtemplates.SelectedIndex];
            }

            chklstCol.Items.Clear();
            foreach (var item in SceneTemplate.Page.Objects)
            {
                // Each object is listed by DataColumnName and pre-ticked when its DataColumn is
                // already in PropertyNames.
                chklstCol.Items.Add(item.DataColumnName, (this.PropertyNames != null && this.PropertyNames.Contains(item.DataColumn)));
            }
        }

        private void cmbtemplates_SelectedValueChanged(object sender, EventArgs e)
        {
            this.refreshObject();
        }

        /// <summary>
        /// 获取企业
        /// </summary>
        public void GetOrgenizationNamePrefix(string organizationName, string classIfication)
        {
            try
            {
                string result = WebApiUtils.HttpGet("https://daq.vendor.example:8989/common/GetOrgenizationNamePrefix" + "?organizationName=" + organizationName + "&classIfication=" + classIfication);
                JObject jresult = JObject.Parse(result);
                // Only ResultCode "0" is handled; any other code leaves the lists, combos and
                // checklist as they were.
                if (jresult["ResultCode"].ToString() == "0")
                {
                    this.sceneTemplates = new List<SceneTemplate>();
                    for (int i = 0; i < jresult["ResultValue"]["template"].Count(); i++)
                    {
                        var temp = new SceneTemplate();
                        temp = JsonConvert.DeserializeObject<SceneTemplate>(jresult["ResultValue"]["template"][i].ToString());
                        this.sceneTemplates.Add(temp);
                    }
                    // The company Code is shown in the read-only prefix box.
                    txtprefix.Text = jresult["ResultValue"]["company"]["Code"].ToString();

                    this.sceneProducts = new List<SceneProduct>();
                    for (int i = 0; i < jresult["ResultValue"]["products"].Count(); i++)
                    {
                        var temp = new SceneProduct();
                        temp = JsonConvert.DeserializeObject<SceneProduct>(jresult["ResultValue"]["products"][i].ToString());
                        this.sceneProducts.Add(temp);
                    }
                    // Binding the list shows each product's ProductName and makes SelectedItem a
                    // SceneProduct, which FormClosing casts back.
                    this.cmbproduct.DataSource = this.sceneProducts;
                    this.cmbproduct.DisplayMember = "ProductName";
                    // With an empty product list no product is selected.
                    if (this.sceneProducts.Count > 0) this.cmbproduct.SelectedIndex = 0;

                    cmbtemplates.Items.Clear();
                    this.cmbtemplates.Items.AddRange(this.sceneTemplates.Select(g => g.Name).ToArray());
                    // FindIndex gives -1 when the current template's Id is absent from the new
                    // list, and Math.Max(-1, 0) turns that into 0, the first template. Items.Clear
                    // leaves the index at -1, so this assignment raises SelectedValueChanged and
                    // refreshObject runs against the new list; with no templates, index 0 throws
                    // and the catch runs instead.
                    cmbtemplates.SelectedIndex = Math.Max(this.SceneTemplate == null ? 0 : this.sceneTemplates.FindIndex(g => g.Id.Equals(this.SceneTemplate.Id)), 0);

                }
            }
            catch (Exception)
            {
                // Any exception, such as a failed request or a missing key, rebuilds the checklist
                // from the template already held so the dialog still lists columns.
                this.refreshObject();
            }
        }
    }
}
