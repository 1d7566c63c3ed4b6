// Stand-in for System.Windows.Forms.SendKeys as it works on Windows: the keys go to the window that has the keyboard.
// Mono's sends them to the X server's active window, which is none without a window manager, and turns keys that it
// has no X name for (F5 among them) into letters. Compiled into SolveNor.dll, this type takes precedence over Mono's
// (CS0436): the keys are posted to the window of this process that has the keyboard and pass its message loop
// (message filters, key preview) as typed keys do. Shift, Ctrl and Alt travel in the key data, where KeyEventArgs reads them.
using System.Reflection;
using System.Text.RegularExpressions;

namespace System.Windows.Forms
{
    internal static class SendKeys
    {
        const BindingFlags Internal = BindingFlags.Static | BindingFlags.NonPublic;
        static readonly Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");

        /// <summary>Characters and {NAME} keys (names of <see cref="Keys"/>), each after any of the prefixes + (Shift), ^ (Ctrl), % (Alt).</summary>
        public static void Send(string keys)
        {
            IntPtr focus = (IntPtr)xplat.GetMethod("GetFocus", Internal).Invoke(null, null);
            if (focus == IntPtr.Zero) return;
            MethodInfo post = Array.Find(xplat.GetMethods(Internal), m => m.Name == "PostMessage" && m.GetParameters().Length == 4);
            foreach (Match m in Regex.Matches(keys, @"([+^%]*)(\{[^}]+\}|[^{])"))
            {
                string name = m.Groups[2].Value;
                Keys key = name.Length == 1 ? (Keys)char.ToUpperInvariant(name[0]) : (Keys)Enum.Parse(typeof(Keys), name.Trim('{', '}'), true);
                foreach (char c in m.Groups[1].Value) key |= c == '+' ? Keys.Shift : c == '^' ? Keys.Control : Keys.Alt;
                foreach (int msg in new[] { 0x100, 0x101 }) // WM_KEYDOWN, WM_KEYUP
                    post.Invoke(null, new object[] { focus, Enum.ToObject(post.GetParameters()[1].ParameterType, msg), (IntPtr)(int)key, IntPtr.Zero });
            }
        }
    }
}
