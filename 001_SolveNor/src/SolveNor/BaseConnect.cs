/*
 * Tracks the connection state of up to 32 base stations and opens or closes them through either
 * the hardware SDK connection object or the PVS server, depending on GlobalInfo.GetSdkType().
 * Status callbacks from both sources turn integer states into BasePara.ConnectStatus values. They
 * update entries in the ordered baseList, which is keyed by the base ID string, and raise
 * ConnectEvent, ConnectStatusEvent and ReadBaseInfoEvent to listeners. In SDK mode tmrConnectBase
 * and the online callback drive each other. A tick parks the timer and calls Connect(), and later
 * status reports re-arm it. The ConnecOne flag and the ConnectNum counter, shared by the callback
 * and Connect(), decide whether Connect() scans every candidate ID or reopens only bases already
 * known to be connected.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 基站连接实体类
    /// </summary>
    public class BaseConnect
    {
        /// <summary>
        /// 连接方式
        /// </summary>
        public enum ConnectModel { cmConnAll = 1, cmConnOne = 2 }

        /// <summary>
        /// 最大基站数
        /// </summary>
        public const int cMaxBaseCount = 32;

        /// <summary>
        /// SDK connection object: Connect() sets its BaseIP and calls Open, DisConnect() calls
        /// Close, and its BaseOnLine event feeds baseConnection_baseOnLine.
        /// </summary>
        public TorteNix.BaseConnection baseConnection;
        /// <summary>
        /// A WinForms timer, so its ticks run on the UI thread; an Interval of int.MaxValue is the
        /// "parked" marker that the online callback and ReConnect test for before re-arming it.
        /// </summary>
        private Timer tmrConnectBase;
        private int connectType = (int)BasePara.ConnectType.usb;
        /// <summary>
        /// Insertion order matters: index 0 is the base whose IP is reused in single-base mode and
        /// listed first when scanning.
        /// </summary>
        private OrderedDictionary baseList = new OrderedDictionary();
        private int singleBaseID;

        /// <summary>
        /// Comma-separated scan lists built by the SingleBaseIP and SingleBaseID setters and passed
        /// to Open while no base has connected yet.
        /// </summary>
        private string singleBaseIP;
        private string scanBaseIDs;
        private string scanBaseIPs;

        public int MultiBase { get; set; }
        public int KeyIDMin { get; set; }
        public int KeyIDMax { get; set; }
        public int RFPower { get; set; }
        public int KeyReportMode { get; set; }
        public int KeyOffTime { get; set; }
        public int CommitMode { get; set; }
        public int BackLightMode { get; set; }
        public int BuzzerMode { get; set; }
        /// <summary>
        /// While true, Connect() returns without opening anything; ConnectOne() and ConnectReTry()
        /// do not check it.
        /// </summary>
        public bool DisConnectFlag = false;
        public int BaseNum;
        /// <summary>
        /// Gates ReadBaseInfoEvent only in the SDK callback; the PVS connect event raises it on
        /// success regardless.
        /// </summary>
        public bool NeedReadBaseInfo;

        public BaseConnect()
        {
            // 创建SDK连接对象与扫描定时器，并挂接回调
            baseConnection = new TorteNix.BaseConnection();
            baseConnection.BaseOnLine += baseConnection_baseOnLine;
            tmrConnectBase = new Timer();
            tmrConnectBase.Tick += tmrConnectBase_Tick;
            // PVS events are subscribed only if the server exists when this object is constructed.
            PVSServer.MyPVS myPVS = FrmPvsServer.GetMyPvs();
            if (myPVS != null)
            {
                myPVS.BaseConnectEvent += myPVS_BaseConnectEvent;
                myPVS.BaseEvent += myPVS_BaseEvent;
                myPVS.CommErrSys += myPVS_CommErrSys;
                myPVS.CommErrEx += myPVS_CommErrEx;
            }
        }

        /// <summary>
        /// 获取或设置连接方式
        /// </summary>
        public int ConnectType
        {
            get { return connectType; }
            set
            {
                // Assigning the current type does nothing; a different type closes all bases and
                // reconnects with the new type.
                if (connectType != value)
                {
                    connectType = value;
                    DisConnect();
                    Connect();
                }
            }
        }

        /// <summary>
        /// 获取或设置基站列表
        /// </summary>
        public OrderedDictionary BaseList
        {
            get { return baseList; }
            set
            {
                if (baseList != value)
                {
                    baseList = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置单个基站的IP
        /// </summary>
        public string SingleBaseIP
        {
            get { return singleBaseIP; }
            set
            {
                // Rebuilt only when the value changes: the same address is repeated cMaxBaseCount
                // times, e.g. X becomes "X,X,...,X" with 32 entries, one for each ID in
                // scanBaseIDs.
                if (singleBaseIP != value)
                {
                    singleBaseIP = value;
                    scanBaseIPs = value;
                    for (int i = 0; i < cMaxBaseCount; i++)
                    {
                        if (i != 0)
                            scanBaseIPs += "," + value;
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置单个基站的ID
        /// </summary>
        public int SingleBaseID
        {
            get { return singleBaseID; }
            set
            {
                // Puts the chosen ID first, then every other ID from 1 to 32: value 5 gives
                // "5,1,2,3,4,6,...,32" (32 entries), while a value outside 1..32 such as 40 gives
                // "40,1,...,32" (33 entries).
                if (singleBaseID != value)
                {
                    singleBaseID = value;
                    scanBaseIDs = value.ToString();
                    for (int i = 1; i <= cMaxBaseCount; i++)
                    {
                        if (i != value)
                        {
                            scanBaseIDs += ",";
                            scanBaseIDs += i.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// PVS status handler. ID 0 applies the state to every listed base. Any other ID is added
        /// to baseList when missing and then updated. On status 1 it asks listeners to read base
        /// info.
        /// </summary>
        private void myPVS_BaseConnectEvent(int ID, int iStatus)
        {
            try
            {
                BasePara.ConnectStatus cStatus = GetBaseConnectStatus(iStatus);
                if (ID == 0)
                {
                    for (int i = 0; i < baseList.Count; i++)
                    {
                        this[i].BaseConnectStatus = cStatus;
                    }
                    if (ConnectStatusEvent != null)
                    {
                        ConnectStatusEvent(ID);
                    }
                    if (ConnectEvent != null)
                    {
                        ConnectEvent(GetBaseIDs(false));
                    }
                }
                else
                {
                    if (!baseList.Contains(ID.ToString()))
                    {
                        baseList.Add(ID.ToString(), new BasePara());
                    }
                    this[ID.ToString()].BaseID = ID;
                    this[ID.ToString()].BaseConnectStatus = cStatus;

                    if (ConnectEvent != null)
                    {
                        ConnectEvent(GetBaseIDs(false));
                    }
                    if (ConnectStatusEvent != null)
                    {
                        ConnectStatusEvent(ID);
                    }
                    if (iStatus == 1)
                    {
                        if (ReadBaseInfoEvent != null)
                        {
                            ReadBaseInfoEvent(ID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the handler is logged rather than rethrown, so the PVS event
                // source never sees it.
                GeneralLib.SystemLog.WriterLog(ex, false, "");
            }
        }

        private void myPVS_BaseEvent(int ID, int iMode, string sInfo)
        {

        }

        private void myPVS_CommErrSys(string ID, int ErrNo, string ErrInfo)
        {
            // do nothing.
        }

        private void myPVS_CommErrEx(string ID, int ErrNo, string ErrInfo)
        {
            // do nothing.
        }

        /// <summary>
        /// 基站状态改变
        /// </summary>
        /// <param name="BaseID">基站ID，当为0时为整体状态改变</param>
        /// <param name="BaseState"></param>
        private void baseConnection_baseOnLine(int BaseID, int BaseState)
        {
            // Handles SDK status reports; it returns early for exclusive-use conflicts, while the
            // application exits, and in PVS mode.
            try
            {
                // State -5 means another application holds the base. Retry starts TmrReTryConnect
                // at 10 ms, creating it once and reusing it; it fires a single time and raises
                // OnReTryConnectEvt. Cancel simply returns.
                if (BaseState == -5)
                {
                    string str = GlobalInfo.SysLanguage.LPT.ReadString("Other", "BaseUsedByApp", "检测到与以下软件使用的基站冲突，请先关闭其他软件！");
                    if (MessageBox.Show(str + "\r\n" + baseConnection.BaseUsedByApp, "", MessageBoxButtons.RetryCancel) == DialogResult.Retry)
                    {
                        if (TmrReTryConnect == null)
                        {
                            TmrReTryConnect = new System.Windows.Forms.Timer();
                            TmrReTryConnect.Tick += TmrReTryConnect_Tick;
                        }
                        TmrReTryConnect.Interval = 10;
                        TmrReTryConnect.Enabled = true;
                    }
                    return;
                }

                if (Globals.TorteNixARSAddIn.IsExitApp == true)
                    return;

                if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)//PVS模式，不作处理
                    return;

                BasePara.ConnectStatus cStatus = GetBaseConnectStatus(BaseState);
                // ID 0 reports the whole connection. Its state is copied to every listed base, and
                // a new scan starts in 100 ms unless a scan is already pending on a short interval.
                if (BaseID == 0)//如果为0，应用于全部
                {
                    for (int i = 0; i < baseList.Count; i++)
                    {
                        this[i].BaseConnectStatus = cStatus;
                    }
                    if (ConnectStatusEvent != null)
                    {
                        ConnectStatusEvent(BaseID);
                    }
                    if (ConnectEvent != null)
                    {
                        ConnectEvent(GetBaseIDs(false));
                    }

                    ConnecOne = false;
                    // Re-arms only when the timer is stopped or parked, so a scan already pending
                    // on a short interval is not restarted.
                    if (tmrConnectBase.Enabled == false || tmrConnectBase.Interval == int.MaxValue)
                    {
                        tmrConnectBase.Interval = 100;
                        tmrConnectBase.Enabled = true;
                    }
                    return;
                }

                // Any report for a specific base stops scanning; the branches below decide whether
                // to restart it.
                tmrConnectBase.Stop();
                tmrConnectBase.Enabled = false;
                // Single-base mode: a successful unknown ID replaces the whole list with one entry
                // that keeps the previous first entry's IP address.
                if (MultiBase == 0)
                {
                    if (BaseState == 1)
                    {
                        if (baseList.Contains(BaseID.ToString()) == false)
                        {
                            string baseip = this[0].BaseIPAddress;
                            baseList.Clear();
                            baseList.Add(BaseID.ToString(), new BasePara());
                            this[BaseID.ToString()].BaseID = BaseID;
                            this[BaseID.ToString()].BaseIPAddress = baseip;
                        }
                    }

                    // The first success switches to connected mode. The next tick's Connect() then
                    // reopens only this[0] instead of scanning. SysConfig is told about a new ID,
                    // and storing it in SingleBaseID rebuilds the scan list with this ID first.
                    if (BaseState == 1 && ConnecOne == false)
                    {
                        ConnecOne = true;
                        tmrConnectBase.Interval = 100;
                        tmrConnectBase.Enabled = true;

                        if (SysConfigBaseListEvent != null && BaseID != SingleBaseID)//只保存一个基站给SysConfig
                        {
                            SysConfigBaseListEvent(BaseID, "ID", BaseID);
                            SingleBaseID = BaseID;
                        }
                    }

                    // Losing the connected base drops back to scanning all candidate IDs after 100
                    // ms.
                    if (BaseState != 1 && ConnecOne == true)
                    {
                        ConnecOne = false;
                        tmrConnectBase.Interval = 100;
                        tmrConnectBase.Enabled = true;
                    }
                }
                else
                {
                    // Multi-base mode counts one report per scanned ID. After 32 reports, if any
                    // base succeeded, it switches to connected mode and reconnects in 1 s with the
                    // successful bases only. Connect() and DisConnect() reset the counter.
                    ConnectNum++;
                    if (ConnecOne == false && ConnectNum >= cMaxBaseCount)
                    {
                        if (CheckConnectStatus() == true)
                        {
                            ConnectNum = 0;
                            ConnecOne = true;
                            tmrConnectBase.Interval = 1000;
                            tmrConnectBase.Enabled = true;
                        }
                    }
                }

                // Base info is requested only once a connection phase is established and the
                // report is a success.
                if (ConnecOne == true && NeedReadBaseInfo)
                {
                    if (BaseState == 1)
                    {
                        if (ReadBaseInfoEvent != null)
                        {
                            ReadBaseInfoEvent(BaseID);
                        }
                    }
                }

                // IDs not in the list are ignored here. Listeners are notified only when a stored
                // status actually changes.
                if (!baseList.Contains(BaseID.ToString()))
                {
                    return;
                }
                if (this[BaseID.ToString()].BaseConnectStatus != cStatus)
                {
                    this[BaseID.ToString()].BaseConnectStatus = cStatus;
                    if (ConnectEvent != null)
                    {
                        ConnectEvent(GetBaseIDs(false));
                    }
                    if (ConnectStatusEvent != null)
                    {
                        ConnectStatusEvent(BaseID);
                    }
                }
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, false, "");
            }
        }

        /// <summary>
        /// 连接基站
        /// </summary>
        public void Connect()
        {
            // Does nothing while DisConnectFlag is set; only the SDK and PVS types do any work.
            if (DisConnectFlag == true)
            {
                return;
            }

            string sIDs = "";
            string sIps = "";

            BaseNum = 0;
            // Resetting the count restarts the multi-base tally of reports for this Open.
            ConnectNum = 0;//新连接时清0
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                #region
                if (ConnecOne == true)
                {
                    // Connected mode with several bases: reopen only bases whose status is
                    // csSuccess. Example (tcp): base 3 ok, 7 failed, 9 ok gives sIDs "3,9" and
                    // sIps with their two addresses. For other connection types sIps holds only
                    // the separating commas.
                    if (MultiBase == 1)//多基站
                    {
                        for (int i = 0; i < baseList.Count; i++)
                        {
                            if (this[i].BaseID == 0)
                                continue;

                            if (this[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess)
                            {
                                if (this[i].BaseID == 0)
                                    continue;

                                if (sIDs != "")
                                {
                                    sIDs += ",";
                                    sIps += ",";
                                }
                                sIDs += this[i].BaseID.ToString();
                                if (connectType == (int)BasePara.ConnectType.tcp)
                                {
                                    sIps += this[i].BaseIPAddress.ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Single base: reopen the first list entry only.
                        sIps = this[0].BaseIPAddress;
                        sIDs = this[0].BaseID.ToString();
                    }
                }
                else
                {
                    // Scanning mode: the single-base case uses the prebuilt scan lists. The
                    // multi-base case pairs the full ID scan list with the addresses of the listed
                    // bases in list order.
                    if (MultiBase == 0)
                    {
                        sIDs = scanBaseIDs;
                        sIps = scanBaseIPs;
                    }
                    else
                    {
                        sIDs = scanBaseIDs;
                        sIps = this[0].BaseIPAddress;
                        for (int i = 0; i < baseList.Count; i++)
                            if (i > 0)
                                sIps += "," + this[i].BaseIPAddress;
                    }
                }

                // BaseIP must be assigned before Open, which receives only the type and the ID
                // list.
                baseConnection.BaseIP = sIps;
                baseConnection.Open(connectType, sIDs);
                #endregion

                //重连
                ConnectTypeReTry = connectType;
                ConnectIDsReTry = sIDs;
            }
            else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)//PVS
            {
                BaseConnectPvs();
            }

        }

        /// <summary>
        /// Raises ResponseStateEvent only when the value actually changes.
        /// </summary>
        public bool IsResponse
        {
            get
            {
                return isResponse;
            }
            set
            {
                if (isResponse != value)
                {
                    isResponse = value;
                    if (ResponseStateEvent != null)
                        ResponseStateEvent(value);
                }
            }
        }
        private bool isResponse;

        /// <summary>
        /// 连接单个基站
        /// </summary>
        public void ConnectOne()
        {
            // Single-base mode only: opens SingleBaseID at SingleBaseIP directly, without
            // scanning, and marks the connection as established; in multi-base mode the call does
            // nothing.
            if (MultiBase == 0)
            {
                ConnecOne = true;
                string iAdd = SingleBaseIP;
                string ibaseid = SingleBaseID.ToString();
                if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
                {
                    #region
                    baseConnection.BaseIP = iAdd;
                    baseConnection.Open(connectType, ibaseid);
                    #endregion
                    ConnectTypeReTry = connectType;
                    ConnectIDsReTry = ibaseid;
                }
                else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)//PVS
                {
                    BaseConnectPvs();
                }
            }
        }

        /// <summary>
        /// 基站重连
        /// </summary>
        public void ConnectReTry()
        {
            // Repeats the last SDK Open; before any Connect() or ConnectOne() the arguments are
            // type 0 and an empty ID list.
            baseConnection.Open(ConnectTypeReTry, ConnectIDsReTry);
        }

        /// <summary>
        /// 中心服务连接基站
        /// </summary>
        private void BaseConnectPvs()
        {
            // Stops SDK scanning and any running vote before asking the PVS server to open bases,
            // telling it whether only one base is used.
            tmrConnectBase.Enabled = false;
            var pvsServer = FrmPvsServer.GetMyPvs();
            if (pvsServer != null)
            {
                FrmPvsServer.GetFrmPvs().VoteStop();

                pvsServer.IsOneBase = MultiBase == 0;
                pvsServer.BaseConnectOpen();
            }
        }

        /// <summary>
        /// 断开基站
        /// </summary>
        public void DisConnect()
        {
            // Closes the active backend, then marks every entry disconnected and clears ConnecOne
            // and ConnectNum, so the next Connect() scans again; the scan timer itself is left as
            // it is.
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)//硬件模式
            {
                baseConnection.Close();
            }
            else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)//PVS模式
            {
                var pvsServer = FrmPvsServer.GetMyPvs();
                if (pvsServer != null)
                {
                    pvsServer.BaseConnectClose();
                }
            }

            for (int i = 0; i < baseList.Count; i++)
            {
                this[i].BaseConnectStatus = BasePara.ConnectStatus.csDisconnect;
            }
            ConnecOne = false;
            ConnectNum = 0;//断开清0
        }

        /// <summary>
        /// 获取基站ID
        /// </summary>
        /// <param name="bStatus">true:连接基站,false:未连接基站</param>
        public string GetBaseIDs(bool bStatus)
        {
            // Returns a comma-separated list of IDs in list order. With true it lists bases in
            // csSuccess; with false it lists every other status. Example: 3 ok, 7 failed gives "3"
            // for true and "7" for false. The status handlers pass false.
            string sBaseIDs = "";
            for (int i = 0; i < baseList.Count; i++)
            {
                if (bStatus == (this[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess))
                {
                    if (sBaseIDs != "")
                        sBaseIDs += ",";
                    sBaseIDs += this[i].BaseID.ToString();
                }
            }
            return sBaseIDs;
        }

        /// <summary>
        /// 更改基站的连接状态
        /// </summary>
        private BasePara.ConnectStatus GetBaseConnectStatus(int baseStatus)
        {
            // Codes not listed, such as -4 or -5, fall back to csDisconnect.
            BasePara.ConnectStatus cStatus = BasePara.ConnectStatus.csDisconnect;
            switch (baseStatus)
            {
                case 0:
                    cStatus = BasePara.ConnectStatus.csDisconnect; break;
                case 1:
                    cStatus = BasePara.ConnectStatus.csSuccess; break;
                case -1:
                    cStatus = BasePara.ConnectStatus.csConnWayErr; break;
                case -2:
                    cStatus = BasePara.ConnectStatus.csBaseErr; break;
                case -3:
                    cStatus = BasePara.ConnectStatus.csPortErr; break;
                default:
                    break;
            }
            return cStatus;
        }

        /// <summary>
        /// 检测是否有基站连接
        /// </summary>
        public bool CheckConnectStatus()
        {
            // In either mode the result is true as soon as one entry is csSuccess; an empty list
            // gives false.
            bool bOK = false;
            if (MultiBase == 0)
            {
                for (int i = 0; i < baseList.Count; i++)
                {
                    bOK = (this[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess);
                    if (bOK)
                    {
                        break;
                    }
                }
            }
            else
            {
                int iok = 0;
                for (int i = 0; i < BaseList.Count; i++)
                {
                    if (this[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess)
                    {
                        iok++;
                        break;
                    }
                }

                bOK = (iok > 0);
            }

            return bOK;
        }

        #region //事件
        /// <summary>
        /// 指定基站连接失败事件
        /// </summary>
        public event ConnectEvent ConnectEvent;

        /// <summary>
        /// 独占基站重连事件
        /// </summary>
        public event ReTryConnectEvt OnReTryConnectEvt;

        /// <summary>
        /// 基站当前连接状态事件
        /// </summary>
        public event ConnectStatusEvent ConnectStatusEvent;

        /// <summary>
        /// 读取基站信息事件
        /// </summary>
        public event ReadBaseInfoEvent ReadBaseInfoEvent;

        /// <summary>
        /// 配置基站列表事件
        /// </summary>
        public event SysConfigBaseListEvent SysConfigBaseListEvent;

        /// <summary>
        /// 链接状态变量
        /// </summary>
        public event ResponseStateEventHander ResponseStateEvent;

        /// <summary>
        /// 将幻灯片窗口激活事件
        /// </summary>
        public event ActiveSlideWindowEventHander ActiveSlideWindowEvent;
        #endregion

        /// <summary>
        /// 指定基站定时器事件
        /// </summary>
        private void tmrConnectBase_Tick(object tmrConenctBase, EventArgs e)
        {
            // Ignored while exiting and in PVS mode, where the server drives connections.
            if (Globals.TorteNixARSAddIn.IsExitApp)
                return;

            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand) return;

            // Parking the interval first means only a later status report or ReConnect re-arms the
            // timer; each tick therefore runs a single Connect().
            tmrConnectBase.Interval = int.MaxValue;

            // The slide window is activated before the reconnect attempt.
            if (ActiveSlideWindowEvent != null)
                ActiveSlideWindowEvent();

            Connect();
        }

        /// <summary>
        /// 单个连接时指定基站ID的定时器
        /// </summary>
        public bool ReConnect
        {
            // Setting true forces the next tick to scan all candidates and restores a parked
            // interval to 100 ms; setting false does nothing.
            set
            {
                if (value)
                {
                    ConnecOne = false;
                    if (tmrConnectBase.Interval == int.MaxValue) tmrConnectBase.Interval = 100;
                    tmrConnectBase.Enabled = true;
                }
            }
        }

        private bool ConnecOne = false;//是否已连接一台基站
        private int ConnectNum = 0;//已扫描的基站数
        private System.Windows.Forms.Timer TmrReTryConnect;//独占基站重连定时器
        /// <summary>
        /// One-shot: it disables itself before raising the retry event, so each Retry answer yields
        /// a single event.
        /// </summary>
        private void TmrReTryConnect_Tick(object sender, EventArgs e)
        {
            TmrReTryConnect.Enabled = false;
            if (OnReTryConnectEvt != null)
                OnReTryConnectEvt();
        }

        private int iNum = 0;
        private int ConnectTypeReTry = 0;
        private string ConnectIDsReTry = "";
        #region //BaseList的使用方式
        /// <summary>
        /// 获取或设置基站
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public BasePara this[string key]
        {
            // Missing keys return null from OrderedDictionary, so callers add an entry before
            // dereferencing.
            get
            {
                return (BasePara)baseList[key];
            }
            set
            {
                baseList[key] = value;
            }
        }

        /// <summary>
        /// 获取或设置基站
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public BasePara this[int index]
        {
            // Index access throws when the index is outside the list; callers loop over
            // baseList.Count.
            get
            {
                return (BasePara)baseList[index];
            }
            set
            {
                baseList[index] = value;
            }
        }
        #endregion
    }
}
