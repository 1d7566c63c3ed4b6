/*
 * Holds the add-in's shared paths, settings and global objects as static members. Bundled
 * read-only files are found under APP_DIR and writable ones under USER_DIR. InitFiles creates the
 * user folders and copies in any missing config files from the bundle. InitMain then reads the
 * system INI, builds the language, database, hardware, configuration, response and sound objects
 * in dependency order, and sets the screen and chart values that forms read later. Each
 * presentation gets its own Access database copied from a template, and its name is kept both in
 * DBName and in the presentation's tags.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace SolveNor
{
    /// <summary>
    /// 全局信息：路径、设置、各全局对象；InitMain 在功能区加载时创建全部对象。
    /// 只读的随附文件（语言、默认设置）在插件目录(SolveNor.dll 所在目录)，可写的文件在用户的应用数据目录。
    /// </summary>
    public static class GlobalInfo
    {
        /// <summary>
        /// SDK 类型：0 硬件SDK，1 PVS服务
        /// </summary>
        public enum ESdkType { eSdkClassIC = 0, eSignHand = 1 }

        public const string crParticipant = "crParticipant";
        public const string crResponse = "crResponse";

        #region 路径
        /// <summary>
        /// 插件目录（不带末尾分隔符），在 InitMain 之前即可用（日志最先用到）
        /// </summary>
        public static string APP_DIR = Path.GetDirectoryName(new Uri(typeof(GlobalInfo).Assembly.CodeBase).LocalPath);

        /// <summary>
        /// 用户数据目录：设置、数据库、临时图片、备份、声音
        /// </summary>
        public static string USER_DIR = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TorteNix ARS");

        private static readonly string Sep = Path.DirectorySeparatorChar.ToString();

        /// <summary>
        /// 插件目录（带末尾分隔符）
        /// </summary>
        public static string GetAppWorkDir() { return APP_DIR + Sep; }

        /// <summary>
        /// These paths are recomputed from USER_DIR on every read, so they follow any change to it.
        /// The directory paths below end with a separator so callers can append file names
        /// directly, as in DB_PATH + DBName.
        /// </summary>
        public static string SYSTEM_CONFIG_PATH { get { return Path.Combine(USER_DIR, "Config", "System.ini"); } }
        public static string BASELIST_PATH { get { return Path.Combine(USER_DIR, "Config", "BaseList.ini"); } }
        public static string KEYPAD_CONFIG_PATH { get { return Path.Combine(USER_DIR, "Config", "KeypadConfig.ini"); } }
        private static string FORM_STATE_PATH { get { return Path.Combine(USER_DIR, "Config", "FormState.ini"); } }
        public static string DB_PATH { get { return Path.Combine(USER_DIR, "DB") + Sep; } }
        /// <summary>
        /// 模板数据库：新演示文稿的数据库从它复制（名单也保存在其中）
        /// </summary>
        public static string ACCESS_DATASOUREMODE { get { return Path.Combine(USER_DIR, "Template", "ARS.mdb"); } }
        public static string SOUND_DIR { get { return Path.Combine(USER_DIR, "Sound") + Sep; } }
        public static string PICTURETEMP_PATH { get { return Path.Combine(USER_DIR, "PictureTemp") + Sep; } }
        public static string SYSTEM_BACKUP { get { return Path.Combine(USER_DIR, "Backup") + Sep; } }
        #endregion

        #region 全局对象
        public static SystemLanguage SysLanguage;
        public static GeneralLib.INIControl IniCtlSystem;
        public static GeneralLib.DBOper DBOperation;
        public static BaseConnect baseConnect;
        public static HardwareManageARS hardwareManage;
        public static SysConfig sysConfig;
        public static Response response;
        public static GeneralLib.PLSound DXSoundPlay;
        /// <summary>
        /// Both properties read Globals on every access instead of caching the add-in.
        /// </summary>
        public static TorteNixARSAddIn TorteNixARSAddIn { get { return Globals.TorteNixARSAddIn; } }
        public static PPTShow PPTControl { get { return Globals.TorteNixARSAddIn.PPTShow; } }
        #endregion

        #region 设置与状态
        public static OEMLogos OEMLogo = OEMLogos.TorteNix;
        public static OEMLogos2 OEMLogo2 = OEMLogos2.TorteNix;
        /// <summary>
        /// Only InitMain assigns this, from [System] SdkType; until then it holds the hardware SDK
        /// value 0.
        /// </summary>
        private static int sdkType = (int)ESdkType.eSdkClassIC;
        public static int GetSdkType() { return sdkType; }

        public static string DBName = "";
        public static string SysFontName = "";
        public static bool ShowDebug = false;
        public static bool DebugMode = false;
        public static string VerInfo = "";
        public static int[] MyCustomColors;
        public static Color[] ChartColors;
        public static int screenWidth;
        public static int maxNumberPollSelect = 10;
        public static int minChannel = 1;
        public static int maxChannel = 80;
        public static int minBaseID = 1;
        public static int maxBaseID = BaseConnect.cMaxBaseCount;
        /// <summary>
        /// 每题保存的键盘数上限，0 不限
        /// </summary>
        public static int LIMITED_EDITION = 0;

        /// <summary>
        /// 按序列号识别键盘（配对方式 4-6）
        /// </summary>
        public static bool EnabledSN
        {
            // Only the first base's match mode is checked. With no bases, or before baseConnect
            // exists, the result is false.
            get { return baseConnect != null && baseConnect.BaseList.Count > 0 && baseConnect[0].BaseMatchMode >= 4; }
        }

        //加密狗（oemJalbeVia）
        public static bool SoftDogOK = false;
        public static object JalbeViaSoftDog = null;
        public static string DogFailedMsg = "";
        /// <summary>
        /// 需要加密狗的品牌在加密狗未通过时返回 true（禁止开始反馈）
        /// </summary>
        public static bool JudgeDogFailed()
        {
            // Only one brand requires the dongle; every other brand passes whatever SoftDogOK
            // holds.
            return OEMLogo == OEMLogos.oemJalbeVia && !SoftDogOK;
        }

        public static string GetAppName()
        {
            return typeof(GlobalInfo).Assembly.GetName().Name;
        }

        public static string GetAppTitle()
        {
            string name = OEMLogo.ToString();
            // Strips a leading "oem" from the enum name, so a value named oemAbc gives the title
            // Abc, while names without that prefix are returned whole.
            return name.StartsWith("oem") ? name.Substring(3) : name;
        }
        #endregion

        /// <summary>
        /// 启动初始化（功能区加载时调用一次），顺序不可改变
        /// </summary>
        public static void InitMain()
        {
            // Runs first so that the folders and the copied System.ini exist before the log path
            // and the INI settings below are used.
            InitFiles();
            GeneralLib.SystemLog.LogFile = Path.Combine(USER_DIR, "Log") + Sep;

            IniCtlSystem = GeneralLib.INIControl.GetInstances(FORM_STATE_PATH);
            GeneralLib.INIControl ini = GeneralLib.INIControl.GetInstances(SYSTEM_CONFIG_PATH);
            OEMLogo = EnumName<OEMLogos>.GetEnum(ini.ReadString("System", "OEMLogo", "TorteNix"));
            OEMLogo2 = EnumName<OEMLogos2>.GetEnum(ini.ReadString("System", "OEMLogo2", "TorteNix"));
            sdkType = ini.ReadInt("System", "SdkType", (int)ESdkType.eSdkClassIC);

            SysLanguage = new SystemLanguage(Path.Combine(APP_DIR, "Language") + Sep);
            DBOperation = new GeneralLib.DBOper();

            baseConnect = new BaseConnect();
            hardwareManage = new HardwareManageARS();
            // The hardware manager shares the same BaseConnect instance that EnabledSN reads
            // through baseConnect.
            hardwareManage.BaseConnect = baseConnect;

            sysConfig = new SysConfig();
            // Settings must be loaded before the sounds below, because their file names come from
            // sysConfig.
            sysConfig.iniSystemInfo();

            response = new Response();

            DXSoundPlay = new GeneralLib.PLSound();
            DXSoundPlay.InitSound(new Control());
            DXSoundPlay.LoadSound("Back", SOUND_DIR + sysConfig.BackgSoundPath);
            DXSoundPlay.LoadSound("Vote", SOUND_DIR + sysConfig.PressSoundPath, 10);

            ChartColors = LoadChartColors(ini);
            // Primary screen width, which FrmVoteDemoInfo uses to right-align itself.
            screenWidth = Screen.PrimaryScreen.Bounds.Width;
            // Needs SysLanguage, so this line must stay after the language object is created.
            DogFailedMsg = SysLanguage.LPT.ReadString("Other", "DogFailedMsg", "加密狗验证失败，不能开始反馈！");
        }

        /// <summary>
        /// 建立用户数据目录，首次运行时复制随附的默认设置
        /// </summary>
        public static void InitFiles()
        {
            foreach (string dir in new string[] { Path.Combine(USER_DIR, "Config"), Path.Combine(USER_DIR, "Log"), Path.GetDirectoryName(ACCESS_DATASOUREMODE), DB_PATH, SOUND_DIR, PICTURETEMP_PATH, SYSTEM_BACKUP })
                Directory.CreateDirectory(dir);
            CopyIfMissing(Path.Combine(APP_DIR, "Config", "System.ini"), SYSTEM_CONFIG_PATH);
            CopyIfMissing(Path.Combine(APP_DIR, "Config", "BaseList.ini"), BASELIST_PATH);
            CopyIfMissing(Path.Combine(APP_DIR, "Config", "KeypadConfig.ini"), KEYPAD_CONFIG_PATH);
            CopyIfMissing(Path.Combine(APP_DIR, "Config", "Backup.ini"), SYSTEM_BACKUP + "Backup.ini");
            CopyIfMissing(Path.Combine(APP_DIR, "Sound", "Back.wav"), SOUND_DIR + "Back.wav");
        }

        private static void CopyIfMissing(string source, string target)
        {
            // An existing user file is never overwritten, and a missing bundled source is skipped
            // without error.
            if (!File.Exists(target) && File.Exists(source)) File.Copy(source, target);
        }

        /// <summary>
        /// 图表系列颜色：[ChartSet] ChartColor1..10 = "R,G,B"
        /// </summary>
        private static Color[] LoadChartColors(GeneralLib.INIControl ini)
        {
            string[] def = { "65,140,240", "224,64,10", "252,180,65", "5,100,146", "191,191,191", "26,59,105", "255,227,130", "18,156,221", "202,107,75", "0,92,219" };
            Color[] colors = new Color[def.Length];
            for (int i = 0; i < def.Length; i++)
                colors[i] = ConvertOper.Convert(ini.ReadString("ChartSet", "ChartColor" + (i + 1), def[i])).ToColor;
            return colors;
        }

        #region 数据库
        /// <summary>
        /// 新数据库文件名（在 DB_PATH 中唯一）
        /// </summary>
        public static string GetNewDBName(PowerPoint.Presentation pres, string suffix)
        {
            string name;
            int n = 0;
            do
            {
                // The stamp has millisecond precision. If that file already exists, the loop
                // retries with a suffix of _1, _2 and so on, taking a fresh time on each pass,
                // until the name is free in DB_PATH.
                name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + (n > 0 ? "_" + n : "") + suffix + ".mdb";
                n++;
            } while (File.Exists(DB_PATH + name));
            return name;
        }

        /// <summary>
        /// 为演示文稿建立数据库：从模板复制（模板不存在时按模板结构新建），
        /// 名称记入 DBName 和演示文稿标记，并打开、升级
        /// </summary>
        public static void CopySystemDB(PowerPoint.Presentation pres)
        {
            if (!File.Exists(ACCESS_DATASOUREMODE))
                GeneralLib.DBTemplate.CreateDatabase(ACCESS_DATASOUREMODE);
            DBName = GetNewDBName(pres, "");
            // Overwrite is allowed here, although GetNewDBName has just chosen a name not present
            // in DB_PATH.
            File.Copy(ACCESS_DATASOUREMODE, DB_PATH + DBName, true);
            TagSet tagPPT = new TagSet();
            tagPPT.Tags = pres.Tags;
            // Storing the name in the presentation's tags links this database file to the
            // presentation.
            tagPPT.SetValue(TagKey.PPT_DBName, DBName);
            DBOperation.OpenConn(DB_PATH + DBName, "");
            // UpdateDB has to come after OpenConn, because it returns early when DBOperation has
            // no connection.
            UpdateDB();
        }

        /// <summary>
        /// 升级当前演示文稿的数据库
        /// </summary>
        public static void UpdateDB()
        {
            UpdateDB(DBOperation);
        }

        /// <summary>
        /// 升级已打开的数据库：补齐后来增加的字段
        /// </summary>
        public static void UpdateDB(GeneralLib.DBOper db)
        {
            if (db == null || db.DBConnection == null) return;
            db.AddTableColumnInt("ST_Meet", "M_SignInCodeColumn", 0);
            db.AddTableColumnInt("ST_Meet", "M_VoteRateColumn", 0);
        }
        #endregion
    }
}
