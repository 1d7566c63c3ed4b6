/*
 * Describes one base station: its ID, channel, serial number, name, key counts, connection status
 * and model. Setting BaseModel fills BaseModelName through GetBaseType. GetBaseType formats the
 * model number as hexadecimal and looks it up in a static table shared by all instances, which is
 * filled on first use. ConnectStatus and ConnectType give the status and port-type codes.
 */
using System;
using System.Collections.Generic;

namespace SolveNor
{
    /// <summary>
    /// 基站的参数
    /// </summary>
    public class BasePara
    {
        /// <summary>
        /// Returns a display name for a model number, falling back to the number in decimal when
        /// its hex form is not in the table.
        /// </summary>
        public static string GetBaseType(int HModel)
        {
            string strModelN = HModel.ToString();

            // Uppercase hex without a prefix: 178 becomes "B2", which is in the table, while 16
            // becomes "10", which is not, so the result is "16".
            string BaseHex = HModel.ToString("X");
            // Fills the table only while it is empty, so later calls skip straight to the lookup;
            // adding a duplicate key here would throw an ArgumentException.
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
        /// 基站是否在线
        /// </summary>
        public enum ConnectStatus : int
        {
            /// <summary>
            /// Later members count up from 1, so csBaseErr is 2, csConnWayErr 3, csPortErr 4 and
            /// csDisconnect 5.
            /// </summary>
            csSuccess = 1, //成功
            csBaseErr, //基站输入错误
            csConnWayErr, //连机方式错误
            csPortErr, //端口错误
            csDisconnect, //连机失败
        }

        /// <summary>
        /// 连接类型（与SystemConfig.PortType一致：1 USB，2 网络）
        /// </summary>
        public enum ConnectType : int { usb = 1, tcp = 2 }

        /// <summary>
        /// Static, so one table serves every BasePara and every GetBaseType call.
        /// </summary>
        private static Dictionary<string, string> DicBaseType = new Dictionary<string, string>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public BasePara()
        {
            // Repeats the field initializer, so a new instance starts disconnected either way.
            BaseConnectStatus = BasePara.ConnectStatus.csDisconnect; //未连接
        }

        private int baseID = 1;
        /// <summary>
        /// 基站号
        /// </summary>
        public int BaseID
        {
            get { return baseID; }
            set
            {
                // The equality guard only skips a same-value write, so the setter behaves like a
                // plain assignment.
                if (baseID != value)
                {
                    baseID = value;
                }
            }
        }

        private bool enableStatus = true;
        /// <summary>
        /// 基站是否可用，可用标志为True
        /// </summary>
        public bool EnableStatus
        {
            get { return enableStatus; }
            set
            {
                if (enableStatus != value)
                {
                    enableStatus = value;
                }
            }
        }

        private string baseIPAddress = "";
        /// <summary>
        /// 基站IP地址
        /// </summary>
        public string BaseIPAddress
        {
            get { return baseIPAddress; }
            set
            {
                if (baseIPAddress != value)
                {
                    baseIPAddress = value;
                }
            }
        }

        private int baseModel = 0;
        /// <summary>
        /// 基站配对类型
        /// </summary>
        public int BaseModel
        {
            get { return baseModel; }
            set
            {
                // Unlike the guarded setters, this always recomputes BaseModelName, even when the
                // value is unchanged.
                baseModel = value;
                BaseModelName = GetBaseType(baseModel);
            }
        }

        /// <summary>
        /// Public field that the BaseModel setter overwrites; a direct assignment lasts only until
        /// BaseModel is next set.
        /// </summary>
        public String BaseModelName = "";

        private int baseChannel = 0;
        /// <summary>
        /// 基站频道
        /// </summary>
        public int BaseChannel
        {
            get { return baseChannel; }
            set
            {
                if (baseChannel != value)
                {
                    baseChannel = value;
                }
            }
        }
        private string _BaseSerialNumber;
        /// <summary>
        /// 基站序列号
        /// </summary>
        public string BaseSerialNumber
        {
            get { return _BaseSerialNumber; }
            set { _BaseSerialNumber = value; }
        }
        private int _BaseMatchMode;
        /// <summary>
        /// 配对方式
        /// </summary>
        public int BaseMatchMode
        {
            get { return _BaseMatchMode; }
            set { _BaseMatchMode = value; }
        }

        private string _BaseName;
        /// <summary>
        /// 名称
        /// </summary>
        public string BaseName
        {
            get { return _BaseName; }
            set { _BaseName = value; }
        }
        private int onLineKeyNum = 0;
        /// <summary>
        /// 在线遥控器数目
        /// </summary>
        public int OnLineKeyNum
        {
            get { return onLineKeyNum; }
            set
            {
                if (onLineKeyNum != value)
                {
                    onLineKeyNum = value;
                }
            }
        }

        private int eLVKeyNum = 0;
        /// <summary>
        /// 电量低遥控器数目
        /// </summary>
        public int ELVKeyNum
        {
            get { return eLVKeyNum; }
            set
            {
                if (eLVKeyNum != value)
                {
                    eLVKeyNum = value;
                }
            }
        }

        /// <summary>
        /// Starts as csDisconnect, matching the constructor.
        /// </summary>
        private BasePara.ConnectStatus baseConnectStatus = BasePara.ConnectStatus.csDisconnect;
        /// <summary>
        /// 基站在线状态
        /// </summary>
        public BasePara.ConnectStatus BaseConnectStatus
        {
            get { return baseConnectStatus; }
            set
            {
                if (baseConnectStatus != value)
                {
                    baseConnectStatus = value;
                }
            }
        }
    }
}
