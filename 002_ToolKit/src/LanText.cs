/*
 * Default Chinese UI strings held in public static fields. MyLanguage.InitLan overwrites each
 * field whose name matches a node under the LanText section of the chosen language file, so the
 * field name is the key. A missing node keeps the default shown here.
 */
using System;

namespace ToolKit
{
    /// <summary>
    /// 程序中用到的文字（由语言文件的LanText段填充）
    /// </summary>
    public class LanText
    {
        /// <summary>
        /// Fields must stay public and static, because InitLan only looks at public static fields;
        /// renaming one makes it keep its default text in every language.
        /// </summary>
        public static string BaseIsConnecting = "正在连接基站...";
        public static string ConnectIsColse = "基站连接已断开";
        public static string ConnectIsLost = "基站连接已失效";
        public static string MsgBaseNotConnect = "基站未连接！";
        /// <summary>
        /// MySDK shows this followed by the name of the conflicting program, in a Retry/Cancel box.
        /// </summary>
        public static string BaseUsedByApp = "检测到与以下软件使用的基站冲突，请先关闭其他软件！";
        public static string FunctionNotSupport = "(不支持)";
        public static string TxtHeadBase = "基站 ";
        public static string TxtFootIsConnect = " 已连接";
        public static string tssBaseChannel = "频点：";
        public static string tssBaseMatchCode = "配对码：";
        public static string tssBaseSN = "序列号：";
        public static string tssBaseIP = "IP地址：";
        public static string tssBaseMAC = "MAC地址：";
        /// <summary>
        /// These six are the captions FrmMain passes to AddKeyParRow for the keypad-info rows.
        /// </summary>
        public static string KeyInfoKeyID = "键盘编号";
        public static string KeyInfoHSerial = "键盘序列号";
        public static string KeyInfoOffTime = "关机时间";
        public static string KeyInfoHModel = "键盘型号";
        public static string KeyInfoHVer = "硬件版本";
        public static string KeyInfoSVer = "软件版本";
        /// <summary>
        /// Help texts containing a line break can be written as a literal \r\n in the language
        /// file, which FindString turns into a real break.
        /// </summary>
        public static string HelpMouseMove = "【帮助】将鼠标移至不同的设置框内可显示对应功能的帮助。";
        public static string HelpBaseConnect = "【基站连接】选择USB或TCP/IP方式连接基站；“重新连接”再次查找基站，“断开”关闭连接。";
        public static string HelpBaseID = "【基站编号】双击编号可修改（1-32），修改后自动重新连接。";
        public static string HelpBaseChannel = "【频点】双击频点可修改（1-80）。";
        public static string HelpBaseSN = "【序列号】基站的出厂序列号。";
        public static string HelpMatchMode = "【配对模式】固定配对、自由配对或免配对。";
        public static string HelpIDMode = "【键盘识别模式】按键盘编号或键盘SN识别键盘（键盘SN仅EA1000支持）。";
        public static string HelpTCPSet = "【TCP/IP设置】双击IP地址、子网掩码或网关地址可修改。";
        public static string HelpMatch = "【键盘配对】点击“开始配对”后按键盘的配对键，配对成功的键盘显示在列表中。";
        public static string HelpBaseBackup = "【基站备份】把基站设置保存到文件；基站还原把文件中的设置写入基站（仅USB连接）。";
        public static string HelpKeypadIDWrite = "【写键盘编号】键盘进入设置状态后点击“开始写编号”，每写一个键盘编号自动加1。";
        public static string HelpKeypadInfo = "【键盘信息】键盘进入设置状态后点击“开始读键盘信息”。";
        public static string HelpKeypadPowerOff = "【键盘关机】遥控关闭所有键盘。";
        public static string HelpWiFiSet = "【WiFi基站设置】双击基站名称或密码可修改，修改后建议重启基站。";
        public static string BaseBackupSuccess = "备份成功！现在可以更换基站，以便使用基站还原功能导入相同的配置。";
        public static string BaseRestoeSuccess = "还原成功！";
        public static string BaseBackupNeedUSBConnect = "基站还原需要使用USB连接基站！";
    }
}
