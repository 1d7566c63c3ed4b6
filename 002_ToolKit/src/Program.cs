/*
 * Entry point. It holds one MySDK for the whole process, runs FrmMain, and disconnects the base
 * after that form closes. Delay waits a given number of milliseconds while still pumping window
 * messages.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace ToolKit
{
    static class Program
    {
        /// <summary>
        /// 设备接口（基站、键盘）
        /// </summary>
        public static MySDK SDK = new MySDK();

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FrmMain frm = new FrmMain();
            frm.FormClosed += FrmMain_FormClosed;
            Application.Run(frm);
        }

        //窗口关闭后断开基站
        private static void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            SDK.BaseDisConnect();
        }

        /// <summary>
        /// 延时（期间处理窗口消息）
        /// </summary>
        public static void Delay(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                // DoEvents lets events, timers and even repeated clicks run inside the wait;
                // Sleep(1) keeps the loop from spinning a CPU core.
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }
    }
}
