/*
 * Collects a staff name, stores it in the executable's appSettings under StaffName, and, when a
 * network interface is up, posts it to a cloud login API to fetch a signature image.
 * btnLogin_Click drives the sequence: validate, save locally, optionally call the cloud, then
 * close with OK. SaveUserNameToLocalConfig must run before the download, because DownloadSignImage
 * builds the file name from the UserName property it sets. Config, network and download failures
 * are swallowed, so the dialog still returns OK with the entered name when offline or when the
 * server rejects it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using System.Net;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using System.Net.NetworkInformation;
using System.Configuration;

namespace VelnoTix.DialogForms
{
    public class VelbeVanCloudLogin : Form
    {
        /// <summary>
        /// Read by the caller after an OK result; it comes from the trimmed text box value, not
        /// from the server response.
        /// </summary>
        public string UserName { get; private set; } = string.Empty;
        /// <summary>
        /// Folder that receives signature images; if it is empty or does not exist, no download is
        /// attempted.
        /// </summary>
        private readonly string _staffImagePath = string.Empty;

        public VelbeVanCloudLogin(string staffImagePath = "")
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            _staffImagePath = staffImagePath;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtUserName.Text))
                {
                    MessageBox.Show(this, "请输入手机号/真实姓名", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtUserName.Focus();
                    return;
                }

                // Trimmed so that the stored name and the image file name carry no surrounding
                // spaces.
                string userName = txtUserName.Text.Trim();
                SaveUserNameToLocalConfig(userName);

                if (IsNetworkConnected())
                {
                    TryCloudLoginAndDownloadSign(userName);
                }

                // Reached even when offline or when the cloud call failed, because those paths
                // swallow their own errors.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "登录出现异常：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SaveUserNameToLocalConfig(string userName)
        {
            try
            {
                // Set before any config access, so UserName is populated even if opening or saving
                // the config throws.
                this.UserName = userName;
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                if (config.AppSettings.Settings["StaffName"] == null)
                {
                    config.AppSettings.Settings.Add("StaffName", userName);
                }
                else
                {
                    config.AppSettings.Settings["StaffName"].Value = userName;
                }
                // Modified writes only changed settings; RefreshSection makes later AppSettings
                // reads in this process see the new value instead of the cached one.
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch { }
        }

        private bool IsNetworkConnected()
        {
            try
            {
                // Reports only whether some network interface is up; the server may still be
                // unreachable, and the caller swallows the resulting exception.
                return NetworkInterface.GetIsNetworkAvailable();
            }
            catch
            {
                return false;
            }
        }

        private void TryCloudLoginAndDownloadSign(string userName)
        {
            try
            {
                var velbeVanUser = new VelbeVanUser
                {
                    UserName = userName,
                    OrganizationName = "示例单位"
                };

                string postJson = JsonConvert.SerializeObject(velbeVanUser);
                string url = "https://pricetag.example:8788/api/pricetag/VelbeVanLogin";
                string respJson = WebApiUtils.HttpPost(url, postJson);

                Result result = JsonConvert.DeserializeObject<Result>(respJson);

                // A null response deserializes to null, and the null-conditional then makes the
                // comparison false, so nothing is downloaded.
                if (result?.ResultCode == 0)
                {
                    // Round-trips ResultValue through JSON to turn it into an VelbeVanUser,
                    // whatever type it was read as.
                    var user = JsonConvert.DeserializeObject<VelbeVanUser>(JsonConvert.SerializeObject(result.ResultValue));
                    if (user != null && !string.IsNullOrWhiteSpace(user.SignUrl))
                    {
                        DownloadSignImage(user.SignUrl);
                    }
                }
            }
            catch { }
        }

        private void DownloadSignImage(string signUrl)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(_staffImagePath) || !Directory.Exists(_staffImagePath)) return;

                string fileName = UserName + ".png";
                string destFile = Path.Combine(_staffImagePath, fileName);

                // An existing image is never replaced, so a signature changed on the server is not
                // fetched again for the same name.
                if (File.Exists(destFile)) return;

                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(signUrl, destFile);
                }
            }
            catch { }
        }

        /// <summary>
        /// Shape used both for the request body and for the user in the response; the request sets
        /// only UserName and OrganizationName, and the other properties serialize with their
        /// defaults.
        /// </summary>
        public class VelbeVanUser
        {
            public int Id { get; set; }

            public string UserName { get; set; }

            public string Mobile { get; set; }

            public string AvatarUrl { get; set; }

            public string SignUrl { get; set; }

            public string Password { get; set; }

            public string UserCode { get; set; }

            public byte RoleType { get; set; }

            public byte Status { get; set; }

            public string Remark { get; set; }

            public string CreateTime { get; set; }

            public string UpdateTime { get; set; }

            public int OrganizationId { get; set; }

            public string OrganizationName { get; set; } = "";
        }

        #region 自动生成

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.TextBox txtUserName;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the title, name label, name text box and login button, and wires the button to
        /// btnLogin_Click.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitle = new System.Windows.Forms.Label();
            lblUserName = new System.Windows.Forms.Label();
            btnLogin = new System.Windows.Forms.Button();
            txtUserName = new System.Windows.Forms.TextBox();
            SuspendLayout();
            //
            // lblTitle
            //
            lblTitle.Font = new System.Drawing.Font("黑体", 30F);
            lblTitle.Location = new System.Drawing.Point(138, 20);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(181, 45);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "示例单位";
            //
            // lblUserName
            //
            lblUserName.AutoSize = true;
            lblUserName.Font = new System.Drawing.Font("宋体", 12F);
            lblUserName.Location = new System.Drawing.Point(26, 103);
            lblUserName.Name = "lblUserName";
            lblUserName.Size = new System.Drawing.Size(128, 16);
            lblUserName.TabIndex = 2;
            lblUserName.Text = "手机号/真实姓名";
            //
            // btnLogin
            //
            btnLogin.BackColor = System.Drawing.Color.WhiteSmoke;
            btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnLogin.Font = new System.Drawing.Font("黑体", 18F);
            btnLogin.ForeColor = System.Drawing.Color.Black;
            btnLogin.Location = new System.Drawing.Point(160, 177);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new System.Drawing.Size(125, 41);
            btnLogin.TabIndex = 3;
            btnLogin.Text = "登录";
            btnLogin.UseVisualStyleBackColor = false;
            btnLogin.Click += new System.EventHandler(btnLogin_Click);
            //
            // txtUserName
            //
            txtUserName.Font = new System.Drawing.Font("宋体", 12F);
            txtUserName.Location = new System.Drawing.Point(160, 100);
            txtUserName.Name = "txtUserName";
            txtUserName.Size = new System.Drawing.Size(183, 26);
            txtUserName.TabIndex = 4;
            //
            // VelbeVanCloudLogin
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(443, 244);
            Controls.Add(txtUserName);
            Controls.Add(btnLogin);
            Controls.Add(lblUserName);
            Controls.Add(lblTitle);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "VelbeVanCloudLogin";
            Text = "登录";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
