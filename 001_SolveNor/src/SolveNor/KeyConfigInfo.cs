/*
 * Holds the keypad configuration as process-wide static state. Each property reads or writes its
 * private static field directly, with no validation, change tracking or persistence, so every
 * caller in the program sees the same values. Until something assigns them, the voltage and option
 * count are 0 and every flag is false.
 */
namespace SolveNor
{
    /// <summary>
    /// 保存按键器配置信息
    /// </summary>
    public class KeyConfigInfo
    {
        /// <summary>
        /// These backing fields are static, so they exist once per process and not per instance;
        /// creating a KeyConfigInfo object gives no separate copy of the settings.
        /// </summary>
        static double voltage;
        static int options;
        static bool isKeepOrder;
        static bool isNumberRepeat;
        static bool isDecimal;
        static bool isSignInKey;
        static bool isVoteKey;

        /// <summary>
        /// 初始时的电压值
        /// </summary>
        public static double Voltage
        {
            // The value passes straight through, so any double, including a negative one, is
            // accepted.
            get { return voltage; }
            set { voltage = value; }
        }

        /// <summary>
        /// 选项数量
        /// </summary>
        public static int Options
        {
            get { return options; }
            set { options = value; }
        }

        /// <summary>
        /// 是否保留顺序
        /// </summary>
        public static bool IsKeepOrder
        {
            get { return KeyConfigInfo.isKeepOrder; }
            set { KeyConfigInfo.isKeepOrder = value; }
        }

        /// <summary>
        /// 单选的序号是否重复
        /// </summary>
        public static bool IsNumberRepeat
        {
            get { return isNumberRepeat; }
            set { isNumberRepeat = value; }
        }
        /// <summary>
        /// 多位小数
        /// </summary>
        public static bool IsDecimal
        {
            get { return isDecimal; }
            set { isDecimal = value; }
        }

        /// <summary>
        /// 签到键是否存在
        /// </summary>
        public static bool IsSignInKey
        {
            get { return isSignInKey; }
            set { isSignInKey = value; }
        }

        /// <summary>
        /// 表决键是否存在
        /// </summary>
        public static bool IsVoteKey
        {
            get { return isVoteKey; }
            set { isVoteKey = value; }
        }
    }
}
