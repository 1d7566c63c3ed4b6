/*
 * Lets the user view and change base station settings and read a keypad's ID and serial number,
 * with all state held in the global GlobalInfo.baseConnect and GlobalInfo.hardwareManage objects.
 * The constructor subscribes handlers to their events and FrmDeviceSet_FormClosed removes them
 * again. Load builds the grid through loadBaseInfo, and the handlers later update a row by
 * matching its colBaseID cell text against the reported base ID. For edits, CellBeginEdit stores
 * the old cell value and CellEndEdit validates the new one, applies it through hardwareManage and
 * sysConfig, or puts the old value back. Keypad reading is a start/stop toggle for a one-second
 * timer whose results come back through KeyModelInfoEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SolveNor
{
    public partial class FrmDeviceSet : Form
    {
        /// <summary>
        /// Cell values saved by dgvBaseList_CellBeginEdit before an edit starts.
        /// dgvBaseList_CellEndEdit writes oldChannel or oldIPAddress back when it rejects the new
        /// value, and compares the new IP with oldIPAddress to decide whether the row's hardware
        /// details must be cleared.
        /// </summary>
        int oldBaseID;
        int oldChannel;
        string oldIPAddress;

        /// <summary>
        /// Set to true only after an accepted IP address change. Load and both connection-type
        /// handlers reset it to false. When it is still true at close, FrmDeviceSet_FormClosed
        /// reconnects by running btnBaseConnect_Click.
        /// </summary>
        bool NeedRefresh;

        /// <summary>
        /// True while FrmDeviceSet_Load runs. loadBaseInfo sets cboKeyNoMode.SelectedIndex during
        /// that time, and this flag stops cboKeyNoMode_SelectedIndexChanged from sending a match
        /// mode to the bases.
        /// </summary>
        private bool IsLoading = false;

        /// <summary>
        /// InitializeComponent runs first so the controls exist before any subscribed event can
        /// touch them. The publishers are global and live longer than the form, so every
        /// subscription made here must have a matching removal in FrmDeviceSet_FormClosed.
        /// </summary>
        public FrmDeviceSet()
        {
            InitializeComponent();
            GlobalInfo.baseConnect.ConnectStatusEvent += new ConnectStatusEvent(ConnectStatusEventHander);
            GlobalInfo.hardwareManage.BaseConfigEvent += new BaseConfigEvent(BaseConfigEventHander);
            GlobalInfo.hardwareManage.BaseModelInfoEvent += new BaseModelInfoEvent(BaseModelEventHander);
            GlobalInfo.hardwareManage.BaseIPAddressEvent += new BaseIPAddressEvent(BaseIPAddressHander);
            GlobalInfo.hardwareManage.HardwareMonitorEvent += new HardwareMonitorEvent(HardwareMonitorEventHander); 
            GlobalInfo.hardwareManage.KeyModelInfoEvent += new KeyModelInfoEvent(KeyModelInfoEventHander);
            GlobalInfo.hardwareManage.ReadOnlyEvent += new ReadOnlyEvent(hardwareManage_ReadOnlyEvent);
            GlobalInfo.baseConnect.ResponseStateEvent += new ResponseStateEventHander(baseConnect_ResponseStateEvent);
        }

        /// <summary>
        /// Applies the same rule as hardwareManage_ReadOnlyEvent, with the response state taken
        /// from the argument and the read-only state from ReadBaseInfo. The read button is enabled
        /// and the channel column is editable only when both are false. For example, ReadBaseInfo
        /// false and isResponse true disables the button and locks the column.
        /// </summary>
        void baseConnect_ResponseStateEvent(bool isResponse)
        {
            btnKeypadInfoRead.Enabled = !GlobalInfo.hardwareManage.ReadBaseInfo && !isResponse;
            dgvBaseList.Columns["colBaseChannel"].ReadOnly = GlobalInfo.hardwareManage.ReadBaseInfo ? true : isResponse;
        }

        /// <summary>
        /// Mirror of baseConnect_ResponseStateEvent. Here the read-only state comes from the
        /// argument and the response state is read from baseConnect.IsResponse, so either source
        /// can lock the keypad read and channel editing.
        /// </summary>
        void hardwareManage_ReadOnlyEvent(bool ReadOnly)
        {
            btnKeypadInfoRead.Enabled = !ReadOnly && !GlobalInfo.baseConnect.IsResponse;
            dgvBaseList.Columns["colBaseChannel"].ReadOnly = ReadOnly || GlobalInfo.baseConnect.IsResponse;
        }

        /// <summary>
        /// Stops the polling timer before closing. FrmDeviceSet_FormClosed also clears
        /// ReadKeyModelInfoFlag and removes the event handlers.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            tmrReadKeyInfo.Enabled = false;
            this.Close();
        }

        private void FrmChartSet_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The button's Tag holds the toggle state. It starts as the string "0" from the designer
        /// and is later replaced by the int 1 or 0, so it is compared through ToString, which works
        /// for both. Starting enables the timer and sets ReadKeyModelInfoFlag, and stopping clears
        /// both. The button text switches between the localized start and stop captions.
        /// </summary>
        private void btnKeyapdInfoRead_Click(object sender, EventArgs e)
        {
            if (btnKeypadInfoRead.Tag.ToString() != "1")
            {
                tmrReadKeyInfo.Enabled = true;
                GlobalInfo.hardwareManage.ReadKeyModelInfoFlag = true;
                btnKeypadInfoRead.Tag = 1;
                btnKeypadInfoRead.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "btnKeypadInfoRead_Stop", "停止读键盘信息");
            }
            else
            {
                tmrReadKeyInfo.Enabled = false;
                GlobalInfo.hardwareManage.ReadKeyModelInfoFlag = false;
                btnKeypadInfoRead.Tag = 0;
                btnKeypadInfoRead.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "btnKeypadInfoRead_Start", "开始读键盘信息");
            }
        }

        /// <summary>
        /// Finds the first row whose colBaseID text equals BaseID and refreshes its channel from
        /// the baseConnect entry looked up by the ID string. The ID cell is rewritten as an int,
        /// replacing any string that ConnectStatusEventHander may have put there. Text comparison
        /// still matches either form, e.g. the string "3" and the int 3 both give "3".
        /// </summary>
        private void BaseConfigEventHander(int BaseID)
        {
                for (int i = 0; i < dgvBaseList.Rows.Count; i++)
                {
                    if (dgvBaseList.Rows[i].Cells["colBaseID"].Value.ToString() == BaseID.ToString())
                    {
                        dgvBaseList.Rows[i].Cells["colBaseID"].Value = BaseID;
                        dgvBaseList.Rows[i].Cells["colBaseChannel"].Value = GlobalInfo.baseConnect[BaseID.ToString()].BaseChannel;
                        break;
                    }
                }            
        }

        /// <summary>
        /// Updates the hidden online-keypad column of every row that matches BaseID, with no break.
        /// The count shown is read from the baseConnect entry for that ID.
        /// </summary>
        private void HardwareMonitorEventHander(int BaseID, string KeyID, int onLineKeyNum)
        {
            for (int i = 0; i < dgvBaseList.Rows.Count; i++)
            {
                if (dgvBaseList.Rows[i].Cells["colBaseID"].Value.ToString() == BaseID.ToString())
                {
                    dgvBaseList.Rows[i].Cells["colBaseKeypadOnline"].Value = GlobalInfo.baseConnect[BaseID.ToString()].OnLineKeyNum.ToString();
                }
            }
        }

        /// <summary>
        /// Maps a base match mode to its localized label. Modes 4 to 6 share the labels of 1 to 3
        /// because cboKeyNoMode_SelectedIndexChanged adds 3 to a mode when SN identification is
        /// chosen. For example, 5 gives the MatchMode2 text. Any other value, including 0, gives an
        /// empty string.
        /// </summary>
        private string GetMatchModeText(int mode)
        {
            string retVal = "";
            switch (mode)
            {
                case 1:
                case 4:
                    retVal = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "MatchMode1", "固定模式");
                    break;
                case 2:
                case 5:
                    retVal = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "MatchMode2", "自由模式");
                    break;
                case 3:
                case 6:
                    retVal = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "MatchMode3", "免配对模式");
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Fills model name, serial number and match mode text for each row whose ID cell matches,
        /// reading all three from the baseConnect entry keyed by the ID string.
        /// </summary>
        private void BaseModelEventHander(int BaseID)
        {
            for (int i = 0; i < dgvBaseList.Rows.Count; i++)
            {
                if (dgvBaseList.Rows[i].Cells["colBaseID"].Value.ToString() == BaseID.ToString())
                {
                    dgvBaseList.Rows[i].Cells["colBaseHardwareType"].Value = GlobalInfo.baseConnect[BaseID.ToString()].BaseModelName;
                    dgvBaseList.Rows[i].Cells["colBaseSN"].Value = GlobalInfo.baseConnect[BaseID.ToString()].BaseSerialNumber;

                    dgvBaseList.Rows[i].Cells["colMatchMode"].Value = GetMatchModeText(GlobalInfo.baseConnect[BaseID.ToString()].BaseMatchMode);
                }
            }
        }

        /// <summary>
        /// Copies the base's current IP address into every matching row. This runs even while the
        /// IP column is hidden for USB.
        /// </summary>
        private void BaseIPAddressHander(int BaseID)
        {
            for (int i = 0; i < dgvBaseList.Rows.Count; i++)
            {
                if(dgvBaseList.Rows[i].Cells["colBaseID"].Value.ToString() == BaseID.ToString())
                {
                     dgvBaseList.Rows[i].Cells["colBaseIPAddress"].Value = GlobalInfo.baseConnect[BaseID.ToString()].BaseIPAddress;
                }
            }
        }
        /// <summary>
        /// Shows the keypad ID reported by the timer-driven read. A null HSerial clears the SN
        /// label instead of leaving a previous keypad's serial on screen.
        /// </summary>
        private void KeyModelInfoEventHander(KeyModelInfoParam keyModelInfoObj)
        {
            lblKeypadID.Text = keyModelInfoObj.KeyID.ToString();
            if (keyModelInfoObj.HSerial != null)
                lblKeypadSN.Text = keyModelInfoObj.HSerial.ToString();
            else
                lblKeypadSN.Text = "";
        }

        /// <summary>
        /// A BaseID of 0 resets every row. In single-base mode, row 0 first takes the reported ID,
        /// so the search below always finds it even if the row held another base. The first
        /// matching row then shows the localized "Succeed" text on success, or has its details
        /// cleared otherwise.
        /// </summary>
        private void ConnectStatusEventHander(int BaseID)
        {
            int i;
            if (BaseID == 0)
            {
                for (i = 0; i < dgvBaseList.Rows.Count; i++)
                {
                    ClearBaseInfo(i);
                    dgvBaseList.Rows[i].Cells["colconnectStatus"].Value = "";
                }
            }
            else
            {
                if (SystemConfig.MultiBase == 0)
                {
                    dgvBaseList.Rows[0].Cells["colBaseID"].Value = BaseID.ToString();
                }

                for (i = 0; i < dgvBaseList.Rows.Count; i++)
                {
                    if (dgvBaseList.Rows[i].Cells["colBaseID"].Value.ToString() == BaseID.ToString())
                    {
                        if (GlobalInfo.baseConnect[BaseID.ToString()].BaseConnectStatus == BasePara.ConnectStatus.csSuccess)
                        {
                            dgvBaseList.Rows[i].Cells["colconnectStatus"].Value = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Succeed", "成功");
                        }
                        else
                        {
                            ClearBaseInfo(i);
                            dgvBaseList.Rows[i].Cells["colconnectStatus"].Value = "";
                        }
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Returns true when any grid row's ID cell text equals BaseID. The comparison is textual,
        /// so an int cell and a string cell holding the same number both match.
        /// </summary>
        private bool IsContainBase(int BaseID)
        {
            bool retVal = false;

            for (int i = 0; i < dgvBaseList.Rows.Count; i++)
            {
                if (dgvBaseList.Rows[i].Cells["colBaseID"].Value.ToString() == BaseID.ToString())
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// For the row whose ID matches, this reads the baseConnect entry at the row's position i
        /// rather than the entry keyed by BaseID. The two agree only when the grid rows and
        /// BaseList are in the same order.
        /// </summary>
        private void RefreshBaseList(int BaseID)
        {
            for (int i = 0; i < dgvBaseList.Rows.Count; i++)
            {
                if (dgvBaseList.Rows[i].Cells["colBaseID"].Value.ToString() == BaseID.ToString())
                {
                    dgvBaseList.Rows[i].Cells["colBaseChannel"].Value = GlobalInfo.baseConnect[i].BaseChannel.ToString();
                    dgvBaseList.Rows[i].Cells["colBaseHardwareType"].Value = GlobalInfo.baseConnect[i].BaseModelName;
                    dgvBaseList.Rows[i].Cells["colBaseSN"].Value = GlobalInfo.baseConnect[i].BaseSerialNumber.ToString();
                    dgvBaseList.Rows[i].Cells["colMatchMode"].Value = GetMatchModeText(GlobalInfo.baseConnect[i].BaseMatchMode);
                }
            }

        }
        
        /// <summary>
        /// Blanks the hardware details and status of one row. The online-keypad cell is set to 0
        /// rather than empty. The ID, IP address and enabled cells are left as they are.
        /// </summary>
        private void ClearBaseInfo(int iRow)
        {
            dgvBaseList.Rows[iRow].Cells["colBaseChannel"].Value = "";
            dgvBaseList.Rows[iRow].Cells["colBaseHardwareType"].Value = "";
            dgvBaseList.Rows[iRow].Cells["colBaseSN"].Value = "";
            dgvBaseList.Rows[iRow].Cells["colMatchMode"].Value = "";
            dgvBaseList.Rows[iRow].Cells["colconnectStatus"].Value = "";
            dgvBaseList.Rows[iRow].Cells["colBaseKeypadOnline"].Value = 0;
        }

        /// <summary>
        /// Rebuilds the grid from baseConnect: first column visibility, then the row count, then
        /// row i from baseConnect[i] by position. BaseList must therefore hold at least as many
        /// entries as rows. It is called twice from Load and again from chkMultiBase_Click after
        /// MultiBase changes.
        /// </summary>
        private void loadBaseInfo( )
        {
            // The IP column is editable only for TCP connections.
            dgvBaseList.Columns["colBaseIPAddress"].ReadOnly = !(GlobalInfo.baseConnect.ConnectType == (int)BasePara.ConnectType.tcp);

            // Column 0 is colEnabled, which dgvBaseList_CellClick toggles. It is hidden here
            // regardless of its designer setting.
            dgvBaseList.Columns[0].Visible = false;

            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                dgvBaseList.Columns["colBaseChannel"].Visible = false;
                dgvBaseList.Columns["colBaseIPAddress"].Visible = false;
                dgvBaseList.Columns["colBaseHardwareType"].Visible = false;
                dgvBaseList.Columns["colBaseSN"].Visible = false;
                dgvBaseList.Columns["colMatchMode"].Visible = false;
                lblBaseConnectType.Visible = false;
                rbxBaseConnectUSB.Visible = false;
                rbxBaseConnectTCP.Visible = false;
                //隐藏键盘编号和键盘SN切换
                labKeyNoMode.Visible = false;
                cboKeyNoMode.Visible = false;
                gbxKeypadSN.Visible = false;
            }

            // The row count follows MultiBase, so callers must set MultiBase before calling this.
            if (GlobalInfo.baseConnect.MultiBase == 0)
            {
                dgvBaseList.RowCount = 1;
            }
            else
            {
                // In multi-base mode the grid gets one row per possible base, cMaxBaseCount in
                // all, and base IDs cannot be typed in.
                dgvBaseList.RowCount = BaseConnect.cMaxBaseCount;     //多接收器最大支持32个
                dgvBaseList.Columns["colBaseID"].ReadOnly = true;
            }
            GeneralLib.ControlOper.SetGridRowH(this.dgvBaseList, false);
            for (int i = 0; i < dgvBaseList.Rows.Count; i++)
            {
                // The enabled mark comes from BaseList cast to BasePara, at the same position as
                // the row.
                if (((BasePara)GlobalInfo.baseConnect.BaseList[i]).EnableStatus )
                {
                    dgvBaseList.Rows[i].Cells[0].Value = "√";
                }
                else
                {
                    dgvBaseList.Rows[i].Cells[0].Value = "×";
                }

                dgvBaseList.Rows[i].Cells["colBaseID"].Value = GlobalInfo.baseConnect[i].BaseID;
                if (GlobalInfo.baseConnect.ConnectType == (int)BasePara.ConnectType.tcp) 
                    dgvBaseList.Rows[i].Cells["colBaseIPAddress"].Value = GlobalInfo.baseConnect[i].BaseIPAddress;
                dgvBaseList.Rows[i].Cells["colBaseChannel"].Value = GlobalInfo.baseConnect[i].BaseChannel;
                dgvBaseList.Rows[i].Cells["colBaseHardwareType"].Value = GlobalInfo.baseConnect[i].BaseModelName;
                dgvBaseList.Rows[i].Cells["colBaseSN"].Value = GlobalInfo.baseConnect[i].BaseSerialNumber;
                dgvBaseList.Rows[i].Cells["colMatchMode"].Value = GetMatchModeText(GlobalInfo.baseConnect[i].BaseMatchMode);

                //根据硬件信息（EnabledSN）进行ComboBox
                this.cboKeyNoMode.SelectedIndex = GlobalInfo.EnabledSN ? 1 : 0;

                if (GlobalInfo.baseConnect[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess)
                {
                    dgvBaseList.Rows[i].Cells["colconnectStatus"].Value = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Succeed", "成功");
                }
                else
                {
                    // A row whose base is not connected keeps its ID and IP but loses its hardware
                    // details.
                    ClearBaseInfo(i);
                    dgvBaseList.Rows[i].Cells["colconnectStatus"].Value = "";
                }

                // This runs after ClearBaseInfo, so even an unconnected row shows the online count
                // from baseConnect instead of the 0 set there.
                dgvBaseList.Rows[i].Cells["colBaseKeypadOnline"].Value = GlobalInfo.baseConnect[i].OnLineKeyNum;

            }

            // In SignHand mode this pass overwrites the IDs and statuses written by the loop
            // above.
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                // With one row, that row shows the first connected base found in BaseList. If none
                // is connected, the row keeps what the loop wrote.
                if (GlobalInfo.baseConnect.MultiBase == 0)
                {
                    for (int i = 0; i < GlobalInfo.baseConnect.BaseList.Count; i++)
                    {
                        if (GlobalInfo.baseConnect[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess)
                        {
                            dgvBaseList.Rows[0].Cells["colBaseID"].Value = GlobalInfo.baseConnect[i].BaseID;
                            dgvBaseList.Rows[0].Cells["colconnectStatus"].Value = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Succeed", "成功");
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < GlobalInfo.baseConnect.BaseList.Count; i++)
                    {
                        int BaseID = GlobalInfo.baseConnect[i].BaseID;
                        // Each base goes to row BaseID - 1, for example BaseID 3 to row 2. IDs
                        // below 1 or above the row count are skipped.
                        if (BaseID >= 1 && BaseID <= dgvBaseList.Rows.Count)
                        {
                            int iRow = BaseID - 1;
                            dgvBaseList.Rows[iRow].Cells["colBaseID"].Value = GlobalInfo.baseConnect[i].BaseID;
                            if (GlobalInfo.baseConnect[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess)
                                dgvBaseList.Rows[iRow].Cells["colconnectStatus"].Value = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Succeed", "成功");
                            else
                                dgvBaseList.Rows[iRow].Cells["colconnectStatus"].Value = "";
                        }
                    }
                }



            }

        }

        /// <summary>
        /// Acts only when USB is now checked. It switches the connection type, hides and locks the
        /// IP column, saves PortType to the system config and blanks the IP cells. No reconnection
        /// is made here, and ReadBaseInfo is set to true.
        /// </summary>
        private void rbxBaseConnectUSB_Click(object sender, EventArgs e)
        {
            if (rbxBaseConnectUSB.Checked == true)
            {
                NeedRefresh = false;
                GlobalInfo.hardwareManage.ReadBaseInfo = true;

                GlobalInfo.baseConnect.ConnectType = (int)BasePara.ConnectType.usb;
                dgvBaseList.Columns["colBaseIPAddress"].ReadOnly = true;
                dgvBaseList.Columns["colBaseIPAddress"].Visible = false;
                GlobalInfo.sysConfig.WriteSysConfig("Device", "PortType", (int)BasePara.ConnectType.usb);

                for (int i = 0; i < dgvBaseList.Rows.Count; i++ )
                {
                    dgvBaseList.Rows[i].Cells["colBaseIPAddress"].Value = "";
                }

                
              
            }
        }

        /// <summary>
        /// Acts only when TCP is now checked. It switches the connection type, shows and unlocks
        /// the IP column, saves PortType, and refills each row's IP from baseConnect[i] by
        /// position.
        /// </summary>
        private void rbxBaseConnectTCP_Click(object sender, EventArgs e)
        {
            if(this.rbxBaseConnectTCP.Checked == true)
            {
                NeedRefresh = false;
                GlobalInfo.hardwareManage.ReadBaseInfo = true;

                GlobalInfo.baseConnect.ConnectType = (int)BasePara.ConnectType.tcp;
                dgvBaseList.Columns["colBaseIPAddress"].ReadOnly = false;
                dgvBaseList.Columns["colBaseIPAddress"].Visible = true;
                GlobalInfo.sysConfig.WriteSysConfig("Device", "PortType", (int)BasePara.ConnectType.tcp);

                for (int i = 0; i < dgvBaseList.Rows.Count; i++)
                {
                    dgvBaseList.Rows[i].Cells["colBaseIPAddress"].Value = GlobalInfo.baseConnect[i].BaseIPAddress;
                }

            }
        }

        /// <summary>
        /// Clears DisConnectFlag, sets ReadBaseInfo and blanks every row before reconnecting.
        /// DisConnect runs before Connect, so the connection is always rebuilt from scratch.
        /// FrmDeviceSet_FormClosed also calls this when NeedRefresh is set.
        /// </summary>
        private void btnBaseConnect_Click(object sender, EventArgs e)
        {
            GlobalInfo.baseConnect.DisConnectFlag = false;
            GlobalInfo.hardwareManage.ReadBaseInfo = true;
            for( int i = 0; i < dgvBaseList.Rows.Count; i++)
                ClearBaseInfo(i);

            GlobalInfo.baseConnect.DisConnect();
            GlobalInfo.baseConnect.Connect();
      
        }

        /// <summary>
        /// Header clicks (row -1) are ignored. The base ID is converted from the row for every
        /// click, but only column 0 (colEnabled) is handled. Turning a base off needs
        /// CheckSetEnabled to find at least two enabled bases first, so one always stays enabled.
        /// Each change goes to hardwareManage and is saved under "Enabled" in the base list config.
        /// </summary>
        private void dgvBaseList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            int baseID = Convert.ToInt32(dgvBaseList.Rows[e.RowIndex].Cells["colBaseID"].Value);
            switch (e.ColumnIndex)
            {
                case 0 :
                if (dgvBaseList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "√")
                {
                    if (!CheckSetEnabled())
                    {
                        MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "CheckMessage", "当前为多基站模式，至少要启用1个基站"));
                    }
                    else
                    {
                        dgvBaseList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "×";
                        GlobalInfo.hardwareManage.ChangeEnableStatus(baseID, false);
                        GlobalInfo.sysConfig.WriteBaseList(baseID, "Enabled", false);
                    }
                }
                else
                {
                    dgvBaseList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "√";
                    GlobalInfo.hardwareManage.ChangeEnableStatus(baseID, true);
                    GlobalInfo.sysConfig.WriteBaseList(baseID, "Enabled", true);
                }break;
            }

        }

        /// <summary>
        /// Counts enabled bases across the whole BaseList, not only the visible rows. It returns
        /// true only when there are two or more, for example 2 enabled bases gives true and 1 gives
        /// false.
        /// </summary>
        private bool CheckSetEnabled()      //检查设置是不止启用了1个基站
        {
            int iCount = 0;
            for (int i = 0; i < GlobalInfo.baseConnect.BaseList.Count; i++)
            {
                if( ((BasePara)GlobalInfo.baseConnect.BaseList[i]).EnableStatus )
                {
                    iCount++;
                }
            }

            return iCount >= 2 ? true : false;
        }

        /// <summary>
        /// Removing with a new delegate instance works because delegates compare equal when they
        /// have the same target and method. The reconnect for NeedRefresh runs after the handlers
        /// are removed, so this closing form gets no further status events from it.
        /// </summary>
        private void FrmDeviceSet_FormClosed(object sender, FormClosedEventArgs e)
        {
            tmrReadKeyInfo.Enabled = false;
            GlobalInfo.hardwareManage.ReadKeyModelInfoFlag = false;
            GlobalInfo.baseConnect.ConnectStatusEvent -= new ConnectStatusEvent(ConnectStatusEventHander);
            GlobalInfo.hardwareManage.BaseConfigEvent -= new BaseConfigEvent(BaseConfigEventHander);
            GlobalInfo.hardwareManage.BaseModelInfoEvent -= new BaseModelInfoEvent(BaseModelEventHander);
            GlobalInfo.hardwareManage.BaseIPAddressEvent -= new BaseIPAddressEvent(BaseIPAddressHander);
            GlobalInfo.hardwareManage.HardwareMonitorEvent -= new HardwareMonitorEvent(HardwareMonitorEventHander);
            GlobalInfo.hardwareManage.KeyModelInfoEvent -= new KeyModelInfoEvent(KeyModelInfoEventHander);
            GlobalInfo.hardwareManage.ReadOnlyEvent -= new ReadOnlyEvent(hardwareManage_ReadOnlyEvent);
            GlobalInfo.baseConnect.ResponseStateEvent -= new ResponseStateEventHander(baseConnect_ResponseStateEvent);
            if (NeedRefresh)
            {
                btnBaseConnect_Click(this.btnBaseConnect, e);
            }

        }

        /// <summary>
        /// DisConnectFlag is set before DisConnect, and btnBaseConnect_Click clears it again. The
        /// rows are blanked locally as well.
        /// </summary>
        private void btnBaseDisconnect_Click(object sender, EventArgs e)
        {
            GlobalInfo.baseConnect.DisConnectFlag = true;
            GlobalInfo.baseConnect.DisConnect();
            for (int i = 0; i < dgvBaseList.Rows.Count; i++)
            {
                ClearBaseInfo(i);
            }

        }

        /// <summary>
        /// Only the channel column (2) and the IP column (3) are validated. Each check gives 0 to
        /// apply the value or a negative code that is turned into a localized message, after which
        /// the value saved in CellBeginEdit is written back.
        /// </summary>
        private void dgvBaseList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                    return;

                string strErrMessage = "";

                switch (e.ColumnIndex)
                {
                    case 2:        //修改基站频点
                        strErrMessage = "";
                        string strBaseID = dgvBaseList.Rows[e.RowIndex].Cells["colBaseID"].Value.ToString();

                        // For a base that is not connected, the method returns before validation,
                        // so nothing is sent or saved.
                        if (GlobalInfo.baseConnect[strBaseID].BaseConnectStatus != BasePara.ConnectStatus.csSuccess)      //未连接上，不修改频点
                            return;

                        string strTemp = "";
                        try
                        {
                            strTemp = dgvBaseList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }
                        catch (Exception ex)
                        {
                            strTemp = "";
                        }

                        // The codes are -1 for bad format, -2 for out of range, -3 for a channel
                        // already used by another base, and 0 to apply.
                        switch (CheckNewChannel(strTemp, e.RowIndex))
                        {
                            case -1:
                                strErrMessage = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "CheckChannelFormat", "频点格式不正确");
                                break;
                            case -2:
                                strErrMessage = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "CheckChannelRange", "频点超过范围");
                                break;
                            case -3:
                                strErrMessage = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "CheckChannelExist", "该频点已使用，不允许重复");
                                break;
                            case 0:
                                // CheckNewChannel has already accepted the text as digits within
                                // range, so this conversion succeeds apart from the overflow and
                                // Unicode digit cases handled by the outer catch.
                                int newValue = Convert.ToInt32(dgvBaseList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                                // The hardware and config are addressed through the base shown in
                                // the row.
                                GlobalInfo.hardwareManage.ChangeBaseChannel(GlobalInfo.baseConnect[strBaseID].BaseID, newValue);
                                GlobalInfo.sysConfig.WriteBaseList(GlobalInfo.baseConnect[strBaseID].BaseID, "Channel", newValue);
                                break;
                        }

                        if (strErrMessage != "")
                        {
                            MessageBox.Show(strErrMessage, GlobalInfo.GetAppName());
                            // This restores oldChannel, which CellBeginEdit saved only for
                            // connected bases. Unconnected bases have already returned above.
                            dgvBaseList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = oldChannel;
                        }
                        break;
                    case 3:        //修改基站IP地址
                        strErrMessage = "";
                        string strName = "";
                        try
                        {
                            strName = dgvBaseList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }
                        catch
                        {
                            strName = "";
                        }

                        // The codes are 0 to apply, -1 for bad format, and -2 for an address
                        // already used by another connected base.
                        switch (CheckNewIP(strName, e.RowIndex))
                        {
                            case 0:
                                int baseID = Convert.ToInt32(dgvBaseList.Rows[e.RowIndex].Cells["colBaseID"].Value);
                                string newValue = dgvBaseList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                                // A changed address means the model, serial and status shown for
                                // this row belonged to the old address, so they are blanked until
                                // the base reports again.
                                if (dgvBaseList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != oldIPAddress)
                                {
                                    ClearBaseInfo(e.RowIndex);
                                }
                                GlobalInfo.hardwareManage.ChangeBaseIPAddress(baseID, newValue);
                                GlobalInfo.sysConfig.WriteBaseList(baseID, "IP", newValue);
                                // The new address is used only after a reconnect, which happens
                                // when the form closes.
                                NeedRefresh = true;
                                break;
                            case -1:
                                strErrMessage = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "CheckIPFormat", "IP地址格式不正确");
                                break;
                            case -2:
                                strErrMessage = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "CheckIPExist", "该地址已使用，不允许重复");
                                break;
                        }

                        if (strErrMessage != "")
                        {
                            MessageBox.Show(strErrMessage, GlobalInfo.GetAppName());
                            dgvBaseList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = oldIPAddress;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception while editing the channel column is reported as a format error and
                // the old channel is restored. For example, "99999999999" passes the digit regex
                // but overflows Convert.ToInt32 inside CheckNewChannel and ends up here.
                // Exceptions in the IP column are swallowed with no message.
                if (e.RowIndex >= 0 && e.ColumnIndex == 2)
                {
                    MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "CheckChannelFormat", "频点格式不正确"), GlobalInfo.GetAppName());
                    dgvBaseList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = oldChannel;
                }
            }
        }

        /// <summary>
        /// Fires every 1000 ms while reading is on and asks for the keypad's model info. Results
        /// come back through KeyModelInfoEvent to KeyModelInfoEventHander.
        /// </summary>
        private void tmrReadKeyInfo_Tick(object sender, EventArgs e)
        {
            GlobalInfo.hardwareManage.ReadKeyModelInfo();
        }

        /// <summary>
        /// Initial state is copied from the global objects. Setting Checked here raises
        /// CheckedChanged but not Click, so the saving and reconnecting code in the Click handlers
        /// does not run during load. IsLoading covers the whole method and is reset at the end.
        /// </summary>
        private void FrmDeviceSet_Load(object sender, EventArgs e)
        {
            IsLoading = true;

            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);

            //本地化获取的单词和SDK支持的可以不一样
            this.cboKeyNoMode.Items[0] = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankVoter", "KeypadID", "键盘编号");
            this.cboKeyNoMode.Items[1] = "SN";

            tmrReadKeyInfo.Interval = 1000;
            tmrReadKeyInfo.Enabled = false;

            // The fonts are recreated at 24 pt bold, keeping only the family name of the current
            // font.
            lblKeypadID.Font = new System.Drawing.Font(lblKeypadID.Font.Name, 24, FontStyle.Bold);
            lblKeypadSN.Font = new System.Drawing.Font(lblKeypadSN.Font.Name, 24, FontStyle.Bold);

            NeedRefresh = false;

            btnKeypadInfoRead.Enabled = !GlobalInfo.hardwareManage.ReadBaseInfo && !GlobalInfo.baseConnect.IsResponse;
            chkMultiBase.Checked = GlobalInfo.baseConnect.MultiBase == 0 ? false : true;
            rbxBaseConnectTCP.Checked = GlobalInfo.baseConnect.ConnectType == (int)BasePara.ConnectType.tcp ? true : false;
            rbxBaseConnectUSB.Checked = GlobalInfo.baseConnect.ConnectType == (int)BasePara.ConnectType.usb ? true : false;
            dgvBaseList.Columns["colBaseIPAddress"].Visible = GlobalInfo.baseConnect.ConnectType == (int)BasePara.ConnectType.tcp;
            // Same rule as baseConnect_ResponseStateEvent: channels can be edited only while
            // neither base info reading nor a response is pending.
            dgvBaseList.Columns["colBaseChannel"].ReadOnly = GlobalInfo.hardwareManage.ReadBaseInfo || GlobalInfo.baseConnect.IsResponse;
            loadBaseInfo();
            
            // This sets the tab control's position in the focus order, not its selected page.
            this.tabDeviceSet.TabIndex = 0;

            lblKeypadID.Text = "";
            lblKeypadSN.Text = "";

            loadBaseInfo();
        

            // Column widths are sized after the rows are filled, so they fit the loaded values.
            GeneralLib.ControlOper.AutoSizeDataGridViewColumn(dgvBaseList);

            // For the oem3eAnalyzer logo, the connection type controls, the keypad tab and the
            // serial column are removed from view. Other logos keep the full layout.
            switch (GlobalInfo.OEMLogo)
            {
                case OEMLogos.oem3eAnalyzer:   //验配时不需要显示网络，基站及键盘信息
                    lblBaseConnectType.Visible = false;
                    rbxBaseConnectUSB.Visible = false;
                    rbxBaseConnectTCP.Visible = false;
                    this.tabDeviceSet.TabPages.Remove(tpgKeypadInfo);
                    colBaseSN.Visible = false;
                    break;

                case OEMLogos.TorteNix:
                    break;

                default:
                    break;

            }

            // The ID/SN selector is shown for only one OEMLogos value. When it is hidden,
            // cboKeyNoMode_SelectedIndexChanged returns without sending anything.
            if (!(GlobalInfo.OEMLogo == OEMLogos.TorteNix))
            {
                this.labKeyNoMode.Visible = this.cboKeyNoMode.Visible = false;
            }

            IsLoading = false;
        }

        /// <summary>
        /// Saves the value before editing so that CellEndEdit can restore it: column 1 the ID,
        /// column 2 the channel, column 3 the IP. The channel is saved only for a connected base.
        /// Unconnected rows hold "" from ClearBaseInfo, which Convert.ToInt32 would reject.
        /// </summary>
        private void dgvBaseList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            switch (e.ColumnIndex)
            {
                case 1:      //修改基站ID
                    oldBaseID = Convert.ToInt32(dgvBaseList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    break;
                case 2:       //修改基站频点
                    string BaseID = dgvBaseList.Rows[e.RowIndex].Cells["colBaseID"].Value.ToString();
                    if (GlobalInfo.baseConnect[BaseID].BaseConnectStatus != BasePara.ConnectStatus.csSuccess)      //未连接上，不修改频点
                        break;
                    oldChannel = Convert.ToInt32(dgvBaseList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    break;
                case 3:       //修改基站IP地址
                    oldIPAddress = dgvBaseList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    break;
            }
        }

        /// <summary>
        /// Rejects an ID outside GlobalInfo.minBaseID..maxBaseID, or one already used by a base at
        /// another BaseList position. For example, newBaseID 3 at row 0 fails when BaseList entry 2
        /// already has ID 3.
        /// </summary>
        private bool CheckNewBaseID(int newBaseID, int iRow)
        {
            bool retValue = true;
            if (newBaseID > GlobalInfo.maxBaseID || newBaseID < GlobalInfo.minBaseID)
            {
                retValue = false;
            }
            else
            {
                for (int i = 0; i < GlobalInfo.baseConnect.BaseList.Count; i++)
                {
                    if (i != iRow && GlobalInfo.baseConnect[i].BaseID == newBaseID)
                    {
                        retValue = false;
                        break;
                    }
                }
            }
            return retValue;
        }

        private int CheckNewChannel(string newChannel, int iRow)
        {
            int retValue = 0;
            // Empty or whitespace-only input returns -1 at once.
            if (newChannel.Trim() == "")
            {
                return -1;
            }
            else
            {
                // The pattern is matched against the untrimmed text, so " 5" fails as a format
                // error. In .NET, \d also accepts non-ASCII digits, which Convert.ToInt32 then
                // rejects with an exception.
                if ((Regex.IsMatch(newChannel, @"^\d*$")) != true)
                {
                    retValue = -1;
                }
                else
                {
                    if (Convert.ToInt32(newChannel) > GlobalInfo.maxChannel || Convert.ToInt32(newChannel) < GlobalInfo.minChannel)
                    {
                        retValue = -2;
                    }
                    else
                    {
                        // The duplicate check skips the entry at the edited row's position. For
                        // example, "12" at row 0 gives -3 when BaseList entry 1 is already on
                        // channel 12.
                        for (int i = 0; i < GlobalInfo.baseConnect.BaseList.Count; i++)
                        {
                            if (i != iRow && GlobalInfo.baseConnect[i].BaseChannel == Convert.ToInt32(newChannel))
                            {
                                retValue = -3;
                                break;
                            }
                        }
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// Returns -1 when PublicFunction.CheckIPAddress rejects the text and -2 when another
        /// connected base already uses the address. A base that is not connected does not block
        /// reuse of its address.
        /// </summary>
        private int CheckNewIP(string IPAddress, int iRow)
        {
            int retValue = 0;
            if (!PublicFunction.CheckIPAddress(IPAddress))
            {
                retValue = -1;
            }
            else
            {
                for (int i = 0; i < GlobalInfo.baseConnect.BaseList.Count; i++)
                {
                    if (i != iRow && GlobalInfo.baseConnect[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess && GlobalInfo.baseConnect[i].BaseIPAddress == IPAddress)
                    {
                        retValue = -2;
                        break;
                    }
                }
            }
            return retValue;
        }
        private void dgvBaseList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// At Click time Checked already shows the new state. The setting is saved and the system
        /// info reloaded before MultiBase is updated. loadBaseInfo must run after that, because
        /// MultiBase sets the row count. Then the bases are disconnected and reconnected with
        /// ConnectOne in single mode or Connect in multi mode.
        /// </summary>
        private void chkMultiBase_Click(object sender, EventArgs e)
        {
            int iValue = chkMultiBase.Checked ? 1 : 0 ;
            
            GlobalInfo.hardwareManage.ReadBaseInfo = true;
            
            GlobalInfo.sysConfig.WriteSysConfig("Device", "MultiBase", iValue);
            GlobalInfo.sysConfig.iniSystemInfo();

            GlobalInfo.baseConnect.MultiBase = iValue;
            loadBaseInfo();
            GlobalInfo.baseConnect.DisConnect();
            if (iValue == 0)
                GlobalInfo.baseConnect.ConnectOne();
            else
                GlobalInfo.baseConnect.Connect();
        }

        /// <summary>
        /// Switching to the base page stops any keypad reading and resets the button's toggle
        /// state, caption and labels. Selecting any other page changes nothing.
        /// </summary>
        private void tabDeviceSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(tabDeviceSet.SelectedIndex == 0)
            {
                tmrReadKeyInfo.Enabled = false;
                GlobalInfo.hardwareManage.ReadKeyModelInfoFlag = false;
                btnKeypadInfoRead.Tag = 0;
                lblKeypadID.Text = "";
                lblKeypadSN.Text = "";
                btnKeypadInfoRead.Text = GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "btnKeypadInfoRead_Start", "开始读键盘信息");
            }

        }

        private void dgvBaseList_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void dgvBaseList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
        
           
        }

        private void dgvBaseList_Click(object sender, EventArgs e)
        {

        }

        private void gbxKeypadInfo_Enter(object sender, EventArgs e)
        {

        }

        //键盘根据键盘Id或者SN编号切换
        private void cboKeyNoMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the change made by loadBaseInfo while the form is loading.
            if (IsLoading)
                return;

            // The combo is hidden for SDK type 1 and for every OEM logo except TorteNix. Then no
            // mode is ever sent.
            if (!this.cboKeyNoMode.Visible)
                return;

            // 当前基站的匹配方式
            int mode = GlobalInfo.baseConnect[0].BaseMatchMode;

            // 如果是开启SN模式，则模式加3；如果未开启，则模式减3
            if (this.cboKeyNoMode.SelectedIndex == 1)
            {
                // SN identification uses modes 4 to 6. A mode of 3 or below is raised by 3, for
                // example 2 becomes 5, and a mode already at 4 or above is left as it is.
                if (mode <= 3)
                    mode += 3;
            }
            else
            {
                // ID identification uses modes 1 to 3, for example 5 becomes 2. A mode of 3 or
                // below is left as it is.
                if (mode >= 4)
                    mode -= 3;
            }

            // The mode is read only from the first base and sent to the base at each row position.
            // In single-base mode that means just the first BaseList entry. Each base keeps its
            // own ID and name.
            for (int i = 0; i < this.dgvBaseList.Rows.Count; i++)
            {
                BasePara iBase = (BasePara)GlobalInfo.baseConnect.BaseList[i];
                GlobalInfo.hardwareManage.baseManage.SetAddConfig(iBase.BaseID, mode, iBase.BaseName);
            }
        }

        private void chkMultiBase_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbxBaseConnectTCP_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
