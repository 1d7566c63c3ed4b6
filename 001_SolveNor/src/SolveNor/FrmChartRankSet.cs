/*
 * Lets the user pick which questions the rank chart counts. The list is filled from ST_Topic in
 * T_Index order, and items are pre-checked from the current slide's RankChartSetSlide tag. OK
 * writes the checked IDs back to that tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GeneralLib;

namespace SolveNor
{
    /// <summary>
    /// 排名图表的自定义题目：勾选的题目 ID 以逗号分隔（不带引号）存入当前幻灯片的 RankChartSetSlide 标记
    /// </summary>
    public partial class FrmChartRankSet : Form
    {
        /// <summary>
        /// 与排名窗体统计的题型相同
        /// </summary>
        private const string cResponseType = "'Choice','Judge','Order','Number','Text'";

        private TagSet tagSet = new TagSet();

        public FrmChartRankSet()
        {
            InitializeComponent();
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
            // Must be bound before LoadSlide, which reads the saved selection through tagSet.
            tagSet.Tags = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Tags;
            LoadSlide();
        }

        private void LoadSlide()
        {
            try
            {
                // An empty tag splits into one empty string, so no item starts checked.
                List<string> lstSet = new List<string>(tagSet.LoadValue(TagKey.RankChartSetSlide, "").Value.Split(','));
                // Only topics whose T_ID is shorter than 12 characters are listed.
                string sqlCmd = "Select * From ST_Topic WHERE (((ST_Topic.TT_ID) In(" + cResponseType + ")) And (len(T_ID)<12)) Order By T_Index Asc";
                GlobalInfo.DBOperation.OpenDataSet(sqlCmd);
                DataTable tbSlide = GlobalInfo.DBOperation.DataSet.Tables[0];
                foreach (DataRow row in tbSlide.Rows)
                {
                    ListViewItem item = lvwSlide.Items.Add(row["T_Index"].ToString());
                    item.SubItems.Add(row["T_Title"].ToString());
                    item.Tag = row["T_ID"].ToString();
                    // Matching is exact text against the unquoted IDs that btnOK_Click writes.
                    item.Checked = lstSet.Contains(item.Tag.ToString());
                }
                GlobalInfo.DBOperation.CloseDataSet();
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> lstSel = new List<string>();
            foreach (ListViewItem item in lvwSlide.CheckedItems)
                lstSel.Add(item.Tag.ToString());
            // Checked IDs 12 and 15 are stored as 12,15; with nothing checked, an empty string is
            // stored.
            tagSet.SetValue(TagKey.RankChartSetSlide, string.Join(",", lstSel.ToArray()));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
