/*
 * Reads and writes INI files through one shared object per full path, comparing section and key
 * names case-insensitively. Every read and write first calls Load under the instance lock, and
 * Load parses the file again only when its last-write time differs from the one recorded. A write
 * changes the in-memory sections, and Save then rewrites the whole file as UTF-8 without a BOM, in
 * section and key order. Save records the new write time, so the object's own write does not
 * trigger a reparse. Comment lines, and lines before the first header, are not kept in the
 * rewritten file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace GeneralLib
{
    /// <summary>
    /// INI 文件读写：每个文件一个实例。文件在磁盘上改变时重新读取，写入立即保存。
    /// 文件不存在时读取返回默认值。
    /// </summary>
    public class INIControl
    {
        /// <summary>
        /// The key is the full path compared case-insensitively, so a relative and an absolute
        /// spelling of one file share an instance.
        /// </summary>
        private static readonly Dictionary<string, INIControl> Instances = new Dictionary<string, INIControl>(StringComparer.OrdinalIgnoreCase);

        private readonly string iniPath;
        /// <summary>
        /// Lists keep the file's section and key order, which Save writes back.
        /// </summary>
        private readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> sections = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();
        /// <summary>
        /// UTC last-write time of the parsed file; MinValue stands for a missing file or nothing
        /// loaded yet.
        /// </summary>
        private DateTime loadedTime = DateTime.MinValue;

        private INIControl(string path)
        {
            iniPath = path;
        }

        /// <summary>
        /// 取得某个INI文件的读写对象；路径为空时返回 null
        /// </summary>
        public static INIControl GetInstances(string iniPath)
        {
            if (string.IsNullOrEmpty(iniPath)) return null;
            string key = Path.GetFullPath(iniPath);
            lock (Instances)
            {
                INIControl ini;
                if (!Instances.TryGetValue(key, out ini))
                {
                    ini = new INIControl(key);
                    Instances.Add(key, ini);
                }
                return ini;
            }
        }

        public string ReadString(string section, string key, string def)
        {
            lock (sections)
            {
                Load();
                List<KeyValuePair<string, string>> sec = FindSection(section, false);
                // If a key appears twice in a section, the first occurrence wins.
                if (sec != null)
                    foreach (KeyValuePair<string, string> kv in sec)
                        if (string.Equals(kv.Key, key, StringComparison.OrdinalIgnoreCase)) return kv.Value;
            }
            return def;
        }

        public int ReadInt(string section, string key, int def)
        {
            int v;
            // Parsing uses the invariant culture after trimming: " 42 " gives 42, while "4.2" or a
            // missing key gives def.
            return int.TryParse(ReadString(section, key, "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : def;
        }

        public double ReadDouble(string section, string key, double def)
        {
            double v;
            return double.TryParse(ReadString(section, key, "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : def;
        }

        /// <summary>
        /// True/False 与 1/0 都可识别
        /// </summary>
        public bool ReadBool(string section, string key, bool def)
        {
            string s = ReadString(section, key, "").Trim();
            bool b;
            if (bool.TryParse(s, out b)) return b;
            int i;
            // Example: "1" or "-3" give true, "0" gives false, and "yes" gives def.
            if (int.TryParse(s, out i)) return i != 0;
            return def;
        }

        public void WriteValue(string section, string key, object value)
        {
            // Values are written as invariant-culture text, so 1.5 is saved as "1.5" whatever the
            // system culture; null is saved as an empty value.
            string text = value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
            lock (sections)
            {
                Load();
                List<KeyValuePair<string, string>> sec = FindSection(section, true);
                // A case-insensitive match updates the value but keeps the key's existing
                // spelling.
                int i = sec.FindIndex(kv => string.Equals(kv.Key, key, StringComparison.OrdinalIgnoreCase));
                if (i >= 0) sec[i] = new KeyValuePair<string, string>(sec[i].Key, text);
                else sec.Add(new KeyValuePair<string, string>(key, text));
                Save();
            }
        }

        private List<KeyValuePair<string, string>> FindSection(string name, bool create)
        {
            foreach (var s in sections)
                if (string.Equals(s.Key, name, StringComparison.OrdinalIgnoreCase)) return s.Value;
            if (!create) return null;
            var sec = new List<KeyValuePair<string, string>>();
            sections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(name, sec));
            return sec;
        }

        private void Load()
        {
            DateTime t = File.Exists(iniPath) ? File.GetLastWriteTimeUtc(iniPath) : DateTime.MinValue;
            // Equal times mean the parsed data is current. A file deleted after loading reads as
            // MinValue, so its sections are cleared and later reads return defaults.
            if (t == loadedTime) return;
            sections.Clear();
            loadedTime = t;
            if (t == DateTime.MinValue) return;
            List<KeyValuePair<string, string>> sec = null;
            foreach (string raw in File.ReadAllLines(iniPath, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#') continue;
                // A header that appears again later in the file adds its keys to the first section
                // with that name.
                if (line[0] == '[' && line.EndsWith("]"))
                    sec = FindSection(line.Substring(1, line.Length - 2).Trim(), true);
                else if (sec != null && line.IndexOf('=') > 0)
                {
                    int p = line.IndexOf('=');
                    sec.Add(new KeyValuePair<string, string>(line.Substring(0, p).Trim(), line.Substring(p + 1).Trim()));
                }
            }
        }

        private void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var s in sections)
            {
                sb.Append('[').Append(s.Key).Append("]\r\n");
                foreach (var kv in s.Value) sb.Append(kv.Key).Append('=').Append(kv.Value).Append("\r\n");
                sb.Append("\r\n");
            }
            string dir = Path.GetDirectoryName(iniPath);
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(iniPath, sb.ToString(), new UTF8Encoding(false));
            loadedTime = File.GetLastWriteTimeUtc(iniPath);
        }
    }
}
