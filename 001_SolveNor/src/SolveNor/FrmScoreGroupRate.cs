/*
 * Edits the weight and the drop-highest and drop-lowest counts of each judge group on the slide
 * being edited. All three values are kept as slide tags named "<group column>_<group>_<suffix>".
 * The constructor gets the groups and weights from GetDicScoreGroupRate, reads the two drop counts
 * from tags and fills one grid row per group. btnOK_Click writes all three tags back for every
 * row. GetDicScoreGroupRate is static and needs only a slide, so it can be called without opening
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GeneralLib;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace SolveNor
{
    /// <summary>
    /// 评分题按评委分组的权重：分组字段为标记 Score_JudgeGroup 中的网络表列，每个分组的权重、
    /// 去掉最高分和最低分的个数存于幻灯片标记 列名_组名_Rate / _RemoveMax / _RemoveMin
    /// </summary>
    public partial class FrmScoreGroupRate : Form
    {
        private PowerPoint.Slide slide;
        /// <summary>
        /// This is the roster column named by the slide's Score_JudgeGroup tag. It is the prefix of
        /// every tag key, and btnOK_Click needs it as well.
        /// </summary>
        private string groupName = "";

        public FrmScoreGroupRate()
        {
            InitializeComponent();
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
            slide = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit;
            // With no slide being edited the grid stays empty, and OK writes nothing.
            if (slide == null)
                return;
            Dictionary<string, double> dic = GetDicScoreGroupRate(slide, out groupName);
            lblGroupName.Text = lblGroupName.Text + groupName;
            foreach (KeyValuePair<string, double> kvp in dic)
            {
                // For example, column "Team" and group "A" give the tag key "Team_A_RemoveMax".
                int removeMax = ConvertOper.Convert(slide.Tags[groupName + "_" + kvp.Key + "_RemoveMax"]).ToInt;
                int removeMin = ConvertOper.Convert(slide.Tags[groupName + "_" + kvp.Key + "_RemoveMin"]).ToInt;
                dgvRate.Rows.Add(kvp.Key, kvp.Value, removeMax, removeMin);
            }
        }

        /// <summary>
        /// 分组及其权重，按网络表中分组首次出现的顺序；没有分组字段或网络表时为空（不为 null）。
        /// 未设置的权重为 1
        /// </summary>
        public static Dictionary<string, double> GetDicScoreGroupRate(PowerPoint.Slide slide, out string groupName)
        {
            Dictionary<string, double> dic = new Dictionary<string, double>();
            groupName = "";
            if (slide == null)
                return dic;
            groupName = new TagSet(slide.Tags).GetValue(TagKey.Score_JudgeGroup).Value;
            RosterList rl = RosterList.RosterLoad;
            if (groupName.Length < 1 || rl == null)
                return dic;
            int colIndex = RosterList.GetRosterColumIndex(groupName);
            if (colIndex < 0)
                return dic;
            // Groups are collected in the order they first appear in the roster rows. Rows without
            // a cell at colIndex are skipped.
            for (int i = 0; i < rl.Rows.Count; i++)
            {
                string[] cells = rl.Rows[i].Cells;
                if (cells == null || colIndex >= cells.Length)
                    continue;
                string group = cells[colIndex] ?? "";
                // Empty cells are not groups, and each repeated group value is added only once.
                if (group.Length < 1 || dic.ContainsKey(group))
                    continue;
                string rate = slide.Tags[groupName + "_" + group + "_Rate"];
                // When no Rate tag is set, the group's weight is 1. For example, a missing
                // "Team_B_Rate" tag gives group B a weight of 1.
                dic.Add(group, rate.Length > 0 ? ConvertOper.Convert(rate).ToDouble : 1);
            }
            return dic;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell still being edited, so that typed value is included in the
            // save.
            dgvRate.EndEdit();
            if (slide != null)
            {
                foreach (DataGridViewRow row in dgvRate.Rows)
                {
                    string prev = groupName + "_" + row.Cells[0].Value + "_";
                    // Each value goes through ConvertOper before saving, so the tags hold number
                    // text rather than whatever was typed.
                    slide.Tags.Add(prev + "Rate", ConvertOper.Convert(Convert.ToString(row.Cells[1].Value)).ToDouble.ToString());
                    slide.Tags.Add(prev + "RemoveMax", ConvertOper.Convert(Convert.ToString(row.Cells[2].Value)).ToInt.ToString());
                    slide.Tags.Add(prev + "RemoveMin", ConvertOper.Convert(Convert.ToString(row.Cells[3].Value)).ToInt.ToString());
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
