/*
 * Wraps the TorteNix BaseConnection. Open closes any old connection, builds a new one, hands it to
 * BaseMng and KeyMng, and asks it to scan a comma list of base IDs. Conn_BaseOnLine turns the
 * per-base replies into one result: the first base to come online becomes the connected one, a
 * failure is reported once every base has replied, and after connecting only events for that base
 * or for the whole link pass on. Each result reaches OnBaseConnect as a new BasePar holding the ID
 * and state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorteNix;

namespace ToolKit
{
    public delegate void BaseConnectEvt(BasePar par);
    public delegate void ReTryConnectEvt();

    /// <summary>
    /// 设备接口：基站连接、基站管理、键盘管理
    /// </summary>
    public class MySDK
    {
        public const int MaxBaseCount = 32;  //最大基站数

        public BaseManage BaseMng = new BaseManage();
        public KeypadManage KeyMng = new KeypadManage();
        private BaseConnection Conn = null;

        /// <summary>
        /// Counts down once per reply during a scan; 0 means no scan is pending, and later replies
        /// are ignored.
        /// </summary>
        private int ScanNum = 0;     //本次连接还未回复的基站数
        private int ConnectID = 0;   //已连接的基站ID，0-未连接
        private bool IsBusy = false; //基站被其它软件占用

        public event BaseConnectEvt OnBaseConnect;
        public event ReTryConnectEvt OnReTryConnectEvt;

        /// <summary>
        /// Filled on the first call to GetBaseType.
        /// </summary>
        private static Dictionary<string, string> DicBaseType = new Dictionary<string, string>();

        /// <summary>
        /// 基站型号名称
        /// </summary>
        public static string GetBaseType(int HModel)
        {
            string strModelN = HModel.ToString();
            // The model is looked up as uppercase hex, so HModel 0xB1 (177) gives "B1" and then
            // "EA1000". An unknown model such as 5 has no entry, and the method returns its
            // decimal text "5".
            string BaseHex = HModel.ToString("X");
            if (DicBaseType.Count < 1)
            {
                DicBaseType.Add("B1", "EA1000");
                DicBaseType.Add("B2", "EA2000T");
                DicBaseType.Add("B3", "PVS-3000/2.4G");
                DicBaseType.Add("B4", "PVS-2010/2.4G");
                DicBaseType.Add("B5", "PVS-2010/433M");
                DicBaseType.Add("B6", "C1000");
                DicBaseType.Add("B7", "EA2100T");

                DicBaseType.Add("B8", "C2000T");
                DicBaseType.Add("B9", "EA4000T");
                DicBaseType.Add("BA", "EA4000R");
                DicBaseType.Add("BB", "C1200");
                DicBaseType.Add("BC", "EA1200");
                DicBaseType.Add("BD", "EA4100T");
                DicBaseType.Add("BE", "C4000T");
                DicBaseType.Add("BF", "EA4200W");
            }
            if (DicBaseType.ContainsKey(BaseHex)) strModelN = DicBaseType[BaseHex];
            return strModelN;
        }

        /// <summary>
        /// USB连接基站，baseIDs为空时查找全部基站
        /// </summary>
        public void BaseConnect(string baseIDs, bool flag)
        {
            // The flag is not used; type 1 is USB with no IP.
            Open(1, "", baseIDs);
        }

        /// <summary>
        /// TCP/IP连接指定ID的基站
        /// </summary>
        public void BaseConnect(string baseIDs, string ip)
        {
            // Both TCP/IP entry points call Open the same way, with type 2 and the given IP.
            Open(2, ip, baseIDs);
        }

        /// <summary>
        /// TCP/IP连接指定IP的基站，baseIDs为空时查找全部基站
        /// </summary>
        public void BaseConnectIPOne(string ip, string baseIDs)
        {
            Open(2, ip, baseIDs);
        }

        /// <summary>
        /// 断开基站
        /// </summary>
        public void BaseDisConnect()
        {
            // The ID is read before CloseConn resets it to 0, so the event names the base that
            // went offline, with state 0. It reports base 0 when nothing was connected.
            int baseid = ConnectID;
            CloseConn();
            BaseOnLine(baseid, 0);
        }

        private void CloseConn()
        {
            ScanNum = 0;
            ConnectID = 0;
            // The handler is detached before Close, so callbacks from the old connection cannot
            // change the state of a later scan.
            if (Conn == null) return;
            Conn.BaseOnLine -= Conn_BaseOnLine;
            Conn.Close();
            Conn = null;
        }

        private void Open(int connectType, string ip, string baseIDs)
        {
            CloseConn();
            //未指定ID时查找1-32号基站
            if (string.IsNullOrEmpty(baseIDs))
            {
                // Builds "1,2,...,32", so ScanNum becomes 32.
                for (int i = 1; i <= MaxBaseCount; i++)
                    baseIDs += (i > 1 ? "," : "") + i;
            }
            // Counts the comma-separated parts: "3,5" waits for 2 replies, and "3,,5" would wait
            // for 3.
            ScanNum = baseIDs.Split(',').Length;
            IsBusy = false;
            Conn = new BaseConnection();
            Conn.BaseOnLine += Conn_BaseOnLine;
            // Both managers are pointed at the new connection so their commands use it; the old
            // one is already closed.
            BaseMng.BaseConnection = Conn;
            KeyMng.BaseConnection = Conn;
            Conn.BaseIP = ip;
            Conn.Open(connectType, baseIDs);
        }

        //基站状态改变（BaseID为0时为整体状态）
        private void Conn_BaseOnLine(int BaseID, int BaseState)
        {
            if (BaseState == -5)
            {
                // The conflict box appears once per Open; IsBusy is cleared only by the next Open.
                if (IsBusy) return;
                IsBusy = true;
                ScanNum = 0;
                // Retry raises OnReTryConnectEvt; Cancel reports state -5 for the whole connection
                // (ID 0).
                if (MessageBox.Show(LanText.BaseUsedByApp + "\r\n" + Conn.BaseUsedByApp, "", MessageBoxButtons.RetryCancel) == DialogResult.Retry)
                {
                    if (OnReTryConnectEvt != null)
                        OnReTryConnectEvt();
                }
                else
                    BaseOnLine(0, BaseState);
                return;
            }
            // While connected, a state other than 1 clears ConnectID, and the event is reported
            // with the old ID. Later events then reach the scan branch with ScanNum 0 and are
            // dropped.
            if (ConnectID > 0)
            {
                //已连接：只处理当前基站
                if (BaseID == 0 || BaseID == ConnectID)
                {
                    int baseid = ConnectID;
                    if (BaseState != 1)
                        ConnectID = 0;
                    BaseOnLine(baseid, BaseState);
                }
                return;
            }
            if (ScanNum <= 0) return;
            ScanNum--;
            // Trace scanning "1,2,3": base 1 with state 0 leaves ScanNum 2 and reports nothing;
            // base 2 with state 1 connects and sets ScanNum to 0, so base 3's reply is ignored. If
            // all three fail, the third reply reports ID 0 with its own state. A reply with ID 0
            // ends the scan at once.
            if (BaseState == 1 && BaseID > 0)
            {
                //第一个连接成功的基站
                ScanNum = 0;
                ConnectID = BaseID;
                // Basic features are requested before OnBaseConnect is raised.
                BaseMng.GetBasicFeature(BaseID);
                BaseOnLine(BaseID, 1);
            }
            else if (ScanNum == 0 || BaseID == 0)
            {
                ScanNum = 0;
                BaseOnLine(0, BaseState);
            }
        }

        private void BaseOnLine(int baseID, int baseState)
        {
            if (OnBaseConnect == null) return;
            BasePar par = new BasePar();
            par.BaseID = baseID;
            par.BaseState = baseState;
            OnBaseConnect(par);
        }
    }
}
