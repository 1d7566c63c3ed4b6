/*
 * Loads system, sound, email and device settings from INI files into this class's public fields
 * and into the shared GeneralLib.SystemConfig and GlobalInfo objects, and writes changed settings
 * back. iniSystemInfo is the main entry point. It settles the keypad type first, then configures
 * the base connection and rebuilds the base list for single-base or multi-base mode. It finishes
 * by calling iniKeyConfigInfo to load per-keypad settings from a separate keypad file.
 * WriteSysConfig and WriteBaseList save single values, and the constructor subscribes to a
 * base-connection event so that base-list changes are saved in single-base mode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GeneralLib;
using System.Drawing;

namespace SolveNor
{
    public class SysConfig
    {
        /// <summary>
        /// Subscribes to GlobalInfo.baseConnect's SysConfigBaseListEvent, so GlobalInfo.baseConnect
        /// must already exist when this object is constructed.
        /// </summary>
        public SysConfig()
        {
            GlobalInfo.baseConnect.SysConfigBaseListEvent += new SysConfigBaseListEvent(baseConnect_SysConfigBaseListEvent);
        }

        /// <summary>
        /// Only the initial value; iniSystemInfo overwrites it from System/AddType.
        /// </summary>
        public int AddType = 0;
        public int ScanBaseID = 0;
        public bool RemontControl = false;
        public bool ShowToolBar = false;
        public bool ShowVoteStatus = true;
        public bool IsAutoPageTimeOut = false;
        public bool IsAutoPageAllVoted = false;
        public int AutoPageWaitTime = 0;
        public bool BackgSoundEnabled = false;
        public string BackgSoundPath = "Back.wav";
        public bool PressSoundEnabled = false;
        public string PressSoundPath = "Back.wav";
        public string CorrectShape = "";
        public bool DemoEnable = true;
        /// <summary>
        /// Read lazily: the first get loads System/AddType's neighbour key AutoVoteOnShowSlide from
        /// the system INI and caches it. The setter updates the cache and writes the file at once.
        /// The setter does not mark the value as loaded, so a later first get re-reads the file,
        /// which then already holds the value just written.
        /// </summary>
        public bool AutoVoteOnShowSlide
        {
            get
            {
                if (InAutoVoteOnShowSlide == 0)
                {
                    IsAutoVoteOnShowSlide = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("System", "AutoVoteOnShowSlide", false);
                    InAutoVoteOnShowSlide = 1;
                }
                return IsAutoVoteOnShowSlide;
            }
            set
            {
                IsAutoVoteOnShowSlide = value;
                INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).WriteValue("System", "AutoVoteOnShowSlide", value);
            }
        }
        public bool UseItemColorCW = false;
        public bool NotVotedScore = true;
        public bool ChartAlwaysShowWindow = false;
        public bool InsertVoterCount = false;
        public bool InsertVotedCount = false;
        public bool InsertNoVoteCount = false;
        public bool ResponseCheckUID = false;

        /// <summary>
        /// Position and image names for the small vote bar, filled by iniSystemInfo; the empty
        /// defaults stand when the keys are absent.
        /// </summary>
        public int FrmVoteBarSmall_X = 0;
        public int FrmVoteBarSmall_Y = 0;
        public string FrmVoteBarSmall_PngVoting = "";
        public string FrmVoteBarSmall_PngStop = "";

        /// <summary>
        /// Cached AutoVoteOnShowSlide value; it is meaningful only once InAutoVoteOnShowSlide is 1.
        /// </summary>
        private bool IsAutoVoteOnShowSlide = false;
        /// <summary>
        /// 0 means the AutoVoteOnShowSlide key has not been read yet, and 1 means
        /// IsAutoVoteOnShowSlide holds the loaded value.
        /// </summary>
        private int InAutoVoteOnShowSlide = 0;

        public MyEmail EmailSet = new MyEmail();

        public List<string> ReportEmailList = new List<string>();
        /// <summary>
        /// Always two entries: index 0 is the correct-answer colour and index 1 the wrong-answer
        /// colour. iniSystemInfo assigns by index, so the list must keep at least two items.
        /// </summary>
        public List<Color> ItemColorCW = new List<Color> { Color.Green, Color.Red };

        public void iniSystemInfo()
        {
            // The INI default is the model the hardware manager currently reports, so a missing
            // key keeps the detected model.
            GeneralLib.SystemConfig.KeypadType = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("Device", "KeypadType", GlobalInfo.hardwareManage.KeyModel);
            switch (GeneralLib.SystemConfig.KeypadType)
            {
                case "W00":
                case "W52":
                case "W40":
                    // IntPtr.Size is 8 in a 64-bit process, so there these three keypad types are
                    // replaced by "M52Plus"; in a 32-bit process they are kept.
                    if (IntPtr.Size > 4) GeneralLib.SystemConfig.KeypadType = "M52Plus";
                    break;
            }
            
            GeneralLib.SystemConfig.PortType = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadInt("Device", "PortType", GlobalInfo.baseConnect.ConnectType);
            GeneralLib.SystemConfig.MultiBase = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadInt("Device", "MultiBase", 0);
            GeneralLib.SystemConfig.BaseScanMode = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadInt("Device", "BaseScanMode", 0);
            GeneralLib.SystemConfig.BaseCount = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadInt("Device", "BaseCount", 1);
            GlobalInfo.baseConnect.BuzzerMode = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadInt("Device", "BuzzerMode", 0);
            GlobalInfo.baseConnect.KeyOffTime = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadInt("Device", "PowerOffMode", 0);
            // Fixed at 1 rather than read from the INI file.
            GlobalInfo.baseConnect.CommitMode = 1;
            GlobalInfo.baseConnect.ConnectType = GeneralLib.SystemConfig.PortType;
            GlobalInfo.baseConnect.MultiBase = GeneralLib.SystemConfig.MultiBase;
            // The list is cleared before being filled below, so calling iniSystemInfo again
            // rebuilds the list instead of adding to the old entries.
            GlobalInfo.baseConnect.BaseList.Clear();


            //系统语言及字体名
            GlobalInfo.SysLanguage.LanguageName = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("System", "Language", "English");
            GlobalInfo.SysFontName = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("System", "FontName", "");

            //调试信息
            GlobalInfo.ShowDebug = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("System", "ShowDebug", false);
            RemontControl = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("System", "RemontControl", false);
            IsAutoPageAllVoted = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("System", "IsAutoPageAllVoted", false);
            IsAutoPageTimeOut = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("System", "IsAutoPageTimeOut", false);
            AutoPageWaitTime = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadInt("System", "AutoPageWaitTime", 0);
            BackgSoundEnabled = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("Sound", "BackgSoundEnabled", false);
            BackgSoundPath = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("Sound", "BackgSoundPath", "Back.wav");
            PressSoundEnabled = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("Sound", "PressSoundEnabled", false);
            PressSoundPath = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("Sound", "PressSoundPath", "Back.wav");
            DemoEnable = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("System", "DemoEnable", true);
            // The INI default here is true, although the field starts as false; a missing key
            // therefore turns the toolbar on.
            ShowToolBar = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("System", "ShowToolBar", true);
            ShowVoteStatus = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("System", "ShowVoteStatus", true);

            UseItemColorCW = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("System", "UseItemColorCorrectWrong", false);
            // Colours are stored as comma-separated text such as "0,255,0" and converted through
            // ConvertOper into a Color.
            ItemColorCW[0] = ConvertOper.Convert(INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("System", "ItemColorCorrect", "0,255,0")).ToColor;
            ItemColorCW[1] = ConvertOper.Convert(INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("System", "ItemColorWrong", "255,0,0")).ToColor;


            // NotVotedScore comes from the INI file only for the oemEasyTest logo, where it
            // defaults to false; every other logo forces it to true.
            if (GlobalInfo.OEMLogo == OEMLogos.oemEasyTest)
                GlobalInfo.sysConfig.NotVotedScore = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("System", "NotVotedScore", false);
            else
                GlobalInfo.sysConfig.NotVotedScore = true;
            // These assignments go through GlobalInfo.sysConfig rather than this, so they reach
            // this instance only when GlobalInfo.sysConfig refers to it.
            GlobalInfo.sysConfig.ChartAlwaysShowWindow = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("System", "ChartAlwaysShowWindow", false);
            GlobalInfo.sysConfig.InsertVoterCount = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("System", "InsertVoterCount", false);
            GlobalInfo.sysConfig.InsertVotedCount = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("System", "InsertVotedCount", false);
            GlobalInfo.sysConfig.InsertNoVoteCount = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadBool("System", "InsertNoVoteCount", false);

            GlobalInfo.sysConfig.FrmVoteBarSmall_X = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadInt("System", "FrmVoteBarSmall_X", 0);
            GlobalInfo.sysConfig.FrmVoteBarSmall_Y = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadInt("System", "FrmVoteBarSmall_Y", 0);
            GlobalInfo.sysConfig.FrmVoteBarSmall_PngStop = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("System", "FrmVoteBarSmall_PngStop", "");
            GlobalInfo.sysConfig.FrmVoteBarSmall_PngVoting = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("System", "FrmVoteBarSmall_PngVoting", "");


            EmailSet.MailFromAddress = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("ReportEmail", "MailFromAddress", "");
            EmailSet.MailFromPWD = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("ReportEmail", "MailFromPWD", "");
            EmailSet.MailServer = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("ReportEmail", "MailServer", "");

            // The port is kept as text and converted. When the result is 0, EmailSet keeps
            // whatever port it already had instead of taking 0.
            int MailPort = ConvertOper.Convert(INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("ReportEmail", "MailPort", "")).ToInt;
            if (MailPort != 0)
                EmailSet.MailPort = MailPort;

            // Both address lists are stored as one semicolon-separated string and split with ";"
            // by MyEmail.GetListStr.
            EmailSet.MailToAddressList = MyEmail.GetListStr(INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("ReportEmail", "MailToAddressList", ""), ";");
            ReportEmailList = MyEmail.GetListStr(INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("ReportEmail", "ReportEmailList", ""), ";");

            CorrectShape = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadString("System", "CorrectShape", "check.png");

            //添加方式
            AddType = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadInt("System", "AddType", 0);

            // Single-base mode (MultiBase 0) reads one base from the [Base] section of the
            // base-list file. Any other value creates one entry per possible base.
            if (GeneralLib.SystemConfig.MultiBase == 0)
            {
                //根据多接收机选项，iniSystemInfo
                int BaseID = INIControl.GetInstances(GlobalInfo.BASELIST_PATH).ReadInt("Base", "ID", 1);
                string BaseIP = INIControl.GetInstances(GlobalInfo.BASELIST_PATH).ReadString("Base", "IP", "200.200.100.100");
                // The entry is added under the integer ID and then configured through index 0. The
                // same ID and IP keys are read again rather than reusing BaseID and BaseIP.
                GlobalInfo.baseConnect.BaseList.Add(BaseID, new BasePara());
                GlobalInfo.baseConnect[0].BaseID = INIControl.GetInstances(GlobalInfo.BASELIST_PATH).ReadInt("Base", "ID", 1);
                GlobalInfo.baseConnect[0].BaseIPAddress = INIControl.GetInstances(GlobalInfo.BASELIST_PATH).ReadString("Base", "IP", "200.200.100.100");
                GlobalInfo.baseConnect.SingleBaseID = BaseID;
                GlobalInfo.baseConnect.SingleBaseIP = BaseIP;
            }
            else
            {
                // Entries are keyed by the base number as text, and IPs come from numbered
                // sections. For example, i = 0 gives the key "1", BaseID 1 and the section
                // "Base1". Every base starts disabled.
                for (int i = 0; i < BaseConnect.cMaxBaseCount; i++)
                {
                    int BaseID = i + 1;
                    GlobalInfo.baseConnect.BaseList.Add(BaseID.ToString(), new BasePara());
                    GlobalInfo.baseConnect[BaseID.ToString()].BaseID = (i + 1);
                    GlobalInfo.baseConnect[BaseID.ToString()].BaseIPAddress = INIControl.GetInstances(GlobalInfo.BASELIST_PATH).ReadString("Base" + (i + 1).ToString(), "IP", "200.200.100.100");
                    GlobalInfo.baseConnect[BaseID.ToString()].EnableStatus = false;
                }
                GlobalInfo.baseConnect.ConnectType = GeneralLib.SystemConfig.PortType;
            }


            //键盘定义初使
            GlobalInfo.hardwareManage.KeyModel = GeneralLib.SystemConfig.KeypadType;
            // Runs last so it uses the keypad type after the 64-bit substitution above. It also
            // pushes the configured voltage into the hardware manager.
            iniKeyConfigInfo(GeneralLib.SystemConfig.KeypadType);

            int CheckUID = INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).ReadInt("KeypadSet", "CheckUID", 0);
            // Only the value 1 enables UID checking; 0, a missing key or any other number leaves
            // it off.
            ResponseCheckUID = (CheckUID == 1);
            
        }

        /// <summary>
        /// Loads the settings for one keypad model from the section named after that model in the
        /// keypad config file into the static KeyConfigInfo. For example, "M52Plus" reads
        /// [M52Plus]. Missing keys fall back to the defaults shown, such as 2.1 V and 10 options.
        /// </summary>
        public void iniKeyConfigInfo(string keypadType)
        {
            KeyConfigInfo.Voltage = INIControl.GetInstances(GlobalInfo.KEYPAD_CONFIG_PATH).ReadDouble(keypadType, "Voltage", 2.1);
            KeyConfigInfo.Options = INIControl.GetInstances(GlobalInfo.KEYPAD_CONFIG_PATH).ReadInt(keypadType, "Options", 10);
            KeyConfigInfo.IsKeepOrder = INIControl.GetInstances(GlobalInfo.KEYPAD_CONFIG_PATH).ReadBool(keypadType, "IsKeepOrder", true);
            KeyConfigInfo.IsNumberRepeat = INIControl.GetInstances(GlobalInfo.KEYPAD_CONFIG_PATH).ReadBool(keypadType, "IsNumberRepeat", true);
            KeyConfigInfo.IsDecimal = INIControl.GetInstances(GlobalInfo.KEYPAD_CONFIG_PATH).ReadBool(keypadType, "IsDecimal", true);
            KeyConfigInfo.IsSignInKey = INIControl.GetInstances(GlobalInfo.KEYPAD_CONFIG_PATH).ReadBool(keypadType, "IsSignInKey", false);
            KeyConfigInfo.IsVoteKey = INIControl.GetInstances(GlobalInfo.KEYPAD_CONFIG_PATH).ReadBool(keypadType, "IsVoteKey", false);
            GlobalInfo.hardwareManage.Voltage = KeyConfigInfo.Voltage;
        }

        /// <summary>
        /// Writes one value to the system INI file. When the key is KeypadType, it also reloads the
        /// keypad settings for the new type through val.ToString(). It does not change
        /// GeneralLib.SystemConfig.KeypadType or apply the 64-bit substitution.
        /// </summary>
        public void WriteSysConfig(string Section, string key, object val)
        {
            INIControl.GetInstances(GlobalInfo.SYSTEM_CONFIG_PATH).WriteValue(Section, key, val);
            if (key == "KeypadType")
            {
                iniKeyConfigInfo(val.ToString());
            }
        }

        /// <summary>
        /// The target section follows the current MultiBase mode. In single-base mode the value
        /// always goes to [Base] and BaseID is not used; otherwise it goes to the numbered section,
        /// for example BaseID 3 writes to [Base3].
        /// </summary>
        public void WriteBaseList(int BaseID, string key, object val)
        {
            if (GeneralLib.SystemConfig.MultiBase == 0)
            {
                INIControl.GetInstances(GlobalInfo.BASELIST_PATH).WriteValue("Base", key, val);
            }
            else
            {
                INIControl.GetInstances(GlobalInfo.BASELIST_PATH).WriteValue("Base" + BaseID.ToString(), key, val);
            }
        }
        /// <summary>
        /// Handler for the base connection's list event. It saves the value to [Base] only in
        /// single-base mode, so in multi-base mode values raised by this event are not written
        /// here.
        /// </summary>
        void baseConnect_SysConfigBaseListEvent(int BaseID, string key, object val)
        {
            if (GeneralLib.SystemConfig.MultiBase == 0)
            {
                INIControl.GetInstances(GlobalInfo.BASELIST_PATH).WriteValue("Base", key, val);
            }
        }

    }
}
