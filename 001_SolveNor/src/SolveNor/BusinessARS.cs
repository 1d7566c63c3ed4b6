/*
 * Declares plain data holders: an empty BusinessARS class, KeyModelInfoParam with a remote's ID,
 * model, hardware and software versions and serial number, and KeyResponsStatus for a key's status
 * report.
 */
using System.Windows.Forms;

namespace SolveNor
{
    public class BusinessARS
    {
        public BusinessARS()
        {
        }
    }

    public class KeyModelInfoParam
    {
        /// <summary>
        /// 遥控器ID
        /// </summary>
        public int KeyID { get; set; }
        /// <summary>
        /// 遥控器型号
        /// </summary>
        public int HModel { get; set; }
        /// <summary>
        /// 硬件版本
        /// </summary>
        public int HVer { get; set; }
        /// <summary>
        /// 软件版本
        /// </summary>
        public int SVer { get; set; }
        /// <summary>
        /// 遥控器序列号
        /// </summary>
        public string HSerial { get; set; }
    }

    public class KeyResponsStatus
    {
        public string BaseTag { get; set; }
        public string KeyID { get; set; }
        public int InputStatus { get; set; }
        public int ChargeStatus { get; set; }
        public double BatteryVoltage { get; set; }
        public int RfIntensity { get; set; }

        /// <summary>
        /// Defaults: BaseTag and KeyID are the string "1", InputStatus is -1, and charge, voltage
        /// and signal strength start at 0.
        /// </summary>
        public KeyResponsStatus()
        {
            this.BaseTag = "1";
            this.KeyID = "1";
            this.InputStatus = -1;
            this.ChargeStatus = 0;
            this.BatteryVoltage = 0;
            this.RfIntensity = 0;
        }
    }
}
