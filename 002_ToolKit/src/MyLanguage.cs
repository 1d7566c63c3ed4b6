/*
 * Static multi-language support. The static constructor reads the language list from LanList.xml
 * under the program folder into a name list and a name-to-path map, loads the saved choice from
 * LanCfg.xml in the user's application-data folder, and then loads the chosen language XML.
 * InitLan applies that document to a form's controls, recursively, and to the LanText fields.
 * Lookups use the XPath //Language/section/key. Every load and lookup failure is swallowed, so
 * missing or broken files leave the built-in texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace ToolKit
{
    /// <summary>
    /// 语言配置（当前选择的语言）
    /// </summary>
    public class LanConfig
    {
        public string SelectLanName = "";
    }

    /// <summary>
    /// 多语言：语言列表 Language\ToolKit\LanList.xml，语言文件 Language\ToolKit\*.xml（//Language//窗口名//控件名）
    /// </summary>
    public static class MyLanguage
    {
        /// <summary>
        /// Replaced by the deserialized object when LanCfg.xml exists; SaveLanCfg writes whatever
        /// it holds.
        /// </summary>
        public static LanConfig LanCfg = new LanConfig();
        private static XmlDocument LanDoc = new XmlDocument();
        /// <summary>
        /// A name listed twice keeps the path from its last entry but appears twice in LstLanName.
        /// </summary>
        private static Dictionary<string, string> DicLanFile = new Dictionary<string, string>();  //语言名称-文件
        private static List<string> LstLanName = new List<string>();

        private static string LanPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", "ToolKit"); }
        }

        private static string LanCfgFile
        {
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ToolKit"), "LanCfg.xml"); }
        }

        static MyLanguage()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(LanPath, "LanList.xml"));
                // An entry missing its Name or File attribute throws, and the empty catch then
                // stops the loop, so entries before it are kept and those after it are lost.
                foreach (XmlNode xn in doc.SelectNodes("//LanList/Lan"))
                {
                    string name = xn.Attributes["Name"].Value;
                    LstLanName.Add(name);
                    DicLanFile[name] = Path.Combine(LanPath, xn.Attributes["File"].Value);
                }
            }
            catch { }
            try
            {
                if (File.Exists(LanCfgFile))
                    LanCfg = MySerializer.DisSerializerFromFile<LanConfig>(LanCfgFile);
            }
            catch { }
            LoadLanFile();
        }

        /// <summary>
        /// 可选的语言名称（第一个为默认语言）
        /// </summary>
        public static List<string> GetLanList()
        {
            return LstLanName;
        }

        public static void SaveLanCfg()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LanCfgFile));
                MySerializer.SerializerToFile(LanCfg, LanCfgFile);
            }
            catch { }
        }

        /// <summary>
        /// 载入所选语言的文件
        /// </summary>
        public static void LoadLanFile()
        {
            // Falls back to the first language, the default, when the saved name is not in the
            // list; with an empty list the name stays unchanged.
            if (!DicLanFile.ContainsKey(LanCfg.SelectLanName) && LstLanName.Count > 0)
                LanCfg.SelectLanName = LstLanName[0];
            // A fresh document is made before loading, so if the load fails FindString finds
            // nothing and every text keeps its default.
            LanDoc = new XmlDocument();
            try
            {
                if (DicLanFile.ContainsKey(LanCfg.SelectLanName))
                    LanDoc.Load(DicLanFile[LanCfg.SelectLanName]);
            }
            catch { }
        }

        /// <summary>
        /// 设置窗口内控件的文字（lstRemove中的控件除外）及LanText的文字
        /// </summary>
        public static void InitLan(Form f, List<Control> lstRemove, LanText t)
        {
            // Reloads only when the open file's root Name attribute differs from the selection. A
            // file without that attribute gives an empty string, so it is reloaded on each call.
            if (LanCfg.SelectLanName != LanDoc.DocumentElement?.GetAttribute("Name"))
                LoadLanFile();
            SetControlText(f.Name, f.Controls, lstRemove);
            // The LanText instance is used only for its type; the static fields are set with a
            // null target.
            foreach (FieldInfo fi in t.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                string s = FindString("LanText", fi.Name);
                if (s != null)
                    fi.SetValue(null, s);
            }
        }

        private static void SetControlText(string formName, Control.ControlCollection ctrs, List<Control> lstRemove)
        {
            string s;
            foreach (Control c in ctrs)
            {
                // Removing the handler before adding it keeps exactly one TakeUserEdit on each
                // up-down box, even when InitLan runs again for the same form.
                if (c is UpDownBase) { c.KeyDown -= TakeUserEdit; c.KeyDown += TakeUserEdit; }
                // Listed controls keep their own text, but the recursion below still translates
                // their child controls and grid headers.
                if (!lstRemove.Contains(c))
                {
                    s = FindString(formName, c.Name);
                    if (s != null)
                        c.Text = s;
                }
                DataGridView dgv = c as DataGridView;
                if (dgv != null)
                {
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        s = FindString(formName, col.Name);
                        if (s != null)
                            col.HeaderText = s;
                    }
                }
                SetControlText(formName, c.Controls, lstRemove);
            }
        }

        /// <summary>
        /// Mono's UpDownBase keeps changing_text set after it writes the text already there, and then takes the
        /// user's next edit for its own, so Value keeps the old number at Leave and Enter; a key in the box clears
        /// the stale flag (Windows has no such field).
        /// </summary>
        private static readonly FieldInfo UpDownChangingText = typeof(UpDownBase).GetField("changing_text", BindingFlags.NonPublic | BindingFlags.Instance);

        private static void TakeUserEdit(object sender, KeyEventArgs e)
        {
            // On Windows the field lookup gives null, so this does nothing.
            UpDownChangingText?.SetValue(sender, false);
        }

        /// <summary>
        /// 文本读取--段落，子项，默认值
        /// </summary>
        public static string ReadString(string section, string key, string def)
        {
            string s = FindString(section, key);
            return s == null ? def : s;
        }

        private static string FindString(string section, string key)
        {
            // Controls and columns with no name are left untranslated.
            if (string.IsNullOrEmpty(key)) return null;
            try
            {
                // The key goes straight into the XPath. A section or key that makes the expression
                // invalid throws, and the catch turns that into null, meaning the default is kept.
                XmlNode xn = LanDoc.SelectSingleNode("//Language/" + section + "/" + key);
                if (xn != null)
                    return xn.InnerText.Replace("\\r\\n", "\r\n");
            }
            catch { }
            return null;
        }
    }
}
