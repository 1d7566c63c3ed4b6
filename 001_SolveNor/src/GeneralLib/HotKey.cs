/*
 * Registers itself with Application as a message filter, so keyboard messages are seen before any
 * window of this process gets them. For each WM_KEYDOWN or WM_SYSKEYDOWN, it builds a key code, a
 * key name and a modifier mask and passes them to KeyDownEvent, and the handler's out flag decides
 * whether the message goes on. While the key was sent to a modal form, a disabled owner form is
 * enabled for the duration of the handler call.
 */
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
                // Returning on an unchanged value keeps the filter from being added twice, or
                // removed when it was never added.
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
            // 系统级钩子在模态窗口（抢答、抽奖、分析等）打开时也收到按键（投票条用 Esc 关闭它们）。Mono 与 Windows 不同，
            // 模态期间把其它窗体的 Enabled 也报为 false，处理者会当作自己被禁用而吞掉按键：处理期间其窗体报为可用。
            Control target = Control.FromChildHandle(m.HWnd);
            Form form = target == null ? null : target.FindForm();
            // The owner is the handler delegate's Target cast to Form, so it stays null when the
            // handler is not a method of a Form.
            Form owner = form != null && form.Modal ? KeyDownEvent.Target as Form : null;
            if (owner != null && owner.Enabled) owner = null;
            // The low 16 bits of WParam hold the virtual-key code.
            Keys key = (Keys)(m.WParam.ToInt64() & 0xFFFF);
            Keys mod = Control.ModifierKeys;
            // Example: Ctrl and Alt held together give 2 + 4 = 6.
            int shift = ((mod & Keys.Shift) != 0 ? 1 : 0) + ((mod & Keys.Control) != 0 ? 2 : 0) + ((mod & Keys.Alt) != 0 ? 4 : 0);
            bool catched = false;
            try
            {
                if (owner != null) owner.Enabled = true;
                KeyDownEvent((int)key, key.ToString(), shift, out catched);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
            finally
            {
                // 处理者关掉模态窗口时，Mono 已把其它窗体恢复为可用。
                if (owner != null && !owner.IsDisposed && form.Visible) owner.Enabled = false;
            }
            // Returning true stops the message, so the focused window never receives the key.
            return catched;
        }
    }
}
