namespace ToolKit
{
    partial class FrmMain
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.cboLan = new System.Windows.Forms.ComboBox();
            this.lblLan = new System.Windows.Forms.Label();
            this.tssBaseConnect = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssBaseChannel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssBaseSN = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.tssBaseType = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssBaseMatchCode = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssBaseIP = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssBaseMAC = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabBase = new System.Windows.Forms.TabPage();
            this.grpMatchMode = new System.Windows.Forms.GroupBox();
            this.rbtMatchOff = new System.Windows.Forms.RadioButton();
            this.rbtMatchFree = new System.Windows.Forms.RadioButton();
            this.rbtMatchOn = new System.Windows.Forms.RadioButton();
            this.grpTCPSet = new System.Windows.Forms.GroupBox();
            this.txtEdit = new System.Windows.Forms.TextBox();
            this.lblTcpGatewayAddressLB = new System.Windows.Forms.Label();
            this.lblTcpSubnetMaskLB = new System.Windows.Forms.Label();
            this.lblTcpIPAddressLB = new System.Windows.Forms.Label();
            this.lblTcpGatewayAddress = new System.Windows.Forms.Label();
            this.lblTcpSubnetMask = new System.Windows.Forms.Label();
            this.lblTcpIPAddress = new System.Windows.Forms.Label();
            this.grpIDMode = new System.Windows.Forms.GroupBox();
            this.rbtSNKey = new System.Windows.Forms.RadioButton();
            this.rbtIDKey = new System.Windows.Forms.RadioButton();
            this.grpBaseSN = new System.Windows.Forms.GroupBox();
            this.lblBaseSN = new System.Windows.Forms.Label();
            this.grpBaseConnect = new System.Windows.Forms.GroupBox();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.btnDisConnect = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.rbtConnectTCP = new System.Windows.Forms.RadioButton();
            this.rbtConnectUSB = new System.Windows.Forms.RadioButton();
            this.grpBaseChannel = new System.Windows.Forms.GroupBox();
            this.lblBaseChannel = new System.Windows.Forms.Label();
            this.grpBaseID = new System.Windows.Forms.GroupBox();
            this.numEdit = new System.Windows.Forms.NumericUpDown();
            this.lblBaseID = new System.Windows.Forms.Label();
            this.tabKeypad = new System.Windows.Forms.TabPage();
            this.grpKeypadPowerOff = new System.Windows.Forms.GroupBox();
            this.btnKeypadPowerOff = new System.Windows.Forms.Button();
            this.grpKeypadIDWrite = new System.Windows.Forms.GroupBox();
            this.numOffTimeSet = new System.Windows.Forms.NumericUpDown();
            this.numKeypadIDSet = new System.Windows.Forms.NumericUpDown();
            this.lblOffTimeSet = new System.Windows.Forms.Label();
            this.lblKeypadIDRead = new System.Windows.Forms.Label();
            this.lblKeypadIDSet = new System.Windows.Forms.Label();
            this.btnKeypadIDDown = new System.Windows.Forms.Button();
            this.btnKeypadIDUp = new System.Windows.Forms.Button();
            this.btnKeypadWriteStop = new System.Windows.Forms.Button();
            this.btnKeypadWriteStart = new System.Windows.Forms.Button();
            this.grpKeypadInfo = new System.Windows.Forms.GroupBox();
            this.dgvKeypadInfo = new System.Windows.Forms.DataGridView();
            this.colKeyParName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyParValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnKeypadReadStop = new System.Windows.Forms.Button();
            this.btnKeypadReadStart = new System.Windows.Forms.Button();
            this.tabMatch = new System.Windows.Forms.TabPage();
            this.lblMatchCount = new System.Windows.Forms.Label();
            this.lblMatchCountLB = new System.Windows.Forms.Label();
            this.btnClearMatch = new System.Windows.Forms.Button();
            this.btnStopMatch = new System.Windows.Forms.Button();
            this.btnStartMatch = new System.Windows.Forms.Button();
            this.dgvMatch = new System.Windows.Forms.DataGridView();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabBaseBackup = new System.Windows.Forms.TabPage();
            this.btnGetBaseMatchCode = new System.Windows.Forms.Button();
            this.txtMatchCode = new System.Windows.Forms.TextBox();
            this.btnSetMatchCode = new System.Windows.Forms.Button();
            this.btnExportBase = new System.Windows.Forms.Button();
            this.btnImportBase = new System.Windows.Forms.Button();
            this.txtBackupMsg = new System.Windows.Forms.TextBox();
            this.tabWiFiSet = new System.Windows.Forms.TabPage();
            this.grpWiFiNamePwd = new System.Windows.Forms.GroupBox();
            this.lblRouterPwd = new System.Windows.Forms.Label();
            this.lblRouterName = new System.Windows.Forms.Label();
            this.lblRouterPwdLB = new System.Windows.Forms.Label();
            this.lblRouterNameLB = new System.Windows.Forms.Label();
            this.lblHelp = new System.Windows.Forms.Label();
            this.statusStripMain.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabBase.SuspendLayout();
            this.grpMatchMode.SuspendLayout();
            this.grpTCPSet.SuspendLayout();
            this.grpIDMode.SuspendLayout();
            this.grpBaseSN.SuspendLayout();
            this.grpBaseConnect.SuspendLayout();
            this.grpBaseChannel.SuspendLayout();
            this.grpBaseID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEdit)).BeginInit();
            this.tabKeypad.SuspendLayout();
            this.grpKeypadPowerOff.SuspendLayout();
            this.grpKeypadIDWrite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOffTimeSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKeypadIDSet)).BeginInit();
            this.grpKeypadInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeypadInfo)).BeginInit();
            this.tabMatch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMatch)).BeginInit();
            this.tabBaseBackup.SuspendLayout();
            this.tabWiFiSet.SuspendLayout();
            this.grpWiFiNamePwd.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboLan
            // 
            this.cboLan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLan.FormattingEnabled = true;
            this.cboLan.Location = new System.Drawing.Point(593, 0);
            this.cboLan.Name = "cboLan";
            this.cboLan.Size = new System.Drawing.Size(121, 20);
            this.cboLan.TabIndex = 0;
            this.cboLan.SelectedIndexChanged += new System.EventHandler(this.cboLan_SelectedIndexChanged);
            // 
            // lblLan
            // 
            this.lblLan.Location = new System.Drawing.Point(455, 3);
            this.lblLan.Name = "lblLan";
            this.lblLan.Size = new System.Drawing.Size(130, 15);
            this.lblLan.TabIndex = 1;
            this.lblLan.Text = "语言";
            this.lblLan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tssBaseConnect
            // 
            this.tssBaseConnect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tssBaseConnect.Name = "tssBaseConnect";
            this.tssBaseConnect.Size = new System.Drawing.Size(131, 17);
            this.tssBaseConnect.Text = "基站 1 已连接（USB）";
            this.tssBaseConnect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tssBaseChannel
            // 
            this.tssBaseChannel.Name = "tssBaseChannel";
            this.tssBaseChannel.Size = new System.Drawing.Size(51, 17);
            this.tssBaseChannel.Text = "频点：1";
            this.tssBaseChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tssBaseSN
            // 
            this.tssBaseSN.Name = "tssBaseSN";
            this.tssBaseSN.Size = new System.Drawing.Size(127, 17);
            this.tssBaseSN.Text = "序列号：B111100073";
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssBaseType,
            this.tssBaseConnect,
            this.tssBaseChannel,
            this.tssBaseMatchCode,
            this.tssBaseSN,
            this.tssBaseIP,
            this.tssBaseMAC});
            this.statusStripMain.Location = new System.Drawing.Point(0, 457);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(726, 22);
            this.statusStripMain.SizingGrip = false;
            this.statusStripMain.TabIndex = 2;
            this.statusStripMain.Text = "基站连接状态";
            // 
            // tssBaseType
            // 
            this.tssBaseType.Name = "tssBaseType";
            this.tssBaseType.Size = new System.Drawing.Size(51, 17);
            this.tssBaseType.Text = "EA1000";
            // 
            // tssBaseMatchCode
            // 
            this.tssBaseMatchCode.Name = "tssBaseMatchCode";
            this.tssBaseMatchCode.Size = new System.Drawing.Size(112, 17);
            this.tssBaseMatchCode.Text = "配对码：11100073";
            this.tssBaseMatchCode.Visible = false;
            // 
            // tssBaseIP
            // 
            this.tssBaseIP.Name = "tssBaseIP";
            this.tssBaseIP.Size = new System.Drawing.Size(148, 17);
            this.tssBaseIP.Text = "IP地址：255.255.255.255";
            this.tssBaseIP.Visible = false;
            // 
            // tssBaseMAC
            // 
            this.tssBaseMAC.Name = "tssBaseMAC";
            this.tssBaseMAC.Size = new System.Drawing.Size(183, 17);
            this.tssBaseMAC.Text = "MAC地址：1E-30-6E-A2-45-5A";
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabBase);
            this.tabMain.Controls.Add(this.tabKeypad);
            this.tabMain.Controls.Add(this.tabMatch);
            this.tabMain.Controls.Add(this.tabBaseBackup);
            this.tabMain.Controls.Add(this.tabWiFiSet);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(726, 406);
            this.tabMain.TabIndex = 0;
            // 
            // tabBase
            // 
            this.tabBase.BackColor = System.Drawing.Color.White;
            this.tabBase.Controls.Add(this.grpMatchMode);
            this.tabBase.Controls.Add(this.grpTCPSet);
            this.tabBase.Controls.Add(this.grpIDMode);
            this.tabBase.Controls.Add(this.grpBaseSN);
            this.tabBase.Controls.Add(this.grpBaseConnect);
            this.tabBase.Controls.Add(this.grpBaseChannel);
            this.tabBase.Controls.Add(this.grpBaseID);
            this.tabBase.Location = new System.Drawing.Point(4, 22);
            this.tabBase.Name = "tabBase";
            this.tabBase.Padding = new System.Windows.Forms.Padding(3);
            this.tabBase.Size = new System.Drawing.Size(718, 380);
            this.tabBase.TabIndex = 0;
            this.tabBase.Text = "基站设置";
            // 
            // grpMatchMode
            // 
            this.grpMatchMode.Controls.Add(this.rbtMatchOff);
            this.grpMatchMode.Controls.Add(this.rbtMatchFree);
            this.grpMatchMode.Controls.Add(this.rbtMatchOn);
            this.grpMatchMode.Location = new System.Drawing.Point(249, 86);
            this.grpMatchMode.Name = "grpMatchMode";
            this.grpMatchMode.Size = new System.Drawing.Size(454, 74);
            this.grpMatchMode.TabIndex = 9;
            this.grpMatchMode.TabStop = false;
            this.grpMatchMode.Text = "配对模式";
            // 
            // rbtMatchOff
            // 
            this.rbtMatchOff.AutoSize = true;
            this.rbtMatchOff.Location = new System.Drawing.Point(299, 33);
            this.rbtMatchOff.Name = "rbtMatchOff";
            this.rbtMatchOff.Size = new System.Drawing.Size(59, 16);
            this.rbtMatchOff.TabIndex = 2;
            this.rbtMatchOff.Text = "免配对";
            this.rbtMatchOff.UseVisualStyleBackColor = true;
            this.rbtMatchOff.CheckedChanged += new System.EventHandler(this.MatchMode_CheckedChanged);
            // 
            // rbtMatchFree
            // 
            this.rbtMatchFree.AutoSize = true;
            this.rbtMatchFree.Location = new System.Drawing.Point(165, 33);
            this.rbtMatchFree.Name = "rbtMatchFree";
            this.rbtMatchFree.Size = new System.Drawing.Size(71, 16);
            this.rbtMatchFree.TabIndex = 1;
            this.rbtMatchFree.Text = "自由配对";
            this.rbtMatchFree.UseVisualStyleBackColor = true;
            this.rbtMatchFree.CheckedChanged += new System.EventHandler(this.MatchMode_CheckedChanged);
            // 
            // rbtMatchOn
            // 
            this.rbtMatchOn.AutoSize = true;
            this.rbtMatchOn.Location = new System.Drawing.Point(31, 33);
            this.rbtMatchOn.Name = "rbtMatchOn";
            this.rbtMatchOn.Size = new System.Drawing.Size(71, 16);
            this.rbtMatchOn.TabIndex = 0;
            this.rbtMatchOn.Text = "固定配对";
            this.rbtMatchOn.UseVisualStyleBackColor = true;
            this.rbtMatchOn.CheckedChanged += new System.EventHandler(this.MatchMode_CheckedChanged);
            // 
            // grpTCPSet
            // 
            this.grpTCPSet.Controls.Add(this.txtEdit);
            this.grpTCPSet.Controls.Add(this.lblTcpGatewayAddressLB);
            this.grpTCPSet.Controls.Add(this.lblTcpSubnetMaskLB);
            this.grpTCPSet.Controls.Add(this.lblTcpIPAddressLB);
            this.grpTCPSet.Controls.Add(this.lblTcpGatewayAddress);
            this.grpTCPSet.Controls.Add(this.lblTcpSubnetMask);
            this.grpTCPSet.Controls.Add(this.lblTcpIPAddress);
            this.grpTCPSet.Location = new System.Drawing.Point(249, 249);
            this.grpTCPSet.Name = "grpTCPSet";
            this.grpTCPSet.Size = new System.Drawing.Size(454, 119);
            this.grpTCPSet.TabIndex = 4;
            this.grpTCPSet.TabStop = false;
            this.grpTCPSet.Tag = "TCP/IP设置";
            this.grpTCPSet.Text = "TCP/IP设置";
            // 
            // txtEdit
            // 
            this.txtEdit.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.txtEdit.Location = new System.Drawing.Point(330, 20);
            this.txtEdit.Name = "txtEdit";
            this.txtEdit.Size = new System.Drawing.Size(51, 30);
            this.txtEdit.TabIndex = 6;
            this.txtEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEdit.Visible = false;
            // 
            // lblTcpGatewayAddressLB
            // 
            this.lblTcpGatewayAddressLB.AutoSize = true;
            this.lblTcpGatewayAddressLB.ForeColor = System.Drawing.Color.Black;
            this.lblTcpGatewayAddressLB.Location = new System.Drawing.Point(39, 93);
            this.lblTcpGatewayAddressLB.Name = "lblTcpGatewayAddressLB";
            this.lblTcpGatewayAddressLB.Size = new System.Drawing.Size(65, 12);
            this.lblTcpGatewayAddressLB.TabIndex = 4;
            this.lblTcpGatewayAddressLB.Text = "网关地址：";
            this.lblTcpGatewayAddressLB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTcpSubnetMaskLB
            // 
            this.lblTcpSubnetMaskLB.AutoSize = true;
            this.lblTcpSubnetMaskLB.ForeColor = System.Drawing.Color.Black;
            this.lblTcpSubnetMaskLB.Location = new System.Drawing.Point(39, 63);
            this.lblTcpSubnetMaskLB.Name = "lblTcpSubnetMaskLB";
            this.lblTcpSubnetMaskLB.Size = new System.Drawing.Size(65, 12);
            this.lblTcpSubnetMaskLB.TabIndex = 2;
            this.lblTcpSubnetMaskLB.Text = "子网掩码：";
            this.lblTcpSubnetMaskLB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTcpIPAddressLB
            // 
            this.lblTcpIPAddressLB.AutoSize = true;
            this.lblTcpIPAddressLB.ForeColor = System.Drawing.Color.Black;
            this.lblTcpIPAddressLB.Location = new System.Drawing.Point(39, 33);
            this.lblTcpIPAddressLB.Name = "lblTcpIPAddressLB";
            this.lblTcpIPAddressLB.Size = new System.Drawing.Size(53, 12);
            this.lblTcpIPAddressLB.TabIndex = 0;
            this.lblTcpIPAddressLB.Text = "IP地址：";
            this.lblTcpIPAddressLB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTcpGatewayAddress
            // 
            this.lblTcpGatewayAddress.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTcpGatewayAddress.ForeColor = System.Drawing.Color.Blue;
            this.lblTcpGatewayAddress.Location = new System.Drawing.Point(160, 83);
            this.lblTcpGatewayAddress.Name = "lblTcpGatewayAddress";
            this.lblTcpGatewayAddress.Size = new System.Drawing.Size(175, 24);
            this.lblTcpGatewayAddress.TabIndex = 5;
            this.lblTcpGatewayAddress.Text = "192.168.1.1";
            this.lblTcpGatewayAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTcpSubnetMask
            // 
            this.lblTcpSubnetMask.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTcpSubnetMask.ForeColor = System.Drawing.Color.Blue;
            this.lblTcpSubnetMask.Location = new System.Drawing.Point(160, 53);
            this.lblTcpSubnetMask.Name = "lblTcpSubnetMask";
            this.lblTcpSubnetMask.Size = new System.Drawing.Size(175, 24);
            this.lblTcpSubnetMask.TabIndex = 3;
            this.lblTcpSubnetMask.Text = "255.255.255.0";
            this.lblTcpSubnetMask.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTcpIPAddress
            // 
            this.lblTcpIPAddress.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTcpIPAddress.ForeColor = System.Drawing.Color.Blue;
            this.lblTcpIPAddress.Location = new System.Drawing.Point(160, 23);
            this.lblTcpIPAddress.Name = "lblTcpIPAddress";
            this.lblTcpIPAddress.Size = new System.Drawing.Size(175, 24);
            this.lblTcpIPAddress.TabIndex = 1;
            this.lblTcpIPAddress.Text = "192.168.1.249";
            this.lblTcpIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpIDMode
            // 
            this.grpIDMode.Controls.Add(this.rbtSNKey);
            this.grpIDMode.Controls.Add(this.rbtIDKey);
            this.grpIDMode.Location = new System.Drawing.Point(249, 166);
            this.grpIDMode.Name = "grpIDMode";
            this.grpIDMode.Size = new System.Drawing.Size(454, 74);
            this.grpIDMode.TabIndex = 10;
            this.grpIDMode.TabStop = false;
            this.grpIDMode.Text = "键盘识别模式";
            // 
            // rbtSNKey
            // 
            this.rbtSNKey.AutoSize = true;
            this.rbtSNKey.Location = new System.Drawing.Point(165, 32);
            this.rbtSNKey.Name = "rbtSNKey";
            this.rbtSNKey.Size = new System.Drawing.Size(59, 16);
            this.rbtSNKey.TabIndex = 1;
            this.rbtSNKey.Text = "键盘SN";
            this.rbtSNKey.UseVisualStyleBackColor = true;
            this.rbtSNKey.CheckedChanged += new System.EventHandler(this.MatchMode_CheckedChanged);
            // 
            // rbtIDKey
            // 
            this.rbtIDKey.AutoSize = true;
            this.rbtIDKey.Location = new System.Drawing.Point(31, 32);
            this.rbtIDKey.Name = "rbtIDKey";
            this.rbtIDKey.Size = new System.Drawing.Size(71, 16);
            this.rbtIDKey.TabIndex = 0;
            this.rbtIDKey.Text = "键盘编号";
            this.rbtIDKey.UseVisualStyleBackColor = true;
            this.rbtIDKey.CheckedChanged += new System.EventHandler(this.MatchMode_CheckedChanged);
            // 
            // grpBaseSN
            // 
            this.grpBaseSN.Controls.Add(this.lblBaseSN);
            this.grpBaseSN.Location = new System.Drawing.Point(18, 282);
            this.grpBaseSN.Name = "grpBaseSN";
            this.grpBaseSN.Size = new System.Drawing.Size(219, 86);
            this.grpBaseSN.TabIndex = 3;
            this.grpBaseSN.TabStop = false;
            this.grpBaseSN.Text = "序列号";
            // 
            // lblBaseSN
            // 
            this.lblBaseSN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBaseSN.Font = new System.Drawing.Font("微软雅黑", 22F);
            this.lblBaseSN.ForeColor = System.Drawing.Color.Black;
            this.lblBaseSN.Location = new System.Drawing.Point(3, 17);
            this.lblBaseSN.Name = "lblBaseSN";
            this.lblBaseSN.Size = new System.Drawing.Size(213, 66);
            this.lblBaseSN.TabIndex = 0;
            this.lblBaseSN.Text = "B111100073";
            this.lblBaseSN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpBaseConnect
            // 
            this.grpBaseConnect.Controls.Add(this.txtIPAddress);
            this.grpBaseConnect.Controls.Add(this.btnDisConnect);
            this.grpBaseConnect.Controls.Add(this.btnConnect);
            this.grpBaseConnect.Controls.Add(this.rbtConnectTCP);
            this.grpBaseConnect.Controls.Add(this.rbtConnectUSB);
            this.grpBaseConnect.Location = new System.Drawing.Point(18, 11);
            this.grpBaseConnect.Name = "grpBaseConnect";
            this.grpBaseConnect.Size = new System.Drawing.Size(685, 69);
            this.grpBaseConnect.TabIndex = 0;
            this.grpBaseConnect.TabStop = false;
            this.grpBaseConnect.Text = "基站连接";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(158, 28);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(114, 21);
            this.txtIPAddress.TabIndex = 2;
            this.txtIPAddress.Text = "255.255.255.255";
            this.txtIPAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIPAddress.TextChanged += new System.EventHandler(this.txtIPAddress_TextChanged);
            // 
            // btnDisConnect
            // 
            this.btnDisConnect.Location = new System.Drawing.Point(415, 22);
            this.btnDisConnect.Name = "btnDisConnect";
            this.btnDisConnect.Size = new System.Drawing.Size(115, 30);
            this.btnDisConnect.TabIndex = 1;
            this.btnDisConnect.Text = "断开";
            this.btnDisConnect.UseVisualStyleBackColor = true;
            this.btnDisConnect.Click += new System.EventHandler(this.btnDisConnect_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(286, 22);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(115, 30);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "重新连接";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // rbtConnectTCP
            // 
            this.rbtConnectTCP.AutoSize = true;
            this.rbtConnectTCP.Location = new System.Drawing.Point(93, 29);
            this.rbtConnectTCP.Name = "rbtConnectTCP";
            this.rbtConnectTCP.Size = new System.Drawing.Size(59, 16);
            this.rbtConnectTCP.TabIndex = 0;
            this.rbtConnectTCP.Text = "TCP/IP";
            this.rbtConnectTCP.UseVisualStyleBackColor = true;
            this.rbtConnectTCP.CheckedChanged += new System.EventHandler(this.rbtConnectMode_CheckedChanged);
            // 
            // rbtConnectUSB
            // 
            this.rbtConnectUSB.AutoSize = true;
            this.rbtConnectUSB.Checked = true;
            this.rbtConnectUSB.Location = new System.Drawing.Point(35, 29);
            this.rbtConnectUSB.Name = "rbtConnectUSB";
            this.rbtConnectUSB.Size = new System.Drawing.Size(41, 16);
            this.rbtConnectUSB.TabIndex = 0;
            this.rbtConnectUSB.TabStop = true;
            this.rbtConnectUSB.Text = "USB";
            this.rbtConnectUSB.UseVisualStyleBackColor = true;
            this.rbtConnectUSB.CheckedChanged += new System.EventHandler(this.rbtConnectMode_CheckedChanged);
            // 
            // grpBaseChannel
            // 
            this.grpBaseChannel.Controls.Add(this.lblBaseChannel);
            this.grpBaseChannel.Location = new System.Drawing.Point(18, 184);
            this.grpBaseChannel.Name = "grpBaseChannel";
            this.grpBaseChannel.Size = new System.Drawing.Size(219, 86);
            this.grpBaseChannel.TabIndex = 2;
            this.grpBaseChannel.TabStop = false;
            this.grpBaseChannel.Tag = "频点";
            this.grpBaseChannel.Text = "频点";
            // 
            // lblBaseChannel
            // 
            this.lblBaseChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBaseChannel.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.lblBaseChannel.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblBaseChannel.Location = new System.Drawing.Point(3, 17);
            this.lblBaseChannel.Name = "lblBaseChannel";
            this.lblBaseChannel.Size = new System.Drawing.Size(213, 66);
            this.lblBaseChannel.TabIndex = 0;
            this.lblBaseChannel.Text = "26";
            this.lblBaseChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpBaseID
            // 
            this.grpBaseID.Controls.Add(this.numEdit);
            this.grpBaseID.Controls.Add(this.lblBaseID);
            this.grpBaseID.Location = new System.Drawing.Point(18, 86);
            this.grpBaseID.Name = "grpBaseID";
            this.grpBaseID.Size = new System.Drawing.Size(219, 86);
            this.grpBaseID.TabIndex = 1;
            this.grpBaseID.TabStop = false;
            this.grpBaseID.Tag = "基站编号";
            this.grpBaseID.Text = "基站编号";
            // 
            // numEdit
            // 
            this.numEdit.Font = new System.Drawing.Font("微软雅黑", 22F);
            this.numEdit.Location = new System.Drawing.Point(135, 20);
            this.numEdit.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numEdit.Name = "numEdit";
            this.numEdit.Size = new System.Drawing.Size(80, 46);
            this.numEdit.TabIndex = 1;
            this.numEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numEdit.Visible = false;
            // 
            // lblBaseID
            // 
            this.lblBaseID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBaseID.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.lblBaseID.ForeColor = System.Drawing.Color.Red;
            this.lblBaseID.Location = new System.Drawing.Point(3, 17);
            this.lblBaseID.Name = "lblBaseID";
            this.lblBaseID.Size = new System.Drawing.Size(213, 66);
            this.lblBaseID.TabIndex = 0;
            this.lblBaseID.Text = "1";
            this.lblBaseID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabKeypad
            // 
            this.tabKeypad.BackColor = System.Drawing.Color.White;
            this.tabKeypad.Controls.Add(this.grpKeypadPowerOff);
            this.tabKeypad.Controls.Add(this.grpKeypadIDWrite);
            this.tabKeypad.Controls.Add(this.grpKeypadInfo);
            this.tabKeypad.Location = new System.Drawing.Point(4, 22);
            this.tabKeypad.Name = "tabKeypad";
            this.tabKeypad.Padding = new System.Windows.Forms.Padding(3);
            this.tabKeypad.Size = new System.Drawing.Size(718, 380);
            this.tabKeypad.TabIndex = 1;
            this.tabKeypad.Text = "键盘设置";
            // 
            // grpKeypadPowerOff
            // 
            this.grpKeypadPowerOff.Controls.Add(this.btnKeypadPowerOff);
            this.grpKeypadPowerOff.Location = new System.Drawing.Point(33, 312);
            this.grpKeypadPowerOff.Name = "grpKeypadPowerOff";
            this.grpKeypadPowerOff.Size = new System.Drawing.Size(653, 60);
            this.grpKeypadPowerOff.TabIndex = 2;
            this.grpKeypadPowerOff.TabStop = false;
            this.grpKeypadPowerOff.Text = "键盘关机";
            // 
            // btnKeypadPowerOff
            // 
            this.btnKeypadPowerOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKeypadPowerOff.Location = new System.Drawing.Point(465, 18);
            this.btnKeypadPowerOff.Name = "btnKeypadPowerOff";
            this.btnKeypadPowerOff.Size = new System.Drawing.Size(147, 30);
            this.btnKeypadPowerOff.TabIndex = 1;
            this.btnKeypadPowerOff.Text = "遥控关机";
            this.btnKeypadPowerOff.UseVisualStyleBackColor = true;
            this.btnKeypadPowerOff.Click += new System.EventHandler(this.btnKeypadPowerOff_Click);
            // 
            // grpKeypadIDWrite
            // 
            this.grpKeypadIDWrite.Controls.Add(this.numOffTimeSet);
            this.grpKeypadIDWrite.Controls.Add(this.numKeypadIDSet);
            this.grpKeypadIDWrite.Controls.Add(this.lblOffTimeSet);
            this.grpKeypadIDWrite.Controls.Add(this.lblKeypadIDRead);
            this.grpKeypadIDWrite.Controls.Add(this.lblKeypadIDSet);
            this.grpKeypadIDWrite.Controls.Add(this.btnKeypadIDDown);
            this.grpKeypadIDWrite.Controls.Add(this.btnKeypadIDUp);
            this.grpKeypadIDWrite.Controls.Add(this.btnKeypadWriteStop);
            this.grpKeypadIDWrite.Controls.Add(this.btnKeypadWriteStart);
            this.grpKeypadIDWrite.Location = new System.Drawing.Point(33, 20);
            this.grpKeypadIDWrite.Name = "grpKeypadIDWrite";
            this.grpKeypadIDWrite.Size = new System.Drawing.Size(653, 119);
            this.grpKeypadIDWrite.TabIndex = 0;
            this.grpKeypadIDWrite.TabStop = false;
            this.grpKeypadIDWrite.Text = "写键盘编号";
            // 
            // numOffTimeSet
            // 
            this.numOffTimeSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numOffTimeSet.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.numOffTimeSet.Location = new System.Drawing.Point(244, 77);
            this.numOffTimeSet.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numOffTimeSet.Name = "numOffTimeSet";
            this.numOffTimeSet.Size = new System.Drawing.Size(115, 27);
            this.numOffTimeSet.TabIndex = 9;
            this.numOffTimeSet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numOffTimeSet.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numKeypadIDSet
            // 
            this.numKeypadIDSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numKeypadIDSet.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.numKeypadIDSet.Location = new System.Drawing.Point(244, 32);
            this.numKeypadIDSet.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numKeypadIDSet.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numKeypadIDSet.Name = "numKeypadIDSet";
            this.numKeypadIDSet.Size = new System.Drawing.Size(115, 27);
            this.numKeypadIDSet.TabIndex = 1;
            this.numKeypadIDSet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numKeypadIDSet.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblOffTimeSet
            // 
            this.lblOffTimeSet.AutoSize = true;
            this.lblOffTimeSet.Location = new System.Drawing.Point(242, 62);
            this.lblOffTimeSet.Name = "lblOffTimeSet";
            this.lblOffTimeSet.Size = new System.Drawing.Size(53, 12);
            this.lblOffTimeSet.TabIndex = 8;
            this.lblOffTimeSet.Text = "关机时间";
            // 
            // lblKeypadIDRead
            // 
            this.lblKeypadIDRead.Font = new System.Drawing.Font("微软雅黑", 38F);
            this.lblKeypadIDRead.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblKeypadIDRead.Location = new System.Drawing.Point(46, 28);
            this.lblKeypadIDRead.Name = "lblKeypadIDRead";
            this.lblKeypadIDRead.Size = new System.Drawing.Size(187, 72);
            this.lblKeypadIDRead.TabIndex = 0;
            this.lblKeypadIDRead.Text = "0";
            this.lblKeypadIDRead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKeypadIDSet
            // 
            this.lblKeypadIDSet.AutoSize = true;
            this.lblKeypadIDSet.Location = new System.Drawing.Point(242, 17);
            this.lblKeypadIDSet.Name = "lblKeypadIDSet";
            this.lblKeypadIDSet.Size = new System.Drawing.Size(65, 12);
            this.lblKeypadIDSet.TabIndex = 3;
            this.lblKeypadIDSet.Text = "键盘新编号";
            // 
            // btnKeypadIDDown
            // 
            this.btnKeypadIDDown.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnKeypadIDDown.Location = new System.Drawing.Point(404, 29);
            this.btnKeypadIDDown.Name = "btnKeypadIDDown";
            this.btnKeypadIDDown.Size = new System.Drawing.Size(33, 31);
            this.btnKeypadIDDown.TabIndex = 7;
            this.btnKeypadIDDown.Text = "-";
            this.btnKeypadIDDown.UseVisualStyleBackColor = true;
            this.btnKeypadIDDown.Click += new System.EventHandler(this.btnKeypadIDDown_Click);
            // 
            // btnKeypadIDUp
            // 
            this.btnKeypadIDUp.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnKeypadIDUp.Location = new System.Drawing.Point(365, 29);
            this.btnKeypadIDUp.Name = "btnKeypadIDUp";
            this.btnKeypadIDUp.Size = new System.Drawing.Size(33, 31);
            this.btnKeypadIDUp.TabIndex = 5;
            this.btnKeypadIDUp.Text = "+";
            this.btnKeypadIDUp.UseVisualStyleBackColor = true;
            this.btnKeypadIDUp.Click += new System.EventHandler(this.btnKeypadIDUp_Click);
            // 
            // btnKeypadWriteStop
            // 
            this.btnKeypadWriteStop.Enabled = false;
            this.btnKeypadWriteStop.Location = new System.Drawing.Point(465, 71);
            this.btnKeypadWriteStop.Name = "btnKeypadWriteStop";
            this.btnKeypadWriteStop.Size = new System.Drawing.Size(147, 30);
            this.btnKeypadWriteStop.TabIndex = 2;
            this.btnKeypadWriteStop.Text = "停止写编号";
            this.btnKeypadWriteStop.UseVisualStyleBackColor = true;
            this.btnKeypadWriteStop.Click += new System.EventHandler(this.btnKeypadWriteStop_Click);
            // 
            // btnKeypadWriteStart
            // 
            this.btnKeypadWriteStart.Location = new System.Drawing.Point(465, 29);
            this.btnKeypadWriteStart.Name = "btnKeypadWriteStart";
            this.btnKeypadWriteStart.Size = new System.Drawing.Size(147, 30);
            this.btnKeypadWriteStart.TabIndex = 1;
            this.btnKeypadWriteStart.Text = "开始写编号";
            this.btnKeypadWriteStart.UseVisualStyleBackColor = true;
            this.btnKeypadWriteStart.Click += new System.EventHandler(this.btnKeypadWriteStart_Click);
            // 
            // grpKeypadInfo
            // 
            this.grpKeypadInfo.Controls.Add(this.dgvKeypadInfo);
            this.grpKeypadInfo.Controls.Add(this.btnKeypadReadStop);
            this.grpKeypadInfo.Controls.Add(this.btnKeypadReadStart);
            this.grpKeypadInfo.Location = new System.Drawing.Point(33, 145);
            this.grpKeypadInfo.Name = "grpKeypadInfo";
            this.grpKeypadInfo.Size = new System.Drawing.Size(653, 161);
            this.grpKeypadInfo.TabIndex = 1;
            this.grpKeypadInfo.TabStop = false;
            this.grpKeypadInfo.Text = "键盘信息";
            // 
            // dgvKeypadInfo
            // 
            this.dgvKeypadInfo.AllowUserToAddRows = false;
            this.dgvKeypadInfo.AllowUserToDeleteRows = false;
            this.dgvKeypadInfo.AllowUserToResizeColumns = false;
            this.dgvKeypadInfo.AllowUserToResizeRows = false;
            this.dgvKeypadInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvKeypadInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvKeypadInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvKeypadInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKeypadInfo.ColumnHeadersVisible = false;
            this.dgvKeypadInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKeyParName,
            this.colKeyParValue});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvKeypadInfo.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvKeypadInfo.GridColor = System.Drawing.Color.White;
            this.dgvKeypadInfo.Location = new System.Drawing.Point(61, 17);
            this.dgvKeypadInfo.Name = "dgvKeypadInfo";
            this.dgvKeypadInfo.RowHeadersVisible = false;
            this.dgvKeypadInfo.RowTemplate.Height = 23;
            this.dgvKeypadInfo.Size = new System.Drawing.Size(360, 134);
            this.dgvKeypadInfo.TabIndex = 0;
            // 
            // colKeyParName
            // 
            this.colKeyParName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colKeyParName.DefaultCellStyle = dataGridViewCellStyle2;
            this.colKeyParName.HeaderText = "参数名";
            this.colKeyParName.Name = "colKeyParName";
            this.colKeyParName.ReadOnly = true;
            // 
            // colKeyParValue
            // 
            this.colKeyParValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.colKeyParValue.DefaultCellStyle = dataGridViewCellStyle3;
            this.colKeyParValue.HeaderText = "参数值";
            this.colKeyParValue.Name = "colKeyParValue";
            this.colKeyParValue.ReadOnly = true;
            // 
            // btnKeypadReadStop
            // 
            this.btnKeypadReadStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKeypadReadStop.Enabled = false;
            this.btnKeypadReadStop.Location = new System.Drawing.Point(465, 90);
            this.btnKeypadReadStop.Name = "btnKeypadReadStop";
            this.btnKeypadReadStop.Size = new System.Drawing.Size(147, 30);
            this.btnKeypadReadStop.TabIndex = 2;
            this.btnKeypadReadStop.Text = "停止读键盘信息";
            this.btnKeypadReadStop.UseVisualStyleBackColor = true;
            this.btnKeypadReadStop.Click += new System.EventHandler(this.btnKeypadReadStop_Click);
            // 
            // btnKeypadReadStart
            // 
            this.btnKeypadReadStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKeypadReadStart.Location = new System.Drawing.Point(465, 47);
            this.btnKeypadReadStart.Name = "btnKeypadReadStart";
            this.btnKeypadReadStart.Size = new System.Drawing.Size(147, 30);
            this.btnKeypadReadStart.TabIndex = 1;
            this.btnKeypadReadStart.Text = "开始读键盘信息";
            this.btnKeypadReadStart.UseVisualStyleBackColor = true;
            this.btnKeypadReadStart.Click += new System.EventHandler(this.btnKeypadReadStart_Click);
            // 
            // tabMatch
            // 
            this.tabMatch.BackColor = System.Drawing.Color.White;
            this.tabMatch.Controls.Add(this.lblMatchCount);
            this.tabMatch.Controls.Add(this.lblMatchCountLB);
            this.tabMatch.Controls.Add(this.btnClearMatch);
            this.tabMatch.Controls.Add(this.btnStopMatch);
            this.tabMatch.Controls.Add(this.btnStartMatch);
            this.tabMatch.Controls.Add(this.dgvMatch);
            this.tabMatch.Location = new System.Drawing.Point(4, 22);
            this.tabMatch.Name = "tabMatch";
            this.tabMatch.Padding = new System.Windows.Forms.Padding(3);
            this.tabMatch.Size = new System.Drawing.Size(718, 380);
            this.tabMatch.TabIndex = 2;
            this.tabMatch.Text = "键盘配对";
            // 
            // lblMatchCount
            // 
            this.lblMatchCount.Font = new System.Drawing.Font("微软雅黑", 24F);
            this.lblMatchCount.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblMatchCount.Location = new System.Drawing.Point(303, 5);
            this.lblMatchCount.Name = "lblMatchCount";
            this.lblMatchCount.Size = new System.Drawing.Size(105, 44);
            this.lblMatchCount.TabIndex = 1;
            this.lblMatchCount.Text = "0";
            this.lblMatchCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMatchCountLB
            // 
            this.lblMatchCountLB.Location = new System.Drawing.Point(24, 19);
            this.lblMatchCountLB.Name = "lblMatchCountLB";
            this.lblMatchCountLB.Size = new System.Drawing.Size(273, 17);
            this.lblMatchCountLB.TabIndex = 0;
            this.lblMatchCountLB.Text = "配对成功键盘数：";
            this.lblMatchCountLB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClearMatch
            // 
            this.btnClearMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearMatch.Location = new System.Drawing.Point(595, 344);
            this.btnClearMatch.Name = "btnClearMatch";
            this.btnClearMatch.Size = new System.Drawing.Size(115, 30);
            this.btnClearMatch.TabIndex = 5;
            this.btnClearMatch.Text = "清空列表";
            this.btnClearMatch.UseVisualStyleBackColor = true;
            this.btnClearMatch.Click += new System.EventHandler(this.btnClearMatch_Click);
            // 
            // btnStopMatch
            // 
            this.btnStopMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStopMatch.Enabled = false;
            this.btnStopMatch.Location = new System.Drawing.Point(129, 344);
            this.btnStopMatch.Name = "btnStopMatch";
            this.btnStopMatch.Size = new System.Drawing.Size(115, 30);
            this.btnStopMatch.TabIndex = 4;
            this.btnStopMatch.Text = "停止配对";
            this.btnStopMatch.UseVisualStyleBackColor = true;
            this.btnStopMatch.Click += new System.EventHandler(this.btnStopMatch_Click);
            // 
            // btnStartMatch
            // 
            this.btnStartMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStartMatch.Location = new System.Drawing.Point(8, 344);
            this.btnStartMatch.Name = "btnStartMatch";
            this.btnStartMatch.Size = new System.Drawing.Size(115, 30);
            this.btnStartMatch.TabIndex = 3;
            this.btnStartMatch.Text = "开始配对";
            this.btnStartMatch.UseVisualStyleBackColor = true;
            this.btnStartMatch.Click += new System.EventHandler(this.btnStartMatch_Click);
            // 
            // dgvMatch
            // 
            this.dgvMatch.AllowUserToAddRows = false;
            this.dgvMatch.AllowUserToDeleteRows = false;
            this.dgvMatch.AllowUserToResizeRows = false;
            this.dgvMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMatch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMatch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTime,
            this.colKeyID,
            this.colHModel,
            this.colHVer,
            this.colSVer,
            this.colHSerial});
            this.dgvMatch.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvMatch.Location = new System.Drawing.Point(8, 52);
            this.dgvMatch.Name = "dgvMatch";
            this.dgvMatch.RowTemplate.Height = 23;
            this.dgvMatch.Size = new System.Drawing.Size(702, 287);
            this.dgvMatch.TabIndex = 2;
            // 
            // colTime
            // 
            this.colTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTime.FillWeight = 140F;
            this.colTime.HeaderText = "配对时间";
            this.colTime.Name = "colTime";
            // 
            // colKeyID
            // 
            this.colKeyID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colKeyID.HeaderText = "键盘编号";
            this.colKeyID.Name = "colKeyID";
            // 
            // colHModel
            // 
            this.colHModel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHModel.HeaderText = "键盘型号";
            this.colHModel.Name = "colHModel";
            this.colHModel.Visible = false;
            // 
            // colHVer
            // 
            this.colHVer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHVer.HeaderText = "硬件版本";
            this.colHVer.Name = "colHVer";
            this.colHVer.Visible = false;
            // 
            // colSVer
            // 
            this.colSVer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSVer.FillWeight = 110F;
            this.colSVer.HeaderText = "软件版本";
            this.colSVer.Name = "colSVer";
            this.colSVer.Visible = false;
            // 
            // colHSerial
            // 
            this.colHSerial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHSerial.FillWeight = 110F;
            this.colHSerial.HeaderText = "键盘序列号";
            this.colHSerial.Name = "colHSerial";
            // 
            // tabBaseBackup
            // 
            this.tabBaseBackup.BackColor = System.Drawing.Color.White;
            this.tabBaseBackup.Controls.Add(this.btnGetBaseMatchCode);
            this.tabBaseBackup.Controls.Add(this.txtMatchCode);
            this.tabBaseBackup.Controls.Add(this.btnSetMatchCode);
            this.tabBaseBackup.Controls.Add(this.btnExportBase);
            this.tabBaseBackup.Controls.Add(this.btnImportBase);
            this.tabBaseBackup.Controls.Add(this.txtBackupMsg);
            this.tabBaseBackup.Location = new System.Drawing.Point(4, 22);
            this.tabBaseBackup.Name = "tabBaseBackup";
            this.tabBaseBackup.Padding = new System.Windows.Forms.Padding(3);
            this.tabBaseBackup.Size = new System.Drawing.Size(718, 380);
            this.tabBaseBackup.TabIndex = 3;
            this.tabBaseBackup.Text = "基站备份";
            // 
            // btnGetBaseMatchCode
            // 
            this.btnGetBaseMatchCode.Location = new System.Drawing.Point(483, 40);
            this.btnGetBaseMatchCode.Name = "btnGetBaseMatchCode";
            this.btnGetBaseMatchCode.Size = new System.Drawing.Size(133, 28);
            this.btnGetBaseMatchCode.TabIndex = 5;
            this.btnGetBaseMatchCode.Text = "GetBaseMatchCode";
            this.btnGetBaseMatchCode.UseVisualStyleBackColor = true;
            this.btnGetBaseMatchCode.Visible = false;
            this.btnGetBaseMatchCode.Click += new System.EventHandler(this.btnGetBaseMatchCode_Click);
            // 
            // txtMatchCode
            // 
            this.txtMatchCode.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMatchCode.Location = new System.Drawing.Point(270, 334);
            this.txtMatchCode.Name = "txtMatchCode";
            this.txtMatchCode.Size = new System.Drawing.Size(130, 27);
            this.txtMatchCode.TabIndex = 4;
            this.txtMatchCode.Visible = false;
            // 
            // btnSetMatchCode
            // 
            this.btnSetMatchCode.Location = new System.Drawing.Point(77, 331);
            this.btnSetMatchCode.Name = "btnSetMatchCode";
            this.btnSetMatchCode.Size = new System.Drawing.Size(187, 30);
            this.btnSetMatchCode.TabIndex = 3;
            this.btnSetMatchCode.Text = "修改基站配对码";
            this.btnSetMatchCode.UseVisualStyleBackColor = true;
            this.btnSetMatchCode.Visible = false;
            this.btnSetMatchCode.Click += new System.EventHandler(this.btnSetMatchCode_Click);
            // 
            // btnExportBase
            // 
            this.btnExportBase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportBase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExportBase.Location = new System.Drawing.Point(77, 68);
            this.btnExportBase.Name = "btnExportBase";
            this.btnExportBase.Size = new System.Drawing.Size(150, 30);
            this.btnExportBase.TabIndex = 0;
            this.btnExportBase.Text = "基站备份";
            this.btnExportBase.UseVisualStyleBackColor = true;
            this.btnExportBase.Click += new System.EventHandler(this.btnExportBase_Click);
            // 
            // btnImportBase
            // 
            this.btnImportBase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportBase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnImportBase.Location = new System.Drawing.Point(234, 68);
            this.btnImportBase.Name = "btnImportBase";
            this.btnImportBase.Size = new System.Drawing.Size(150, 30);
            this.btnImportBase.TabIndex = 1;
            this.btnImportBase.Text = "基站还原";
            this.btnImportBase.UseVisualStyleBackColor = true;
            this.btnImportBase.Click += new System.EventHandler(this.btnImportBase_Click);
            // 
            // txtBackupMsg
            // 
            this.txtBackupMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBackupMsg.BackColor = System.Drawing.SystemColors.Window;
            this.txtBackupMsg.Location = new System.Drawing.Point(77, 110);
            this.txtBackupMsg.Multiline = true;
            this.txtBackupMsg.Name = "txtBackupMsg";
            this.txtBackupMsg.ReadOnly = true;
            this.txtBackupMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBackupMsg.Size = new System.Drawing.Size(579, 198);
            this.txtBackupMsg.TabIndex = 2;
            this.txtBackupMsg.Text = "备份成功！现在可以更换基站，以便使用基站还原功能导入相同的配置。\r\n\r\nC:\\Users\\demo\\Desktop" +
                "\\Base Set(11100073).xml";
            // 
            // tabWiFiSet
            // 
            this.tabWiFiSet.BackColor = System.Drawing.Color.White;
            this.tabWiFiSet.Controls.Add(this.grpWiFiNamePwd);
            this.tabWiFiSet.Location = new System.Drawing.Point(4, 22);
            this.tabWiFiSet.Name = "tabWiFiSet";
            this.tabWiFiSet.Padding = new System.Windows.Forms.Padding(3);
            this.tabWiFiSet.Size = new System.Drawing.Size(718, 380);
            this.tabWiFiSet.TabIndex = 4;
            this.tabWiFiSet.Text = "WiFi基站设置";
            // 
            // grpWiFiNamePwd
            // 
            this.grpWiFiNamePwd.Controls.Add(this.lblRouterPwd);
            this.grpWiFiNamePwd.Controls.Add(this.lblRouterName);
            this.grpWiFiNamePwd.Controls.Add(this.lblRouterPwdLB);
            this.grpWiFiNamePwd.Controls.Add(this.lblRouterNameLB);
            this.grpWiFiNamePwd.Location = new System.Drawing.Point(106, 87);
            this.grpWiFiNamePwd.Name = "grpWiFiNamePwd";
            this.grpWiFiNamePwd.Size = new System.Drawing.Size(511, 146);
            this.grpWiFiNamePwd.TabIndex = 0;
            this.grpWiFiNamePwd.TabStop = false;
            this.grpWiFiNamePwd.Tag = "WiFi基站设置（修改后建议重启基站）";
            this.grpWiFiNamePwd.Text = "WiFi基站设置（修改后建议重启基站）";
            // 
            // lblRouterPwd
            // 
            this.lblRouterPwd.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblRouterPwd.ForeColor = System.Drawing.Color.Blue;
            this.lblRouterPwd.Location = new System.Drawing.Point(253, 84);
            this.lblRouterPwd.Name = "lblRouterPwd";
            this.lblRouterPwd.Size = new System.Drawing.Size(165, 26);
            this.lblRouterPwd.TabIndex = 3;
            this.lblRouterPwd.Text = "12345678";
            this.lblRouterPwd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRouterName
            // 
            this.lblRouterName.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblRouterName.ForeColor = System.Drawing.Color.Blue;
            this.lblRouterName.Location = new System.Drawing.Point(253, 39);
            this.lblRouterName.Name = "lblRouterName";
            this.lblRouterName.Size = new System.Drawing.Size(165, 26);
            this.lblRouterName.TabIndex = 1;
            this.lblRouterName.Text = "tortenix_base";
            this.lblRouterName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRouterPwdLB
            // 
            this.lblRouterPwdLB.AutoSize = true;
            this.lblRouterPwdLB.Location = new System.Drawing.Point(55, 92);
            this.lblRouterPwdLB.Name = "lblRouterPwdLB";
            this.lblRouterPwdLB.Size = new System.Drawing.Size(113, 12);
            this.lblRouterPwdLB.TabIndex = 2;
            this.lblRouterPwdLB.Text = "基站密码（可不填）";
            // 
            // lblRouterNameLB
            // 
            this.lblRouterNameLB.AutoSize = true;
            this.lblRouterNameLB.Location = new System.Drawing.Point(55, 47);
            this.lblRouterNameLB.Name = "lblRouterNameLB";
            this.lblRouterNameLB.Size = new System.Drawing.Size(53, 12);
            this.lblRouterNameLB.TabIndex = 0;
            this.lblRouterNameLB.Text = "基站名称";
            // 
            // lblHelp
            // 
            this.lblHelp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblHelp.ForeColor = System.Drawing.Color.Blue;
            this.lblHelp.Location = new System.Drawing.Point(0, 406);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(726, 51);
            this.lblHelp.TabIndex = 1;
            this.lblHelp.Text = "【帮助】将鼠标移至不同的设置框内可显示对应功能的帮助。";
            this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(726, 479);
            this.Controls.Add(this.cboLan);
            this.Controls.Add(this.lblLan);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.statusStripMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tool Kit";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabBase.ResumeLayout(false);
            this.grpMatchMode.ResumeLayout(false);
            this.grpMatchMode.PerformLayout();
            this.grpTCPSet.ResumeLayout(false);
            this.grpTCPSet.PerformLayout();
            this.grpIDMode.ResumeLayout(false);
            this.grpIDMode.PerformLayout();
            this.grpBaseSN.ResumeLayout(false);
            this.grpBaseConnect.ResumeLayout(false);
            this.grpBaseConnect.PerformLayout();
            this.grpBaseChannel.ResumeLayout(false);
            this.grpBaseID.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numEdit)).EndInit();
            this.tabKeypad.ResumeLayout(false);
            this.grpKeypadPowerOff.ResumeLayout(false);
            this.grpKeypadIDWrite.ResumeLayout(false);
            this.grpKeypadIDWrite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOffTimeSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKeypadIDSet)).EndInit();
            this.grpKeypadInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeypadInfo)).EndInit();
            this.tabMatch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMatch)).EndInit();
            this.tabBaseBackup.ResumeLayout(false);
            this.tabBaseBackup.PerformLayout();
            this.tabWiFiSet.ResumeLayout(false);
            this.grpWiFiNamePwd.ResumeLayout(false);
            this.grpWiFiNamePwd.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboLan;
        private System.Windows.Forms.Label lblLan;
        private System.Windows.Forms.ToolStripStatusLabel tssBaseConnect;
        private System.Windows.Forms.ToolStripStatusLabel tssBaseChannel;
        private System.Windows.Forms.ToolStripStatusLabel tssBaseSN;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel tssBaseIP;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabBase;
        private System.Windows.Forms.GroupBox grpMatchMode;
        private System.Windows.Forms.RadioButton rbtMatchFree;
        private System.Windows.Forms.RadioButton rbtMatchOff;
        private System.Windows.Forms.RadioButton rbtMatchOn;
        private System.Windows.Forms.GroupBox grpTCPSet;
        private System.Windows.Forms.Label lblTcpGatewayAddressLB;
        private System.Windows.Forms.Label lblTcpSubnetMaskLB;
        private System.Windows.Forms.Label lblTcpIPAddressLB;
        private System.Windows.Forms.Label lblTcpGatewayAddress;
        private System.Windows.Forms.Label lblTcpSubnetMask;
        private System.Windows.Forms.Label lblTcpIPAddress;
        private System.Windows.Forms.GroupBox grpIDMode;
        private System.Windows.Forms.RadioButton rbtSNKey;
        private System.Windows.Forms.RadioButton rbtIDKey;
        private System.Windows.Forms.GroupBox grpBaseSN;
        private System.Windows.Forms.Label lblBaseSN;
        private System.Windows.Forms.GroupBox grpBaseConnect;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.Button btnDisConnect;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.RadioButton rbtConnectTCP;
        private System.Windows.Forms.RadioButton rbtConnectUSB;
        private System.Windows.Forms.GroupBox grpBaseChannel;
        private System.Windows.Forms.NumericUpDown numEdit;
        private System.Windows.Forms.Label lblBaseChannel;
        private System.Windows.Forms.GroupBox grpBaseID;
        private System.Windows.Forms.Label lblBaseID;
        private System.Windows.Forms.TabPage tabKeypad;
        private System.Windows.Forms.TabPage tabMatch;
        private System.Windows.Forms.TabPage tabBaseBackup;
        private System.Windows.Forms.GroupBox grpKeypadIDWrite;
        private System.Windows.Forms.Label lblOffTimeSet;
        private System.Windows.Forms.NumericUpDown numOffTimeSet;
        private System.Windows.Forms.Label lblKeypadIDSet;
        private System.Windows.Forms.NumericUpDown numKeypadIDSet;
        private System.Windows.Forms.Button btnKeypadIDDown;
        private System.Windows.Forms.Button btnKeypadIDUp;
        private System.Windows.Forms.Button btnKeypadWriteStop;
        private System.Windows.Forms.Button btnKeypadWriteStart;
        private System.Windows.Forms.GroupBox grpKeypadInfo;
        private System.Windows.Forms.Button btnKeypadPowerOff;
        private System.Windows.Forms.DataGridView dgvKeypadInfo;
        private System.Windows.Forms.Label lblKeypadIDRead;
        private System.Windows.Forms.Label lblMatchCount;
        private System.Windows.Forms.Label lblMatchCountLB;
        private System.Windows.Forms.Button btnClearMatch;
        private System.Windows.Forms.Button btnStopMatch;
        private System.Windows.Forms.Button btnStartMatch;
        private System.Windows.Forms.DataGridView dgvMatch;      
        private System.Windows.Forms.TextBox txtMatchCode;
        private System.Windows.Forms.Button btnSetMatchCode;
        private System.Windows.Forms.Button btnImportBase;
        private System.Windows.Forms.TextBox txtBackupMsg;
        private System.Windows.Forms.Button btnExportBase;
        private System.Windows.Forms.TabPage tabWiFiSet;
        private System.Windows.Forms.Label lblRouterPwdLB;
        private System.Windows.Forms.Label lblRouterNameLB;
        private System.Windows.Forms.GroupBox grpWiFiNamePwd;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label lblRouterPwd;
        private System.Windows.Forms.Label lblRouterName;
        private System.Windows.Forms.GroupBox grpKeypadPowerOff;
        private System.Windows.Forms.TextBox txtEdit;
        private System.Windows.Forms.ToolStripStatusLabel tssBaseType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyParName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyParValue;
        private System.Windows.Forms.ToolStripStatusLabel tssBaseMAC;
        private System.Windows.Forms.ToolStripStatusLabel tssBaseMatchCode;
        private System.Windows.Forms.Button btnKeypadReadStop;
        private System.Windows.Forms.Button btnKeypadReadStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHVer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSVer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHSerial;
        private System.Windows.Forms.Button btnGetBaseMatchCode;
    }
}
