/*
 * Two plain holders of base-station settings. BasePar carries live values and the connection
 * state, and it is what MySDK passes to OnBaseConnect with only BaseID and BaseState filled in.
 * BaseParBackup keeps the settings saved in a backup, adds the backup time, and leaves out the
 * connection state, base mode and the Wi-Fi router name, password and auth and encryption modes.
 */
using System;

namespace ToolKit
{
    /// <summary>
    /// 基站参数
    /// </summary>
    public class BasePar
    {
        /// <summary>
        /// MySDK reports 1 for online, 0 after BaseDisConnect, and passes other states on
        /// unchanged, such as -5 when another program holds the base.
        /// </summary>
        public int BaseState = 0;   //1-已连接，其它-未连接
        /// <summary>
        /// In events from MySDK, BaseID 0 marks a result for the whole connection rather than for
        /// one base.
        /// </summary>
        public int BaseID = 0;      //0-未知
        public int BaseChannel = 0;
        public int KeyIDMin = 0;
        public int KeyIDMax = 0;
        public int RFPower = 0;
        public int KeyReportMode = 0;
        public int KeyOffTime = 0;
        public int BackLightMode = 0;
        public int BuzzerMode = 0;
        public int CommitMode = 0;
        public string MatchCode = "";
        public int HModel = 0;
        public string HVer = "";
        public string SVer = "";
        public string HSerial = "";
        public string TcpIPAddress = "";
        public string TcpSubnetMask = "";
        public string TcpGatewayAddress = "";
        public string TcpMACAddress = "";
        public int MatchMode = 0;
        public string BaseName = "";
        public int BaseMode = 0;
        public string RouterName = "";
        public int AuthMode = 0;
        public int EncryMode = 0;
        public string RouterPwd = "";
    }

    /// <summary>
    /// 基站备份（XML文件）
    /// </summary>
    public class BaseParBackup
    {
        public string BaseBackupTime = "";
        public int BaseID;
        public int BaseChannel;
        public int KeyIDMin;
        public int KeyIDMax;
        public int RFPower;
        public int KeyReportMode;
        public int KeyOffTime;
        public int BackLightMode;
        public int BuzzerMode;
        public int CommitMode;
        public string HSerial = "";
        public int HModel;
        public string HVer = "";
        public string SVer = "";
        public string TcpIPAddress = "";
        public string TcpSubnetMask = "";
        public string TcpGatewayAddress = "";
        public string TcpMACAddress = "";
        public int MatchMode;
        public string MatchCode = "";
        public string BaseName = "";
    }
}
