/*
 * Sends a text command to another process. It finds that process's top-level window by title and
 * delivers a WM_COPYDATA message carrying the string as ANSI bytes. Lookup or send exceptions are
 * logged rather than thrown.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace GeneralLib
{
    /// <summary>
    /// WM_COPYDATA 消息数据
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }

    /// <summary>
    /// 向按键服务程序(HotKeyServer.exe)的窗口发送命令：StartHotKey、CheckPPT、StopHotKey、ExitHotKey。
    /// 找不到服务窗口时不发送。
    /// </summary>
    public static class SendMsg
    {
        /// <summary>
        /// 服务程序窗口标题（接收端窗口为 GetMsgWindowClient）
        /// </summary>
        public const string ServerWindowName = "GetMsgWindowServer";

        private const int WM_COPYDATA = 0x004A;

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        public static void SendMsgKey(string cmd)
        {
            try
            {
                IntPtr hwnd = FindWindow(null, ServerWindowName);
                if (hwnd == IntPtr.Zero) return;
                COPYDATASTRUCT cds = new COPYDATASTRUCT();
                cds.dwData = IntPtr.Zero;
                // The byte count is taken in the system ANSI code page, plus one for the
                // terminating null that LPStr marshaling appends.
                cds.cbData = Encoding.Default.GetByteCount(cmd) + 1;
                cds.lpData = cmd;
                // SendMessage returns only after the receiving window has processed the message.
                SendMessage(hwnd, WM_COPYDATA, IntPtr.Zero, ref cds);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, cmd);
            }
        }
    }
}
