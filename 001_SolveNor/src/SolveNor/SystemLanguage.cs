using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 系统语言：LPT 读取所选语言文件，缺少的条目读默认语言文件（中文），再缺则用程序中的默认文本。
    /// 语言文件为 LANGUAGE_PATH + 语言名 + ".xml"，语言列表在 LANGUAGE_PATH + "Config.xml"。
    /// </summary>
    public class SystemLanguage
    {
        /// <summary>
        /// 默认语言（程序文本本身的语言）
        /// </summary>
        public const string DefaultLanguage = "Chinese";

        public TorteNixLPT LPT = new TorteNixLPT();

        /// <summary>
        /// 语言文件目录（带末尾分隔符）
        /// </summary>
        public string LANGUAGE_PATH;

        private string languageName = "";

        public SystemLanguage(string languagePath)
        {
            LANGUAGE_PATH = languagePath;
            LoadLPT();
        }

        /// <summary>
        /// 语言名（Config.xml 中的 Language_File_i），设置后重新载入语言文件
        /// </summary>
        public string LanguageName
        {
            get { return languageName; }
            set
            {
                languageName = value ?? "";
                LoadLPT();
            }
        }

        private void LoadLPT()
        {
            TorteNixLPT lpt = new TorteNixLPT();
            string def = LANGUAGE_PATH + DefaultLanguage + ".xml";
            if (File.Exists(def)) lpt.LoadLanguageDef(def);
            string file = LANGUAGE_PATH + languageName + ".xml";
            if (languageName.Length > 0 && File.Exists(file)) lpt.LoadLanguage(file);
            LPT = lpt;
        }

        /// <summary>
        /// 语言的默认界面字体
        /// </summary>
        public string GetSysFontName()
        {
            return LPT.ReadString("System", "FontName", Control.DefaultFont.Name);
        }

        /// <summary>
        /// 按语言文件设置窗体/控件及其子控件的文字，段落为 formName，键为控件名
        /// （表格列 名称_列名 或 名称_列序号，列表视图列 名称_序号，下拉项 名称_Text_序号，
        /// 复选列表项 名称_序号，工具栏项提示 名称_Tip）
        /// </summary>
        public void SetLanguage(string formName, Control ctl)
        {
            if (ctl == null) return;
            if (GlobalInfo.SysFontName.Length > 0 && ctl.Parent == null)
                ctl.Font = new Font(GlobalInfo.SysFontName, ctl.Font.Size, ctl.Font.Style);
            foreach (Control c in ControlOper.GetControls(ctl, null))
                SetControl(formName, c);
        }

        private string Read(string formName, string key, string text)
        {
            return LPT.ReadString(formName, key, text);
        }

        private void SetControl(string formName, Control ctl)
        {
            if (ctl is UpDownBase) { ctl.KeyDown -= TakeUserEdit; ctl.KeyDown += TakeUserEdit; }
            string name = ctl.Name;
            if (name.Length > 0)
            {
                if (!(ctl is TextBoxBase) && !(ctl is UpDownBase) && !(ctl is ComboBox))
                    ctl.Text = Read(formName, name, ctl.Text);

                if (ctl is DataGridView)
                {
                    DataGridView grid = (DataGridView)ctl;
                    for (int i = 0; i < grid.Columns.Count; i++)
                    {
                        DataGridViewColumn col = grid.Columns[i];
                        col.HeaderText = Read(formName, name + "_" + col.Name, Read(formName, name + "_" + i, col.HeaderText));
                    }
                }
                else if (ctl is ListView)
                {
                    ListView lvw = (ListView)ctl;
                    for (int i = 0; i < lvw.Columns.Count; i++)
                        lvw.Columns[i].Text = Read(formName, name + "_" + i, lvw.Columns[i].Text);
                }
                else if (ctl is CheckedListBox)
                {
                    CheckedListBox clb = (CheckedListBox)ctl;
                    for (int i = 0; i < clb.Items.Count; i++)
                    {
                        if (!(clb.Items[i] is string)) continue;
                        CheckState state = clb.GetItemCheckState(i);
                        clb.Items[i] = Read(formName, name + "_" + i, (string)clb.Items[i]);
                        clb.SetItemCheckState(i, state);
                    }
                }
                else if (ctl is ComboBox)
                {
                    ComboBox cbo = (ComboBox)ctl;
                    int sel = cbo.SelectedIndex;
                    for (int i = 0; i < cbo.Items.Count; i++)
                        if (cbo.Items[i] is string)
                            cbo.Items[i] = Read(formName, name + "_Text_" + i, (string)cbo.Items[i]);
                    if (sel < cbo.Items.Count) cbo.SelectedIndex = sel;
                }
                else if (ctl is ToolStrip)
                {
                    SetItems(formName, ((ToolStrip)ctl).Items);
                }
            }
        }

        /// <summary>
        /// Mono's UpDownBase sets changing_text before it writes its own text and clears it on the TextChanged that
        /// follows. Writing the text already there raises none, so the flag stays and the user's next edit is taken
        /// for its own: UserEdit stays false, and the box keeps its old Value when it is left or Enter is pressed.
        /// A key in the box clears the stale flag, so the typed text is taken into Value as on Windows (which has no
        /// such field).
        /// </summary>
        private static readonly FieldInfo UpDownChangingText = typeof(UpDownBase).GetField("changing_text", BindingFlags.NonPublic | BindingFlags.Instance);

        private static void TakeUserEdit(object sender, KeyEventArgs e)
        {
            UpDownChangingText?.SetValue(sender, false);
        }

        private void SetItems(string formName, ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Name.Length > 0)
                {
                    item.Text = Read(formName, item.Name, item.Text);
                    item.ToolTipText = Read(formName, item.Name + "_Tip", item.ToolTipText);
                }
                if (item is ToolStripDropDownItem)
                    SetItems(formName, ((ToolStripDropDownItem)item).DropDownItems);
            }
        }
    }
}
