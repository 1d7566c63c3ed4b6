/*
 * Holds device settings as static values shared across the program. BaseCount, PortType and PortNo
 * write a new value to the Device section of the system INI file, and only when the value actually
 * changes, so assigning the current value causes no file write. MultiBase and KeypadType stay in
 * memory only. BaseScanMode ignores assignments and always reports 0.
 */
using GeneralLib;

namespace SolveNor
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class SystemConfig
    {
        /// <summary>
        /// 多基站
        /// </summary>
        private static int multiBase = 0;
        /// <summary>
        /// 多基站功能
        /// </summary>
        public static int MultiBase
        {
            get { return multiBase; }
            set
            {
                // Only the in-memory value changes; nothing is written to the INI file for this
                // setting.
                if (multiBase != value)
                {
                    multiBase = value;
                }
            }
        }

        /// <summary>
        /// 基站配对个数
        /// </summary>
        private static int baseCount=1;
        /// <summary>
        /// 基站配对个数
        /// </summary>
        public static int BaseCount
        {
            get { return baseCount; }
            set
            {
                if (baseCount != value)
                {
                    baseCount = value;
                    // The field is updated before the write, so the in-memory value changes even
                    // if the INI write throws.
                    INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).WriteValue("Device", "BaseCount", value);
                }
            }
        }

        /// <summary>
        /// 按键类型   -遥控器类型
        /// </summary>
        public static string KeypadType = "";

        /// <summary>
        /// 端口类型
        /// 0位串口RS232；1位U口；2位网口
        /// </summary>
        private static int portType = 1;
        /// <summary>
        /// 端口类型
        /// 0位串口RS232；1位U口；2位网口
        /// </summary>
        public static int PortType
        {
            get { return portType; }
            set
            {
                if (portType != value)
                {
                    // Per the field's comment, 0 is RS232 serial, 1 the U port and 2 the network
                    // port. The setter does not check this range, so any integer is stored and
                    // persisted.
                    portType = value;
                    INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).WriteValue("Device", "PortType", value);
                }
            }
        }

        /// <summary>
        /// 串口号
        /// </summary>
        private static int portNo = 0;
        /// <summary>
        /// 串口号
        /// </summary>
        public static int PortNo
        {
            get { return portNo; }
            set
            {
                if (portNo != value)
                {
                    portNo = value;
                    INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).WriteValue("Device", "PortNo", value);
                }
            }
        }

        /// <summary>
        /// 默认值
        /// </summary>
        private static int baseScanMode=0;
        /// <summary>
        /// 基站扫描模式，设置不生效
        /// </summary>
        public static int BaseScanMode
        {
            get { return baseScanMode; }
            // The setter discards its value, so BaseScanMode keeps its initial 0 for the life of
            // the process.
            set
            {}
        }
    }
}
