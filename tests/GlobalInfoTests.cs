/*
 * Checks GlobalInfo's startup pieces against real files: SystemLanguage's three-step text lookup,
 * the shipped language files, SysConfig's writing and rereading of settings, and CopySystemDB's
 * per-presentation database. The configuration tests set GlobalInfo's shared statics themselves,
 * starting from a fresh temp user directory that InitFiles prepares.
 */
using System;
using System.IO;
using SolveNor;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace Tests
{
    public class GlobalInfoTests
    {
        /// <summary>
        /// A unique directory per call keeps the language files and settings of one test apart from
        /// those of another.
        /// </summary>
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "gi_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void LanguageFallsBackFromSelectedFileToDefaultFileToCodeText()
        {
            string dir = TempDir() + Path.DirectorySeparatorChar;
            // Chinese.xml acts as the default file and answers keys that the selected file lacks.
            File.WriteAllText(dir + "Chinese.xml", "<Language><S><A>默认A</A><B>默认B</B></S></Language>");
            File.WriteAllText(dir + "English.xml", "<Language><S><A>selected</A></S></Language>");
            SystemLanguage lang = new SystemLanguage(dir);
            lang.LanguageName = "English";
            // A comes from English.xml, B exists only in Chinese.xml, and C is in neither, so the
            // code's text is returned.
            Assert.Equal("selected", lang.LPT.ReadString("S", "A", "code"));
            Assert.Equal("默认B", lang.LPT.ReadString("S", "B", "code"));
            Assert.Equal("code", lang.LPT.ReadString("S", "C", "code"));
            lang.LanguageName = "Chinese";
            Assert.Equal("默认A", lang.LPT.ReadString("S", "A", "code"));
        }

        [Fact]
        public void ShippedEnglishTranslatesTheRibbon()
        {
            SystemLanguage lang = new SystemLanguage(Path.Combine(GlobalInfo.APP_DIR, "Language") + Path.DirectorySeparatorChar);
            lang.LanguageName = "English";
            // The shipped English.xml has btnVote in section rbTorteNixARS; with Chinese chosen,
            // the code text itself comes back.
            Assert.Equal("Vote", lang.LPT.ReadString("rbTorteNixARS", "btnVote", "表决"));
            lang.LanguageName = "Chinese";
            Assert.Equal("表决", lang.LPT.ReadString("rbTorteNixARS", "btnVote", "表决"));
        }

        [Fact]
        public void SettingsRoundTripThroughSysConfig()
        {
            GlobalInfo.USER_DIR = TempDir();
            GlobalInfo.InitFiles();
            GlobalInfo.SysLanguage = new SystemLanguage(Path.Combine(GlobalInfo.APP_DIR, "Language") + Path.DirectorySeparatorChar);
            GlobalInfo.baseConnect = new BaseConnect();
            GlobalInfo.hardwareManage = new HardwareManageARS();
            GlobalInfo.sysConfig = new SysConfig();
            // On a new user directory the defaults are demo on and the first base at 127.0.0.1.
            GlobalInfo.sysConfig.iniSystemInfo();
            Assert.True(GlobalInfo.sysConfig.DemoEnable);
            Assert.Equal("127.0.0.1", GlobalInfo.baseConnect[0].BaseIPAddress);

            GlobalInfo.sysConfig.WriteSysConfig("System", "DemoEnable", false);
            GlobalInfo.sysConfig.WriteSysConfig("Sound", "PressSoundPath", "Key.wav");
            GlobalInfo.sysConfig.WriteSysConfig("System", "Language", "Chinese");
            // iniSystemInfo rereads the written values, and the language value also switches
            // GlobalInfo.SysLanguage.
            GlobalInfo.sysConfig.iniSystemInfo();
            Assert.False(GlobalInfo.sysConfig.DemoEnable);
            Assert.Equal("Key.wav", GlobalInfo.sysConfig.PressSoundPath);
            Assert.Equal("Chinese", GlobalInfo.SysLanguage.LanguageName);
        }

        [Fact]
        public void PresentationDatabaseIsCreatedRecordedAndOpened()
        {
            GlobalInfo.USER_DIR = TempDir();
            GlobalInfo.InitFiles();
            GlobalInfo.DBOperation = new GeneralLib.DBOper();
            // msoFalse adds the presentation without a window.
            PowerPoint.Presentation pres = new PowerPoint.Application().Presentations.Add(Microsoft.Office.Core.MsoTriState.msoFalse);

            // CopySystemDB creates the file named by DBName under DB_PATH, records that name in
            // the presentation's PPT_DBName tag and leaves the connection open, as the next three
            // asserts check.
            GlobalInfo.CopySystemDB(pres);

            Assert.True(File.Exists(GlobalInfo.DB_PATH + GlobalInfo.DBName));
            Assert.Equal(GlobalInfo.DBName, new TagSet(pres.Tags).GetValue(TagKey.PPT_DBName).Value);
            Assert.Equal(System.Data.ConnectionState.Open, GlobalInfo.DBOperation.DBConnection.State);
            GlobalInfo.DBOperation.OpenDataSet("Select * From ST_Meet");
            Assert.True(GlobalInfo.DBOperation.DataSet.Tables[0].Columns.Contains("M_VoteRateColumn"));
            GlobalInfo.DBOperation.CloseDataSet();
            GlobalInfo.DBOperation.CloseConn();
        }
    }
}
