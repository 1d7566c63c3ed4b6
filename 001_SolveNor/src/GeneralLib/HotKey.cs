using System;
using System.Windows.Forms;

namespace GeneralLib
{
    /// <summary>
    /// 进程内按键监控：EnabledKeyHook 为 true 时，本进程窗口收到的按键先交给 KeyDownEvent，
    /// 处理者把 Catch 置 true 则该按键不再传给窗口。Shift：1 = Shift，2 = Ctrl，4 = Alt（可相加）。
    /// </summary>
    public class HotKey : IMessageFilter
    {
        public delegate void KeyDown(int KeyCode, string KeyChr, int Shift, out bool Catch);

        public event KeyDown KeyDownEvent;

        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        private bool enabledKeyHook = false;

        /// <summary>
        /// 启动/停止按键监控
        /// </summary>
        public bool EnabledKeyHook
        {
            get { return enabledKeyHook; }
            set
            {
                if (value == enabledKeyHook) return;
                enabledKeyHook = value;
                if (value)
                    Application.AddMessageFilter(this);
                else
                    Application.RemoveMessageFilter(this);
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if ((m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) || KeyDownEvent == null) return false;
            // 模态窗口（抢答、抽奖、分析等）自己处理按键：Mono 在模态期间把其它窗体的 Enabled 报为 false，
            // 处理者会因此吞掉按键，窗口就收不到 Space/Esc。
            Control target = Control.FromChildHandle(m.HWnd);
            Form form = target == null ? null : target.FindForm();
            if (form != null && form.Modal) return false;
            Keys key = (Keys)(m.WParam.ToInt64() & 0xFFFF);
            Keys mod = Control.ModifierKeys;
            int shift = ((mod & Keys.Shift) != 0 ? 1 : 0) + ((mod & Keys.Control) != 0 ? 2 : 0) + ((mod & Keys.Alt) != 0 ? 4 : 0);
            bool catched = false;
            try
            {
                KeyDownEvent((int)key, key.ToString(), shift, out catched);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
            return catched;
        }
    }
}
