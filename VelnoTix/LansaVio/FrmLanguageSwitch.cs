/*
 * Shows a small popup list of four language rows and switches the program's display language when
 * one is clicked. The constructor applies font sizing, then highlights the row matching the
 * DefaultLanguage app setting and moves the marker image beside it. A click maps the row text to a
 * language key and has MultiLanguage store it as the default. It then reloads the text of every
 * open form, rebuilds the main window's symbol menu and page previews, and closes the popup with
 * DialogResult.OK. Losing focus also closes the popup.
 */
using Vellevia.Forms.LansaVioUI.Forms;
using Vellevia.Forms.LansaVioUI;
using Vellevia.LibCore;
using Vellevia.LibCore.Lansavio;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoTix.LansaVio {
    /// <summary>
    /// 语言切换
    /// </summary>
    public class FrmLanguageSwitch : FrmBase {
        /// <summary>
        /// 德文
        /// </summary>
        private Label labDe;
        /// <summary>
        /// 法文
        /// </summary>
        private Label labFa;
        /// <summary>
        /// 西班牙
        /// </summary>
        private Label labXBY;
        /// <summary>
        /// 图标
        /// </summary>
        private Label labelImg;
        private UCSplitLine_H ucSplitLine_H1;
        private UCSplitLine_H ucSplitLine_H2;
        private UCSplitLine_H ucSplitLine_H3;
        /// <summary>
        /// 英文
        /// </summary>
        private Label labEnglish;
        /// <summary>
        /// Stays null here because InitializeComponent creates no components; Dispose checks for
        /// null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public FrmLanguageSwitch() {
            this.InitializeComponent();
            FontSizUtil fontSizUtil = new FontSizUtil();
            fontSizUtil.FontSizeFormStyle(this);
            // Must run after InitializeComponent, since it reads the labels' locations and changes
            // their colours.
            HighlightCurrentLanguage();
        }
        /// <summary>
        /// Resets every row to white, then tints the row whose name equals the setting and moves
        /// labelImg to that row's Y, keeping its X. For "German", labDe sits at Y 48, so the marker
        /// moves to (163, 48). Any other value leaves all rows white and the marker where the
        /// designer put it, on the English row.
        /// </summary>
        private void HighlightCurrentLanguage() {
            SetBackGroundColor();
            string language = ConfigurationManager.AppSettings["DefaultLanguage"].Clone().ToString();
            switch (language) {
                case "English":
                    labEnglish.BackColor = Color.FromArgb(231, 240, 252);
                    labelImg.Location = new System.Drawing.Point(labelImg.Location.X, labEnglish.Location.Y);
                    break;
                case "German":
                    labDe.BackColor = Color.FromArgb(231, 240, 252);
                    labelImg.Location = new System.Drawing.Point(labelImg.Location.X, labDe.Location.Y);
                    break;
                case "French":
                    labFa.BackColor = Color.FromArgb(231, 240, 252);
                    labelImg.Location = new System.Drawing.Point(labelImg.Location.X, labFa.Location.Y);
                    break;
                case "Spanish":
                    labXBY.BackColor = Color.FromArgb(231, 240, 252);
                    labelImg.Location = new System.Drawing.Point(labelImg.Location.X, labXBY.Location.Y);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Each row handler first runs the switch, then repaints the highlight and marker, then
        /// closes the popup with DialogResult.OK; e is passed as null because Language_Click only
        /// reads sender.
        /// </summary>
        private void labEnglish_Click(object sender, System.EventArgs e) {
            Language_Click(sender, null);
            SetBackGroundColor();
            labEnglish.BackColor = Color.FromArgb(231, 240, 252);
            labelImg.Location = new System.Drawing.Point(labelImg.Location.X, labEnglish.Location.Y);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void labDe_Click(object sender, System.EventArgs e) {
            Language_Click(sender, null);
            SetBackGroundColor();
            labDe.BackColor = Color.FromArgb(231, 240, 252);
            labelImg.Location = new System.Drawing.Point(labelImg.Location.X, labDe.Location.Y);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void labXBY_Click(object sender, System.EventArgs e) {
            Language_Click(sender, null);
            SetBackGroundColor();
            labFa.BackColor = Color.FromArgb(231, 240, 252);
            labelImg.Location = new System.Drawing.Point(labelImg.Location.X, labFa.Location.Y);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void labFa_Click(object sender, System.EventArgs e) {
            Language_Click(sender, null);
            SetBackGroundColor();
            labXBY.BackColor = Color.FromArgb(231, 240, 252);
            labelImg.Location = new System.Drawing.Point(labelImg.Location.X, labXBY.Location.Y);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void Language_Click(object sender, System.EventArgs e) {
            Label label = sender as Label;
            string oldLanguage = ConfigurationManager.AppSettings["DefaultLanguage"].Clone().ToString();
            if (label.Text == oldLanguage) { //相同语言无须切换
                return;
            }
            // Trimmed because the designer texts start with two spaces, so "  German" becomes
            // "German" and matches a case; text matching no case changes nothing here.
            string linkType = label.Text.Trim();
            switch (linkType) {
                case "简体中文":
                    ChangeLanguage("Chinese", oldLanguage);
                    break;
                case "English":
                    ChangeLanguage("English", oldLanguage);
                    break;
                case "한국어":
                    ChangeLanguage("Korean", oldLanguage);
                    break;
                case "German":
                    ChangeLanguage("German", oldLanguage);
                    break;
                case "French":
                    ChangeLanguage("French", oldLanguage);
                    break;
                case "Spanish":
                    ChangeLanguage("Spanish", oldLanguage);
                    break;
                default:
                    break;
            }
            // The preview rebuild runs after any click that passes the early return, even when no
            // case matched; it is skipped when there is no main form or no active document.
            if (QuavitixMainFrom.Instance != null && QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null) {
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.InitPagesPreview();
            }
        }
        /// <summary>
        /// 语言切换
        /// </summary>
        /// <param name="language"></param>
        /// <param name="oldLanguage"></param>
        public void ChangeLanguage(string language, string oldLanguage) {
            string sResult = "";
            // SetDefaultLanguage reports success as its return value and puts any message in
            // sResult, which the else branch shows.
            if (Vellevia.LibCore.Lansavio.MultiLanguage.SetDefaultLanguage(language, out sResult)) {
                foreach (Form form in Application.OpenForms) {
                    if (!Vellevia.LibCore.Lansavio.MultiLanguage.LoadLanguage(form, oldLanguage, out sResult)) {
                        System.Windows.Forms.MessageBox.Show(Vellevia.LibCore.MultiLanguage.GetContorlText(sResult + "\r\n程序当前语言可能异常，如果影响正常使用请重新启动程序"), Vellevia.LibCore.MultiLanguage.GetContorlText("加载语言" + form.Name + "(" + form.Text + ")"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Stops at the first form that fails, so forms later in OpenForms keep
                        // their current texts.
                        break;
                    }
                }
                // Runs once after the loop, including when it stopped early.
                QuavitixMainFrom.Instance.mainCommonSource.InitSymbolMenu();
                this.Refresh();
            } else {
                System.Windows.Forms.MessageBox.Show(sResult, Vellevia.LibCore.MultiLanguage.GetContorlText("默认语言"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Clears all four rows so that only the one tinted afterwards appears selected.
        /// </summary>
        public void SetBackGroundColor() {
            labEnglish.BackColor = Color.White;
            labFa.BackColor = Color.White;
            labDe.BackColor = Color.White;
            labXBY.BackColor = Color.White;
        }

        /// <summary>
        /// Clicking outside the popup also closes it with OK. The transparent colours are set on
        /// SystemSettings.Instance.control and label first.
        /// </summary>
        private void FrmLanguageSwitch_Deactivate(object sender, System.EventArgs e) {
            SystemSettings.Instance.control.FillColor = Color.Transparent;
            SystemSettings.Instance.label.BackColor = Color.Transparent;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are 204 pixels wide and stacked every 48 pixels, at Y 0, 48, 96 and 144, in a 204
        /// by 192 client area, with one-pixel split lines between them. labelImg sits at X 163 on
        /// the English row, which starts out tinted.
        /// </summary>
        private void InitializeComponent() {
            this.labDe = new Label();
            this.labFa = new Label();
            this.labXBY = new Label();
            this.labelImg = new Label();
            this.ucSplitLine_H1 = new UCSplitLine_H();
            this.ucSplitLine_H2 = new UCSplitLine_H();
            this.ucSplitLine_H3 = new UCSplitLine_H();
            this.labEnglish = new Label();
            this.SuspendLayout();
            // 
            // labDe
            // 
            this.labDe.BackColor = Color.White;
            this.labDe.Font = new Font("Arial", 13F);
            this.labDe.ForeColor = Color.Black;
            this.labDe.Location = new System.Drawing.Point(0, 48);
            this.labDe.Name = "labDe";
            this.labDe.Size = new Size(204, 48);
            this.labDe.TabIndex = 1;
            this.labDe.Text = "  German";
            this.labDe.TextAlign = ContentAlignment.MiddleLeft;
            this.labDe.Click += new System.EventHandler(this.labDe_Click);
            // 
            // labFa
            // 
            this.labFa.BackColor = Color.White;
            this.labFa.Font = new Font("Arial", 13F);
            this.labFa.ForeColor = Color.Black;
            this.labFa.Location = new System.Drawing.Point(0, 96);
            this.labFa.Name = "labFa";
            this.labFa.Size = new Size(204, 48);
            this.labFa.TabIndex = 2;
            this.labFa.Text = "  French";
            this.labFa.TextAlign = ContentAlignment.MiddleLeft;
            this.labFa.Click += new System.EventHandler(this.labXBY_Click);
            // 
            // labXBY
            // 
            this.labXBY.BackColor = Color.White;
            this.labXBY.Font = new Font("Arial", 13F);
            this.labXBY.ForeColor = Color.Black;
            this.labXBY.Location = new System.Drawing.Point(0, 144);
            this.labXBY.Name = "labXBY";
            this.labXBY.Size = new Size(204, 50);
            this.labXBY.TabIndex = 3;
            this.labXBY.Text = "  Spanish";
            this.labXBY.TextAlign = ContentAlignment.MiddleLeft;
            this.labXBY.Click += new System.EventHandler(this.labFa_Click);
            // 
            // labelImg
            // 
            this.labelImg.BackColor = Color.FromArgb(231, 240, 252);
            this.labelImg.Image = global::VelnoTix.Properties.Resources.ktLanager;
            this.labelImg.Location = new System.Drawing.Point(163, 0);
            this.labelImg.Name = "labelImg";
            this.labelImg.Size = new Size(29, 48);
            this.labelImg.TabIndex = 4;
            // 
            // ucSplitLine_H1
            // 
            this.ucSplitLine_H1.BackColor = Color.FromArgb(248, 248, 248);
            this.ucSplitLine_H1.Location = new System.Drawing.Point(2, 47);
            this.ucSplitLine_H1.Name = "ucSplitLine_H1";
            this.ucSplitLine_H1.Size = new Size(200, 1);
            this.ucSplitLine_H1.TabIndex = 46;
            this.ucSplitLine_H1.TabStop = false;
            // 
            // ucSplitLine_H2
            // 
            this.ucSplitLine_H2.BackColor = Color.FromArgb(248, 248, 248);
            this.ucSplitLine_H2.Location = new System.Drawing.Point(2, 96);
            this.ucSplitLine_H2.Name = "ucSplitLine_H2";
            this.ucSplitLine_H2.Size = new Size(200, 1);
            this.ucSplitLine_H2.TabIndex = 47;
            this.ucSplitLine_H2.TabStop = false;
            // 
            // ucSplitLine_H3
            // 
            this.ucSplitLine_H3.BackColor = Color.FromArgb(248, 248, 248);
            this.ucSplitLine_H3.Location = new System.Drawing.Point(2, 144);
            this.ucSplitLine_H3.Name = "ucSplitLine_H3";
            this.ucSplitLine_H3.Size = new Size(200, 1);
            this.ucSplitLine_H3.TabIndex = 48;
            this.ucSplitLine_H3.TabStop = false;
            // 
            // labEnglish
            // 
            this.labEnglish.BackColor = Color.FromArgb(231, 240, 252);
            this.labEnglish.Font = new Font("Arial", 13F);
            this.labEnglish.ForeColor = Color.Black;
            this.labEnglish.Location = new System.Drawing.Point(-2, 0);
            this.labEnglish.Name = "labEnglish";
            this.labEnglish.Size = new Size(204, 48);
            this.labEnglish.TabIndex = 49;
            this.labEnglish.Text = "  English";
            this.labEnglish.TextAlign = ContentAlignment.MiddleLeft;
            this.labEnglish.Click += new System.EventHandler(this.labEnglish_Click);
            // 
            // FrmLanguageSwitch
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(204, 192);
            this.Controls.Add(this.ucSplitLine_H3);
            this.Controls.Add(this.ucSplitLine_H2);
            this.Controls.Add(this.ucSplitLine_H1);
            this.Controls.Add(this.labelImg);
            this.Controls.Add(this.labFa);
            this.Controls.Add(this.labDe);
            this.Controls.Add(this.labXBY);
            this.Controls.Add(this.labEnglish);
            this.IsFullSize = false;
            this.IsShowRegion = true;
            this.Name = "FrmLanguageSwitch";
            this.Redraw = true;
            this.RegionRadius = 26;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmLanguageSwitch";
            this.Deactivate += new System.EventHandler(this.FrmLanguageSwitch_Deactivate);
            this.ResumeLayout(false);
        }
    }
}
