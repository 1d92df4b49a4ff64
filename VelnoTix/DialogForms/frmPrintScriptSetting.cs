/*
 * Builds and saves a print job as a template file plus a matching script: the script opens the
 * template, polls the scanner on a USB host port, splits each scan into fields, fills the template
 * variables and saves the requested copies. On load, InitPrintConfig builds print configs from the
 * active document and collects its variable names, then packageScript writes the default script
 * into the editor. Closing with OK copies the control values into the template fields, regenerates
 * the script if its open-template line no longer matches the name, asks for a folder and calls
 * SaveScript, which reads those fields and writes the .zpl and .py files.
 */
using Vellevia.LibCore;
using Vellevia.UsbDev;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    public partial class frmPrintScriptSetting : Form
    {
        public frmPrintScriptSetting()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;

            // These overwrite the designer defaults (concentration 5, speed 2); both stay inside
            // the designer maxima of 30 and 10.
            numConcentration.Value = 10;
            numSpeed.Value = 5;
            numQuantity.Value = 1;
            numOffsetX.Value = 0;
            numOffsetY.Value = 0;
            chk180Rotate.Checked = false;
        }

        /// <summary>
        /// The form owns these configs: InitPrintConfig disposes the old list before replacing it.
        /// templateVers holds distinct variable names in the order first seen.
        /// </summary>
        List<PrintConfig> printConfigs = new List<PrintConfig>();
        List<string> templateVers = new List<string>();

        /// <summary>
        /// SaveScript reads these fields, not the controls, so they only take user input when the
        /// form closes with OK.
        /// </summary>
        string templateName = "TEST";            // 模板名称
        decimal templateDeepness = 10;            // 浓度 
        decimal templateSpeed = 5;                // 速度  
        decimal templateCopy = 1;                 // 份数
        decimal templateOffsetX = 0;              // 水平偏移(单位mm）
        decimal templateOffsetY = 0;              // 垂直偏移(单位mm）
        bool templateRotate = false;             // 180度旋转

        /// <summary>
        /// Starts at the desktop; after a save it holds the chosen folder, with the template name
        /// appended.
        /// </summary>
        string templateDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop); // 模板目录

        string script = string.Empty;

        /// <summary>
        /// One instance is kept, so the folder picker's SelectedPath is reused between saves.
        /// </summary>
        FolderBrowserDialog dialog = new FolderBrowserDialog();

        private void frmPrintScriptSetting_Load(object sender, EventArgs e)
        {
            // Must run before the join below, because it fills templateVers; packageScript runs
            // last because it reads the name, split, variable and quantity controls set just
            // above.
            InitPrintConfig();

            txtScriptName.Text = templateName;
            // Index 0 is "无", which packageScript treats as no split.
            cmbScancodeSplit.SelectedIndex = 0;
            txtVers.Text = string.Join(",", templateVers);
            numQuantity.Value = templateCopy;

            txtScript.Text = packageScript();
        }

        private void frmPrintScriptSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel or any other result leaves every field and file untouched.
            if (this.DialogResult == DialogResult.OK)
            {
                // 保存设置项以便下载用
                templateName = this.txtScriptName.Text.Trim();
                if (string.IsNullOrEmpty(templateName)) templateName = "TEST";
                templateDeepness = this.numConcentration.Value;
                templateSpeed = this.numSpeed.Value;
                templateCopy = this.numQuantity.Value;
                templateOffsetX = this.numOffsetX.Value;
                templateOffsetY = this.numOffsetY.Value;
                templateRotate = this.chk180Rotate.Checked;

                // 文件校验
                var tempName = txtScriptName.Text.Trim();
                if (string.IsNullOrEmpty(tempName)) tempName = "TEST";
                // Must match the line packageScript emits for this name exactly; if the name was
                // changed after generating, the check fails and the whole script is regenerated,
                // discarding manual edits.
                string tempLine = "    content = VELLEVIA_OpenTemplateFile(folder_name=\"" + tempName + "\", template_name=\"" + tempName + ".zpl\")\r\n";
                if (!txtScript.Text.Contains(tempLine))
                {
                    txtScript.Text = packageScript();
                }

                // 保存脚本内容
                script = txtScript.Text;

                // 弹选择文件夹
                dialog.SelectedPath = templateDirectory;
                // If the folder picker is cancelled nothing is saved, but the form still closes
                // with OK.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    templateDirectory = dialog.SelectedPath;
                    // The check looks only at the path string's end: with name "TEST", "C:\out"
                    // becomes "C:\out\TEST", while "C:\out\TEST" and "C:\MYTEST" are kept as they
                    // are.
                    if (!templateDirectory.EndsWith(templateName))
                    {
                        templateDirectory = Path.Combine(templateDirectory, templateName);
                    }

                    SaveScript();
                }
            }
        }

        private void btnPackageScript_Click(object sender, EventArgs e)
        {
            txtScript.Text = packageScript();
        }

        /// <summary>
        /// Builds the script from the current control values with \r\n line ends; 4, 8, 12 and 16
        /// spaces give the nesting under main, the polling loop, the data check and the length
        /// check.
        /// </summary>
        string packageScript()
        {
            // 组装脚本
            string packScript = "import os\r\nimport time\r\nfrom vellevia_script import *\r\n\r\nif __name__ == '__main__':\r\n";

            // 打开模板
            var templateName = txtScriptName.Text.Trim();
            if (string.IsNullOrEmpty(templateName)) templateName = "TEST";
            string scriptOpenTemplate = "    content = VELLEVIA_OpenTemplateFile(folder_name=\"" + templateName + "\", template_name=\"" + templateName + ".zpl\")\r\n";
            scriptOpenTemplate += "    if content is None:exit()\r\n";

            // 监听扫码器端口
            string scriptGetPort = "    while True:\r\n        data_packet = VELLEVIA_GetPortData(PORT_USBHOST0, 100)\r\n        if data_packet.length > 0:\r\n            decoded_data = data_packet.data[:data_packet.length].strip()\r\n            if not decoded_data: continue\r\n";

            // 拆分扫码数据
            string scancodeSplit = cmbScancodeSplit.Text.Trim();
            // "回车" maps to a newline; any other entry uses its first character, so a typed "ab"
            // splits on 'a'.
            char splitChar = '\0';
            bool useSplit = !string.IsNullOrEmpty(scancodeSplit) && scancodeSplit != "无";
            if (useSplit)
            {
                splitChar = scancodeSplit == "回车" ? '\n' : scancodeSplit[0];
            }

            if (!useSplit)
            {
                scriptGetPort += "            valarray = [decoded_data]\r\n";
            }
            else
            {
                // A newline is emitted as the two characters backslash-n so the generated literal
                // reads '\n' instead of breaking the line.
                string splitStr = splitChar == '\n' ? "\\n" : splitChar.ToString();
                scriptGetPort += "            valarray = decoded_data.split('" + splitStr + "')\r\n";
            }

            // 模板变量生成
            string vers = txtVers.Text;
            List<string> versList = new List<string>();
            // Only digit characters are kept, each once, in order: "3,1,3,12" gives 3, 1, 2.
            // Longer names are broken into single digits and letters are dropped.
            foreach (char ch in vers)
            {
                if (ch >= '0' && ch <= '9' && !versList.Contains(ch.ToString()))
                {
                    versList.Add(ch.ToString());
                }
            }
            // 无拆分时，只使用第一个模板变量
            if (!useSplit && versList.Count > 1)
            {
                versList = versList.Take(1).ToList();
            }
            string tempCheckLine = "";
            // The guard requires as many fields as variables, or at least one when there are none.
            if (versList.Count > 0)
            {
                tempCheckLine = $"            if len(valarray) >= {versList.Count}:\r\n";
            }
            else
            {
                tempCheckLine = "            if len(valarray) >= 1:\r\n";
            }

            string settingFormVariables = "";
            for (int i = 0; i < versList.Count; i++)
            {
                // For variables 3 and 1 this yields ", Input3=valarray[0], Input1=valarray[1]".
                settingFormVariables += $", Input{versList[i]}=valarray[{i}]";
            }
            string scriptFormVariables = $"                updated = VELLEVIA_UpdateFormVariables(content{settingFormVariables})\r\n";
            scriptFormVariables += "                if updated is None:break\r\n";

            // 份数
            string copys = numQuantity.Value.ToString();
            // The quantity control's minimum is 1, so the text is a whole number such as "2" when
            // this check is reached.
            if (string.IsNullOrEmpty(copys)) copys = "1";
            string scriptCopys = $"                copies = VELLEVIA_SetPrintCopies(updated, {copys})\r\n";
            scriptCopys += "                if copies is None:break\r\n";

            // 保存到本地
            string scriptSaveToFile = "                VELLEVIA_SaveToFile(copies)\r\n";

            // This order sets the nesting: the template opens once, and the update, copies and
            // save lines run inside the loop, under the length check.
            packScript += scriptOpenTemplate;
            packScript += scriptGetPort;
            packScript += tempCheckLine;
            packScript += scriptFormVariables;
            packScript += scriptCopys;
            packScript += scriptSaveToFile;

            return packScript;
        }

        /// <summary>
        /// Needs printConfigs from InitPrintConfig and the fields set in FormClosing; with no
        /// configs it shows a message and writes no file.
        /// </summary>
        void SaveScript()
        {
            try
            {
                if (printConfigs == null || printConfigs.Count == 0)
                {
                    MessageBox.Show("没有生成任何打印配置。");
                    return;
                }

                // 打印配置参数处理（这一步是最关键的）
                foreach (var config in printConfigs)
                {
                    config.TemplateName = templateName;      // 模板名称
                    // The casts cut off any fraction; these three controls have no decimal places.
                    config.Speed = (int)templateSpeed;              // 速度
                    config.Copy = (int)templateCopy;                // 份数
                    config.Density = (int)templateDeepness;   // 浓度

                    // Offsets in mm with one decimal are scaled by the config's DPI and truncated
                    // toward zero: 1.5 at DPIX 8 gives 12, -0.3 at DPIX 8 gives -2.
                    config.OffsetX = (int)((float)templateOffsetX * config.DPIX);
                    config.OffsetY = (int)((float)templateOffsetY * config.DPIY);
                    // FlipType is 3 when rotated and 0 otherwise.
                    config.FlipType = templateRotate ? 3 : 0; // 180度旋转
                }

                // ZPL 格式专用打包
                List<byte> zplData = new List<byte>();

                // 使用 ZPL 格式
                var zplDriver = new PrintDriver_ZPL();
                // The settings header is built once from the first config; each config's print
                // data follows in list order.
                zplDriver.printSettingConfig = printConfigs[0];
                zplData.AddRange(zplDriver.HCreatePrintSetting().ToArray());

                // 为每个配置创建 ZPL 驱动器
                foreach (var config in printConfigs)
                {
                    zplDriver = new PrintDriver_ZPL();
                    zplDriver.printSettingConfig = config;

                    zplData.AddRange(zplDriver.HCreatePrint().ToArray());
                }

                // 确保目录存在
                if (!Directory.Exists(templateDirectory))
                {
                    Directory.CreateDirectory(templateDirectory);
                }

                // 生成文件路径
                var zplPath = Path.Combine(templateDirectory, templateName + ".zpl");
                var pyPath = Path.Combine(templateDirectory, templateName + ".py");

                //保存脚本和模板文件 
                File.WriteAllBytes(zplPath, zplData.ToArray());
                File.WriteAllText(pyPath, script);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"保存失败：{ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the configs from the active document's project and gathers the names of text
        /// and barcode layers marked as variables.
        /// </summary>
        private void InitPrintConfig()
        {
            this.templateVers.Clear();
            // The preview form is used only to build the list and is disposed when the block ends.
            using (var f = new PrintPreviewForm(MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO))
            {
                if (printConfigs != null)
                {
                    foreach (PrintConfig pc in printConfigs)
                        pc?.Dispose();
                    printConfigs.Clear();
                }

                // The error outputs are discarded; the returned list is used as it is.
                printConfigs = f.BuildPrintCmdList(out var error, out var errorLabelSeq, true);

                foreach (var printConf in printConfigs)
                {
                    for (int j = 0; j < printConf.Layers.Count; j++)
                    {
                        var layer = printConf.Layers[j];
                        string objType = layer.GetType().Name;
                        // Layers are matched by runtime type name, so other layer types add no
                        // variable.
                        switch (objType)
                        {
                            case "BarCodeLayerConfig":
                                BarCodeLayerConfig barcode = (BarCodeLayerConfig)layer;
                                if (barcode.IsVar && !this.templateVers.Contains(barcode.Var))
                                {
                                    this.templateVers.Add(barcode.Var);
                                }
                                break;
                            case "TextLayerConfig":
                                TextLayerConfig line = (TextLayerConfig)layer;
                                if (line.IsVar && !this.templateVers.Contains(line.Var))
                                {
                                    this.templateVers.Add(line.Var);
                                }
                                break;
                        }
                    }
                }
            }
        }

    }
}
