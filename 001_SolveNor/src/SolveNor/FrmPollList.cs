/*
 * Edits a poll's candidate list kept in a slide's tag set. The constructor loads the stored number
 * of ID/name pairs into a grid. The user edits the grid or replaces it from a spreadsheet. On OK,
 * the rows that have an ID are written back as a compacted sequence with a new count.
 */
using System;
using System.Windows.Forms;
using GeneralLib;

namespace SolveNor
{
    /// <summary>
    /// 选举题的候选人名单：存于标记 Poll_CandidatesCount、Poll_CandidatesID_i、Poll_CandidatesName_i（i 从 0 起）
    /// </summary>
    public partial class FrmPollList : Form
    {
        private TagSet tagSet;

        public FrmPollList(TagSet tagSet)
        {
            InitializeComponent();
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
            this.tagSet = tagSet;
            int count = tagSet.GetValue(TagKey.Poll_CandidatesCount).ToInt;
            for (int i = 0; i < count; i++)
                dgvList.Rows.Add(tagSet.LoadValue(TagKey.Poll_CandidatesID_, i, "").Value, tagSet.LoadValue(TagKey.Poll_CandidatesName_, i, "").Value);
        }

        /// <summary>
        /// 把表格中的候选人写入标记：编号为空的行不保存
        /// </summary>
        public void SavePollList()
        {
            // Commits a cell that is still being edited, so its text is read below.
            dgvList.EndEdit();
            int count = 0;
            foreach (DataGridViewRow row in dgvList.Rows)
            {
                // Convert.ToString turns an empty cell's null into an empty string, so Trim works.
                // Rows with IDs "7", "", "9" are saved at indices 0 and 1, with a count of 2.
                string id = Convert.ToString(row.Cells[0].Value).Trim();
                if (row.IsNewRow || id.Length < 1)
                    continue;
                tagSet.SetValue(TagKey.Poll_CandidatesID_, count, id);
                tagSet.SetValue(TagKey.Poll_CandidatesName_, count, Convert.ToString(row.Cells[1].Value).Trim());
                count++;
            }
            // The count is written after the pairs, so it matches what was just stored.
            tagSet.SetValue(TagKey.Poll_CandidatesCount, count);
        }

        /// <summary>
        /// 从 Excel 导入：第一张表，首行为标题，第 1 列编号、第 2 列名称
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel(*.xls;*.xlsx)|*.xls;*.xlsx";
            if (ofd.ShowDialog() != DialogResult.OK)
                return;
            string[,] data = null;
            try
            {
                ExcelOper excel = new ExcelOper();
                if (excel.OpenExcel(ofd.FileName))
                {
                    data = excel.ImportToSheetBySheetNum(1);
                    excel.CloseExcel();
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            // Rejects a failed read or a sheet with fewer than two columns. The existing grid is
            // cleared only after this check passes.
            if (data == null || data.GetUpperBound(1) < 1)
            {
                MessageBox.Show(GlobalInfo.SysLanguage.LPT.ReadString(Name, "ImportFail", "导入失败"), GlobalInfo.GetAppName());
                return;
            }
            dgvList.Rows.Clear();
            // Row 0 is the header, so data starts at row 1. Columns beyond the second are ignored.
            for (int i = 1; i <= data.GetUpperBound(0); i++)
                dgvList.Rows.Add(data[i, 0], data[i, 1]);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SavePollList();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
