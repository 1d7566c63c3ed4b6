/*
 * Drives the main window that configures a base station and its keypads through Program.SDK. User
 * actions call the SDK's get and set methods, and the replies arrive later in the BaseMng_* and
 * KeyMng_* handlers, which copy the values into BaseVal and onto labels. ShowTssBaseConnect and
 * ClearBaseInfo move the connection state, and a one-shot timer reconnects after the base ID or a
 * TCP/IP setting changes. Continuous keypad writing or reading runs on tmrReadWriteKey and
 * excludes pairing. StopCmd ends both before a reconnect, disconnect or restore. IsLoading and
 * IsReadPar mute event handlers while code fills controls, so those values are not saved or sent
 * back to the base.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

namespace ToolKit
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Controls in this list are passed to MyLanguage.InitLan together with the form each time
        /// a language is applied.
        /// </summary>
        private List<Control> LstLanRemove = new List<Control>(); //控制语言列表需要去除的控件

        /// <summary>
        /// Created on the first pairing report and never reset, so its elapsed milliseconds form
        /// one steady clock for grouping pairing reports.
        /// </summary>
        private Stopwatch TmMatch = null;
        /// <summary>
        /// Start time, on TmMatch's clock, of the current group of model-17 pairing reports. It is
        /// kept across calls so that reports belonging to one request share a row key.
        /// </summary>
        private long MsMatchPre = 0; //ms

        /// <summary>
        /// Used as a one-shot: its tick handler disables it before connecting. Callers test Enabled
        /// so that a pending reconnect is not armed twice.
        /// </summary>
        private Timer tmrReConnect = new Timer(); //重新连接

        /// <summary>
        /// Holds the latest values the base reported. Setters send unchanged fields from here when
        /// they write a whole configuration, and backup copies it to a file.
        /// </summary>
        private BasePar BaseVal = new BasePar();   //基站参数对象
        /// <summary>
        /// Written only by ShowTssBaseConnect, which also uses -1 for a lost connection. UpdateLan
        /// replays it and shows channel, serial and addresses only when it is 1.
        /// </summary>
        private int ConnectState = 0;   //连接状态 0-已断开，1-已连接，2-正在连接
        /// <summary>
        /// While true, the language and connection handlers return at once, so filling controls
        /// from code neither saves settings nor reconnects.
        /// </summary>
        private bool IsLoading = false; //正在载入窗口
        /// <summary>
        /// While true, MatchMode_CheckedChanged returns at once, so radio buttons set from values
        /// read from the base are not written back to it.
        /// </summary>
        private bool IsReadPar = false;   //刚读取基站数据，禁止响应事件

        /// <summary>
        /// Maps a keypad parameter name such as "KeyID" or "OffTime" to its row index in
        /// dgvKeypadInfo. AddKeyParRow fills it, and adding the same name twice throws.
        /// </summary>
        private Dictionary<string, int> DicKeyParRow = new Dictionary<string, int>(); //参数位置行号
        private Timer tmrHelp = new Timer();   //帮助信息

        /// <summary>
        /// Tells SDK_OnBaseConnect whether a dropped link was requested through btnDisConnect
        /// (shown as closed) or not (shown as lost). Each connect path sets it back to false.
        /// </summary>
        private bool IsDisConnect = false; //临时处理裸核连接过程不失效的问题

        /// <summary>
        /// TmrReadWriteKey_Tick reads this to choose between writing and reading.
        /// KeyMng_KeyConfigMatchMode reads it to decide what to do with a keypad reply.
        /// </summary>
        private int KeypadReadWriteMode = 0;  //键盘读写定时器模式 0-停止 1-写 2-读
        /// <summary>
        /// Its period is 200 ms while writing and 300 ms while reading. After each keypad reply in
        /// write mode it is set to 600 ms.
        /// </summary>
        private Timer tmrReadWriteKey = new Timer(); //连续读写键盘模式

        /// <summary>
        /// Stored so that UpdateLan can redraw the backup message in a new language with the same
        /// path.
        /// </summary>
        private int BaseBackupState = 0;   //基站备份状态 0-初始 1-备份要功能 2-还原成功 

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reuses the connect button's logic, so any running command stops and the status switches
        /// to connecting.
        /// </summary>
        private void SDK_OnReTryConnectEvt()
        {
            btnConnect_Click(null, null);
        }

        private void ShowVersion()
        {
            this.Text = Application.ProductName + "  V" + Application.ProductVersion;
        }

        private void cboLan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while the combo box is filled during loading, so the stored choice is not
            // overwritten.
            if (IsLoading) return;
            MyLanguage.LanCfg.SelectLanName = cboLan.Text;
            // The choice is saved before InitLan runs. The title and the texts built from live
            // values are then rebuilt, because they combine translated parts with current data.
            MyLanguage.SaveLanCfg();
            MyLanguage.InitLan(this, this.LstLanRemove, new LanText());
            ShowVersion(); 
            UpdateLan();
        }

        //测试专用
        private void BuildLan()
        {
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends continuous keypad read/write and pairing so that no command keeps running after
            // the window closes.
            StopCmd();
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabMain.TabPages[tabMain.SelectedIndex].Name != tabMatch.Name)
            {
            }
        }

        private void SDK_OnBaseConnect(BasePar par)
        { 
            // Any BaseState other than 1 is handled as a disconnect.
            if (par.BaseState == 1)
            {
                // grpBaseID.Enabled also serves as the "connected" flag that IsNotConnetMsg tests.
                grpBaseID.Enabled = true;
                int baseid = par.BaseID;
                lblBaseID.Text = baseid.ToString();
                BaseVal.BaseID = baseid;
                ShowTssBaseConnect(1);
                // Appends the selected transport's radio text in brackets, for example "(USB)".
                if(rbtConnectTCP.Checked)
                    tssBaseConnect.Text += "(" + rbtConnectTCP.Text + ")";
                else
                    tssBaseConnect.Text += "(" + rbtConnectUSB.Text + ")";
                tssBaseConnect.Text += "  ";
                tssBaseConnect.ForeColor = tssBaseType.ForeColor=Color.Green;
                // Set before the requests so that radio changes made by the coming replies are not
                // sent back. BaseMng_BaseAddConfig clears it after it sets those radios.
                IsReadPar = true;
                // Each answer arrives later in the matching BaseMng_* handler. The model info
                // reply also decides whether the TCP/IP and WiFi values get requested.
                Program.SDK.BaseMng.GetConfig(baseid);
                Program.SDK.BaseMng.GetModelInfo(baseid);
                Program.SDK.BaseMng.GetBaseMatchCode(baseid);
                Program.SDK.BaseMng.GetAddConfig(baseid);
            }
            else
            {
                tssBaseConnect.ForeColor = tssBaseType.ForeColor = Color.Red;
                // After a user disconnect the status quietly shows closed. Otherwise it shows
                // lost, and StopCmd shows the lost message only if a command was running.
                if (IsDisConnect)
                {
                    ShowTssBaseConnect(0);
                    ClearBaseInfo(LanText.ConnectIsColse);
                    StopCmd();
                }
                else
                {
                    ShowTssBaseConnect(-1);
                    ClearBaseInfo(LanText.ConnectIsLost);
                    StopCmd(LanText.ConnectIsLost);
                }
            }
        }

        private void ShowCount()
        {
            // The number shown is the row count, which is the number of distinct pairing keys, not
            // the number of reports received.
            lblMatchCount.Text = dgvMatch.Rows.Count.ToString();
        }

        private void ClearRow()
        {
            dgvMatch.Rows.Clear();            
            ShowCount();
        }

        /// <summary>
        /// Compares each row's Tag string with the key, one row at a time, and returns null when no
        /// row matches; the caller then adds a new row. Rows are added only by
        /// BaseMng_MatchStatusEx, which always sets the Tag.
        /// </summary>
        private DataGridViewRow FindRow(string key)
        {
            DataGridViewRow row = null;
            foreach (DataGridViewRow r in dgvMatch.Rows)
            {
                if (r.Tag.ToString() == key)
                {
                    row =dgvMatch.Rows[r.Index];
                    break; ;
                }
            }
            return row;
        }

        /// <summary>
        /// Adds or refreshes one grid row per pairing report, so repeated reports from the same
        /// keypad update a single row.
        /// </summary>
        private void BaseMng_MatchStatusEx(int KeyID, int HModel, string HVer, string SVer, string HSerial)
        {
            try
            {
                string rowKey = "";
                // Started by the first report received.
                if(TmMatch==null)
                    TmMatch = Stopwatch.StartNew();
                long ms = TmMatch.ElapsedMilliseconds; 
                // For model 17 the key is "_" plus the group's start time, so ID and serial are
                // ignored. A new group begins once a report is 200 ms or more after the group
                // start. Example: with MsMatchPre 1000, a report at 1150 gets "_1000"; a report at
                // 1250 sets MsMatchPre to 1250 and gets "_1250".
                if (HModel == 17)
                {
                    //间隔较小，认为是同一次配对请求
                    if ((ms - MsMatchPre) >= 200)
                        MsMatchPre = ms;
                    rowKey += "_" + MsMatchPre;
                }
                else
                    rowKey = KeyID + "_" + HModel + "_" + HVer + "_" + SVer + "_" + HSerial;
                // Other models use a key of all fields joined by "_". For KeyID 5, HModel 3, HVer
                // "1", SVer "2" and serial "X" the key is "5_3_1_2_X", so only an identical report
                // updates the same row.
                DataGridViewRow newRow = FindRow( rowKey);
                if (newRow == null)
                {
                    int indexRow = dgvMatch.Rows.Add();
                    newRow = dgvMatch.Rows[indexRow];
                    newRow.Tag = rowKey;
                }
                // Selecting the row and making its first cell current scrolls the grid to the
                // latest report.
                newRow.Selected = true;
                dgvMatch.CurrentCell = newRow.Cells[0];
                // The timestamp includes milliseconds and is refreshed each time an existing row
                // is updated.
                newRow.Cells["colTime"].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff");
                newRow.Cells["colKeyID"].Value = KeyID;
                newRow.Cells["colHModel"].Value = HModel;
                newRow.Cells["colHVer"].Value = HVer;
                newRow.Cells["colSVer"].Value = SVer;
                newRow.Cells["colHSerial"].Value = HSerial;
                ShowCount();
            }
            catch (Exception ex)
            {
                // Any exception is shown in a message box instead of reaching the caller.
                MessageBox.Show(ex.ToString());
            }
        }

        private void BaseMng_MatchStatus(int KeyID, int HModel, int HVer, int SVer, string HSerial)
        {
            // Integer versions are turned into strings so that both report forms build the same
            // row key.
            BaseMng_MatchStatusEx(KeyID, HModel,HVer.ToString(),SVer.ToString(), HSerial);
        }

        private void StopCmd(string connectErrMsg ="")
        {
            // Whether anything was running is checked before stopping, because stopping changes
            // the timer and button states. The message appears only when a non-empty text is given
            // and a command was running.
            bool msg = false;
            if (connectErrMsg.Length > 0)
                msg = tmrReadWriteKey.Enabled || !btnStartMatch.Enabled;
            //连续配对
            if (tmrReadWriteKey.Enabled)
            {
                // Mode 0 stops the timer and restores the keypad buttons.
                StartKeypadReadWrite(0);
            }
            //配对过程
            if (!btnStartMatch.Enabled)
            {
                // A disabled btnStartMatch means pairing is running.
                StartMatch(false);
            }
            if (msg)
                MessageBox.Show(connectErrMsg);
        }

        private bool IsNotConnetMsg(bool showMsg = true)
        {
            // Not connected means grpBaseID is disabled, which ClearBaseInfo sets. Running
            // commands are stopped in that case, and a true result makes callers return early.
            if (!grpBaseID.Enabled)
            {
                StopCmd();
                if(showMsg)
                MessageBox.Show(LanText.MsgBaseNotConnect);
            }
            return !grpBaseID.Enabled;
        }

        private void TmrReConnect_Tick(object sender, EventArgs e)
        {
            // Disabled first so that the reconnect happens only once per arming.
            tmrReConnect.Enabled = false;
            // Uses the base ID last stored by BaseMng_BaseConfig, so after an ID change it
            // connects to the new ID.
            int baseid = BaseVal.BaseID;
            if (rbtConnectTCP.Checked)
            {
                // A TCP reconnect uses the IP box, which txtEdit_Leave sets to the new address
                // before it arms this timer.
                Program.SDK.BaseConnect(baseid.ToString(), txtIPAddress.Text);
            }
            else
                Program.SDK.BaseConnect(baseid.ToString(), false);
            this.IsDisConnect = false;
            // Passing true keeps the displayed values and only disables the groups and sets the
            // status text.
            ClearBaseInfo(LanText.BaseIsConnecting, true);
        }

        //基站配置信息
        private void BaseMng_BaseConfig(int BaseID, int BaseChannel, int KeyIDMin, int KeyIDMax, int RFPower)
        {
            // Example: stored ID 1 and reported ID 3 gives a reconnect. A stored ID of 0 never
            // does. SDK_OnBaseConnect stores the ID before it calls GetConfig, so the first report
            // normally matches.
            bool reConnect = BaseVal.BaseID > 0 && BaseVal.BaseID != BaseID; //如果修改了基站ID，则需要重新连接。
            if (reConnect)
                StopCmd();
            BaseVal.BaseID = BaseID;
            BaseVal.BaseChannel = BaseChannel;
            BaseVal.KeyIDMin = KeyIDMin;
            BaseVal.KeyIDMax = KeyIDMax;
            BaseVal.RFPower = RFPower;
            grpBaseChannel.Enabled = true;
            lblBaseChannel.Text = BaseChannel.ToString();
            ShowTssBaseChannel();
            if (reConnect)
            {
                // Skipped when a reconnect is already pending, for example one armed by
                // txtEdit_Leave.
                if (!tmrReConnect.Enabled)
                {
                    lblBaseID.Text = BaseID.ToString();
                    // The connect runs on a later timer tick, at least 50 ms after this handler
                    // returns, not inside it.
                    tmrReConnect.Interval = 50; //需要进行设备配对
                    tmrReConnect.Enabled = true;
                    ClearBaseInfo(LanText.BaseIsConnecting, true);
                }
            }
        }

        //更新语言显示
        private void UpdateLan()
        {
            // Rebuilds the texts that join translated parts with live values.
            ShowTssBaseConnect(this.ConnectState);
            // Channel, match code, serial and addresses are shown only while connected.
            if (ConnectState == 1)
            {
                ShowTssBaseChannel();
                ShowTssMatchCode();
                ShowTssHSerial();
                ShowTssTcpIPAddress();
                ShowTssTcpMACAddress();
            }

            ShowRbtSNKeyText();
            // The "not supported" suffix is added again only when the TCP group is disabled, the
            // same rule BaseMng_BaseModelInfoEx uses.
            if (grpTCPSet.Enabled)
            {
                grpTCPSet.Text = MyLanguage.ReadString(this.Name, "grpTCPSet",grpTCPSet.Text);
            }
            else
                grpTCPSet.Text = MyLanguage.ReadString(this.Name, "grpTCPSet", grpTCPSet.Text) + LanText.FunctionNotSupport;

            string cName = "colKeyParName";
            int r;
            // Each known parameter row gets its translated name. Names without a case here, such
            // as "MatchMode", keep their text.
            foreach (KeyValuePair<string, int> item in DicKeyParRow)
            {
                r = item.Value;
                if (item.Key == "KeyID")
                    dgvKeypadInfo.Rows[r].Cells[cName].Value = LanText.KeyInfoKeyID;
                if (item.Key == "HSerial")
                    dgvKeypadInfo.Rows[r].Cells[cName].Value = LanText.KeyInfoHSerial;
                if (item.Key == "OffTime")
                    dgvKeypadInfo.Rows[r].Cells[cName].Value = LanText.KeyInfoOffTime;
                if (item.Key == "HModel")
                    dgvKeypadInfo.Rows[r].Cells[cName].Value = LanText.KeyInfoHModel;
                if (item.Key == "HVer")
                    dgvKeypadInfo.Rows[r].Cells[cName].Value = LanText.KeyInfoHVer;
                if (item.Key == "SVer")
                    dgvKeypadInfo.Rows[r].Cells[cName].Value = LanText.KeyInfoSVer;
            }
            // Replays the last backup message with the path stored in the box's Tag.
            ShowBaseBackupInfo(BaseBackupState,txtBackupMsg.Tag.ToString());
        }

        //状态(0 断开， 1 连接 2正在连接 -1 连接已失效)
        private void ShowTssBaseConnect(int state)
        {
            // The stored state is what UpdateLan replays when the language changes.
            this.ConnectState = state;
            if (state == 2)
            {
                tssBaseConnect.Text = LanText.BaseIsConnecting;
                tssBaseConnect.ForeColor = Color.Blue;
            }
            else if (state == 1)
            {
                // For base 1 this reads TxtHeadBase, then "1", then TxtFootIsConnect.
                tssBaseConnect.Text = LanText.TxtHeadBase + this.BaseVal.BaseID + LanText.TxtFootIsConnect;
                tssBaseConnect.ForeColor = Color.Green;
            }
            else if (state == -1)
            {
                tssBaseConnect.Text = LanText.ConnectIsLost;
                tssBaseConnect.ForeColor = Color.Red;
            }
            else
            {
                tssBaseConnect.Text = LanText.ConnectIsColse;
                tssBaseConnect.ForeColor = Color.Red;
            }
        }
        //频点显示
        private void ShowTssBaseChannel()
        {
            tssBaseChannel.Text = LanText.tssBaseChannel + this.BaseVal.BaseChannel;
        }
        //配对码显示
        private void ShowTssMatchCode()
        {
            tssBaseMatchCode.Text = LanText.tssBaseMatchCode + this.BaseVal.MatchCode;
        }
        //序列号显示
        private void ShowTssHSerial()
        {
            tssBaseSN.Text = LanText.tssBaseSN + this.BaseVal.HSerial;
        }
        //IP地址显示
        private void ShowTssTcpIPAddress()
        {
            // An empty address clears the status item instead of showing a label with no value.
            if(BaseVal.TcpIPAddress.Length>0)
                tssBaseIP.Text = LanText.tssBaseIP + this.BaseVal.TcpIPAddress;
            else
                tssBaseIP.Text ="";
        }
        //MAC显示
        private void ShowTssTcpMACAddress()
        {
            if (BaseVal.TcpMACAddress.Length > 0)
                tssBaseMAC.Text = LanText.tssBaseMAC + this.BaseVal.TcpMACAddress;
            else
                tssBaseMAC.Text = "";
        }
        //基站基本设置，非必要信息
        private void BaseMng_BasicFeature(int BaseID, int KeyReportMode, int KeyOffTime, int BackLightMode, int BuzzerMode, int CommitMode)
        {
            // Stored only so that backup can save these values; nothing is displayed.
            this.BaseVal.KeyReportMode = KeyReportMode;
            this.BaseVal.KeyOffTime = KeyOffTime;
            this.BaseVal.BackLightMode = BackLightMode;
            this.BaseVal.BuzzerMode = BuzzerMode;
            this.BaseVal.CommitMode = CommitMode;
        }

        //基站配对码
        private void BaseMng_BaseMatchCode(int BaseID, string MatchCode)
        {
            this.BaseVal.MatchCode = MatchCode;
            ShowTssMatchCode();
            // Also shown as the text of the hidden button that requests the match code.
            btnGetBaseMatchCode.Text = MatchCode;
        }
        /// <summary>
        /// 基站设备型号及版本
        /// </summary>
        /// <param name="BaseID"></param>
        /// <param name="HModel">基站型号</param>
        /// <param name="HVer">硬件版本</param>
        /// <param name="SVer">软件版本</param>
        /// <param name="HSerial">基站序列号</param>
        private void BaseMng_BaseModelInfo(int BaseID, int HModel, int HVer, int SVer, string HSerial)
        {
            BaseMng_BaseModelInfoEx(BaseID, HModel, HVer.ToString(), SVer.ToString(), HSerial);
        }

        private void ShowRbtSNKeyText()
        {
            // The translated text is reset first so the suffix is not added twice. Any type other
            // than "EA1000", including the empty type left by ClearBaseInfo, gets the "not
            // supported" suffix.
            rbtSNKey.Text = MyLanguage.ReadString(this.Name,"rbtSNKey", rbtSNKey.Text);
            switch (tssBaseType.Text)
            {
                case "EA1000": break;
                default:
                    rbtSNKey.Text += LanText.FunctionNotSupport;
                    break;
            }
        }

        private void BaseMng_BaseModelInfoEx(int BaseID, int HModel, string HVer, string SVer, string HSerial)
        {
            this.BaseVal.HModel = HModel;
            this.BaseVal.HVer = HVer;
            this.BaseVal.SVer = SVer;
            this.BaseVal.HSerial = HSerial;
            grpBaseSN.Enabled = true;
            lblBaseSN.Text = HSerial;
            ShowTssHSerial();
            // The type name derived from the model number decides which features are enabled
            // below.
            string baseType = MySDK.GetBaseType(HModel);
            tssBaseType.Text = baseType;           
            switch (baseType)
            {
                case "EA1000":
                    rbtSNKey.Enabled = true;
                    break;
                default:
                    rbtSNKey.Enabled = false;
                    break;
            }
            ShowRbtSNKeyText();
            // A type name ending in "T" is treated as networked: its four address values are
            // requested and the TCP group is enabled. The length check keeps Substring from
            // failing on an empty name.
            if (baseType.Length > 0 && baseType.Substring(baseType.Length-1)=="T")
            {
                Program.SDK.BaseMng.GetIPAddress(BaseID);
                Program.SDK.BaseMng.GetSubnetMask(BaseID);
                Program.SDK.BaseMng.GetGatewayAddress(BaseID);
                Program.SDK.BaseMng.GetMACAddress(BaseID);
                grpTCPSet.Enabled = true;
                grpTCPSet.Text = MyLanguage.ReadString(this.Name,"grpTCPSet", grpTCPSet.Text);
            }
            else
            {
                grpTCPSet.Enabled = false;
                grpTCPSet.Text = MyLanguage.ReadString(this.Name, "grpTCPSet", grpTCPSet.Text) + LanText.FunctionNotSupport;
            }

            // Only "EA4200W" keeps the WiFi tab. When the tab is added back, the language file is
            // reloaded and applied to the form again.
            switch (baseType)
            {
                case "EA4200W":
                    if (!tabMain.TabPages.Contains(tabWiFiSet))
                    {
                        tabMain.TabPages.Add(tabWiFiSet);
                        MyLanguage.LoadLanFile();
                        MyLanguage.InitLan(this, LstLanRemove, new LanText());
                    }
                    // Replies arrive in BaseMng_RouterName and BaseMng_RouterPwd.
                    Program.SDK.BaseMng.GetRouterName(BaseID);
                    Program.SDK.BaseMng.GetRouterPwd(BaseID);
                    break;
                default:
                    if (tabMain.TabPages.Contains(tabWiFiSet))
                        tabMain.TabPages.Remove(tabWiFiSet);
                    break;
            }
        }

        //高级配置信息
        private void BaseMng_BaseAddConfig(int BaseID, int MatchMode, string BaseName)
        {
            // Modes 1–3 identify keypads by ID and 4–6 by SN; 1/4 are fixed, 2/5 free and 3/6 off,
            // the reverse of GetMatchMode. Example: 5 checks rbtSNKey and rbtMatchFree. Values
            // outside 1–6 leave the pairing radios as they were.
            this.BaseVal.MatchMode = MatchMode;
            grpMatchMode.Enabled = true;
            // Trailing NUL characters are removed, and the cleaned name is what later SetAddConfig
            // calls send back.
            BaseName=this.BaseVal.BaseName = BaseName.TrimEnd('\0');
            grpIDMode.Enabled = true;
            // Guards the radio changes below so they do not call SetAddConfig.
            IsReadPar = true;
            if (MatchMode > 3)
            {
                this.rbtSNKey.Checked = true;
            }
            else
            {
                this.rbtIDKey.Checked = true;
            }
            switch (MatchMode)
            {
                case 1:
                case 4:
                    this.rbtMatchOn.Checked = true;
                    break;
                case 2:
                case 5:
                    this.rbtMatchFree.Checked = true;
                    break;
                case 3:
                case 6:
                    this.rbtMatchOff.Checked = true;
                    break;
            }

            // Clearing it here also ends the guard that SDK_OnBaseConnect set before its requests.
            IsReadPar = false;
        }

        //基站ip地址
        private void BaseMng_BaseIPAddress(int BaseID, string Address)
        {
            // The base ID from this reply is also stored.
            BaseVal.BaseID = BaseID;
            this.BaseVal.TcpIPAddress= Address;
            grpTCPSet.Enabled = true;
            lblTcpIPAddress.Text = Address;
            ShowTssTcpIPAddress();

        }

        //基站子网掩码
        private void BaseMng_BaseSubnetMask(int BaseID, string Mask)
        {
            this.BaseVal.TcpSubnetMask = Mask;
            grpTCPSet.Enabled = true;
            lblTcpSubnetMask.Text = Mask;
        }

        //基站网关地址
        private void BaseMng_BaseGatewayAddress(int BaseID, string Address)
        {
            this.BaseVal.TcpGatewayAddress = Address;
            grpTCPSet.Enabled = true;
            lblTcpGatewayAddress.Text = Address;
        }

        //基站MAC地址
        private void BaseMng_BaseMACAddress(int BaseID, string Address)
        {
            this.BaseVal.TcpMACAddress = Address;
            ShowTssTcpMACAddress();
        }

        //路由器名称
        private void BaseMng_RouterName(int BaseID, int BaseMode, string RouterName)
        {
            this.BaseVal.BaseMode = BaseMode;
            this.BaseVal.RouterName = RouterName;
            grpWiFiNamePwd.Enabled = true;
            lblRouterName.Text = RouterName;
        }

        //路由器密码
        private void BaseMng_RouterPwd(int BaseID, int AuthMode, int EncryMode, string RouterPwd)
        {
            this.BaseVal.AuthMode = AuthMode;
            this.BaseVal.EncryMode = EncryMode;
            this.BaseVal.RouterPwd = RouterPwd;
            grpWiFiNamePwd.Enabled = true;
            lblRouterPwd.Text = RouterPwd;
        }

        //键盘关键配置信息
        private void KeyMng_KeyConfig(int KeyID, int OffTime)
        {
            // This reply form has no match mode, so 0 is passed.
            KeyMng_KeyConfigMatchMode(KeyID,OffTime,0);
        }

        private void KeyMng_KeyConfigMatchMode(int KeyID, int OffTime, int MatchMode)
        {
            lblKeypadIDRead.Text = KeyID.ToString();
            // In write mode a reply means a keypad took the ID. The next tick moves 600 ms out and
            // the proposed ID goes up by one for the next keypad; for example, KeyID 7 sets the
            // box to 8.
            if (this.KeypadReadWriteMode == 1)
            {
                //让定时器稍后统一匆促设置。
                if (this.tmrReadWriteKey.Enabled)
                {
                    // Stopping and enabling the timer again restarts the countdown at the new
                    // interval.
                    tmrReadWriteKey.Stop();
                    tmrReadWriteKey.Enabled = false;
                    tmrReadWriteKey.Interval = 600;
                    tmrReadWriteKey.Enabled = true;
                }
                try
                {
                    // The setter throws for values above the control's maximum of 9999. That
                    // exception is ignored, so the previous value stays.
                    numKeypadIDSet.Value = KeyID + 1;
                }
                catch {
                }
            }
             
            //读取键盘信息
            if (this.KeypadReadWriteMode == 2)
            {
                if(DicKeyParRow.ContainsKey("KeyID"))
                    dgvKeypadInfo.Rows[DicKeyParRow["KeyID"]].Cells[1].Value =KeyID;
                if (DicKeyParRow.ContainsKey("OffTime"))
                    dgvKeypadInfo.Rows[DicKeyParRow["OffTime"]].Cells[1].Value = OffTime;
                if (DicKeyParRow.ContainsKey("MatchMode"))
                    dgvKeypadInfo.Rows[DicKeyParRow["MatchMode"]].Cells[1].Value = MatchMode;
            }
        }

        //键盘信息
        private void KeyMng_KeyModelInfo(int KeyID, int HModel, int HVer, int SVer, string HSerial)
        {
            KeyMng_KeyModelInfoEx(KeyID, HModel, HVer.ToString(), SVer.ToString(), HSerial);
        }

        //键盘型号等信息
        private void KeyMng_KeyModelInfoEx(int KeyID, int HModel, string HVer, string SVer, string HSerial)
        {
            // Cell 1 is the value column; cell 0 holds the translated name.
            if (DicKeyParRow.ContainsKey("KeyID"))
                dgvKeypadInfo.Rows[DicKeyParRow["KeyID"]].Cells[1].Value = KeyID;
            if (DicKeyParRow.ContainsKey("HModel"))
                dgvKeypadInfo.Rows[DicKeyParRow["HModel"]].Cells[1].Value = HModel;
            if (DicKeyParRow.ContainsKey("HVer"))
                dgvKeypadInfo.Rows[DicKeyParRow["HVer"]].Cells[1].Value = HVer;
            if (DicKeyParRow.ContainsKey("SVer"))
                dgvKeypadInfo.Rows[DicKeyParRow["SVer"]].Cells[1].Value = SVer;
            if (DicKeyParRow.ContainsKey("HSerial"))
                dgvKeypadInfo.Rows[DicKeyParRow["HSerial"]].Cells[1].Value = HSerial;
        }

        //清理基站信息
        private void ClearBaseInfo(string connectInfo ="",bool notClear=false)
        {
            // With notClear true the shown values stay, which reconnects use. The groups are
            // always disabled and the WiFi tab removed; the disabled grpBaseID marks the form as
            // not connected.
            if(!notClear)
            {           
                lblBaseID.Text = "";
                lblBaseChannel.Text = "";
                lblBaseSN.Text= "";
                lblTcpIPAddress.Text = "";
                lblTcpSubnetMask.Text = "";
                lblTcpGatewayAddress.Text = "";
                tssBaseMAC.Text = "";
                lblRouterName.Text = "";
                lblRouterPwd.Text = "";
                tssBaseType.Text = "";
                tssBaseChannel.Text = "";
                tssBaseSN.Text = "";
                tssBaseMatchCode.Text = "";
                tssBaseIP.Text = "";
            }
            this.tssBaseConnect.Text = connectInfo;
            grpBaseID.Enabled = false;
            grpBaseChannel.Enabled = false;
            grpBaseSN.Enabled = false;
            grpMatchMode.Enabled = false;
            grpIDMode.Enabled = false;
            grpTCPSet.Enabled = false;
            grpWiFiNamePwd.Enabled = false;
            if (tabMain.TabPages.Contains(tabWiFiSet))
                tabMain.TabPages.Remove(tabWiFiSet);
        }

        private void AddKeyParRow(string parText, string parName, string parVal = "")
        {
            // Rows.Add returns the new row's index, which is stored under the name. A duplicate
            // name throws only after the row was already added.
            int i = dgvKeypadInfo.Rows.Add(parText, parVal);
            DicKeyParRow.Add(parName, i);
        }

        private void ShowHelp(string msg="")
        {
            // Null or empty text falls back to the general hover hint.
            if (string.IsNullOrEmpty(msg))
                msg = LanText.HelpMouseMove;
            lblHelp.Text = msg;
        }

        //计算点是否在指定的控件区域内
        public static bool IsMouseInControl(Point p, Control ctr)
        {
            // Edges count as inside. The point must be in the parent's client coordinates, which
            // is why callers convert the mouse position first. Example: Left 18 and width 219 give
            // Right 237, so x = 237 is inside.
            return (p.X >= ctr.Left) && (p.X <= ctr.Right) && (p.Y >= ctr.Top) && (p.Y <= ctr.Bottom);
        }

        private void tmrHelp_Tick(object sender, EventArgs e)
        {
            Point p;
            // The mouse is converted to the tab page's coordinates. The first group that contains
            // it wins; otherwise the general hint is shown.
            if (tabMain.SelectedTab.Name == tabBase.Name)
            {
                p = tabBase.PointToClient(System.Windows.Forms.Control.MousePosition);
                if (IsMouseInControl(p, grpBaseConnect))
                    ShowHelp(LanText.HelpBaseConnect);
                else if (IsMouseInControl(p, grpBaseID))
                    ShowHelp(LanText.HelpBaseID);
                else if (IsMouseInControl(p, grpBaseChannel))
                    ShowHelp(LanText.HelpBaseChannel);
                else if (IsMouseInControl(p, grpBaseSN))
                    ShowHelp(LanText.HelpBaseSN);
                else if (IsMouseInControl(p, grpMatchMode))
                    ShowHelp(LanText.HelpMatchMode);
                else if (IsMouseInControl(p, grpIDMode))
                    ShowHelp(LanText.HelpIDMode);
                else if (IsMouseInControl(p, grpTCPSet))
                    ShowHelp(LanText.HelpTCPSet);
                else
                    ShowHelp();
            }
            else if (tabMain.SelectedTab.Name == tabMatch.Name)
            {
                ShowHelp(LanText.HelpMatch);
            }
            else if (tabMain.SelectedTab.Name == tabBaseBackup.Name)
            {
                ShowHelp(LanText.HelpBaseBackup);
            }
            else if (tabMain.SelectedTab.Name == tabKeypad.Name)
            {
                p = tabKeypad.PointToClient(System.Windows.Forms.Control.MousePosition);
                if (IsMouseInControl(p, grpKeypadIDWrite))
                    ShowHelp(LanText.HelpKeypadIDWrite);
                else if (IsMouseInControl(p, grpKeypadInfo))
                    ShowHelp(LanText.HelpKeypadInfo);
                else if (IsMouseInControl(p, grpKeypadPowerOff))
                    ShowHelp(LanText.HelpKeypadPowerOff);
                else
                    ShowHelp();
            }
            else if (tabMain.SelectedTab.Name == tabWiFiSet.Name)
            {
                ShowHelp(LanText.HelpWiFiSet);
            }
        }

        private void numEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the edit the same way leaving the box does.
            if (e.KeyCode == Keys.Return)
            {
                numEdit_Leave(null, null);
            }
        }

        private void numEdit_Leave(object sender, EventArgs e)
        {
            // The Tag set by ShowEditNum tells which label is being edited.
            Label labShow = (numEdit.Tag as Label);
            if (labShow.Name == lblBaseID.Name)
            {
                // Sends the whole configuration addressed to the current ID with the new ID and
                // the other fields from BaseVal. The base's next config report then differs in ID
                // and starts a reconnect.
                int baseid = (int)numEdit.Value;
                Program.SDK.BaseMng.SetConfig(BaseVal.BaseID, baseid, BaseVal.BaseChannel, BaseVal.KeyIDMin, BaseVal.KeyIDMax, BaseVal.RFPower);
            }
            else if (labShow.Name == lblBaseChannel.Name)
            {
                // A channel edit is sent only when an ID is known; the ID is passed both as target
                // and as new value, so it stays the same.
                if (BaseVal.BaseID > 0)
                    Program.SDK.BaseMng.SetConfig(BaseVal.BaseID, BaseVal.BaseID, (int)numEdit.Value, BaseVal.KeyIDMin, BaseVal.KeyIDMax, BaseVal.RFPower);
            }
            // The editor is hidden whether or not anything was sent.
            numEdit.Visible = false;
        }

        private void txtEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtEdit_Leave(null, null);
            }

        }

        private void txtEdit_Leave(object sender, EventArgs e)
        {
            Label labShow = (txtEdit.Tag as Label);
            bool reConnect = false;
            string reConnectIP = "";
            // Nothing is sent while no base ID is known, but the editor is still hidden.
            if (BaseVal.BaseID > 0)
            {
                if (labShow.Name == lblTcpIPAddress.Name)
                {
                    // Changing the IP reconnects only over TCP and only if the text differs, and
                    // the new address becomes the reconnect target. Mask and gateway changes
                    // reconnect to the current address.
                    reConnect = this.rbtConnectTCP.Checked && BaseVal.TcpIPAddress != txtEdit.Text;
                    reConnectIP = txtEdit.Text;
                    // Running commands stop before the setter is sent, since the link will drop.
                    if (reConnect)
                        StopCmd();
                    Program.SDK.BaseMng.SetIPAddress(BaseVal.BaseID, txtEdit.Text);
                }
                else if (labShow.Name == lblTcpSubnetMask.Name)
                {
                    reConnect = this.rbtConnectTCP.Checked && BaseVal.TcpSubnetMask != txtEdit.Text;
                    reConnectIP = BaseVal.TcpIPAddress;
                    if (reConnect)
                        StopCmd();
                    Program.SDK.BaseMng.SetSubnetMask(BaseVal.BaseID, txtEdit.Text);
                }
                else if (labShow.Name == lblTcpGatewayAddress.Name)
                {  
                    reConnect = this.rbtConnectTCP.Checked && BaseVal.TcpGatewayAddress != txtEdit.Text;
                    reConnectIP = BaseVal.TcpIPAddress;
                    if (reConnect)
                        StopCmd();
                    Program.SDK.BaseMng.SetGatewayAddress(BaseVal.BaseID, txtEdit.Text);
                }
                else if (labShow.Name == lblRouterName.Name)
                    Program.SDK.BaseMng.SetRouterName(BaseVal.BaseID, BaseVal.BaseMode, txtEdit.Text);
                else if (labShow.Name == lblRouterPwd.Name)
                    Program.SDK.BaseMng.SetRouterPwd(BaseVal.BaseID, BaseVal.AuthMode, BaseVal.EncryMode, txtEdit.Text);             
            }

            txtEdit.Visible = false;
            // The Enabled check keeps a single reconnect pending.
            if (reConnect && !tmrReConnect.Enabled)
            {
                // Written to the IP box because TmrReConnect_Tick reads it. Since IsLoading is
                // false, this also saves the address through txtIPAddress_TextChanged.
                this.txtIPAddress.Text = reConnectIP;
                ClearBaseInfo(LanText.BaseIsConnecting, true);                
                Program.Delay(100);
                tmrReConnect.Interval = 50;
                tmrReConnect.Enabled = true;
            }

        }

        private void ShowEditNum(GroupBox objGbx,Label lblShow)
        {
            numEdit.Tag = lblShow;
            numEdit.Parent = objGbx;
            // Centres the box vertically against the label. Example: label height 66 and box
            // height 46 give (66 − 46) / 2 + 20 = 30.
            numEdit.Top = (lblShow.Height - numEdit.Height) / 2 + 20;  
            numEdit.Left = lblShow.Left;
            numEdit.Width = lblShow.Width;
            numEdit.Visible = true;
            numEdit.BringToFront();
            // The channel allows up to 80; the base ID allows up to MySDK.MaxBaseCount.
            if (lblShow.Name == lblBaseChannel.Name)
                numEdit.Maximum = 80;
            else
                numEdit.Maximum = MySDK.MaxBaseCount;
            try
            {
                // Parsing fails on an empty label, such as after ClearBaseInfo, and the setter
                // fails outside the allowed range. Both failures are ignored and the previous
                // value stays.
                numEdit.Value = int.Parse(lblShow.Text);
            }
            catch { }
            numEdit.Focus();
            // Selects the digits so that typing replaces them.
            numEdit.Select(0, numEdit.Value.ToString().Length);
        }

        //输入文字
        private void ShowEditTxt(GroupBox objGbx, Label lblShow)
        {
            // txtEdit_Leave reads this Tag to choose which setter to send.
            txtEdit.Tag = lblShow;
            txtEdit.Parent = objGbx;
            txtEdit.Top = lblShow.Top-1;
            txtEdit.Height = lblShow.Height;
            txtEdit.Left = lblShow.Left;
            txtEdit.Width = lblShow.Width;
            txtEdit.Visible = true;
            txtEdit.BringToFront();
            txtEdit.Text = lblShow.Text;
            txtEdit.Focus();
            txtEdit.Select(0, txtEdit.Text.Length);
        }

        /// <summary>
        /// Each double-click handler opens the matching in-place editor. The group passed in
        /// becomes the editor's parent, so the label's coordinates apply unchanged.
        /// </summary>
        private void lblBaseID_DoubleClick(object sender, EventArgs e)
        {
            ShowEditNum(grpBaseID, lblBaseID);
        }

        private void lblBaseChannel_DoubleClick(object sender, EventArgs e)
        {
            ShowEditNum(grpBaseChannel, lblBaseChannel);
        }



        private void lblIPAddress_DoubleClick(object sender, EventArgs e)
        {
            ShowEditTxt(grpTCPSet, lblTcpIPAddress);  
        }

        private void lblGatewayAddress_DoubleClick(object sender, EventArgs e)
        {
            ShowEditTxt(grpTCPSet, lblTcpGatewayAddress);
        }

        private void lblSubnetMask_DoubleClick(object sender, EventArgs e)
        {
            ShowEditTxt(grpTCPSet, lblTcpSubnetMask);
        }

        private void lblRouterName_DoubleClick(object sender, EventArgs e)
        {
            ShowEditTxt(grpWiFiNamePwd, lblRouterName);
        }

        private void lblRouterPwd_DoubleClick(object sender, EventArgs e)
        {
            ShowEditTxt(grpWiFiNamePwd, lblRouterPwd);
        }

        private void rbtConnectMode_CheckedChanged(object sender, EventArgs e)
        {
            // The IP box is usable only in TCP mode; this runs even while loading.
            this.txtIPAddress.Enabled = rbtConnectTCP.Checked;
            if (IsLoading) return;
            // Stored as 2 for TCP and 1 for USB, then a reconnect follows. Both radios share this
            // handler, so a switch raises it once for the radio being unchecked and once for the
            // one being checked.
            Properties.Settings.Default.BaseConnectMode = rbtConnectTCP.Checked == true ? 2 : 1 ;
            Properties.Settings.Default.Save();
            btnConnect_Click(null, null);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            StopCmd();
            // TCP connects to the single address in the box. USB passes an empty ID string.
            if (rbtConnectTCP.Checked)
                Program.SDK.BaseConnectIPOne(txtIPAddress.Text, "");
            else
                Program.SDK.BaseConnect("", false);
            this.IsDisConnect = false;
            // ClearBaseInfo then clears the shown values and writes the same connecting text to
            // the status.
            ShowTssBaseConnect(2);
            ClearBaseInfo(LanText.BaseIsConnecting);
        }

        private void btnDisConnect_Click(object sender, EventArgs e)
        {
            // The flag is set before disconnecting so that SDK_OnBaseConnect reports closed rather
            // than lost.
            this.IsDisConnect = true;
            Program.SDK.BaseDisConnect();
            ClearBaseInfo(LanText.ConnectIsColse);
        }
        /// <summary>
        /// 匹配模式设置
        /// </summary>
        /// <returns></returns>
        private int GetMatchMode()
        {
            // Starts from 1 (fixed), 2 (free) or 3 (off), then adds 3 when keypads are identified
            // by SN. Example: free with SN gives 5.
            int mode = 1;
            if (rbtMatchOff.Checked)
                mode = 3;
            else if (rbtMatchFree.Checked)
                mode = 2;

            if (rbtSNKey.Checked)
                mode += 3;
            return mode;
        }

        /// <summary>
        /// 匹配模式设置
        /// </summary>
        private void MatchMode_CheckedChanged(object sender, EventArgs e)
        {
            // The guard skips changes made while reading values from the base. Otherwise the mode
            // built from all four radios is sent with the stored base name.
            if (IsReadPar) return;
            int mode = GetMatchMode();
            Program.SDK.BaseMng.SetAddConfig(BaseVal.BaseID, mode, BaseVal.BaseName);
        }

        private void btnKeypadIDUp_Click(object sender, EventArgs e)
        {
            // UpButton and DownButton keep the value within the control's minimum and maximum.
            numKeypadIDSet.UpButton();
        }

        private void btnKeypadIDDown_Click(object sender, EventArgs e)
        {
            numKeypadIDSet.DownButton();
        }

        //写键盘编号
        private void btnKeypadWrite_Click(object sender, EventArgs e)
        {
            if (IsNotConnetMsg()) return;
            // The read label is cleared only for a one-off write. During continuous writing the
            // last confirmed ID stays visible.
            if (!tmrReadWriteKey.Enabled)
            {
                this.lblKeypadIDRead.Text = "";
            }
            // The reply comes through KeyMng_KeyConfig or KeyMng_KeyConfigMatchMode.
            Program.SDK.KeyMng.SetConfig((int)this.numKeypadIDSet.Value, (int)this.numOffTimeSet.Value);
        }

        private void TmrReadWriteKey_Tick(object sender, EventArgs e)
        {
            // Mode 0 does nothing, although the timer is already stopped in that mode.
            if (KeypadReadWriteMode == 1)
                btnKeypadWrite_Click(null, null);
            else if(KeypadReadWriteMode == 2)
                btnKeypadRead_Click(null, null);
        }

        //停止读键盘信息
        private void StartKeypadReadWrite(int mode)
        {
            // The timer always stops first. Any mode above 0 also ends pairing, because the two
            // cannot run together.
            tmrReadWriteKey.Stop();
            tmrReadWriteKey.Enabled = false;
            KeypadReadWriteMode = mode;
            if (mode > 0)
            {
                //停止配对
                if (!btnStartMatch.Enabled)
                    StartMatch(false);
            }
                
            if (mode == 1)
            {               
                tmrReadWriteKey.Interval = 200;
                tmrReadWriteKey.Enabled = true;
                btnKeypadWriteStop.Enabled = true;
                // Mode 1 leaves only WriteStop enabled; mode 2 below leaves only ReadStop; mode 0
                // enables both start buttons.
                btnKeypadWriteStart.Enabled = !btnKeypadWriteStop.Enabled;
                btnKeypadReadStart.Enabled = btnKeypadWriteStart.Enabled;
                btnKeypadReadStop.Enabled = btnKeypadWriteStart.Enabled;
            }
            else if (mode == 2)
            {
                tmrReadWriteKey.Interval = 300;
                tmrReadWriteKey.Enabled = true;
                btnKeypadReadStop.Enabled = true;
                btnKeypadReadStart.Enabled = !btnKeypadReadStop.Enabled;
                btnKeypadWriteStart.Enabled = btnKeypadReadStart.Enabled;
                btnKeypadWriteStop.Enabled = btnKeypadReadStart.Enabled;
            }
            else
            { 
                //停止读键盘
                btnKeypadWriteStart.Enabled = true;
                btnKeypadWriteStop.Enabled = !btnKeypadWriteStart.Enabled;
                btnKeypadReadStart.Enabled = btnKeypadWriteStart.Enabled;
                btnKeypadReadStop.Enabled = !btnKeypadReadStart.Enabled; 
            }
            
        }

        private void btnKeypadWriteStart_Click(object sender, EventArgs e)
        {
            if (IsNotConnetMsg()) return;
            // Focus moves to the matching stop button.
            StartKeypadReadWrite(1);
            btnKeypadWriteStop.Focus();
        }

        private void btnKeypadWriteStop_Click(object sender, EventArgs e)
        {
            StartKeypadReadWrite(0);
            btnKeypadWriteStart.Focus();
        }

        private void ClearKeypadInfo()
        {
            // Only the value column is cleared; the parameter names stay.
            foreach (DataGridViewRow r in dgvKeypadInfo.Rows)
                r.Cells[1].Value = "";
        }

        
        private void btnKeypadRead_Click(object sender, EventArgs e)
        {
            if (IsNotConnetMsg()) return;
            // A one-off read clears old values. Continuous reading keeps them visible between
            // polls.
            if (!tmrReadWriteKey.Enabled)
                ClearKeypadInfo();
            // Replies arrive in KeyMng_KeyModelInfo(Ex) and KeyMng_KeyConfig(MatchMode).
            Program.SDK.KeyMng.GetModelInfo();            
            Program.SDK.KeyMng.GetConfig();
        }

        private void btnKeypadReadStart_Click(object sender, EventArgs e)
        {
            if (IsNotConnetMsg()) return;
            ClearKeypadInfo();
            //开始读键盘
            StartKeypadReadWrite(2);
            btnKeypadReadStop.Focus();
        }

        private void btnKeypadReadStop_Click(object sender, EventArgs e)
        {
            StartKeypadReadWrite(0);
            btnKeypadReadStart.Focus();
        }

        //键盘参数（关机）
        private void btnKeypadPowerOff_Click(object sender, EventArgs e)
        {
            if (IsNotConnetMsg()) return;
            Program.SDK.KeyMng.RemoteOff(0);
        }

        /// <summary>
        /// 开始或停止配对
        /// </summary>
        private void StartMatch(bool start)
        {
            if (start)
            {
                //停止读频点和键盘信息
                if (tmrReadWriteKey.Enabled)
                    StartKeypadReadWrite(0);
                // Starting pairing first ends continuous keypad read/write.
                Program.SDK.BaseMng.StartMatch(BaseVal.BaseID);
            }
            else
            {
                Program.SDK.BaseMng.StopMatch();
            }
            // A disabled btnStartMatch is the "pairing running" flag that StopCmd and
            // StartKeypadReadWrite test.
            btnStartMatch.Enabled = !start;
            btnStopMatch.Enabled = !btnStartMatch.Enabled;
        }

        private void btnStartMatch_Click(object sender, EventArgs e)
        {
            if (IsNotConnetMsg()) return;

            StartMatch(true);
            btnStopMatch.Focus();
        }

        private void btnStopMatch_Click(object sender, EventArgs e)
        {
            StartMatch(false);
            btnStartMatch.Focus();
        }

        private void btnClearMatch_Click(object sender, EventArgs e)
        {
            // Clears the rows and resets the count. TmMatch and MsMatchPre are kept.
            ClearRow();
        }

        /// <summary>
        /// 显示基站备份相关信息
        /// </summary>
        /// <param name="state">0-初始 1-备份要功能 2-还原成功 -1 基站未连接</param>
        private void ShowBaseBackupInfo(int state, string path ="")
        {
            // States 0, 1 and 2 replace the text. Any other state keeps it and only appends the
            // path. Example: state 1 with "a.xml" shows the success text, a blank line, then
            // "a.xml".
            this.BaseBackupState = state;
            if(state ==0)
                txtBackupMsg.Text = "";
            if(state ==1)
                txtBackupMsg.Text = LanText.BaseBackupSuccess;
            if(state==2)
                txtBackupMsg.Text = LanText.BaseRestoeSuccess;
            if(!string.IsNullOrEmpty(path))
            {
                if(txtBackupMsg.Text.Length>0)
                    txtBackupMsg.Text += "\r\n\r\n";
                txtBackupMsg.Text +=path;
            }
            // Tag keeps the path so that UpdateLan can redraw the message.
            txtBackupMsg.Tag = path;
        }

        /// <summary>
        /// 备份
        /// </summary>
        private void btnExportBase_Click(object sender, EventArgs e)
        {
            if (IsNotConnetMsg())
                return;
            else
            {
                try
                {
                    btnExportBase.Tag = "";
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Filter = "(*.xml)|*.xml";
                    try
                    {
                        // The default file name is the tab's text followed by the serial in
                        // brackets.
                        sfd.FileName = tabBaseBackup.Text + "(" + this.BaseVal.HSerial+ ")";
                    }
                    catch (Exception) {
                        sfd.FileName = "Base Backup(" + this.BaseVal.HSerial + ")";
                    }
                    if (sfd.ShowDialog() != DialogResult.OK) return;
                    string fileName = sfd.FileName;
                    BaseParBackup p = new BaseParBackup();
                    p.BaseBackupTime = DateTime.Now.ToString();
                    p.BaseID = this.BaseVal.BaseID;
                    p.BaseChannel = this.BaseVal.BaseChannel;
                    p.KeyIDMin = this.BaseVal.KeyIDMin;
                    p.KeyIDMax = this.BaseVal.KeyIDMax;
                    p.RFPower = this.BaseVal.RFPower;
                    p.KeyReportMode = this.BaseVal.KeyReportMode;
                    p.KeyOffTime = this.BaseVal.KeyOffTime;
                    p.BackLightMode = this.BaseVal.BackLightMode;
                    p.BuzzerMode = this.BaseVal.BuzzerMode;
                    p.CommitMode = this.BaseVal.CommitMode;
                    p.HSerial = this.BaseVal.HSerial;
                    p.HModel = this.BaseVal.HModel;
                    p.HVer = this.BaseVal.HVer;
                    p.SVer = this.BaseVal.SVer;
                    p.TcpIPAddress = this.BaseVal.TcpIPAddress;
                    p.TcpSubnetMask = this.BaseVal.TcpSubnetMask;
                    p.TcpGatewayAddress = this.BaseVal.TcpGatewayAddress;
                    p.TcpMACAddress = this.BaseVal.TcpMACAddress;                   
                    p.MatchMode = this.BaseVal.MatchMode;
                    // Modes 3 and 6 are the pairing-off modes, so no match code is saved for them.
                    if (p.MatchMode != 3 && p.MatchMode != 6)
                        p.MatchCode = this.BaseVal.MatchCode;
                    else
                        p.MatchCode = "";
                    p.BaseName = this.BaseVal.BaseName;
                    MySerializer.SerializerToFile(p, fileName);
                    ShowBaseBackupInfo(1, fileName);
                }
                catch (Exception ex)
                {
                    // On failure the message box shows the exception text under state 0.
                    ShowBaseBackupInfo(0, ex.ToString());
                }
            }
        }

        /// <summary>
        /// 还原
        /// </summary>
        private void btnImportBase_Click(object sender, EventArgs e)
        {
            if (IsNotConnetMsg()) return;

            // Restore runs only over USB; otherwise a message is shown and nothing is written.
            if (!rbtConnectUSB.Checked)
            {
                MessageBox.Show(LanText.BaseBackupNeedUSBConnect);
            }
            else
            {
                try
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = "(*.xml)|*.xml";
                    if (ofd.ShowDialog() != DialogResult.OK) return;
                    string fileName = ofd.FileName;
                    if (!System.IO.File.Exists(fileName)) return;
                    BaseParBackup p = MySerializer.DisSerializerFromFile<BaseParBackup>(fileName);
                    // The button stays disabled while the settings are written.
                    btnImportBase.Enabled = false;
                    try
                    {
                        this.StopCmd();
                        int baseid = this.BaseVal.BaseID;
                        // Every setter below addresses the current ID. SetConfig comes last
                        // because it can change the base ID, and after that BaseMng_BaseConfig
                        // starts a reconnect.
                        Program.SDK.BaseMng.SetAddConfig(baseid, p.MatchMode, p.BaseName);
                        Program.Delay(100);
                        // The match code is skipped for the pairing-off modes and when it is
                        // empty.
                        if (p.MatchMode != 3 && p.MatchMode != 6)
                        {
                            if (!string.IsNullOrEmpty(p.MatchCode))
                            {
                                Program.SDK.BaseMng.SetBaseMatchCode(baseid, p.MatchCode);
                                Program.Delay(100);                            
                            }
                        }                       

                        Program.SDK.BaseMng.SetBasicFeature(baseid, p.KeyReportMode, p.KeyOffTime, p.BackLightMode, p.BuzzerMode, p.CommitMode);
                        Program.Delay(100);
                        
                        // Network values are written only when the connected base's TCP group is
                        // enabled, and empty fields are skipped.
                        if (grpTCPSet.Enabled)
                        {
                            if (!string.IsNullOrEmpty(p.TcpIPAddress))
                            {
                                Program.SDK.BaseMng.SetIPAddress(baseid, p.TcpIPAddress);
                                Program.Delay(100);
                            }
                            if (!string.IsNullOrEmpty(p.TcpSubnetMask))
                            {
                                Program.SDK.BaseMng.SetSubnetMask(baseid, p.TcpSubnetMask);                                       
                                Program.Delay(100);
                            }
                            if (!string.IsNullOrEmpty(p.TcpGatewayAddress))
                            {
                                Program.SDK.BaseMng.SetGatewayAddress(baseid, p.TcpGatewayAddress);
                                Program.Delay(100);
                            }
                            if (!string.IsNullOrEmpty(p.TcpMACAddress))
                            {
                                Program.SDK.BaseMng.SetMACAddress(baseid, p.TcpMACAddress);
                                Program.Delay(100);
                            }
                        }
                        // The success message is shown before the final SetConfig is sent.
                        ShowBaseBackupInfo(2, "");
                        Program.SDK.BaseMng.SetConfig(baseid, p.BaseID, p.BaseChannel, p.KeyIDMin, p.KeyIDMax, p.RFPower);                      
                    }
                    catch (Exception ex) 
                    {
                        ShowBaseBackupInfo(0, ex.ToString());
                    }
                    // The button is enabled again whether or not the inner block failed.
                    btnImportBase.Enabled = true;
                }
                catch (Exception ex)
                {
                    // The outer handler covers the dialog and deserialization failures, which
                    // happen before the button is disabled.
                    ShowBaseBackupInfo(0, ex.ToString());
                }
            }
        }

        /// <summary>
        /// 设置基站配对码没什么用。
        /// </summary>
        private void btnSetMatchCode_Click(object sender, EventArgs e)
        {
            if (IsNotConnetMsg())
            {
            }
        }        

        private void txtIPAddress_TextChanged(object sender, EventArgs e)
        {
            // Not saved during loading, so the stored address is not replaced by the value filled
            // in from code.
            if (IsLoading) return;
            Properties.Settings.Default.BaseConnectIPAdd = this.txtIPAddress.Text;
            Properties.Settings.Default.Save(); 
        }

        private void btnGetBaseMatchCode_Click(object sender, EventArgs e)
        {
            // The reply arrives in BaseMng_BaseMatchCode, which writes the code into this button's
            // text.
            Program.SDK.BaseMng.GetBaseMatchCode(this.BaseVal.BaseID);
        }
    }
}
