/*
 * A WinForms user control that lays out device communication settings: serial port options in
 * dropdowns, Ethernet details with IPv4 address fields, on/off checkboxes for Wi-Fi, hotspot and
 * Bluetooth, and read and write buttons. All controls are built in InitializeComponent, which the
 * constructor calls.
 */
using System.Windows.Forms;

namespace Vellevia.UsbDev.UserControls
{
    public class Communication : UserControl
    {
        public Communication()
        {
            // Every control field stays null until this call creates it, so any setup code must
            // come after it.
            InitializeComponent();
        }

        private void label3_Click(object sender, System.EventArgs e)
        {
        }

        private void cmbStopBit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void chkHotspot_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void btnRead_Click(object sender, System.EventArgs e)
        {
        }

        private void btnWrite_Click(object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Only the explicit Dispose path (disposing true) releases the component container;
            // the finalizer path must not touch other managed objects.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private GroupBox grbPrintMethod;
        /// <summary>
        /// The serial dropdowns are DropDownList, so users can only pick listed values. None gets a
        /// default selection, so SelectedIndex starts at -1.
        /// </summary>
        private ComboBox cmbBaudRate;
        private Label label1;
        private ComboBox cmbFlowControl;
        private Label label5;
        private ComboBox cmbStopBit;
        private Label label3;
        private ComboBox cmbCheckBit;
        private Label label4;
        private ComboBox cmbDataBits;
        private Label label2;
        private GroupBox grbEthernet;
        private Label lblEthernetName;
        private Label lblEthernetPort;
        private Label lblEthernetMacAddress;
        private Label lblEthernetDomain;
        private Label lblEthernetNameValue;
        private Label lblEthernetMacAddressValue;
        private Label lblEthernetDomainValue;
        /// <summary>
        /// Free text preset to "9100"; nothing limits it to numbers.
        /// </summary>
        private TextBox txtEthernetPort;
        private GroupBox grbSetWifi;
        private CheckBox chkWLAN;
        private GroupBox grbSetHotspot;
        private CheckBox chkHotspot;
        private GroupBox grbBluetooth;
        private CheckBox chkBluetooth;
        private TextBox txtIPV4BackupDNSServer;
        private Label lblIPV4BackupDNSServer;
        private TextBox txtIPV4PreferredDNSServer;
        private Label lblIPV4PreferredDNSServer;
        private TextBox txtIPV4DefaultGateway;
        private Label lblIPV4DefaultGateway;
        private TextBox txtSubnetMask;
        private Label lblSubnetMask;
        private TextBox txtIPV4Address;
        private Label lblIPV4Address;
        private CheckBox chkIPV4DHCP;
        private GroupBox groupBox1;
        private Button btnRead;
        private Button btnWrite;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each container suspends layout before children are added and resumes afterwards, so
        /// layout runs once per container instead of once per added control.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbPrintMethod = new GroupBox();
            this.cmbFlowControl = new ComboBox();
            this.label5 = new Label();
            this.cmbStopBit = new ComboBox();
            this.label3 = new Label();
            this.cmbCheckBit = new ComboBox();
            this.label4 = new Label();
            this.cmbDataBits = new ComboBox();
            this.label2 = new Label();
            this.cmbBaudRate = new ComboBox();
            this.label1 = new Label();
            this.grbEthernet = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.txtIPV4BackupDNSServer = new TextBox();
            this.txtIPV4Address = new TextBox();
            this.lblIPV4BackupDNSServer = new Label();
            this.chkIPV4DHCP = new CheckBox();
            this.txtIPV4PreferredDNSServer = new TextBox();
            this.lblIPV4Address = new Label();
            this.lblIPV4PreferredDNSServer = new Label();
            this.lblSubnetMask = new Label();
            this.txtIPV4DefaultGateway = new TextBox();
            this.txtSubnetMask = new TextBox();
            this.lblIPV4DefaultGateway = new Label();
            this.txtEthernetPort = new TextBox();
            this.lblEthernetMacAddressValue = new Label();
            this.lblEthernetDomainValue = new Label();
            this.lblEthernetNameValue = new Label();
            this.lblEthernetPort = new Label();
            this.lblEthernetMacAddress = new Label();
            this.lblEthernetDomain = new Label();
            this.lblEthernetName = new Label();
            this.grbSetWifi = new GroupBox();
            this.chkWLAN = new CheckBox();
            this.grbSetHotspot = new GroupBox();
            this.chkHotspot = new CheckBox();
            this.grbBluetooth = new GroupBox();
            this.chkBluetooth = new CheckBox();
            this.btnRead = new Button();
            this.btnWrite = new Button();
            this.grbPrintMethod.SuspendLayout();
            this.grbEthernet.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grbSetWifi.SuspendLayout();
            this.grbSetHotspot.SuspendLayout();
            this.grbBluetooth.SuspendLayout();
            this.SuspendLayout();
            this.grbPrintMethod.Controls.Add(this.cmbFlowControl);
            this.grbPrintMethod.Controls.Add(this.label5);
            this.grbPrintMethod.Controls.Add(this.cmbStopBit);
            this.grbPrintMethod.Controls.Add(this.label3);
            this.grbPrintMethod.Controls.Add(this.cmbCheckBit);
            this.grbPrintMethod.Controls.Add(this.label4);
            this.grbPrintMethod.Controls.Add(this.cmbDataBits);
            this.grbPrintMethod.Controls.Add(this.label2);
            this.grbPrintMethod.Controls.Add(this.cmbBaudRate);
            this.grbPrintMethod.Controls.Add(this.label1);
            this.grbPrintMethod.Location = new System.Drawing.Point(17, 18);
            this.grbPrintMethod.Name = "grbPrintMethod";
            this.grbPrintMethod.Size = new System.Drawing.Size(208, 151);
            this.grbPrintMethod.TabIndex = 12;
            this.grbPrintMethod.TabStop = false;
            this.grbPrintMethod.Text = "串口";
            this.cmbFlowControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFlowControl.FormattingEnabled = true;
            this.cmbFlowControl.Items.AddRange(new object[] { "None", "Xon/Xoff", "Rts/Cts" });
            this.cmbFlowControl.Location = new System.Drawing.Point(105, 118);
            this.cmbFlowControl.Name = "cmbFlowControl";
            this.cmbFlowControl.Size = new System.Drawing.Size(88, 20);
            this.cmbFlowControl.TabIndex = 11;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "流控：";
            this.cmbStopBit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStopBit.FormattingEnabled = true;
            this.cmbStopBit.Items.AddRange(new object[] { "1", "2" });
            this.cmbStopBit.Location = new System.Drawing.Point(105, 92);
            this.cmbStopBit.Name = "cmbStopBit";
            this.cmbStopBit.Size = new System.Drawing.Size(88, 20);
            this.cmbStopBit.TabIndex = 9;
            this.cmbStopBit.SelectedIndexChanged += cmbStopBit_SelectedIndexChanged;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "停止位：";
            this.label3.Click += label3_Click;
            this.cmbCheckBit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCheckBit.FormattingEnabled = true;
            this.cmbCheckBit.Items.AddRange(new object[] { "无校验", "奇校验", "偶校验" });
            this.cmbCheckBit.Location = new System.Drawing.Point(105, 66);
            this.cmbCheckBit.Name = "cmbCheckBit";
            this.cmbCheckBit.Size = new System.Drawing.Size(88, 20);
            this.cmbCheckBit.TabIndex = 7;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "校验位：";
            this.cmbDataBits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDataBits.FormattingEnabled = true;
            this.cmbDataBits.Items.AddRange(new object[] { "7", "8" });
            this.cmbDataBits.Location = new System.Drawing.Point(105, 40);
            this.cmbDataBits.Name = "cmbDataBits";
            this.cmbDataBits.Size = new System.Drawing.Size(88, 20);
            this.cmbDataBits.TabIndex = 5;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "数据位：";
            this.cmbBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.cmbBaudRate.Location = new System.Drawing.Point(105, 14);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(88, 20);
            this.cmbBaudRate.TabIndex = 3;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "波特率：";
            this.grbEthernet.Controls.Add(this.groupBox1);
            this.grbEthernet.Controls.Add(this.txtEthernetPort);
            this.grbEthernet.Controls.Add(this.lblEthernetMacAddressValue);
            this.grbEthernet.Controls.Add(this.lblEthernetDomainValue);
            this.grbEthernet.Controls.Add(this.lblEthernetNameValue);
            this.grbEthernet.Controls.Add(this.lblEthernetPort);
            this.grbEthernet.Controls.Add(this.lblEthernetMacAddress);
            this.grbEthernet.Controls.Add(this.lblEthernetDomain);
            this.grbEthernet.Controls.Add(this.lblEthernetName);
            this.grbEthernet.Location = new System.Drawing.Point(231, 18);
            this.grbEthernet.Name = "grbEthernet";
            this.grbEthernet.Size = new System.Drawing.Size(273, 330);
            this.grbEthernet.TabIndex = 14;
            this.grbEthernet.TabStop = false;
            this.grbEthernet.Text = "以太网";
            this.groupBox1.Controls.Add(this.txtIPV4BackupDNSServer);
            this.groupBox1.Controls.Add(this.txtIPV4Address);
            this.groupBox1.Controls.Add(this.lblIPV4BackupDNSServer);
            this.groupBox1.Controls.Add(this.chkIPV4DHCP);
            this.groupBox1.Controls.Add(this.txtIPV4PreferredDNSServer);
            this.groupBox1.Controls.Add(this.lblIPV4Address);
            this.groupBox1.Controls.Add(this.lblIPV4PreferredDNSServer);
            this.groupBox1.Controls.Add(this.lblSubnetMask);
            this.groupBox1.Controls.Add(this.txtIPV4DefaultGateway);
            this.groupBox1.Controls.Add(this.txtSubnetMask);
            this.groupBox1.Controls.Add(this.lblIPV4DefaultGateway);
            this.groupBox1.Location = new System.Drawing.Point(25, 137);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(231, 182);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "IPV4";
            this.txtIPV4BackupDNSServer.Location = new System.Drawing.Point(107, 152);
            this.txtIPV4BackupDNSServer.Name = "txtIPV4BackupDNSServer";
            this.txtIPV4BackupDNSServer.Size = new System.Drawing.Size(111, 21);
            this.txtIPV4BackupDNSServer.TabIndex = 22;
            this.txtIPV4Address.Location = new System.Drawing.Point(107, 40);
            this.txtIPV4Address.Name = "txtIPV4Address";
            this.txtIPV4Address.Size = new System.Drawing.Size(110, 21);
            this.txtIPV4Address.TabIndex = 14;
            this.lblIPV4BackupDNSServer.AutoSize = true;
            this.lblIPV4BackupDNSServer.Location = new System.Drawing.Point(5, 158);
            this.lblIPV4BackupDNSServer.Name = "lblIPV4BackupDNSServer";
            this.lblIPV4BackupDNSServer.Size = new System.Drawing.Size(95, 12);
            this.lblIPV4BackupDNSServer.TabIndex = 21;
            this.lblIPV4BackupDNSServer.Text = "备用DNS服务器：";
            this.chkIPV4DHCP.AutoSize = true;
            this.chkIPV4DHCP.Location = new System.Drawing.Point(171, 21);
            this.chkIPV4DHCP.Name = "chkIPV4DHCP";
            this.chkIPV4DHCP.Size = new System.Drawing.Size(48, 16);
            this.chkIPV4DHCP.TabIndex = 7;
            this.chkIPV4DHCP.Text = "DHCP";
            this.chkIPV4DHCP.UseVisualStyleBackColor = true;
            this.txtIPV4PreferredDNSServer.Location = new System.Drawing.Point(106, 123);
            this.txtIPV4PreferredDNSServer.Name = "txtIPV4PreferredDNSServer";
            this.txtIPV4PreferredDNSServer.Size = new System.Drawing.Size(111, 21);
            this.txtIPV4PreferredDNSServer.TabIndex = 20;
            this.lblIPV4Address.AutoSize = true;
            this.lblIPV4Address.Location = new System.Drawing.Point(28, 43);
            this.lblIPV4Address.Name = "lblIPV4Address";
            this.lblIPV4Address.Size = new System.Drawing.Size(65, 12);
            this.lblIPV4Address.TabIndex = 13;
            this.lblIPV4Address.Text = "IPV4地址：";
            this.lblIPV4PreferredDNSServer.AutoSize = true;
            this.lblIPV4PreferredDNSServer.Location = new System.Drawing.Point(4, 132);
            this.lblIPV4PreferredDNSServer.Name = "lblIPV4PreferredDNSServer";
            this.lblIPV4PreferredDNSServer.Size = new System.Drawing.Size(95, 12);
            this.lblIPV4PreferredDNSServer.TabIndex = 19;
            this.lblIPV4PreferredDNSServer.Text = "首选DNS服务器：";
            this.lblSubnetMask.AutoSize = true;
            this.lblSubnetMask.Location = new System.Drawing.Point(21, 73);
            this.lblSubnetMask.Name = "lblSubnetMask";
            this.lblSubnetMask.Size = new System.Drawing.Size(65, 12);
            this.lblSubnetMask.TabIndex = 15;
            this.lblSubnetMask.Text = "子网掩码：";
            this.txtIPV4DefaultGateway.Location = new System.Drawing.Point(107, 97);
            this.txtIPV4DefaultGateway.Name = "txtIPV4DefaultGateway";
            this.txtIPV4DefaultGateway.Size = new System.Drawing.Size(110, 21);
            this.txtIPV4DefaultGateway.TabIndex = 18;
            this.txtSubnetMask.Location = new System.Drawing.Point(106, 70);
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.txtSubnetMask.Size = new System.Drawing.Size(109, 21);
            this.txtSubnetMask.TabIndex = 16;
            this.lblIPV4DefaultGateway.AutoSize = true;
            this.lblIPV4DefaultGateway.Location = new System.Drawing.Point(20, 106);
            this.lblIPV4DefaultGateway.Name = "lblIPV4DefaultGateway";
            this.lblIPV4DefaultGateway.Size = new System.Drawing.Size(65, 12);
            this.lblIPV4DefaultGateway.TabIndex = 17;
            this.lblIPV4DefaultGateway.Text = "默认网关：";
            this.txtEthernetPort.Location = new System.Drawing.Point(132, 115);
            this.txtEthernetPort.Name = "txtEthernetPort";
            this.txtEthernetPort.Size = new System.Drawing.Size(76, 21);
            this.txtEthernetPort.TabIndex = 12;
            this.txtEthernetPort.Text = "9100";
            this.lblEthernetMacAddressValue.AutoSize = true;
            this.lblEthernetMacAddressValue.Location = new System.Drawing.Point(114, 89);
            this.lblEthernetMacAddressValue.Name = "lblEthernetMacAddressValue";
            this.lblEthernetMacAddressValue.Size = new System.Drawing.Size(23, 12);
            this.lblEthernetMacAddressValue.TabIndex = 11;
            this.lblEthernetMacAddressValue.Text = "N/A";
            this.lblEthernetDomainValue.AutoSize = true;
            this.lblEthernetDomainValue.Location = new System.Drawing.Point(114, 63);
            this.lblEthernetDomainValue.Name = "lblEthernetDomainValue";
            this.lblEthernetDomainValue.Size = new System.Drawing.Size(23, 12);
            this.lblEthernetDomainValue.TabIndex = 10;
            this.lblEthernetDomainValue.Text = "N/A";
            this.lblEthernetNameValue.AutoSize = true;
            this.lblEthernetNameValue.Location = new System.Drawing.Point(115, 37);
            this.lblEthernetNameValue.Name = "lblEthernetNameValue";
            this.lblEthernetNameValue.Size = new System.Drawing.Size(29, 12);
            this.lblEthernetNameValue.TabIndex = 9;
            this.lblEthernetNameValue.Text = "eth0";
            this.lblEthernetPort.AutoSize = true;
            this.lblEthernetPort.Location = new System.Drawing.Point(46, 118);
            this.lblEthernetPort.Name = "lblEthernetPort";
            this.lblEthernetPort.Size = new System.Drawing.Size(41, 12);
            this.lblEthernetPort.TabIndex = 8;
            this.lblEthernetPort.Text = "端口：";
            this.lblEthernetMacAddress.AutoSize = true;
            this.lblEthernetMacAddress.Location = new System.Drawing.Point(46, 89);
            this.lblEthernetMacAddress.Name = "lblEthernetMacAddress";
            this.lblEthernetMacAddress.Size = new System.Drawing.Size(59, 12);
            this.lblEthernetMacAddress.TabIndex = 7;
            this.lblEthernetMacAddress.Text = "MAC地址：";
            this.lblEthernetDomain.AutoSize = true;
            this.lblEthernetDomain.Location = new System.Drawing.Point(45, 63);
            this.lblEthernetDomain.Name = "lblEthernetDomain";
            this.lblEthernetDomain.Size = new System.Drawing.Size(41, 12);
            this.lblEthernetDomain.TabIndex = 6;
            this.lblEthernetDomain.Text = "域名：";
            this.lblEthernetName.AutoSize = true;
            this.lblEthernetName.Location = new System.Drawing.Point(46, 37);
            this.lblEthernetName.Name = "lblEthernetName";
            this.lblEthernetName.Size = new System.Drawing.Size(41, 12);
            this.lblEthernetName.TabIndex = 4;
            this.lblEthernetName.Text = "名称：";
            this.grbSetWifi.Controls.Add(this.chkWLAN);
            this.grbSetWifi.Location = new System.Drawing.Point(17, 175);
            this.grbSetWifi.Name = "grbSetWifi";
            this.grbSetWifi.Size = new System.Drawing.Size(208, 35);
            this.grbSetWifi.TabIndex = 17;
            this.grbSetWifi.TabStop = false;
            this.grbSetWifi.Text = "Wi-Fi设置";
            this.chkWLAN.AutoSize = true;
            this.chkWLAN.Location = new System.Drawing.Point(105, 13);
            this.chkWLAN.Name = "chkWLAN";
            this.chkWLAN.Size = new System.Drawing.Size(48, 16);
            this.chkWLAN.TabIndex = 8;
            this.chkWLAN.Text = "WLAN";
            this.chkWLAN.UseVisualStyleBackColor = true;
            this.grbSetHotspot.Controls.Add(this.chkHotspot);
            this.grbSetHotspot.Location = new System.Drawing.Point(17, 216);
            this.grbSetHotspot.Name = "grbSetHotspot";
            this.grbSetHotspot.Size = new System.Drawing.Size(208, 37);
            this.grbSetHotspot.TabIndex = 18;
            this.grbSetHotspot.TabStop = false;
            this.grbSetHotspot.Text = "无线热点";
            this.chkHotspot.AutoSize = true;
            this.chkHotspot.Location = new System.Drawing.Point(105, 15);
            this.chkHotspot.Name = "chkHotspot";
            this.chkHotspot.Size = new System.Drawing.Size(72, 16);
            this.chkHotspot.TabIndex = 8;
            this.chkHotspot.Text = "无线热点";
            this.chkHotspot.UseVisualStyleBackColor = true;
            this.chkHotspot.CheckedChanged += chkHotspot_CheckedChanged;
            this.grbBluetooth.Controls.Add(this.chkBluetooth);
            this.grbBluetooth.Location = new System.Drawing.Point(17, 264);
            this.grbBluetooth.Name = "grbBluetooth";
            this.grbBluetooth.Size = new System.Drawing.Size(208, 36);
            this.grbBluetooth.TabIndex = 19;
            this.grbBluetooth.TabStop = false;
            this.grbBluetooth.Text = "蓝牙";
            this.chkBluetooth.AutoSize = true;
            this.chkBluetooth.Location = new System.Drawing.Point(105, 14);
            this.chkBluetooth.Name = "chkBluetooth";
            this.chkBluetooth.Size = new System.Drawing.Size(48, 16);
            this.chkBluetooth.TabIndex = 8;
            this.chkBluetooth.Text = "蓝牙";
            this.chkBluetooth.UseVisualStyleBackColor = true;
            this.btnRead.Location = new System.Drawing.Point(326, 354);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 32;
            this.btnRead.Text = "读取";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += btnRead_Click;
            this.btnWrite.Location = new System.Drawing.Point(429, 354);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 31;
            this.btnWrite.Text = "写入";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += btnWrite_Click;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.grbBluetooth);
            this.Controls.Add(this.grbSetHotspot);
            this.Controls.Add(this.grbSetWifi);
            this.Controls.Add(this.grbEthernet);
            this.Controls.Add(this.grbPrintMethod);
            this.Name = "Communication";
            this.Size = new System.Drawing.Size(522, 412);
            this.grbPrintMethod.ResumeLayout(false);
            this.grbPrintMethod.PerformLayout();
            this.grbEthernet.ResumeLayout(false);
            this.grbEthernet.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grbSetWifi.ResumeLayout(false);
            this.grbSetWifi.PerformLayout();
            this.grbSetHotspot.ResumeLayout(false);
            this.grbSetHotspot.PerformLayout();
            this.grbBluetooth.ResumeLayout(false);
            this.grbBluetooth.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
