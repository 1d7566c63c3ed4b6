/*
 * Builds a ranking of keypad holders from their stored responses. The user picks topics in a
 * checked list, roster fields to show and metrics to rank by. ShowRankVoter turns these choices
 * into one grouped SQL query, merges in keypads that never submitted through FillNoAnswered, and
 * fills the grid with shared ranks for ties. Load fills the topic, roster-field and sort lists
 * while IsLoading keeps the change handlers silent, restores the saved metric choices from the INI
 * store, then rebuilds once. Later changes to topic checks, roster fields or metric controls
 * rebuild the grid. When the form is built with a slide, it stays hidden, preselects topics by
 * RankMode, and GetRankChartData reads the top RankCount rows back out of the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;
using GeneralLib;

namespace SolveNor
{
    /// <summary>
    /// 个人排行
    /// </summary>
    public partial class FrmRankVoter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Plain constructor: IsInitChart stays false, so Load shows the form normally and applies
        /// only the saved settings.
        /// </summary>
        public FrmRankVoter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chart constructor: stores the rank mode, the roster column name to show, the row limit
        /// for GetRankChartData and the slide the chart sits on. IsInitChart makes Load hide the
        /// form and run InitRankChart.
        /// </summary>
        public FrmRankVoter(int mode,string showCol,int count,Slide sld)
        {
            InitializeComponent();
            IsInitChart = true;
            RankMode = mode;
            RankShowCol = showCol;
            RankCount = count;
            NowSlide = sld;
        }

        /// <summary>
        /// True while controls are filled or checked in code; every change handler returns early on
        /// it, so a bulk change causes one rebuild instead of one per item.
        /// </summary>
        private bool IsLoading = false;
        private bool IsInitChart = false;
        /// <summary>
        /// 1 checks only the latest topic at or before NowSlide, 2 checks the topics stored in the
        /// slide's tag, and any other value checks every topic up to NowSlide; see InitRankChart.
        /// </summary>
        private int RankMode = 0;
        /// <summary>
        /// Already quoted and comma separated, so it drops straight into the SQL IN (...) lists of
        /// LoadSlide and ShowRankVoter.
        /// </summary>
        private const string cResponseType = "'Choice','Judge','Order','Number','Text'";
        private string RankShowCol = "";
        /// <summary>
        /// Upper bound on rows returned by GetRankChartData; with 0 the list comes back empty,
        /// because the break test runs before the first row is added.
        /// </summary>
        private int RankCount = 0;
        private Slide NowSlide = null;

        /// <summary>
        /// Filled by LoadRoster during Load. Its column i (from 1) lines up with clbRosterField
        /// item i, which ShowRankVoter relies on when copying Cells[j].
        /// </summary>
        private RosterList Roster = new RosterList();           

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportRank();
        }

        private void btnShowFull_Click(object sender, EventArgs e)
        {
            FrmRank frm = new FrmRank(this.dgvRank);
            // The vote bar's FDialog points at the modal full-screen form while it is open and is
            // put back to its previous value afterwards, even when that value was null.
            FrmVoteBar bar = GlobalInfo.TorteNixARSAddIn.frmVoteBar;
            Form tmp = bar != null ? bar.FDialog : null;
            if (bar != null) bar.FDialog = frm;
            frm.WindowState =FormWindowState.Maximized;
            frm.ShowDialog();
            if (bar != null) bar.FDialog = tmp;
            frm.Dispose();
        }

        private void FrmRankVoter_Load(object sender, EventArgs e)
        {            
            // Order matters: IsLoading is set first so that the list fills below, InitRankChart
            // and the restored check states raise no rebuilds. ShowRankVoter then runs once at the
            // end.
            IsLoading = true;            
            // Subscribed in code rather than in the designer; the handler defers its rebuild with
            // BeginInvoke.
            clbRosterField.ItemCheck += clbRosterField_ItemCheck;
            if(IsInitChart)
            {
                this.Hide();
                this.ShowInTaskbar = false;
            }

            ResponseDB.UpdateSlideIndexToDB();

            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            // Cleared after SetLanguage so the header cell under the overlaid select-all box stays
            // blank.
            this.chkSelectAllSlide.Text= "";
            this.lvwSlide.Columns[0].Text = "";
            Roster.LoadRoster();
            ControlOper.SetPosCheckBoxToListViewHead(lvwSlide, chkSelectAllSlide);
            // LoadRosterField must follow Roster.LoadRoster, since it copies the roster's column
            // names. InitRankChart must follow LoadSlide and LoadRosterField, since it checks
            // their items.
            LoadSlide();
            LoadRosterField();
            LoadSortField();

            InitRankChart();
            
            chkByNoAnswered.Checked = false;
            chkBySpeed.Checked = false;
            // Saved choices are gathered as control names for SetControlCheck: OrderField holds a
            // radio button name, and each check box is added when its stored flag is 1.
            List<string> lst = new List<string>();
            lst.Add(GlobalInfo.IniCtlSystem.ReadString(this.Name, "OrderField", ""));
            if (GlobalInfo.IniCtlSystem.ReadInt(this.Name, chkBySpeed.Name, 0) == 1) lst.Add(chkBySpeed.Name);
            if (GlobalInfo.IniCtlSystem.ReadInt(this.Name, chkBySpeed2.Name, 0) == 1) lst.Add(chkBySpeed2.Name);
            if (GlobalInfo.IniCtlSystem.ReadInt(this.Name, chkByNoAnswered.Name, 0) == 1) lst.Add(chkByNoAnswered.Name);
            ControlOper.SetControlCheck(this, lst);

            // For a chart, score overrides the saved radio choice, and the first roster field is
            // checked when InitRankChart left none checked.
            if (IsInitChart)
            {
                if (clbRosterField.CheckedItems.Count < 1 && clbRosterField.Items.Count > 0)
                    clbRosterField.SetItemChecked(0, true);
                rbtByScore.Checked = true;
            }
            // The single rebuild for the whole load, since the handlers stayed silent until now.
            ShowRankVoter();
            IsLoading = false;
        }

        /// <summary>
        /// 获取生成排行昂图的数据
        /// </summary>
        /// <returns></returns>
        public List<RankChartData> GetRankChartData()
        {
            // Reads back what ShowRankVoter put in the grid, so it is meaningful only after a
            // rebuild; rows are taken top down until RankCount entries are collected.
            List<RankChartData> lst = new List<RankChartData>();
            // The score column defaults to the last grid column and switches to R_ScoreSum when
            // scoring is selected; e.g. with rank, keypad and correct count shown, the correct
            // count is used.
            int ScoreCol = this.dgvRank.Columns.Count - 1;
            if (dgvRank.Columns.Contains("R_ScoreSum")) ScoreCol = dgvRank.Columns["R_ScoreSum"].Index;
            for (int i = 0; i < dgvRank.Rows.Count; i++)
            {
                if (lst.Count >= RankCount) break;
                RankChartData data = new RankChartData();
                // Cells[0] is the RankSort column, so tied rows carry the same rank.
                data.rank = ConvertOper.Convert(dgvRank.Rows[i].Cells[0].Value.ToString()).ToInt;
                // Cells[1] is the first checked roster field: the keypad ID when item 0 is
                // checked, otherwise the first chosen roster column. An empty cell falls back to
                // the row Tag, which ShowRankVoter sets to the keypad ID.
                if (clbRosterField.CheckedItems.Count > 0)
                {
                    if (dgvRank.Rows[i].Cells[1].Value != null)
                        data.name = dgvRank.Rows[i].Cells[1].Value.ToString(); //键盘编号
                    else
                    {
                        data.name = dgvRank.Rows[i].Tag.ToString();
                    }
                }
                else //无人名单
                {
                    // With no roster field shown the grid has no name column, so the 1-based row
                    // position is used as the name, e.g. "3" for the third row.
                    data.name = (i + 1).ToString(); 
                }
                data.score = ConvertOper.Convert(dgvRank.Rows[i].Cells[ScoreCol].Value.ToString()).ToDouble;
                lst.Add(data);
            }
            return lst;

        }

        private void InitRankChart()
        {
            if (!IsInitChart) return;
            Presentation pre = NowSlide.Parent as Presentation;
            // lstSlide holds the quoted SlideID of every slide from 1 through NowSlide. This
            // matches the quoted T_ID format of the lvwSlide tags, so Contains compares them
            // directly.
            List<string> lstSlide = new List<string>();
            for(int i=1;i<=NowSlide.SlideIndex;i++)
            {
                lstSlide.Add("'" + pre.Slides[i].SlideID + "'");
            }
            int SelCount = 0;
            string tmpSlideID;
            // Walks the list from the bottom and checks only the first match, the last listed
            // topic at or before the current slide; SelCount blocks further matches. E.g. topics
            // listed in slide order on slides 2, 5 and 9 with NowSlide at 7: only the slide 5
            // topic is checked.
            if(RankMode == 1)//当前题目
            {
                for (int i = lvwSlide.Items.Count - 1; i >= 0; i--)
                {
                    tmpSlideID = lvwSlide.Items[i].Tag.ToString();
                    if (lstSlide.Contains(tmpSlideID) && SelCount < 1)
                    {
                        lvwSlide.Items[i].Checked = true;
                        SelCount++;
                    }
                    else lvwSlide.Items[i].Checked = false;
                }
            }
            else if(RankMode == 2)//图表初始设定选择的题目
            {
                // The slide tag holds comma-separated topic IDs without quotes, so the list tags
                // are stripped of quotes before comparing; an empty tag value unchecks every
                // topic.
                TagSet ST = new TagSet(NowSlide.Tags);
                string sValue = ST.LoadValue(TagKey.RankChartSetSlide, "").Value;
                List<string> lstSet = new List<string>();
                if (sValue.Length > 0)
                {
                    string[] tmp = sValue.Split(',');
                    lstSet = tmp.ToList();
                }
                for (int i = 0; i < lvwSlide.Items.Count; i++)
                {
                    tmpSlideID = lvwSlide.Items[i].Tag.ToString();
                    tmpSlideID = tmpSlideID.Replace("'", "");
                    lvwSlide.Items[i].Checked = lstSet.Contains(tmpSlideID);
                }
            }
            else//图表之前的所有题目
            { 
                // Every topic whose slide is at or before NowSlide is checked, and the rest are
                // cleared.
                for (int i = 0; i < lvwSlide.Items.Count; i++)
                {
                    tmpSlideID = lvwSlide.Items[i].Tag.ToString();
                    if (lstSlide.Contains(tmpSlideID))
                    {
                        lvwSlide.Items[i].Checked = true;
                        SelCount++;
                    }
                    else lvwSlide.Items[i].Checked = false;
                }
            }
            // Only the roster field whose display text equals RankShowCol stays checked; if none
            // matches, all are cleared and Load later checks item 0.
            for (int i = 0; i < this.clbRosterField.Items.Count; i++)
            {
                clbRosterField.SetItemChecked(i, (clbRosterField.Items[i].ToString() == RankShowCol));
            }
            // Chart ranking starts from score alone; Load afterwards re-applies the saved check
            // boxes and forces score again.
            chkByNoAnswered.Checked = false;
            chkBySpeed.Checked = false;
            rbtByScore.Checked = true;
        }

        private void LoadSlide()
        {
            try
            {
                this.lvwSlide.Items.Clear();
                // Selects topics of the response types whose T_ID is shorter than 12 characters,
                // in T_Index order. Each item shows the index and title and keeps the T_ID wrapped
                // in single quotes in Tag, ready for SQL IN lists and for InitRankChart's
                // comparisons.
                string sqlCmd = "Select * From ST_Topic WHERE (((ST_Topic.TT_ID) In(" + cResponseType + ")) And (len(T_ID)<12)) Order By T_Index Asc";
                GlobalInfo.DBOperation.OpenDataSet(sqlCmd);
                DataTable tbSlide = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < tbSlide.Rows.Count; i++)
                {
                    DataRow row = tbSlide.Rows[i];
                    ListViewItem item = this.lvwSlide.Items.Add(row["T_Index"].ToString());
                    item.SubItems.Add(row["T_Title"].ToString());
                    item.Tag = "'" + row["T_ID"].ToString() + "'";
                }
                GlobalInfo.DBOperation.CloseDataSet();
                // All topics start checked when any exist; this runs inside Load, so the
                // ItemChecked and CheckedChanged handlers see IsLoading and do nothing.
                chkSelectAllSlide.Checked = (this.lvwSlide.Items.Count > 0);
                ControlOper.SelectAllListViewItem(this.lvwSlide, chkSelectAllSlide.Checked);
            }
            catch (Exception ex)
            {
                // A failure is only logged, and the list may then be partly filled.
                SystemLog.WriterLog(ex, "");
            }
        }

        private void LoadRosterField()
        {
            this.clbRosterField.Items.Clear();
            // Item 0 is always the keypad ID, even without a roster. Roster columns are added from
            // index 1, skipping column 0, so item i names Roster.Columns[i]; ShowRankVoter uses
            // that index to read Cells[i].
            clbRosterField.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "KeypadID", "键盘编号"));
            if (GlobalInfo.response.EnableList)
            {
                for (int i = 1; i < Roster.Columns.Count; i++)
                {
                    clbRosterField.Items.Add(Roster.Columns[i].ColumnName);
                }
            }
            // Keypad ID starts checked; InitRankChart or Load may change this later.
            clbRosterField.SetItemChecked(0, true);
        }

        private void LoadSortField()
        {
            clbSortField.Items.Clear();
            // Four localized labels with score checked first; the designer hides this list.
            clbSortField.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "Score", "得分"));
            clbSortField.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "CorrectNum", "答对题数"));
            clbSortField.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "ResponSpeed", "答题速度"));
            clbSortField.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "NoAnswered", "未答题数"));
            clbSortField.SetItemChecked(0, true);
        }

        private void ShowRankVoter()
        {
            // Hidden during the rebuild and shown again after the try block, so the grid reappears
            // even when the query throws.
            this.dgvRank.Visible = false;
            try
            {
                this.dgvRank.Rows.Clear();
                // Columns are rebuilt on each call from the current choices: RankSort, then one
                // per checked roster field (KeypadID for item 0, RosterField{i} for the others so
                // the roster index stays in the name), then one per selected metric.
                this.dgvRank.Columns.Clear();
                #region dgvGrpStat
                this.dgvRank.Columns.Add("RankSort", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvRank_0", "名次"));
                for (int i = 0; i < clbRosterField.Items.Count; i++)
                {
                    if (clbRosterField.GetItemChecked(i))
                    {
                        if (i > 0)
                            this.dgvRank.Columns.Add("RosterField" + i, clbRosterField.Items[i].ToString());
                        else
                            this.dgvRank.Columns.Add("KeypadID", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "KeypadID", "键盘编号"));
                    }
                }

                // dc maps each grid column name to the SQL aggregate that fills it. The column
                // name also serves as the SQL alias, so values are copied by name. R_CorrectSum
                // and R_SpeedCount both sum R_Correct but are displayed differently below.
                TDictionary<string,string> dc = new TDictionary<string, string>();
                if (rbtByScore.Checked)
                {
                    dgvRank.Columns.Add("R_ScoreSum", this.rbtByScore.Text);
                    dc.Add("R_ScoreSum", "Sum(ST_Response.R_Score)");
                }
                if (rbtByCorrectRate.Checked)
                {
                    dgvRank.Columns.Add("R_CorrectSum", rbtByCorrectRate.Text);
                    dc.Add("R_CorrectSum", "Sum(ST_Response.R_Correct)");
                }
                if (rbtByCorrectCount.Checked)
                {
                    dgvRank.Columns.Add("R_SpeedCount", rbtByCorrectCount.Text);
                    dc.Add("R_SpeedCount", "Sum(ST_Response.R_Correct)");
                }
                if (chkBySpeed2.Checked)
                {
                    // Taken from the CorrectAnswer_Time subquery, which sums response speed over
                    // correctly answered topics per voter.
                    dgvRank.Columns.Add("R_SpeedCorrect_First", this.chkBySpeed2.Text);
                    dc.Add("R_SpeedCorrect_First", "First(CorrectAnswer_Time.R_SpeedCorrect)");
                }
                if (chkBySpeed.Checked)
                {
                    dgvRank.Columns.Add("R_SpeedSum", chkBySpeed.Text);
                    dc.Add("R_SpeedSum", "Sum(ST_Response.R_Speed)");
                }
                // This column has no SQL expression; FillNoAnswered fills it, not the query.
                if(chkByNoAnswered.Checked)
                {
                    dgvRank.Columns.Add("R_NoAnswered", chkByNoAnswered.Text);
                }

                #endregion
               
                // With no topic checked, the grid keeps only its headers.
                if (lvwSlide.CheckedItems.Count > 0)
                {
                    string sqlCmd = "Select ";
                    string sTopic = "";
                    string sOrder = "";
                    string sFinOrder = "";
                    string sDesc = "";
                    string[] dcOrder = new string[dc.Count];
                    dc.Keys.CopyTo(dcOrder, 0);
                    // Builds three parallel pieces from dc: the SELECT list ("expr AS alias"), the
                    // SQL ORDER BY on the expressions, and sFinOrder on the aliases for the
                    // DataView sort after merging. Score and correct totals sort descending, speed
                    // totals ascending.
                    for (int i = 0; i < dc.Count; i++)
                    {
                        if (sOrder.Length > 0)
                        {
                            sOrder += ", ";
                            sqlCmd += ", ";
                        }
                        if (sFinOrder.Length > 0)
                        {
                            sFinOrder += ", ";
                        }
                        // sDesc is not reset on each pass; every key added to dc matches a case,
                        // so each pass sets it.
                        switch (dcOrder[i])
                        {
                            case "R_ScoreSum":
                            case "R_CorrectSum":
                            case "R_SpeedCount":
                                sDesc = " DESC ";
                                break;
                            case "R_SpeedSum":
                            case "R_SpeedCorrect_First":
                                sDesc = " ASC ";
                                break;
                            default:
                                break;
                        }
                        // The loop pairs dcOrder[i] as alias with dc[i] as expression; e.g. with
                        // score then speed, sOrder becomes "Sum(ST_Response.R_Score) DESC ,
                        // Sum(ST_Response.R_Speed) ASC " and sFinOrder "R_ScoreSum DESC ,
                        // R_SpeedSum ASC ".
                        sOrder = sOrder + dc[i] + sDesc;
                        sFinOrder = sFinOrder + dcOrder[i] + sDesc;
                        sqlCmd = sqlCmd + dc[i]  + " AS " + dcOrder[i];
                    }

                    // Keypad ID ascending breaks any remaining ties in SQL; sFinOrder has no such
                    // tie-break.
                    if (sOrder.Length > 0)
                    {
                        sOrder += ", ";
                        sOrder += "V_KeypadID ASC";
                    }
                    // The checked tags are already quoted, so joining them yields an IN list such
                    // as 'a','b'.
                    string[] tmps = new string[this.lvwSlide.CheckedItems.Count];
                    for (int i = 0; i < this.lvwSlide.CheckedItems.Count; i++)
                    {
                        tmps[i] = this.lvwSlide.CheckedItems[i].Tag.ToString();
                    }
                    sTopic = string.Join(",", tmps);
                    // Per voter, grouped by keypad and roster row ID, the query aggregates
                    // responses to the checked topics of the listed types. The left-joined
                    // subquery adds each voter's speed on correctly answered checked topics, which
                    // First() carries into the group.
                    sqlCmd = sqlCmd + ", ST_Voter.V_KeypadID, ST_Voter.RR_ID FROM (ST_Voter LEFT JOIN (SELECT ST_Voter.V_ID, Sum(ST_Response.R_Speed) AS R_SpeedCorrect FROM ST_Voter INNER JOIN ST_Response ON ST_Voter.V_ID = ST_Response.V_ID Where (((ST_Response.R_Correct)>0) And (len(ST_Response.T_ID)<12) AND ((ST_Response.T_ID) In (" + sTopic + "))) GROUP BY ST_Voter.V_ID, ST_Response.R_Correct )  AS CorrectAnswer_Time ON ST_Voter.V_ID = CorrectAnswer_Time.V_ID) INNER JOIN (ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID) ON ST_Voter.V_ID = ST_Response.V_ID WHERE (((ST_Topic.TT_ID) In (" + cResponseType + ")) AND ((ST_Topic.T_ID) In (" + sTopic + "))) GROUP BY ST_Voter.V_KeypadID, ST_Voter.RR_ID ORDER BY " + sOrder;

                    GlobalInfo.DBOperation.OpenDataSet(sqlCmd);
                    DataTable tbSrc = GlobalInfo.DBOperation.DataSet.Tables[0];

                    // Adds the no-answer counts, appends keypads that have no response rows, and
                    // re-sorts; tbSrc is replaced through ref by the sorted copy.
                    FillNoAnswered(sTopic, ref tbSrc, "R_NoAnswered", "R_ScoreSum", sFinOrder);
                    
                    if (tbSrc.Rows.Count > 0)
                    {
                        #region 显示得分
                        // Rows are added in one call and then filled by index, so grid row i
                        // matches row i of the sorted table.
                        this.dgvRank.Rows.Add(tbSrc.Rows.Count);
                        for (int i = 0; i < tbSrc.Rows.Count; i++)
                        {
                            DataRow row = tbSrc.Rows[i];
                            for (int j = 0; j < clbRosterField.Items.Count; j++)
                            {
                                // For each checked roster field, the keypad cell is written, and
                                // roster values come first from the row keyed by RR_ID. They are
                                // then overwritten from the row found by keypad ID when one
                                // exists. Rows appended by FillNoAnswered carry no RR_ID value.
                                if (clbRosterField.GetItemChecked(j))
                                {
                                    string rr_id = row["RR_ID"].ToString();
                                    string kp_id = row["V_KeypadID"].ToString();
                                    if (dgvRank.Columns.Contains("KeypadID"))
                                        this.dgvRank.Rows[i].Cells["KeypadID"].Value = kp_id;
                                    if (j > 0 && Roster.Rows.Contains(rr_id))
                                    {        
                                        this.dgvRank.Rows[i].Cells["RosterField" + j].Value = Roster.Rows[rr_id].Cells[j];
                                    }
                                    // The Tag keeps the keypad ID, which GetRankChartData reads
                                    // when the first shown cell is empty.
                                    this.dgvRank.Rows[i].Tag = kp_id;
                                    RosterRow sr = Roster.GetRowByKeyId(kp_id);
                                    if (j > 0 && sr != null)
                                    {
                                        this.dgvRank.Rows[i].Cells["RosterField" + j].Value = sr.Cells[j];
                                    }
                                }
                            }

                            //并列名次确认
                            bool isPar = i > 0 ? true : false;

                            // A row ties with the one above only if every selected metric equals
                            // it; each block below can keep isPar true or make it false, and row 0
                            // never ties.
                            if (dc.Contains("R_ScoreSum"))//按照得分排序
                            {
                                dgvRank.Rows[i].Cells["R_ScoreSum"].Value = tbSrc.Rows[i]["R_ScoreSum"];
                                if (isPar)
                                    isPar = ConvertOper.Convert(tbSrc.Rows[i]["R_ScoreSum"].ToString()).ToDouble ==
                                           ConvertOper.Convert(tbSrc.Rows[i-1]["R_ScoreSum"].ToString()).ToDouble;
                            }
                            if (dc.Contains("R_CorrectSum"))//按照答对题数排序
                            {
                                double tmpValue = ConvertOper.Convert(tbSrc.Rows[i]["R_CorrectSum"].ToString()).ToDouble;
                                // The raw sum stays in tbSrc for the tie check, while the grid
                                // shows it as a percentage of the value ResponseDB returns for the
                                // checked topics.
                                double tmpValue2 = ResponseDB.GetSelItemAndHaveCorrect(this.lvwSlide);
                                dgvRank.Rows[i].Cells["R_CorrectSum"].Value = ConvertOper.GetPercent(tmpValue, tmpValue2, 2);
                                if (isPar)
                                    isPar = ConvertOper.Convert(tbSrc.Rows[i]["R_CorrectSum"].ToString()).ToDouble ==
                                          ConvertOper.Convert(tbSrc.Rows[i - 1]["R_CorrectSum"].ToString()).ToDouble;
                            }
                            if (dc.Contains("R_SpeedCount"))//按照答对个数
                            {
                                double tmpValue = ConvertOper.Convert(tbSrc.Rows[i]["R_SpeedCount"].ToString()).ToDouble;
                                dgvRank.Rows[i].Cells["R_SpeedCount"].Value = tmpValue;
                                if (isPar)
                                    isPar = ConvertOper.Convert(tbSrc.Rows[i]["R_SpeedCount"].ToString()).ToDouble ==
                                           ConvertOper.Convert(tbSrc.Rows[i-1]["R_SpeedCount"].ToString()).ToDouble;
                            }
                            if (dc.Contains("R_SpeedCorrect_First"))//按照答对题目的速度
                            {
                                dgvRank.Rows[i].Cells["R_SpeedCorrect_First"].Value = ConvertOper.Convert(tbSrc.Rows[i]["R_SpeedCorrect_First"].ToString()).ToDouble;
                                if (isPar)
                                    isPar = ConvertOper.Convert(tbSrc.Rows[i]["R_SpeedCorrect_First"].ToString()).ToDouble ==
                                           ConvertOper.Convert(tbSrc.Rows[i - 1]["R_SpeedCorrect_First"].ToString()).ToDouble;
                            }
                            if (dc.Contains("R_SpeedSum"))//按照答题的速度
                            {
                                dgvRank.Rows[i].Cells["R_SpeedSum"].Value = tbSrc.Rows[i]["R_SpeedSum"];
                                if (isPar)
                                    isPar = ConvertOper.Convert(tbSrc.Rows[i]["R_SpeedSum"].ToString()).ToDouble ==
                                           ConvertOper.Convert(tbSrc.Rows[i - 1]["R_SpeedSum"].ToString()).ToDouble;
                            }
                            // Display only: the no-answer count takes no part in tie detection.
                            if (dgvRank.Columns.Contains("R_NoAnswered"))
                            {
                                dgvRank.Rows[i].Cells["R_NoAnswered"].Value = tbSrc.Rows[i]["R_NoAnswered"];
                            }
                            // Tied rows copy the rank above and other rows take their 1-based
                            // position, so scores 90, 90, 80 get ranks 1, 1, 3.
                            if (isPar)
                                dgvRank.Rows[i].Cells["RankSort"].Value = dgvRank.Rows[i - 1].Cells["RankSort"].Value;
                            else
                                dgvRank.Rows[i].Cells["RankSort"].Value = i+1;
                        }
                        #endregion
                    }
                    GlobalInfo.DBOperation.CloseDataSet();
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
            // Runs both after success and after a logged failure.
            ControlOper.AutoSizeDataGridViewColumn(this.dgvRank);
            this.dgvRank.Visible = true;
        }

        /// <summary>
        /// 遗漏作答处理
        /// </summary>
        /// <param name="topicID"></param>
        /// <param name="tbSrc"></param>
        private void FillNoAnswered(string topicID, ref DataTable tbSrc, string colNoAsw, string colScore, string sOrder)
        {
            // Returns early for a missing table or an empty topic list, which leaves tbSrc
            // unsorted.
            if (tbSrc == null) return;
            if (topicID.Length < 1) return;

            string colKeypad = "V_KeypadID";

            string sCmd = "";
            Dictionary<string, double> dic = new Dictionary<string, double>();
            // When NotVotedScore is set, dic maps each topic ID to its ScoreWrong value, and the
            // first row wins. Otherwise dic stays empty and the score adjustment below adds 0.
            if (GlobalInfo.sysConfig.NotVotedScore)
            {
                sCmd = "SELECT * FROM ST_TopicPar WHERE (((ST_TopicPar.T_ID) In (" + topicID + ")) AND ((ST_TopicPar.TP_Name)='ScoreWrong'))";
                GlobalInfo.DBOperation.OpenDataSet(sCmd);
                if (GlobalInfo.DBOperation.DataSet.Tables.Count > 0)
                {
                    DataTable tbSub = GlobalInfo.DBOperation.DataSet.Tables[0];
                    for (int j = 0; j < tbSub.Rows.Count; j++)
                    {
                        DataRow row = tbSub.Rows[j];
                        string tp_tid = row["T_ID"].ToString();
                        double score = ConvertOper.Convert(row[@"TP_Value"].ToString()).ToDouble;
                        if (!dic.ContainsKey(tp_tid)) dic.Add(tp_tid, score);
                    }
                }
                GlobalInfo.DBOperation.CloseDataSet();
            }
            // k counts, per keypad, the topics whose NoSubmitKeypads list names it; s sums that
            // keypad's ScoreWrong values over those topics. E.g. keypad 7 listed under two topics
            // with values -1 and -2 gives k=2 and s=-3.
            Dictionary<string, int> k = new Dictionary<string, int>();
            Dictionary<string, double> s = new Dictionary<string, double>();

            sCmd = "SELECT ST_TopicPar.T_ID, ST_TopicPar.TP_Name, ST_TopicPar.TP_Value FROM ST_TopicPar WHERE (((ST_TopicPar.T_ID) In (" + topicID + ")) AND ((ST_TopicPar.TP_Name)=" + "'NoSubmitKeypads'))";
            GlobalInfo.DBOperation.OpenDataSet(sCmd);
            if (GlobalInfo.DBOperation.DataSet.Tables.Count > 0)
            {
                DataTable tbSub = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int j = 0; j < tbSub.Rows.Count; j++)
                {
                    DataRow row = tbSub.Rows[j];
                    string keypads = row["TP_Value"].ToString();
                    // Empty lists are skipped; splitting on commas adds one count per topic that
                    // lists the keypad.
                    if (keypads.Length > 0)
                    {
                        string tp_tid = row["T_ID"].ToString();
                        string[] tpKeypads = keypads.Split(',');
                        foreach (string kpid in tpKeypads)
                        {
                            if (k.ContainsKey(kpid))
                            {
                                k[kpid] = k[kpid] + 1;
                            }
                            else k.Add(kpid, 1);
                            if (!s.ContainsKey(kpid)) s.Add(kpid, 0.0);
                            if (dic.ContainsKey(tp_tid)) s[kpid] = s[kpid] + dic[tp_tid];
                        }
                    }
                }
            }
            GlobalInfo.DBOperation.CloseDataSet();

            // Added as int when the query did not include it, so rows whose keypad is not listed
            // stay DBNull.
            if (!tbSrc.Columns.Contains(colNoAsw)) tbSrc.Columns.Add(colNoAsw, typeof(int));
            // Keypads already in the result get their count and score adjustment and are removed
            // from k, leaving only keypads with no response rows for the next loop. The score
            // changes only when R_ScoreSum is a column; otherwise the s entry stays.
            foreach (DataRow row in tbSrc.Rows)
            {
                sCmd = row[colKeypad].ToString();
                if (k.ContainsKey(sCmd))
                {
                    row[colNoAsw] = k[sCmd];
                    k.Remove(sCmd);
                }
                if (s.ContainsKey(sCmd))
                {
                    if (tbSrc.Columns.Contains(colScore))
                    {
                        row[colScore] = ConvertOper.Convert(row[colScore].ToString()).ToDouble + s[sCmd];
                        s.Remove(sCmd);
                    }
                }
            }
            // Each remaining keypad becomes a new row holding only the keypad, the count and, when
            // scoring is shown, its adjustment added to the empty score. Every key left in k still
            // has an s entry, since keys are added to k and s together.
            foreach (KeyValuePair<string, int> pair in k)
            {
                sCmd = pair.Key;
                DataRow row = tbSrc.NewRow();
                tbSrc.Rows.Add(row);
                row[colNoAsw] = k[sCmd];
                if (tbSrc.Columns.Contains(colKeypad))
                {
                    row[colKeypad] = sCmd;
                }
                if (tbSrc.Columns.Contains(colScore))
                {
                    row[colScore] =ConvertOper.Convert(row[colScore].ToString()).ToDouble + s[sCmd];
                    s.Remove(sCmd);
                }
                if (tbSrc.Columns.Contains(colNoAsw))
                {
                    row[colNoAsw] = pair.Value;
                }
            }
            // Appended rows sit at the end, so the table is re-sorted by the alias order and
            // replaced by the DataView copy; the caller sees the new table through ref.
            tbSrc.DefaultView.Sort = sOrder;
            tbSrc = tbSrc.DefaultView.ToTable();
        }

        private void ShowNoAnswered(string topicID)
        {
            // Appends one grid row per keypad listed under NoSubmitKeypads for the given topics,
            // and only when the no-answer column is shown. Roster fields are filled when the
            // keypad is in the roster, and the speed and correct-count cells get "--".
            if (!dgvRank.Columns.Contains("R_NoAnswered")) return;
            if (topicID.Length < 1) return;
            Dictionary<string, double> dic = new Dictionary<string, double>();         
            string sqlCmd = "SELECT * FROM ST_TopicPar WHERE (((ST_TopicPar.T_ID) In (" + topicID + ")) AND ((ST_TopicPar.TP_Name)=" + "'ScoreWrong'))";
            GlobalInfo.DBOperation.OpenDataSet(sqlCmd);
            if (GlobalInfo.DBOperation.DataSet.Tables.Count > 0)
            {
                DataTable tbSub = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int j = 0; j < tbSub.Rows.Count; j++)
                {
                    DataRow row = tbSub.Rows[j];
                    string tp_tid = row["T_ID"].ToString();
                    double score = ConvertOper.Convert(row[@"TP_Value"].ToString()).ToDouble;
                    if (!dic.ContainsKey(tp_tid)) dic.Add(tp_tid, score);
                }
            }
            GlobalInfo.DBOperation.CloseDataSet();
            Dictionary<string, int> dicNoSubKeypads = new Dictionary<string, int>();
            sqlCmd = "SELECT ST_TopicPar.T_ID, ST_TopicPar.TP_Name, ST_TopicPar.TP_Value FROM ST_TopicPar WHERE (((ST_TopicPar.T_ID) In (" + topicID + ")) AND ((ST_TopicPar.TP_Name)=" + "'NoSubmitKeypads'))";
            GlobalInfo.DBOperation.OpenDataSet(sqlCmd);
            if (GlobalInfo.DBOperation.DataSet.Tables.Count > 0)
            {
                DataTable tbSub = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int j = 0; j < tbSub.Rows.Count; j++)
                {
                    DataRow row = tbSub.Rows[j];
                    string keypads = row["TP_Value"].ToString();
                    string topicid = row["T_ID"].ToString();
                    string[] tpkeypads = keypads.Split(',');
                    foreach (string kpid in tpkeypads)
                    {
                        if (dicNoSubKeypads.ContainsKey(kpid)) dicNoSubKeypads[kpid]++;
                        else dicNoSubKeypads.Add(kpid, 1);
                    }
                }
            }
            GlobalInfo.DBOperation.CloseDataSet();
            foreach (KeyValuePair<string, int> pair in dicNoSubKeypads)
            {
                string key = pair.Key;
                // Empty keys, from empty values or doubled commas, are skipped.
                if (key.Length > 0)
                {
                    int rowI = dgvRank.Rows.Add();
                    RosterRow sr = Roster.GetRowByKeyId(key);
                    if (sr != null)
                    {
                        for (int i = 1; i < clbRosterField.Items.Count; i++)
                        {
                            if (clbRosterField.GetItemChecked(i))
                            {
                                dgvRank.Rows[rowI].Cells["RosterField" + i].Value = sr.Cells[i];
                                // The Tag is set only when a roster row matched and at least one
                                // roster field is checked.
                                dgvRank.Rows[rowI].Tag = key;
                            }
                        }
                    }
                    if (dgvRank.Columns.Contains("R_SpeedCount"))
                        dgvRank.Rows[rowI].Cells["R_SpeedCount"].Value = "--";
                    if (dgvRank.Columns.Contains("R_SpeedSum"))
                        dgvRank.Rows[rowI].Cells["R_SpeedSum"].Value = "--";
                    if (dgvRank.Columns.Contains("R_SpeedCorrect_First"))
                        dgvRank.Rows[rowI].Cells["R_SpeedCorrect_First"].Value = "--";
                }
            }
        }

        public void ExportRank()
        {
            // Copies the grid contents into a 2D string array and hands it to the Excel export
            // with the form title as name; the wait cursor is reset afterwards.
            this.Cursor = Cursors.WaitCursor;
            string[,] tmp = ControlOper.AryFromDataGrid(this.dgvRank);
            ExcelOper.ExportArrayToExcel(tmp, this.Text);
            this.Cursor = Cursors.Default;
        }


        private void lvwSlide_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The guard also stops the select-all assignment below from re-entering through
            // chkSelectAllSlide_CheckedChanged. That box is checked only when every item is, e.g.
            // 3 of 3, and cleared for 2 of 3 or for an empty list.
            if (IsLoading) return;
            IsLoading = true;
            chkSelectAllSlide.Checked =( lvwSlide.CheckedItems.Count > 0  && lvwSlide.CheckedItems.Count == lvwSlide.Items.Count);
            IsLoading = false;
            ShowRankVoter();
        }

        private void chkSelectAllSlide_CheckedChanged(object sender, EventArgs e)
        {
            // Checking every item raises ItemChecked once per item; IsLoading keeps those calls
            // silent, so the grid is rebuilt once.
            if (IsLoading) return;
            IsLoading = true;
            ControlOper.SelectAllListViewItem(this.lvwSlide, chkSelectAllSlide.Checked);
            IsLoading = false;
            ShowRankVoter();
        }

        private void clbRosterField_SelectedValueChanged(object sender, EventArgs e)
        {
            // With CheckOnClick a click both selects and toggles, so this rebuild and the deferred
            // one from ItemCheck can both run.
            if (IsLoading) return;
            ShowRankVoter();
        }

        private void clbRosterField_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the new state is applied, so the rebuild is deferred.
            if (IsLoading) return;
            BeginInvoke(new MethodInvoker(ShowRankVoter));
        }

        private void clbSortField_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void OrderFieldCheckedChanged(object sender, EventArgs e)
        {
            // Switching radio buttons raises this for the button losing its check and for the one
            // gaining it, so each rebuilds and writes. Radio buttons save their name under
            // OrderField and check boxes a 1/0 flag under their own name; Load reads both back.
            if (IsLoading) return;
            ShowRankVoter();
            Control ctrl = sender as Control;
            if(ctrl is RadioButton)
                GlobalInfo.IniCtlSystem.WriteValue(this.Name, "OrderField", ctrl.Name);
            if (ctrl is CheckBox)
                GlobalInfo.IniCtlSystem.WriteValue(this.Name, ctrl.Name,(ctrl as CheckBox).Checked?1:0);
        }

        private void btnNewSlide_Click(object sender, EventArgs e)
        {
            // Toggles the save button's enabled state; the designer hides both buttons.
            btnSaveSlide.Enabled = !btnSaveSlide.Enabled;
        }

    }
}
