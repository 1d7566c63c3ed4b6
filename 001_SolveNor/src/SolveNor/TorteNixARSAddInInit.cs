/*
 * Creates and holds the add-in's objects for slide editing, slideshows, hotkeys and HotKeyServer
 * messages. AddinStartupInit builds them, attaches the chair remote-control handlers and then
 * connects to the base station. It reads GlobalInfo.response, sysConfig and baseConnect, so
 * GlobalInfo.InitMain must run first. The Win32 imports below cover foreground-window lookup,
 * window enumeration, visibility, class names and reparenting.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using GeneralLib;

namespace SolveNor
{
    //插件对象成员与启动初始化
    public sealed partial class TorteNixARSAddIn
    {
        /// <summary>
        /// 编辑状态下的PPT操作
        /// </summary>
        public PPTEdit PPTEdit;

        /// <summary>
        /// 放映状态下的PPT操作
        /// </summary>
        public PPTShow PPTShow;

        /// <summary>
        /// 当前放映投票条（FrmVoteBar构造时赋值）
        /// </summary>
        public FrmVoteBar frmVoteBar;

        /// <summary>
        /// 插件是否正在退出
        /// </summary>
        public bool IsExitApp = false;

        /// <summary>
        /// 键盘钩子（PPT2013以下版本使用）
        /// </summary>
        public HotKey HotKey;

        /// <summary>
        /// 接收HotKeyServer消息的窗口（PPT2013及以上版本使用）
        /// </summary>
        public FrmReceive FrmGetMsg;

        private System.Windows.Forms.Timer tmrRunRemote;

        /// <summary>
        /// 插件启动初始化，由功能区加载时在GlobalInfo.InitMain之后调用
        /// </summary>
        public void AddinStartupInit()
        {
            SystemLog.WriteDebug("AddinStartupInit");
            // Both wrappers are given the same Application object, so editing and slideshow
            // operations act on one PowerPoint instance.
            PPTEdit = new PPTEdit(Application);
            PPTShow = new PPTShow(Application);
            HotKey = new HotKey();
            FrmGetMsg = new FrmReceive();

            //主席机遥控
            GlobalInfo.response.ARSRequest.ChairControl += ARSRequest_ChairControl;
            GlobalInfo.response.ARSRequest.ChairControlSN += ARSRequest_ChairControlSN;
            // The handlers are attached first, and then the config flag RemontControl sets whether
            // the chair requests are enabled.
            GlobalInfo.response.ARSRequest.Enabled = GlobalInfo.sysConfig.RemontControl;

            //连接基站
            GlobalInfo.baseConnect.Connect();
            SystemLog.WriteDebug("AddinStartupInit End");
        }

        #region Win32

        /// <summary>
        /// This is the callback type for EnumWindows. The ArrayList given as lParam is marshalled
        /// as IUnknown and handed back on each call, so the callback can collect handles into it.
        /// </summary>
        public delegate bool EnumedWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.IUnknown)] ArrayList handles);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool EnumWindows(EnumedWindow lpEnumFunc, [MarshalAs(UnmanagedType.IUnknown)] ArrayList lParam);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        /// <summary>
        /// GetClassName writes the class name into the StringBuilder, up to nMaxCount characters
        /// including the terminator.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        #endregion
    }
}
