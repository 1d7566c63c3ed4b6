/*
 * Builds a score leaderboard from the database for the scored topics checked in lvwSlide.
 * FrmRankScore_Load fills the topic list and sort options, then calls ShowRankScore. ShowRankScore
 * queries the checked topics' average or sum values, sorts them with CompareScoreRank and writes
 * ranked rows into dgvRank. The IsLoading flag is shared by the event handlers so that
 * programmatic check changes do not trigger repeated rebuilds. The finished grid can be exported
 * to Excel or shown maximized in FrmRank.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GeneralLib;
using System.Data;

namespace SolveNor
{
    /// <summary>
    /// 评分排行
    /// </summary>
    public partial class FrmRankScore : Form
    {
        /// <summary>
        /// One leaderboard entry per topic, filled from the joined rows in ShowRankScore and then
        /// sorted and ranked.
        /// </summary>
        public class ScoreRankData
        {
            public int rankNo = 0;
            public string topicID = "";
            public int topicIndex = 0;
            public string title = "";

            /// <summary>
            /// Holds one value per selected score field, in the same order as the field list in
            /// ShowRankScore; the sort and the tie checks compare these values.
            /// </summary>
            public double[] aryScore = null;
            public double scoreAvg = 0;
            public double scoreSum = 0;
        }
        /// <summary>
        /// Already wrapped in single quotes, so it can be placed directly inside the SQL IN list.
        /// </summary>
        const string cResponseType = "'Score'";
        /// <summary>
        /// Set while code changes check states itself, so the check-change handlers return early
        /// instead of rebuilding the grid for every item.
        /// </summary>
        bool IsLoading = false;
        /// <summary>
        /// 评分排行
        /// </summary>
        public FrmRankScore()
        {
            InitializeComponent();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void FrmRankScore_Load(object sender, EventArgs e)
        {
            // Kept true for the whole setup, because LoadSlide checks every item and would
            // otherwise rebuild the grid once per item.
            IsLoading = true;
            ResponseDB.UpdateSlideIndexToDB();
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            chkSelectAllSlide.Text = "";
            ControlOper.SetPosCheckBoxToListViewHead(lvwSlide, chkSelectAllSlide);
            LoadSlide();
            LoadSortField();
            ShowRankScore();
            IsLoading = false;
            List<string> lst = new List<string>();
            lst.Add(GlobalInfo.IniCtlSystem.ReadString(this.Name, "OrderField", ""));
            // This runs after IsLoading is cleared. If restoring the saved control name checks a
            // different radio button, rbtBy_CheckedChanged rebuilds the grid for that field.
            ControlOper.SetControlCheck(this, lst);
        }
        /// <summary>
        /// 加载反馈
        /// </summary>
        private void LoadSlide()
        {
            try
            {
                lvwSlide.Items.Clear();
                string vSql = "Select * From ST_Topic " +
                "WHERE (((ST_Topic.TT_ID) IN(" + cResponseType + ")) And (len(T_ID)<12)) " +
                "Order By T_Index Asc";
                GlobalInfo.DBOperation.OpenDataSet(vSql);
                DataTable vDT = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < vDT.Rows.Count; i++)
                {
                    DataRow vRow = vDT.Rows[i];
                    ListViewItem vItem = lvwSlide.Items.Add(vRow["T_Index"].ToString());
                    vItem.SubItems.Add(vRow["T_Title"].ToString());
                    // The ID is stored already quoted, with embedded quotes doubled, so
                    // ShowRankScore can join the Tags straight into its IN list.
                    vItem.Tag = "'" + vRow["T_ID"].ToString().Replace("'", "''") + "'";
                }
                GlobalInfo.DBOperation.CloseDataSet();
                // With no topics, the header box stays unchecked and nothing is selected.
                chkSelectAllSlide.Checked = lvwSlide.Items.Count > 0;
                ControlOper.SelectAllListViewItem(lvwSlide, chkSelectAllSlide.Checked);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }
        private void LoadSortField()
        {
            clbSortField.Items.Clear();
            clbSortField.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "clbRankItem_0", "平均分"));
            clbSortField.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "clbRankItem_1", "总分"));
            clbSortField.SetItemChecked(0, true);
        }
        /// <summary>
        /// Higher scores sort first: x below y returns 1. The loop runs from the last score to the
        /// first, and each difference overwrites the result, so the earliest differing field
        /// decides. If all scores are equal, the lower topicIndex comes first. Example: x 8.5 and y
        /// 7.0 give -1, so x comes first. Equal scores with indexes 2 and 5 give -1 from the first
        /// check.
        /// </summary>
        int CompareScoreRank(ScoreRankData x, ScoreRankData y)
        {
            int vResult = 0;
            if (x.topicIndex > y.topicIndex)
                vResult = 1;
            if (x.topicIndex < y.topicIndex)
                vResult = -1;
            for (int i = x.aryScore.Length - 1; i >= 0; i--)
            {
                if (x.aryScore[i] < y.aryScore[i])
                    vResult = 1;
                if (x.aryScore[i] > y.aryScore[i])
                    vResult = -1;
            }
            return vResult;
        }
        /// <summary>
        /// 显示评分排行
        /// </summary>
        private void ShowRankScore()
        {
            // Hidden while the columns and rows are rebuilt. The closing lines after the catch
            // show it again even if an exception was logged.
            dgvRank.Visible = false;
            try
            {
                dgvRank.Rows.Clear();
                // The designer's four columns are replaced on every call, so the grid only holds
                // the fields the radio buttons select.
                dgvRank.Columns.Clear();
                dgvRank.Columns.Add("RankNo", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvRank_0", "名次"));
                dgvRank.Columns.Add("RankName", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvRank_1", "被评对象"));
                string vFldList = "";
                List<string> vLstFld = new List<string>();
                if (rbtByScoreAvg.Checked)
                {
                    dgvRank.Columns.Add("ScoreAvg", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvRank_2", "平均分"));
                    vLstFld.Add("'ScoreResultAvg'");
                }
                if (rbtByScoreSum.Checked)
                {
                    dgvRank.Columns.Add("ScoreSum", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvRank_3", "总分"));
                    vLstFld.Add("'ScoreResultSum'");
                }
                vFldList = String.Join(",", vLstFld.ToArray());
                // If no topic is checked, the grid is left with only its header columns.
                if (lvwSlide.CheckedItems.Count > 0)
                {
                    string[] vSaryTemp = new string[lvwSlide.CheckedItems.Count];
                    for (int i = 0; i < lvwSlide.CheckedItems.Count; i++)
                    {
                        vSaryTemp[i] = lvwSlide.CheckedItems[i].Tag.ToString();
                    }
                    string vSlideSet = String.Join(",", vSaryTemp);
                    TDictionary<string, ScoreRankData> vDic = new TDictionary<string, ScoreRankData>();
                    // Returns one row for each topic and parameter pair, so a topic shows up once
                    // for every selected field.
                    string vSql = "SELECT ST_Topic.T_ID, ST_Topic.T_Index, ST_Topic.T_Title, " +
                        "ST_TopicPar.TP_Name, ST_TopicPar.TP_Value " +
                        "FROM ST_Topic INNER JOIN ST_TopicPar ON ST_Topic.T_ID = ST_TopicPar.T_ID " +
                        "WHERE (((ST_Topic.T_ID) In (" + vSlideSet + ")) " +
                        "AND ((ST_TopicPar.TP_Name) In (" + vFldList + "))) " +
                        "ORDER BY ST_Topic.T_Index";
                    GlobalInfo.DBOperation.OpenDataSet(vSql);
                    DataTable vDT = GlobalInfo.DBOperation.DataSet.Tables[0];
                    for (int i = 0; i < vDT.Rows.Count; i++)
                    {
                        DataRow vRow = vDT.Rows[i];
                        string vTopicID = vRow["T_ID"].ToString();
                        string vTitle = vRow["T_Title"].ToString();
                        int vTopicIndex = ConvertOper.Convert(vRow["T_Index"].ToString()).ToInt;
                        string vFldName = vRow["TP_Name"].ToString();
                        string vFldValue = vRow["TP_Value"].ToString();
                        // The first row for a topic creates its entry and sizes aryScore to the
                        // number of selected fields. Later rows only fill in their own slot.
                        if (!vDic.Contains(vTopicID))
                        {
                            vDic.Add(vTopicID, (new ScoreRankData()));
                            vDic[vTopicID].aryScore = new double[vLstFld.Count];
                        }
                        vDic[vTopicID].topicID = vTopicID;
                        vDic[vTopicID].topicIndex = vTopicIndex;
                        vDic[vTopicID].title = vTitle;
                        double vValueN = 0;
                        if (vFldName == "ScoreResultAvg")
                        {
                            vValueN = ConvertOper.Convert(vFldValue).ToDouble;
                            vDic[vTopicID].scoreAvg = vValueN;
                            vDic[vTopicID].aryScore[0] = vValueN;
                        }
                        if (vFldName == "ScoreResultSum")
                        {
                            vValueN = ConvertOper.Convert(vFldValue).ToDouble;
                            // The sum always uses the last slot: index 1 when both fields are
                            // listed, and index 0 when the sum is the only one.
                            int vScoreSumIndex = vLstFld.Count - 1;
                            vDic[vTopicID].scoreSum = vValueN;
                            vDic[vTopicID].aryScore[vScoreSumIndex] = vValueN;
                        }
                    }
                    GlobalInfo.DBOperation.CloseDataSet();
                    List<ScoreRankData> vLstRankData = new List<ScoreRankData>();
                    for (int i = 0; i < vDic.Count; i++)
                    {
                        vLstRankData.Add(vDic[i]);
                    }
                    // Sorting by the score array gives a result that matches the grid's columns,
                    // whichever field is selected.
                    vLstRankData.Sort(this.CompareScoreRank);
                    // Tied rows share a rank, and the next different row takes its position plus
                    // one. Example: scores 9, 9 and 7 get ranks 1, 1 and 3.
                    int vRankNo = 1;
                    for (int i = 0; i < vLstRankData.Count; i++)
                    {
                        if (i > 0)
                        {
                            for (int j = 0; j < vLstRankData[i].aryScore.Length; j++)
                            {
                                // Any differing field moves the rank to this row's position; if
                                // every field matches, the previous rank carries over.
                                if (vLstRankData[i].aryScore[j] != vLstRankData[i - 1].aryScore[j])
                                    vRankNo = i + 1;
                            }
                        }
                        vLstRankData[i].rankNo = vRankNo;
                        dgvRank.Rows.Add();
                        dgvRank.Rows[i].Cells["RankNo"].Value = vRankNo;
                        dgvRank.Rows[i].Cells["RankName"].Value = vLstRankData[i].title;
                        if (dgvRank.Columns.Contains("ScoreAvg"))
                        {
                            dgvRank.Rows[i].Cells["ScoreAvg"].Value = vLstRankData[i].scoreAvg;
                        }
                        if (dgvRank.Columns.Contains("ScoreSum"))
                        {
                            dgvRank.Rows[i].Cells["ScoreSum"].Value = vLstRankData[i].scoreSum;
                        }
                    }
                    ControlOper.SetGridRowH(dgvRank, false);
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            ControlOper.AutoSizeDataGridViewColumn(dgvRank);
            dgvRank.Visible = true;
        }
        /// <summary>
        /// 输出Excel
        /// </summary>
        public void ExportRank()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The grid's displayed cells, headers included as the conversion returns them, become
            // the exported sheet. The form title is passed as its name.
            string[,] vAry = ControlOper.AryFromDataGrid(dgvRank);
            ExcelOper.ExportArrayToExcel(vAry, this.Text);
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void lvwSlide_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (IsLoading)
                return;
            // The select-all box is changed under the flag so that its CheckedChanged handler does
            // not re-check every item. It is ticked only when every item, and at least one, is
            // checked.
            IsLoading = true;
            chkSelectAllSlide.Checked = (lvwSlide.CheckedItems.Count > 0 &&
                lvwSlide.CheckedItems.Count == lvwSlide.Items.Count);
            IsLoading = false;
            ShowRankScore();
        }

        private void clbSortField_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void chkSelectAllSlide_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
            IsLoading = true;
            // Every item is checked or unchecked under the flag, so the grid is rebuilt once after
            // the loop rather than once per item.
            ControlOper.SelectAllListViewItem(lvwSlide, chkSelectAllSlide.Checked);
            IsLoading = false;
            this.ShowRankScore();
        }
        private void btnShowFull_Click(object sender, EventArgs e)
        {
            FrmRank vFrm = new FrmRank(dgvRank);
            // The vote bar's current dialog is swapped for the full-screen form while it is open
            // and restored afterwards. When the bar is null, the form is simply shown.
            FrmVoteBar bar = Globals.TorteNixARSAddIn.frmVoteBar;
            Form vF = bar != null ? bar.FDialog : null;
            if (bar != null) bar.FDialog = vFrm;
            vFrm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            vFrm.ShowDialog();
            if (bar != null) bar.FDialog = vF;
            vFrm.Dispose();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportRank();
        }

        private void rbtBy_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored during load. Otherwise it runs for each radio button whose state changes,
            // rebuilding the grid and saving that sender's name as the field to restore next time.
            if (IsLoading)
                return;
            ShowRankScore();
            Control vCtl = sender as Control;
            if (vCtl is RadioButton)
                GlobalInfo.IniCtlSystem.WriteValue(this.Name, "OrderField", vCtl.Name);
        }
    }
    
}
