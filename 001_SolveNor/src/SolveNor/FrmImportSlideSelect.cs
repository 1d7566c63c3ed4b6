/*
 * Asks for a range of question numbers and turns the typed text into a list of integers. The
 * parameterless GetNumRange shows the dialog modally and, only on OK, hands the text to the string
 * overload, which does all the parsing. A null result means the user cancelled, while an empty
 * list means import everything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 导入题目时选择题号范围
    /// </summary>
    public partial class FrmImportSlideSelect : Form
    {
        public FrmImportSlideSelect()
        {
            InitializeComponent();
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
        }

        /// <summary>
        /// 弹出对话框输入范围：取消返回 null，空范围返回空列表（表示全部）
        /// </summary>
        public static List<int> GetNumRange()
        {
            FrmImportSlideSelect frm = new FrmImportSlideSelect();
            // Cancel, Esc and the title-bar close all give a result other than OK.
            if (frm.ShowDialog() != DialogResult.OK)
                return null;
            return GetNumRange(frm.txtRange.Text);
        }

        /// <summary>
        /// 解析范围文字，如 "1-3,2" 得 1,2,3,2（按书写顺序，不去重）；逗号可为全角，不能识别的部分忽略
        /// </summary>
        public static List<int> GetNumRange(string range)
        {
            List<int> result = new List<int>();
            if (string.IsNullOrEmpty(range))
                return result;
            // Trace for "1-3，5": the full-width comma becomes ',', giving "1-3" and "5"; the first
            // splits to {"1","3"} and adds 1, 2, 3, then 5 is added.
            foreach (string item in range.Replace('，', ',').Split(','))
            {
                string[] pair = item.Split('-');
                int from, to;
                // Items such as "a", "" or "1-2-3" match neither branch and are skipped; "-2"
                // splits into {"", "2"}, and the empty half fails to parse, so it is skipped too.
                if (pair.Length == 1 && int.TryParse(pair[0].Trim(), out from))
                    result.Add(from);
                else if (pair.Length == 2 && int.TryParse(pair[0].Trim(), out from) && int.TryParse(pair[1].Trim(), out to))
                {
                    // 反向书写的范围（如 5-3）按从小到大处理
                    for (int i = Math.Min(from, to); i <= Math.Max(from, to); i++)
                        result.Add(i);
                }
            }
            return result;
        }
    }
}
