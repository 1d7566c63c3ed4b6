/*
 * Static helpers used across the program: keypad ID ordering from the hardware settings, an
 * administrator check, string trimming, matching and byte counting, option-score parsing, and
 * array and IPv4 checks. It also provides extension methods that forward to ConvertOper and
 * ControlOper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using SolveNor;

namespace GeneralLib
{
    /// <summary>
    /// 公共函数
    /// </summary>
    public class PublicFunction
    {
        /// <summary>
        /// 按数值排序的遥控器ID：取自遥控器范围，未设范围时为 1..遥控器数量
        /// </summary>
        public static string[] KeyIDSort()
        {
            List<string> keys = GlobalInfo.hardwareManage.KeypadRangeSet;
            // With no range set, PersonNum 3 gives ["1","2","3"], and PersonNum 0 gives an empty
            // array.
            if (keys == null || keys.Count == 0)
                return Enumerable.Range(1, GlobalInfo.hardwareManage.PersonNum).Select(i => i.ToString()).ToArray();
            // Sorting by the converted integer puts "10" after "9", where an ordinal string sort
            // would put it first.
            return keys.OrderBy(k => ConvertOper.Convert(k).ToInt).ToArray();
        }

        /// <summary>
        /// 当前用户是否为管理员
        /// </summary>
        public static bool IsAdministrator()
        {
            // Any failure while getting the identity or checking the role reports false.
            try
            {
                WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 去掉末尾的 tail，例如 "1,3," 去掉 "," 为 "1,3"
        /// </summary>
        public static string TrimEndStr(string s, string tail)
        {
            if (s == null || string.IsNullOrEmpty(tail)) return s;
            while (s.EndsWith(tail)) s = s.Substring(0, s.Length - tail.Length);
            return s;
        }

        public static bool IsMatchWith(string input, string pattern)
        {
            return input != null && Regex.IsMatch(input, pattern);
        }

        /// <summary>
        /// 插件所在文件夹是否存在
        /// </summary>
        public static bool CheckPath(string path)
        {
            return !string.IsNullOrEmpty(path) && Directory.Exists(path);
        }

        /// <summary>
        /// 全角转半角
        /// </summary>
        public static string ToDBC(string s)
        {
            return ConvertOper.ToDBC(s);
        }

        /// <summary>
        /// 解析 "1=5,3=-1"（选项号=分数）
        /// </summary>
        public static Dictionary<int, double> GetItemScore(string s)
        {
            Dictionary<int, double> items = new Dictionary<int, double>();
            // Keys are converted to int; when two keys convert to the same number, the first one's
            // score is kept.
            foreach (KeyValuePair<string, double> kv in ResponseDB.GetOtionScore(s ?? ""))
            {
                int key = ConvertOper.Convert(kv.Key).ToInt;
                if (!items.ContainsKey(key)) items.Add(key, kv.Value);
            }
            return items;
        }

        public static bool AryIsEqual(string[] a, string[] b)
        {
            // Two nulls compare equal, while one null compares unequal. Otherwise the elements
            // must match in order, so [a,b] and [b,a] differ.
            if (a == null || b == null) return a == b;
            return a.SequenceEqual(b);
        }

        /// <summary>
        /// IPv4 地址格式检查
        /// </summary>
        public static bool CheckIPAddress(string ip)
        {
            IPAddress addr;
            // IPAddress.TryParse alone accepts short forms such as "10.1", so exactly four
            // dot-separated parts are also required.
            return ip != null && ip.Split('.').Length == 4 && IPAddress.TryParse(ip, out addr);
        }

        /// <summary>
        /// 字节数，1个中文2个字节
        /// </summary>
        public static int StrLenByte(string s)
        {
            if (s == null) return 0;
            int n = 0;
            // Every UTF-16 code unit above 0xFF counts as two: "ab中" gives 4, while Latin-1
            // letters such as "é" count as one.
            foreach (char c in s) n += c > 0xFF ? 2 : 1;
            return n;
        }
    }

    /// <summary>
    /// 扩展方法：字符串转换、NumericUpDown 赋值
    /// </summary>
    public static class GeneralExtensions
    {
        public static ConvertOper Convert(this string s)
        {
            return ConvertOper.Convert(s);
        }

        public static bool TrySetNumericUpDownValue(this System.Windows.Forms.NumericUpDown c, decimal v)
        {
            return ControlOper.TrySetNumericUpDownValue(c, v);
        }
    }
}
