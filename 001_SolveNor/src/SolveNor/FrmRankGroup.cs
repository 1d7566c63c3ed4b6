/*
 * Ranks groups of voters by their response results over a chosen set of response slides and shows
 * the ranking in dgvRank. On load the form fills the slide list, the grouping choices (roster
 * columns and 'Group' topics, kept index-aligned with ListGroupInfo) and that grouping's items.
 * ShowRankGroup then sums each voter's results, maps voters to groups, sums or picks the best
 * voter, averages, sorts and writes ranked rows. Every control handler reruns ShowRankGroup unless
 * IsLoading is set; code that changes checks itself sets IsLoading to avoid cascading recomputes.
 * When built with a mode and slide, the form hides itself, preselects slides, and callers read the
 * top RankCount rows through GetRankChartData or GetRankGroupMVData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using GeneralLib;
using Slide = Microsoft.Office.Interop.PowerPoint.Slide;
using Presentation = Microsoft.Office.Interop.PowerPoint.Presentation;

namespace SolveNor
{
    /// <summary>
    /// 团队排行.
    /// </summary>
    public class FrmRankGroup : Form
    {
        /// <summary>
        /// SQL IN-list fragment of the topic type ids that count as response slides; it is pasted
        /// verbatim into the LoadSlide and ShowRankGroupOld queries, so it must stay a
        /// comma-separated list of quoted literals.
        /// </summary>
        private const string cResponseType = "'Choice','Judge','Order','Number','Text'";

        private Button btnShowFull;
        private Button btnClose;
        private ListView lvwSlide;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private Label lblGroup;
        private Label lblRankItem;
        private CheckedListBox clbSortField;
        private ComboBox cboRosterField;
        private CheckBox chkSelectAllSlide;
        private Button btnExport;
        private DataGridView dgvRank;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private GroupBox gbxOrderBy;
        private CheckBox chkBySpeed;
        private RadioButton rbtByCorrectRate;
        private RadioButton rbtByScore;
        private Label lblGroupType;
        private ComboBox cboGroupType;
        private CheckedListBox clbGroupItem;
        private Label lblGroupItem;
        private CheckBox chkSelectAllGroupItem;
        private RadioButton rbtByCorrectCount;
        private RadioButton rbtByCorrectCountSum;
        private CheckBox chkMVP;

        /// <summary>
        /// Re-entrancy guard: true for the whole Load and while a handler changes check states in
        /// code, so the events those changes raise return early instead of each rerunning
        /// ShowRankGroup.
        /// </summary>
        private bool IsLoading = false;
        /// <summary>
        /// Set only by the parameterized constructors; it makes Load hide the form and lets
        /// InitRankChart preselect slides, grouping and ordering.
        /// </summary>
        private bool IsInitChart = false;

        /// <summary>
        /// Slide preselection rule used by InitRankChart: 1 checks only the nearest response slide
        /// at or before NowSlide, 2 checks the slide ids stored in NowSlide's tag, and any other
        /// value checks every response slide up to NowSlide.
        /// </summary>
        private int RankMode = 0;
        /// <summary>
        /// Matched against cboGroupType item text in InitRankChart; when nothing matches, no
        /// grouping is selected and ShowRankGroup shows headers only.
        /// </summary>
        private string RankShowCol = "";
        /// <summary>
        /// Row cap for GetRankChartData and GetRankGroupMVData; with the default 0 both return an
        /// empty list.
        /// </summary>
        private int RankCount = 0;
        /// <summary>
        /// Read by InitRankChart for its parent presentation, SlideIndex and Tags, so it has to be
        /// set whenever IsInitChart is true.
        /// </summary>
        private Slide NowSlide = null;
       
        /// <summary>
        /// When true, each group is represented by its single best voter instead of the group
        /// total, and a RosterName column is added; chkMVP toggles it at run time.
        /// </summary>
        private bool IsGroupMVP = false;

        /// <summary>
        /// Loaded in Load before LoadGroupType, which reads its columns from index 1 on as grouping
        /// choices.
        /// </summary>
        private RosterList Roster = new RosterList();
        /// <summary>
        /// Parallel to cboGroupType.Items: entry i describes combo item i, and ShowRankGroup and
        /// LoadGroupItem look it up by SelectedIndex, so both must be appended in the same order.
        /// </summary>
        private List<GroupInfo> ListGroupInfo = new List<GroupInfo>();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Describes one grouping choice: type 0 means a roster column whose numeric RC_ID is in
        /// searchId and is inserted unquoted into SQL; type 1 means a 'Group' topic whose T_ID is
        /// in searchId and is inserted as a quoted string.
        /// </summary>
        private class GroupInfo
        {
            public int type = 0;
            public string searchId = "";
        }

        /// <summary>
        /// Per-group accumulator built by ShowRankGroup. aryScore holds the sort keys (one element
        /// there) and is compared from the last element to the first by CompareScoreRank;
        /// groupCount is the divisor for averages; vid is the best voter when IsGroupMVP is set.
        /// </summary>
        public class GroupRankData
        {
            public int rankNo;
            public string group = "";
            public int groupNo = 0;

            public double[] aryScore = null;

            public double score = 0;
            public double correctCount = 0;
            public double correctRate = 0;
            public double speed = 0;

            public int groupCount = 0;
            public string vid = "";
            public string keyId = "";
        }

        /// <summary>
        /// 建构.
        /// </summary>
        public FrmRankGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chart-mode constructor: stores the ranking parameters and sets IsInitChart after
        /// InitializeComponent, so the later Load hides the form and runs InitRankChart with these
        /// values.
        /// </summary>
        public FrmRankGroup(int mode,string showCol,int count,Slide sld)
        {
            InitializeComponent();
            IsInitChart = true;

            RankMode = mode;
            RankShowCol = showCol;
            RankCount = count;
            NowSlide = sld;
        }

        /// <summary>
        /// Same as the chart-mode constructor above, and also starts the form in best-voter mode;
        /// chkMVP is not updated from isGroupMVP here.
        /// </summary>
        public FrmRankGroup(int mode, string showCol, int count,bool isGroupMVP, Slide sld)
        {
            InitializeComponent();
            IsInitChart = true;

            RankMode = mode;
            RankShowCol = showCol;
            RankCount = count;
            NowSlide = sld;

            IsGroupMVP = isGroupMVP;
        }

        #region 事件

        /// <summary>
        /// 目标方法:   退出.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 目标方法:   导出排名数据.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportRank();
        }

        /// <summary>
        /// 目标方法:   全屏显示排名.
        /// </summary>
        private void btnShowFull_Click(object sender, EventArgs e)
        {
            // Shows the current grid in a maximized FrmRank. While that dialog is open it is
            // registered as the vote bar's FDialog (when a vote bar exists); the previous FDialog
            // is put back afterwards, and the dialog is disposed because ShowDialog does not
            // dispose it.
            FrmRank fDialog = new FrmRank(dgvRank);
            FrmVoteBar bar = Globals.TorteNixARSAddIn.frmVoteBar;
            Form oldDialog = bar != null ? bar.FDialog : null;
            if (bar != null) bar.FDialog = fDialog;

            fDialog.WindowState = FormWindowState.Maximized;
            fDialog.ShowDialog();

            if (bar != null) bar.FDialog = oldDialog;
            fDialog.Dispose();
        }

        /// <summary>
        /// 目标方法:   主窗体加载事件.
        /// </summary>
        private void FrmRankGroup_Load(object sender, EventArgs e)
        {
            // Held true until the end of Load so that the selection and check changes made by
            // LoadGroupType, InitRankChart and SetControlCheck do not each trigger ShowRankGroup;
            // one explicit call runs at the end instead.
            IsLoading = true;
            if (IsInitChart)
            {
                // In chart mode the form is only a data source for the Get...Data methods, so it
                // stays hidden and out of the taskbar.
                this.Hide();
                ShowInTaskbar = false;//不在任务栏显示
            }

            //应用语言.
            ResponseDB.UpdateSlideIndexToDB();
            // Language texts are applied first and then the header captions are blanked, because
            // chkSelectAllSlide is laid over the first list header by SetPosCheckBoxToListViewHead
            // below.
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            chkSelectAllSlide.Text = "";
            lvwSlide.Columns[0].Text = "";

            //载入人员.
            Roster.LoadRoster();

            //修改位置.
            ControlOper.SetPosCheckBoxToListViewHead(lvwSlide, chkSelectAllSlide);

            // Order matters: LoadGroupType's SelectedIndex change already runs LoadGroupItem
            // through cboGroupType_SelectedIndexChanged, and InitRankChart must run after the
            // slide and group lists exist because it checks their items and picks the grouping.
            LoadSlide();
            LoadGroupType();
            LoadGroupItem();
            LoadSortField();
            InitRankChart();

            // Cleared before the saved state is applied, so speed is only used when the ini value
            // is 1.
            chkBySpeed.Checked = false;

            // Collects the control names to check: the radio button saved as OrderField and
            // chkBySpeed when its saved flag is 1; the resulting CheckedChanged events are
            // suppressed by IsLoading, so nothing is written back to the ini file.
            List<string> list = new List<string>();
            list.Add(GlobalInfo.IniCtlSystem.ReadString(this.Name, "OrderField", ""));
            if (GlobalInfo.IniCtlSystem.ReadInt(this.Name, chkBySpeed.Name, 0) == 1)
            list.Add(chkBySpeed.Name);
            ControlOper.SetControlCheck(this, list);

            // Reasserted after SetControlCheck because the saved OrderField may have checked
            // another radio; chart mode always ranks by score.
            if (IsInitChart)
            {
                rbtByScore.Checked = true;
            }

            ShowRankGroup();
            IsLoading = false;
        }

        /// <summary>
        /// Copies up to RankCount grid rows, in display order, into MVP data items. The value
        /// column is "Score" when present, otherwise the last column. Cell 0 is the rank, cell 1
        /// the group name, and cell 2 the RosterName column when best-voter mode added it (an empty
        /// string when that cell was never set). Example: RankCount 3 and 5 grid rows give the
        /// first 3 rows.
        /// </summary>
        public List<RankGroupMVPData> GetRankGroupMVData()
        {
            List<RankGroupMVPData> list = new List<RankGroupMVPData>();
            int idx = dgvRank.Columns.Count - 1;
            if (dgvRank.Columns.Contains("Score")) idx = dgvRank.Columns["Score"].Index;

            for (int i = 0; i < dgvRank.Rows.Count; i++)
            {
                if (list.Count >= RankCount) break;

                RankGroupMVPData data = new RankGroupMVPData();
                // Ranks and values are read back from the grid as text and reparsed, so the grid
                // must already have been filled by ShowRankGroup.
                data.rank = dgvRank.Rows[i].Cells[0].Value.ToString().Convert().ToInt;
                data.group = dgvRank.Rows[i].Cells[1].Value.ToString();

                if (cboGroupType.SelectedIndex >= 0)
                {
                    if (dgvRank.Rows[i].Cells[2].Value != null) data.name = dgvRank.Rows[i].Cells[2].Value.ToString();
                    else data.name = "";
                }
                else data.name = (i + 1).ToString();

                data.score = dgvRank.Rows[i].Cells[idx].Value.ToString().Convert().ToDouble;
                list.Add(data);
            }

            return list;
        }

        /// <summary>
        /// 目标方法:   取得排行数据.
        /// </summary>
        public List<RankChartData> GetRankChartData()
        {
            List<RankChartData> list = new List<RankChartData>();
            int idx = dgvRank.Columns.Count - 1;
            if (dgvRank.Columns.Contains("Score")) idx = dgvRank.Columns["Score"].Index;

            for (int i = 0; i < dgvRank.Rows.Count; i++)
            {
                if (list.Count >= RankCount) break;

                RankChartData data = new RankChartData();
                data.rank = dgvRank.Rows[i].Cells[0].Value.ToString().Convert().ToInt;
                if (cboGroupType.SelectedIndex >= 0) data.name = dgvRank.Rows[i].Cells[1].Value.ToString();
                else data.name = (i+1).ToString();
                data.score = dgvRank.Rows[i].Cells[idx].Value.ToString().Convert().ToDouble;
                list.Add(data);
            }

            return list;
        }

        #endregion

        #region 函数

        /// <summary>
        /// 目标方法:   初始化图表.
        /// </summary>
        private void InitRankChart()
        {
            // Only chart mode preselects; interactive use keeps what LoadSlide and LoadGroupType
            // chose.
            if (!IsInitChart) return;

            // Builds the SlideIDs of slides 1 through NowSlide.SlideIndex, wrapped in single
            // quotes so they match the Tag format written by LoadSlide and can be compared with
            // Contains.
            Presentation objPresentation = NowSlide.Parent as Presentation;
            List<string> listSld = new List<string>();//当前页及前面所有页面
            for (int i = 1; i <= NowSlide.SlideIndex; i++)
                listSld.Add("'" + objPresentation.Slides[i].SlideID + "'"); 

            int selCount = 0;
            string sldStr;

            // Walking from the last list item upward checks only the first item whose id is in
            // listSld and unchecks all others. Example: list items for slides 1 to 5 with NowSlide
            // at index 3 leaves only slide 3's item checked; the ItemChecked events are ignored
            // because Load holds IsLoading.
            if (RankMode == 1)//选择当前页或其前面最近的一页.
            {
                for (int i = lvwSlide.Items.Count - 1; i >= 0; i--)
                {
                    sldStr = lvwSlide.Items[i].Tag.ToString();
                    if (listSld.Contains(sldStr) && selCount < 1)
                    {
                        lvwSlide.Items[i].Checked = true;
                        selCount++;
                    }
                    else lvwSlide.Items[i].Checked = false;
                }
            }
            else if (RankMode == 2)//选择设定项目.
            {
                // The tag value is a comma-separated list of unquoted slide ids, so the quotes are
                // stripped from each Tag before comparing; an empty tag leaves no slide checked
                // and ShowRankGroup then shows headers only.
                TagSet tagSet = new TagSet(NowSlide.Tags);
                string sldValue = tagSet.LoadValue(TagKey.RankChartSetSlide, "").Value;
                List<string> listSlide = new List<string>();
                if (sldValue.Length > 0)
                {
                    string[] aryStr = sldValue.Split(',');
                    listSlide = aryStr.ToList();
                }
                for (int i = 0; i < lvwSlide.Items.Count; i++)
                {
                    sldStr = lvwSlide.Items[i].Tag.ToString();
                    sldStr = sldStr.Replace("'", "");
                    lvwSlide.Items[i].Checked = listSlide.Contains(sldStr);
                }
            }
            else
            {
                // Checks every response slide up to and including NowSlide and unchecks the rest.
                for (int i = 0; i < lvwSlide.Items.Count; i++)
                {
                    sldStr = lvwSlide.Items[i].Tag.ToString();
                    if (listSld.Contains(sldStr))
                    {
                        lvwSlide.Items[i].Checked = true;
                        selCount++;
                    }
                    else lvwSlide.Items[i].Checked = false;
                }
            }

            //默认分组方式.
            cboGroupType.SelectedIndex = -1;
            for (int i = 0; i < cboGroupType.Items.Count; i++)
            {
                if (cboGroupType.Items[i].ToString() == RankShowCol)
                {
                    cboGroupType.SelectedIndex = i;
                    break;
                }
            }

            // Speed is not used as a ranking key in chart mode, and ranking is by score.
            chkBySpeed.Checked = false;
            rbtByScore.Checked = true;
        }

        /// <summary>
        /// 目标方法:   加载页面.
        /// </summary>
        private void LoadSlide()
        {
            // Lists response-type topics in T_Index order. Each Tag holds T_ID wrapped in single
            // quotes with embedded quotes doubled, so ShowRankGroup can join the tags directly
            // into a SQL IN list. Errors are logged and leave the list as far as it was filled.
            try
            {
                lvwSlide.Items.Clear();

                string sql = "Select * From ST_Topic WHERE (((ST_Topic.TT_ID) IN(" + cResponseType + "))) Order By T_Index Asc";
                // GlobalInfo.DBOperation holds a single shared DataSet, so each query's table is
                // read fully before CloseDataSet and before the next OpenDataSet.
                GlobalInfo.DBOperation.OpenDataSet(sql);
                DataTable dT = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dT.Rows.Count; i++)
                {
                    DataRow dR = dT.Rows[i];
                    ListViewItem lvwItem = lvwSlide.Items.Add(dR["T_Index"].ToString());
                    lvwItem.SubItems.Add(dR["T_Title"].ToString());
                    lvwItem.Tag = "'" + dR["T_ID"].ToString().Replace("'", "''") + "'";
                }
                GlobalInfo.DBOperation.CloseDataSet();
                // The select-all box's own handler is suppressed by IsLoading during Load, so the
                // items are checked explicitly; in chart mode InitRankChart overrides this
                // selection afterwards.
                chkSelectAllSlide.Checked = (lvwSlide.Items.Count > 0);
                ControlOper.SelectAllListViewItem(lvwSlide, chkSelectAllSlide.Checked);
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// 目标方法:   加载分组方式.
        /// </summary>
        private void LoadGroupType()
        {
            // Fills cboGroupType and, in the same order, ListGroupInfo: roster columns from index
            // 1 on (only when the response roster list is enabled) as type 0, then 'Group' topics
            // whose T_ID is shorter than 12 characters as type 1. Selecting item 0 at the end
            // triggers LoadGroupItem through the combo's handler.
            try
            {
                cboGroupType.Items.Clear();

                //2020-11-24
                if (GlobalInfo.response.EnableList)
                {
                    for (int i = 1; i < Roster.Columns.Count; i++)
                    {
                        cboGroupType.Items.Add(Roster.Columns[i].ColumnName);
                        GroupInfo info = new GroupInfo();
                        info.type = 0;
                        info.searchId = Roster.Columns[i].ColumnID.ToString();
                        ListGroupInfo.Add(info);
                    }
                }

                string sql = "Select * From ST_Topic WHERE (((ST_Topic.TT_ID) IN('Group')) And (len(T_ID)<12)) Order By T_Index Asc";
                GlobalInfo.DBOperation.OpenDataSet(sql);
                DataTable dT = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dT.Rows.Count; i++)
                {
                    DataRow dR = dT.Rows[i];
                    cboGroupType.Items.Add(dR["T_Name"].ToString());
                    GroupInfo info = new GroupInfo();
                    info.type = 1;
                    info.searchId = dR["T_ID"].ToString();
                    ListGroupInfo.Add(info);
                }
                GlobalInfo.DBOperation.CloseDataSet();

                if (cboGroupType.Items.Count > 0) cboGroupType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// 目标方法:   加载分组信息.
        /// </summary>
        private void LoadGroupItem()
        {
            // Fills clbGroupItem with the values of the selected grouping and checks them all. For
            // a roster column these are its distinct RV_Text values in text order. For a 'Group'
            // topic they are the OptionText_ parameter values, read only when the OptionCount
            // parameter is above 0; ShowRankGroup maps an answer number n to item n-1, so item
            // position stands for the option number.
            try
            {
                clbGroupItem.Items.Clear();

                if (cboGroupType.SelectedIndex < 0) return;

                string sql = "";
                DataTable dT = null;
                GroupInfo info = ListGroupInfo[cboGroupType.SelectedIndex];
                if (info.type == 0)
                {
                    //2020-11-24，启用人员列表时，统计条件.
                    sql = "SELECT Distinct ST_RosterValue.RV_Text FROM ST_RosterValue WHERE (((ST_RosterValue.RC_ID)=" + info.searchId + ")) ORDER BY ST_RosterValue.RV_Text Asc";
                    GlobalInfo.DBOperation.OpenDataSet(sql);
                    dT = GlobalInfo.DBOperation.DataSet.Tables[0];
                    for (int i = 0; i < dT.Rows.Count; i++)
                    {
                        DataRow dR = dT.Rows[i];
                        clbGroupItem.Items.Add(dR["RV_Text"].ToString());
                    }
                    GlobalInfo.DBOperation.CloseDataSet();
                }
                else
                {
                    sql = "SELECT ST_TopicPar.TP_Value FROM ST_TopicPar WHERE (((ST_TopicPar.T_ID)='" + info.searchId.Replace("'", "''") + "') AND ((ST_TopicPar.TP_Name)='OptionCount'))";
                    GlobalInfo.DBOperation.OpenDataSet(sql);
                    dT = GlobalInfo.DBOperation.DataSet.Tables[0];
                    int textCount = 0;
                    for (int i = 0; i < dT.Rows.Count; i++)
                    {
                        DataRow dR = dT.Rows[i];
                        // If several OptionCount rows exist, the last one read decides whether
                        // option texts are loaded.
                        textCount = dR["TP_Value"].ToString().Convert().ToInt;
                    }
                    GlobalInfo.DBOperation.CloseDataSet();

                    if (textCount > 0)
                    {
                        sql = "SELECT ST_TopicPar.TP_Name, ST_TopicPar.TP_Value FROM ST_TopicPar WHERE (((ST_TopicPar.T_ID)='" + info.searchId.Replace("'", "''") + "')) ORDER BY ST_TopicPar.TP_Name";
                        GlobalInfo.DBOperation.OpenDataSet(sql);
                        dT = GlobalInfo.DBOperation.DataSet.Tables[0];
                        for (int i = 0; i < dT.Rows.Count; i++)
                        {
                            DataRow dR = dT.Rows[i];
                            string parName = dR["TP_Name"].ToString();
                            if (parName.Contains("OptionText_"))
                            {
                                clbGroupItem.Items.Add(dR["TP_Value"].ToString());
                            }
                        }
                        GlobalInfo.DBOperation.CloseDataSet();
                    }
                }

                // Checking every item and then syncing the select-all box may raise
                // chkSelectAllGroupItem_CheckedChanged, which reruns ShowRankGroup when IsLoading
                // is false.
                ControlOper.SelectAllCheckListBox(clbGroupItem, true);
                chkSelectAllGroupItem.Checked = (clbGroupItem.Items.Count > 0 && clbGroupItem.CheckedItems.Count == clbGroupItem.Items.Count);
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// 目标方法:   加载人员字段.
        /// </summary>
        private void LoadRosterField()
        {
            // Fills cboRosterField for ShowRankGroupOld: entry 0 gets a localized caption and
            // entries 1 and up the roster column names from index 1, so combo index k lines up
            // with Roster.Columns[k] as ShowRankGroupOld uses it.
            try
            {
                cboRosterField.Items.Clear();
                cboRosterField.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "cboRosterField", "键盘型号"));
                for (int i = 1; i < Roster.Columns.Count; i++)
                {
                    cboRosterField.Items.Add(Roster.Columns[i].ColumnName);
                }
                cboRosterField.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// 目标方法:   加载排序项.
        /// </summary>
        private void LoadSortField()
        {
            // The six entries sit at fixed positions 0 to 5 that ShowRankGroupOld tests with
            // GetItemChecked, so their order must match the aggregate chosen for each position
            // there; only the first is checked by default.
            clbSortField.Items.Clear();
            clbSortField.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "clbSortField_AgvScore", "平均得分"));
            clbSortField.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "clbSortField_AgvCorrect", "平均答对题数"));
            clbSortField.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "clbSortField_AgvSpeed", "平均答题速度"));
            clbSortField.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "clbSortField_TotalScore", "总得分"));
            clbSortField.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "clbSortField_TotalCorrect", "总答对题数"));
            clbSortField.Items.Add(GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "clbSortField_TotalSpeed", "总答题速度"));
            clbSortField.SetItemChecked(0, true);
        }

        /// <summary>
        /// 目标方法:   计算名次.2017-01-21.
        /// </summary>
        private int CompareScoreRank(GroupRankData x, GroupRankData y)
        {
            // Comparison for List.Sort. Each later test overwrites result when its key differs, so
            // the last key wins: group name has the lowest priority, then groupNo, then speed
            // (lower first), then aryScore from the last element down to element 0 (higher first).
            // Example: x score 8 speed 20 and y score 8 speed 15 give 1, so y sorts first; x 9
            // against y 8 gives -1 whatever the speeds. Both aryScore arrays must exist and have
            // equal length.
            int result = 0;

            //分组排序.
            if (x.group.CompareTo(y.group) > 0)
                result = 1;
            if (x.group.CompareTo(y.group) < 0)
                result = -1;
            //分组编号.
            if (x.groupNo > y.groupNo) result = 1;
            if (x.groupNo < y.groupNo) result = -1;

            //相差时间.
            if (x.speed > y.speed)
                result = 1;
            if (x.speed < y.speed)
                result = -1;

            for (int i = x.aryScore.Length - 1; i >= 0; i--)
            {
                if (x.aryScore[i] < y.aryScore[i])
                    result = 1;
                if (x.aryScore[i] > y.aryScore[i])
                    result = -1;
            }

            return result;
        }

        /// <summary>
        /// 目标方法:   取得分组统计次数.
        /// </summary>
        public static TDictionary<string, int> GetRosterGroupCount()
        {
            // Delegates to the private overload with the fixed roster column id "30".
            return GetRosterGroupCount("30");
        }

        /// <summary>
        /// 目标方法:   取得指定人员字段的分组统计次数.
        /// </summary>
        private static TDictionary<string, int> GetRosterGroupCount(string rcId)
        {
            // rcId is concatenated unquoted into a numeric comparison, so it has to be a numeric
            // id string such as GroupInfo.searchId for a roster column.
            TDictionary<string, int> retData = new TDictionary<string, int>();
            try
            {
                // Counts roster rows per value of the roster column with RC_ID rcId. When a text
                // appears twice, its first count is kept. On error the exception is logged and an
                // empty or partial result is returned.
                string sql = "SELECT ST_RosterValue.RV_Text, Count(ST_RosterValue.RR_ID) AS RR_IDCount FROM ST_RosterColumn INNER JOIN ST_RosterValue ON ST_RosterColumn.RC_ID = ST_RosterValue.RC_ID WHERE (((ST_RosterColumn.RC_ID)=" + rcId + ")) GROUP BY ST_RosterValue.RV_Text";

                GlobalInfo.DBOperation.OpenDataSet(sql);
                DataTable dT = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dT.Rows.Count; i++)
                {
                    DataRow dR = dT.Rows[i];
                    string groupText = dR["RV_Text"].ToString();
                    int groupCount= dR["RR_IDCount"].ToString().Convert().ToInt;

                    if(!retData.Contains(groupText))retData.Add(groupText, groupCount);
                }
                GlobalInfo.DBOperation.CloseDataSet();
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }

            return retData;
        }

        /// <summary>
        /// 目标方法:   统计.
        /// </summary>
        private void ShowRankGroup()
        {
            // Rebuilds the ranking grid. It maps each voter to a group text, sums each voter's
            // score, correct count and speed over the checked slides, and aggregates them per
            // checked group (sum, or best voter in MVP mode). It then divides by group size for
            // the average modes, sorts with CompareScoreRank and writes rows with shared ranks for
            // ties.
            try
            {
                // Columns are recreated on every run, and their names (RankNo, RankName,
                // RosterName, Score, ...) are the keys used when filling cells and by
                // GetRankChartData and GetRankGroupMVData.
                dgvRank.Rows.Clear();
                dgvRank.Columns.Clear();

                dgvRank.Columns.Add("RankNo", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvRank_0", "名次"));
                if (cboGroupType.Text.Length > 0) dgvRank.Columns.Add("RankName", cboGroupType.Text);
                else dgvRank.Columns.Add("RankName", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvRank_1", "分组名称"));

                //2020-11-24，启用人员列表时.
                if (IsGroupMVP)
				{
                    // In best-voter mode the extra column's header is the first grouping item,
                    // which is the first roster column's name when the roster list is enabled.
                    if (cboGroupType.Items.Count >= 1) dgvRank.Columns.Add("RosterName", cboGroupType.Items[0].ToString());
                }    
                
                //2020-12-14，重设.
                {
                    // The radios share one group box, so normally one metric column is added, plus
                    // Speed when chkBySpeed is checked.
                    if (rbtByScore.Checked) dgvRank.Columns.Add("Score", rbtByScore.Text);
                    if (rbtByCorrectRate.Checked) dgvRank.Columns.Add("CorrectRate", rbtByCorrectRate.Text);
                    if (rbtByCorrectCount.Checked) dgvRank.Columns.Add("CorrectCount", rbtByCorrectCount.Text);
                    if (rbtByCorrectCountSum.Checked) dgvRank.Columns.Add("CorrectCountSum", rbtByCorrectCountSum.Text);
                    if (chkBySpeed.Checked) dgvRank.Columns.Add("Speed", chkBySpeed.Text);
                }

                // Sized here as well so that a grid left with headers only by the early returns
                // below still gets fitted columns.
                ControlOper.AutoSizeDataGridViewColumn(dgvRank);

                //2016-09-20.
                if (lvwSlide.CheckedItems.Count < 1) return;
                if (cboGroupType.SelectedIndex < 0) return;
                if (clbGroupItem.CheckedItems.Count < 1) return;

                // Hidden while rows are added; it is shown again after the try/catch, so a logged
                // exception also leaves it visible.
                dgvRank.Visible = false;

                string sql = "";
                DataTable dT = null;
                // Maps voter id to that voter's group text; only voters present here can be
                // counted in a group.
                TDictionary<string, string> dicResult = new TDictionary<string,string>(); 

                GroupInfo resInfo = ListGroupInfo[cboGroupType.SelectedIndex];
                if (resInfo.type == 0)
                {
                    // For a roster grouping, each voter gets the RV_Text of its roster row in the
                    // chosen column.
                    sql = "SELECT ST_Voter.V_ID, ST_RosterValue.RV_Text FROM ST_RosterColumn INNER JOIN (ST_Voter INNER JOIN ST_RosterValue ON ST_Voter.RR_ID = ST_RosterValue.RR_ID) ON ST_RosterColumn.RC_ID = ST_RosterValue.RC_ID WHERE (((ST_RosterColumn.RC_ID)=" + resInfo.searchId + "))";
                    GlobalInfo.DBOperation.OpenDataSet(sql);
                    dT = GlobalInfo.DBOperation.DataSet.Tables[0];
                    for (int i = 0; i < dT.Rows.Count; i++)
                    {
                        DataRow dR = dT.Rows[i];
                        string idStr = dR["V_ID"].ToString();
                        string resStr = dR["RV_Text"].ToString();

                        dicResult.Add(idStr, resStr);
                    }
                    GlobalInfo.DBOperation.CloseDataSet();
                }
                else
                {
                    // For a 'Group' topic, each voter's R_Result decides the group. When it
                    // contains a comma, the part before the first comma is a 1-based option number
                    // turned into the option text at that position of clbGroupItem; results
                    // without a comma are kept as they are. Example: "2,..." maps to item 1, the
                    // second option text.
                    sql = "SELECT ST_Response.V_ID, ST_Response.R_Result FROM ST_Response WHERE (((ST_Response.T_ID)='" + resInfo.searchId.Replace("'", "''") + "'))";
                    GlobalInfo.DBOperation.OpenDataSet(sql);
                    dT = GlobalInfo.DBOperation.DataSet.Tables[0];
                    for (int i = 0; i < dT.Rows.Count; i++)
                    {
                        DataRow dR = dT.Rows[i];
                        string idStr = dR["V_ID"].ToString();
                        string resStr = dR["R_Result"].ToString();

                        int findIdx = resStr.IndexOf(",");
                        if (findIdx >= 0)
                        {
                            resStr = resStr.Substring(0, findIdx);
                            int resInt = resStr.Convert().ToInt - 1;
                            resStr = clbGroupItem.Items[resInt].ToString();
                        }

                        dicResult.Add(idStr, resStr);
                    }
                    GlobalInfo.DBOperation.CloseDataSet();
                }                

                //选中页面.
                string slide = "";
                // Joins the quoted T_ID tags into a list such as 'a','b' for the IN clauses below.
                string[] aryStr = new string[lvwSlide.CheckedItems.Count];
                for (int i = 0; i < lvwSlide.CheckedItems.Count; i++)
                {
                    aryStr[i] = lvwSlide.CheckedItems[i].Tag.ToString();
                }
                slide = string.Join(",", aryStr);

                //本人分数.
                TDictionary<string, double[]> dicScore = new TDictionary<string, double[]>();
                // Per voter over the checked slides: index 0 is the score sum, 1 the correct sum
                // and 2 the speed sum.
                sql = "SELECT ST_Response.V_ID, Sum(ST_Response.R_Score) AS R_ScoreSum, Sum(ST_Response.R_Correct) AS R_CorrectSum, Sum(ST_Response.R_Speed) AS R_SpeedSum " +
                        "FROM ST_Response WHERE (((ST_Response.T_ID) In (" + slide + "))) GROUP BY ST_Response.V_ID";
                Dictionary<string, string> dicVidKeyID = new Dictionary<string, string>();

                GlobalInfo.DBOperation.OpenDataSet(sql);
                dT = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dT.Rows.Count; i++)
                {
                    DataRow dR = dT.Rows[i];
                    string vid = dR["V_ID"].ToString();
                    double score = dR["R_ScoreSum"].ToString().Convert().ToDouble;
                    double correct = dR["R_CorrectSum"].ToString().Convert().ToDouble;
                    double speed = dR["R_SpeedSum"].ToString().Convert().ToDouble;

                    dicScore.Add(vid, new double[] { score, correct, speed });
                }
                GlobalInfo.DBOperation.CloseDataSet();

                // Keeps the first keypad id seen for each voter; it is used only for the
                // RosterName column when the roster is not enabled.
                sql = "SELECT ST_Response.V_ID, ST_Response.R_KeypadID FROM ST_Response WHERE (((ST_Response.T_ID) In (" + slide + ")))";
                GlobalInfo.DBOperation.OpenDataSet(sql);
                dT = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dT.Rows.Count; i++)
                {
                    DataRow dR = dT.Rows[i];
                    string vid = dR["V_ID"].ToString();
                    string keyId = dR["R_KeypadID"].ToString();

                    if (!dicVidKeyID.ContainsKey(vid)) dicVidKeyID.Add(vid, keyId);
                }
                GlobalInfo.DBOperation.CloseDataSet();

                //合计分组得分.
                TDictionary<string, GroupRankData> dicTotal = new TDictionary<string, GroupRankData>();
                // Only voters whose group text is checked in clbGroupItem are counted. groupCount
                // counts every mapped voter of the group, including voters with no responses on
                // the checked slides.
                foreach (string vidKey in dicResult.Keys)
                {
                    string vidStr = vidKey;
                    string groupText = dicResult[vidStr];

                    GroupRankData data = null;
                    if (clbGroupItem.CheckedItems.Contains(groupText))
                    {
                        if (!dicTotal.Contains(groupText))
                        {
                            data = new GroupRankData();
                            dicTotal.Add(groupText, data);
                            data.group = groupText;
                            data.aryScore = new double[1];
                            data.groupCount = 1;
                        }
                        else
                        {
                            data = dicTotal[groupText];
                            data.groupCount++;
                        }

                        if (dicScore.Contains(vidStr))
                        {
                            //2020-11-25，个人最佳成绩（自定义词，暂时不要求支持英文）.
                            if (IsGroupMVP)
                            {
                                double scoreTmp = dicScore[vidStr][0];
                                double speedTmp = dicScore[vidStr][2];

                                // Best-voter rule: a higher score replaces the kept voter, and an
                                // equal score replaces it only when its speed is lower. Because
                                // data.score starts at 0, a voter with a score of 0 or less is
                                // never picked. Example: (10, 30s), (10, 20s), (8, 5s) keeps the
                                // second voter.
                                if ((data.score<scoreTmp) || (data.score==scoreTmp && data.speed> speedTmp))
                                {
                                    data.vid = vidStr;
                                    data.score = scoreTmp;
                                    data.speed = speedTmp;
                                    data.correctCount = dicScore[vidStr][1];
                                    data.correctRate = dicScore[vidStr][1];
                                }
                            }
                            else
                            {
                                // correctRate accumulates the correct counts as well; it becomes a
                                // percentage only when it is formatted against scoreMax at display
                                // time.
                                data.score += dicScore[vidStr][0];
                                data.correctCount += dicScore[vidStr][1];
                                data.correctRate += dicScore[vidStr][1];
                                data.speed += dicScore[vidStr][2];
                            }
                            
                            // Provisional sort key; the averaging loop below sets aryScore[0]
                            // again from the final values.
                            if (rbtByScore.Checked)
                            {
                                data.aryScore[0] = data.score;
                            }
                            else if (rbtByCorrectCount.Checked)
                            {
                                data.aryScore[0] = data.correctCount;
                            }
                            else if (rbtByCorrectCountSum.Checked)
                            {
                                data.aryScore[0] = data.correctCount;
                            }
                            else if (rbtByCorrectRate.Checked)
                            {
                                data.aryScore[0] = data.correctRate;
                            }
                        }
                    }
                }

                //获取全单位人数.
                if (resInfo.type == 0)
                {
                    TDictionary<string, int> dicGroupCount = GetRosterGroupCount(resInfo.searchId);
                    for (int i = 0; i < dicTotal.Count; i++)
                    {
                        GroupRankData data = dicTotal[i];
                        if (dicGroupCount.Contains(data.group)) data.groupCount = dicGroupCount[data.group];
                    }
                }

                //2020-11-25，个人最佳成绩（自定义词，暂时不要求支持英文）.
                if (IsGroupMVP)
                {
                    for (int i = 0; i < dicTotal.Count; i++)
                    {
                        dicTotal[i].groupCount = 1;
                    }
                }
                
                //平均分.
                List<GroupRankData> listData = new List<GroupRankData>();
                for (int i = 0; i < dicTotal.Count; i++)
                {
                    if (rbtByScore.Checked)
                    {
                        dicTotal[i].score = dicTotal[i].score / dicTotal[i].groupCount;
                        dicTotal[i].speed = dicTotal[i].speed / dicTotal[i].groupCount;
                        dicTotal[i].aryScore[0] = dicTotal[i].score;
                    }
                    else if (rbtByCorrectRate.Checked)
                    {
                        dicTotal[i].correctRate = dicTotal[i].correctRate / dicTotal[i].groupCount;
                        dicTotal[i].speed = dicTotal[i].speed / dicTotal[i].groupCount;
                        dicTotal[i].aryScore[0] = dicTotal[i].correctRate;
                    }
                    else if (rbtByCorrectCount.Checked) //2020-12-14，重设.
                    {
                        dicTotal[i].correctCount = dicTotal[i].correctCount / dicTotal[i].groupCount;
                        dicTotal[i].speed = dicTotal[i].speed / dicTotal[i].groupCount;
                        dicTotal[i].aryScore[0] = dicTotal[i].correctCount;
                    }
                    else if (rbtByCorrectCountSum.Checked) //2020-12-14，重设.
                    {
                        dicTotal[i].correctCount = dicTotal[i].correctCount;
                        dicTotal[i].aryScore[0] = dicTotal[i].correctCount;
                    }

                    listData.Add(dicTotal[i]);
                }

                // Removes groups whose best voter was never picked (score still 0) or scored no
                // more than 0.
                if (IsGroupMVP)
                {
                    for (int i = listData.Count - 1; i >= 0; i--)
                    {
                        if (listData[i].score <= 0) listData.RemoveAt(i);
                    }
                }

                //排序.
                listData.Sort(CompareScoreRank);
                Dictionary<string, GroupRankData> dicDisplay = new Dictionary<string, GroupRankData>();
                foreach (GroupRankData data in listData)
                {
                    if (!dicDisplay.ContainsKey(data.group)) dicDisplay.Add(data.group, data);
                }
                listData = dicDisplay.Values.ToList();

                //业务.
                double scoreMax = ResponseDB.GetSelItemAndHaveCorrect(lvwSlide);
                // Competition ranking: a row takes rank i+1 when any sort key, or the speed when
                // chkBySpeed is checked, differs from the previous row; otherwise it repeats the
                // previous rank. Example: keys 9, 9, 7 give ranks 1, 1, 3; with speed checked, 9
                // at 10s and 9 at 12s give 1, 2.
                int numGrade = 1;
                for (int i = 0; i < listData.Count; i++)
                {
                    if (i > 0)
                    {
                        for (int c = 0; c < listData[i].aryScore.Length; c++)
                        {
                            if (listData[i].aryScore[c] != listData[i - 1].aryScore[c])
                                numGrade = i + 1;
                        }
                        if (chkBySpeed.Checked)
                        {
                            if (listData[i].speed != listData[i - 1].speed)
                                numGrade = i + 1;
                        }
                    }
                    listData[i].rankNo = numGrade;

                    // Rows are added one per group in sorted order, so row i matches listData[i];
                    // cells are then filled by column name, and only columns created above are
                    // set.
                    dgvRank.Rows.Add();
                    dgvRank.Rows[i].Cells["RankNo"].Value = numGrade;
                    dgvRank.Rows[i].Cells["RankName"].Value = listData[i].group;

                    if (dgvRank.Columns.Contains("Score"))
                    {
                        dgvRank.Rows[i].Cells["Score"].Value = listData[i].score;
                    }
                    if (dgvRank.Columns.Contains("CorrectCount"))
                    {
                        // The average correct count is rounded to 2 decimals with Round45; the Sum
                        // mode shows the raw total.
                        dgvRank.Rows[i].Cells["CorrectCount"].Value = ConvertOper.Round45(listData[i].correctCount, 2);
                    }
                    if (dgvRank.Columns.Contains("CorrectCountSum"))
                    {
                        dgvRank.Rows[i].Cells["CorrectCountSum"].Value = listData[i].correctCount;
                    }
                    if (dgvRank.Columns.Contains("CorrectRate"))
                    {
                        // The rate is formatted by GetPercent from correctRate and scoreMax with 2
                        // decimals.
                        dgvRank.Rows[i].Cells["CorrectRate"].Value = GeneralLib.ConvertOper.GetPercent(listData[i].correctRate, scoreMax, 2); 
                    }
                    if (dgvRank.Columns.Contains("Speed"))
                    {
                        dgvRank.Rows[i].Cells["Speed"].Value = listData[i].speed;
                    }

                    //2020-11-24，启用人员列表时.
                    if (dgvRank.Columns.Contains("RosterName"))
                    {
                        // With the roster enabled, the name is the second cell of the best voter's
                        // roster row and stays empty when no row is found; otherwise the voter's
                        // keypad id is shown, falling back to the roster row's first cell.
                        RosterRow rost = Roster.GetRowByVoterID(listData[i].vid);
                        if (Roster.RosterEnabled)
                        {
                            if (rost != null)
                            {
                                string nameStr = rost.Cells[1];
                                dgvRank.Rows[i].Cells["RosterName"].Value = nameStr;
                            }
                        }
                        else
                        {
                            if (dicVidKeyID.ContainsKey(listData[i].vid)) dgvRank.Rows[i].Cells["RosterName"].Value = dicVidKeyID[listData[i].vid];
                            else dgvRank.Rows[i].Cells["RosterName"].Value = rost.Cells[0];
                        }
                    }
                }

                ControlOper.SetGridRowH(dgvRank, false);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }

            // Runs after the try/catch, so the grid is resized and shown again even when an
            // exception was logged.
            ControlOper.AutoSizeDataGridViewColumn(dgvRank);
            dgvRank.Visible = true;
        }

        /// <summary>
        /// 目标方法:   按人员字段统计（旧版，已停用）.
        /// </summary>
        private void ShowRankGroupOld()
        {
            // Ranks roster-field values with one SQL query: a subquery sums each voter's score,
            // correct count and speed over the checked response slides, joins it to the roster
            // values of the field chosen in cboRosterField, and groups by value with a voter count
            // and one aggregate per checked sort field. Rows arrive sorted by the database, and
            // the rank numbers are assigned here.
            dgvRank.Visible = false;
            try
            {
                dgvRank.Rows.Clear();
                dgvRank.Columns.Clear();

                // GroupValue and GroupCount exist only when a roster field is selected; the query
                // below runs only under the same condition, so the cells it fills always exist.
                dgvRank.Columns.Add("RankSort", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvRank_0", "名次"));
                if (cboRosterField.SelectedIndex >= 0)
                {
                    dgvRank.Columns.Add("GroupValue", Roster.Columns[cboRosterField.SelectedIndex].ColumnName);
                    dgvRank.Columns.Add("GroupCount", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvRank_1", "分组人数"));
                }

                //order field.
                TDictionary<string, string> dicSortField = new TDictionary<string, string>();
                if (clbSortField.CheckedItems.Count > 0)
                {
                    if (clbSortField.GetItemChecked(0))
                    {
                        dgvRank.Columns.Add("R_ScoreSumAvg", clbSortField.Items[0].ToString());
                        dicSortField.Add("R_ScoreSumAvg", "Avg(RankVoter.R_ScoreSum)");
                    }

                    if (clbSortField.GetItemChecked(1))
                    {
                        dgvRank.Columns.Add("R_CorrectSumAvg", clbSortField.Items[1].ToString());
                        dicSortField.Add("R_CorrectSumAvg", "Avg(RankVoter.R_CorrectSum)");
                    }

                    if (clbSortField.GetItemChecked(2))
                    {
                        dgvRank.Columns.Add("R_SpeedSumAvg", clbSortField.Items[2].ToString());
                        dicSortField.Add("R_SpeedSumAvg", "Avg(RankVoter.R_SpeedSum)");
                    }

                    if (clbSortField.GetItemChecked(3))
                    {
                        dgvRank.Columns.Add("R_ScoreSumSum", clbSortField.Items[3].ToString());
                        dicSortField.Add("R_ScoreSumSum", "Sum(RankVoter.R_ScoreSum)");
                    }

                    if (clbSortField.GetItemChecked(4))
                    {
                        dgvRank.Columns.Add("R_CorrectSumSum", clbSortField.Items[4].ToString());
                        dicSortField.Add("R_CorrectSumSum", "Sum(RankVoter.R_CorrectSum)");
                    }

                    if (clbSortField.GetItemChecked(5))
                    {
                        dgvRank.Columns.Add("R_SpeedSumSum", clbSortField.Items[5].ToString());
                        dicSortField.Add("R_SpeedSumSum", "Sum(RankVoter.R_SpeedSum)");
                    }
                }

                if (lvwSlide.CheckedItems.Count > 0 && clbSortField.CheckedItems.Count > 0 && cboRosterField.SelectedIndex >= 0)
                {
                    string sql = "Select ";
                    string fSlide = "";
                    string fOrder = "";
                    string sortTp = "";
                    int fRosterField = 0;

                    //各项合计.
                    string[] arySortField = new string[dicSortField.Count];
                    // Keys are copied in insertion order, and dicSortField[i] fetches the matching
                    // expression by position, so both lists have to follow the same order.
                    dicSortField.Keys.CopyTo(arySortField, 0);
                    for (int i = 0; i < dicSortField.Count; i++)
                    {
                        if (fOrder.Length > 0)
                        {
                            fOrder += ", ";
                            sql += ", ";
                        }

                        // Score and correct fields sort descending, speed fields ascending, in the
                        // order they were checked. Example: average score plus total speed gives
                        // ORDER BY Avg(RankVoter.R_ScoreSum) DESC , Sum(RankVoter.R_SpeedSum) ASC.
                        switch (arySortField[i])
                        {
                            case "R_ScoreSumAvg":
                            case "R_ScoreSumSum":
                            case "R_CorrectSumAvg":
                            case "R_CorrectSumSum":
                                sortTp = " DESC ";
                                break;
                            case "R_SpeedSumAvg":
                            case "R_SpeedSumSum":
                                sortTp = " ASC ";
                                break;
                        }

                        fOrder += dicSortField[i] + sortTp;
                        sql += dicSortField[i] + " AS " + arySortField[i];
                    }

                    //页面.
                    string[] aryStr = new string[lvwSlide.CheckedItems.Count];
                    for (int i = 0; i < lvwSlide.CheckedItems.Count; i++)
                    {
                        aryStr[i] = lvwSlide.CheckedItems[i].Tag.ToString();
                    }
                    fSlide = string.Join(",", aryStr);

                    //分组字段.
                    if (cboRosterField.SelectedIndex >= 0)
                    {
                        // The combo index is used directly as a Roster column index, matching how
                        // LoadRosterField fills the combo.
                        fRosterField = Roster.Columns[cboRosterField.SelectedIndex].ColumnID;
                    }

                    string subSql = "Select Sum(ST_Response.R_Score) AS R_ScoreSum, Sum(ST_Response.R_Correct) AS R_CorrectSum, "+
                            "Sum(ST_Response.R_Speed) AS R_SpeedSum, ST_Voter.V_ID, ST_Voter.V_KeypadID, ST_Voter.RR_ID "+
                            "FROM ST_Topic INNER JOIN (ST_Voter INNER JOIN ST_Response ON ST_Voter.V_ID = ST_Response.V_ID) ON ST_Topic.T_ID = ST_Response.T_ID WHERE "+
                                        "(((ST_Topic.TT_ID) IN(" + cResponseType + ")) AND ((ST_Topic.T_ID) In (" + fSlide + "))) GROUP BY "+
                                            "ST_Voter.V_ID, ST_Voter.V_KeypadID, ST_Voter.RR_ID";

                    // Count(RankVoter.V_ID) is the number of answering voters holding that roster
                    // value, shown as GroupCount.
                    sql += ", ST_RosterValue.RV_Text, Count(RankVoter.V_ID) AS GroupCount FROM (" + subSql + ") AS RankVoter INNER JOIN ST_RosterValue ON "+
                        "RankVoter.RR_ID = ST_RosterValue.RR_ID WHERE (((ST_RosterValue.RC_ID)="+fRosterField+ ")) GROUP BY ST_RosterValue.RV_Text ORDER BY "+fOrder;

                    GlobalInfo.DBOperation.OpenDataSet(sql);
                    DataTable dT = GlobalInfo.DBOperation.DataSet.Tables[0];

                    if (dT.Rows.Count > 0)
                    {
                        // All rows are created at once so that row i can be filled from result row
                        // i.
                        dgvRank.Rows.Add(dT.Rows.Count);

                        for (int i = 0; i < dT.Rows.Count; i++)
                        {
                            DataRow dR = dT.Rows[i];
                            for (int t = 0; t < cboRosterField.Items.Count; t++)
                            {
                                dgvRank.Rows[i].Cells["GroupValue"].Value = dR["RV_Text"].ToString();
                                dgvRank.Rows[i].Cells["GroupCount"].Value = dR["GroupCount"].ToString();
                            }

                            // A row after the first shares the previous rank only if every checked
                            // field equals the previous row's value; otherwise its rank is its
                            // 1-based position. Example: average scores 8, 8, 6 give 1, 1, 3.
                            bool isSame = (i > 0);
                            if (dicSortField.Contains("R_ScoreSumAvg"))
                            {
                                dgvRank.Rows[i].Cells["R_ScoreSumAvg"].Value = dT.Rows[i]["R_ScoreSumAvg"];
                                if (isSame) isSame = (dT.Rows[i]["R_ScoreSumAvg"].ToString().Convert().ToDouble == dT.Rows[i - 1]["R_ScoreSumAvg"].ToString().Convert().ToDouble);
                            }

                            if (dicSortField.Contains("R_CorrectSumAvg"))
                            {
                                dgvRank.Rows[i].Cells["R_CorrectSumAvg"].Value = dT.Rows[i]["R_CorrectSumAvg"];
                                if (isSame) isSame = (dT.Rows[i]["R_CorrectSumAvg"].ToString().Convert().ToDouble == dT.Rows[i - 1]["R_CorrectSumAvg"].ToString().Convert().ToDouble);
                            }

                            if (dicSortField.Contains("R_SpeedSumAvg"))
                            {
                                dgvRank.Rows[i].Cells["R_SpeedSumAvg"].Value = dT.Rows[i]["R_SpeedSumAvg"];
                                if (isSame) isSame = (dT.Rows[i]["R_SpeedSumAvg"].ToString().Convert().ToDouble == dT.Rows[i - 1]["R_SpeedSumAvg"].ToString().Convert().ToDouble);
                            }

                            if (dicSortField.Contains("R_ScoreSumSum"))
                            {
                                dgvRank.Rows[i].Cells["R_ScoreSumSum"].Value = dT.Rows[i]["R_ScoreSumSum"];
                                if (isSame) isSame = (dT.Rows[i]["R_ScoreSumSum"].ToString().Convert().ToDouble == dT.Rows[i - 1]["R_ScoreSumSum"].ToString().Convert().ToDouble);
                            }

                            if (dicSortField.Contains("R_CorrectSumSum"))
                            {
                                dgvRank.Rows[i].Cells["R_CorrectSumSum"].Value = dT.Rows[i]["R_CorrectSumSum"];
                                if (isSame) isSame = (dT.Rows[i]["R_CorrectSumSum"].ToString().Convert().ToDouble == dT.Rows[i - 1]["R_CorrectSumSum"].ToString().Convert().ToDouble);
                            }

                            if (dicSortField.Contains("R_SpeedSumSum"))
                            {
                                dgvRank.Rows[i].Cells["R_SpeedSumSum"].Value = dT.Rows[i]["R_SpeedSumSum"];
                                if (isSame) isSame = (dT.Rows[i]["R_SpeedSumSum"].ToString().Convert().ToDouble == dT.Rows[i - 1]["R_SpeedSumSum"].ToString().Convert().ToDouble);
                            }

                            if (isSame) dgvRank.Rows[i].Cells["RankSort"].Value = dgvRank.Rows[i - 1].Cells["RankSort"].Value;
                            else dgvRank.Rows[i].Cells["RankSort"].Value = i + 1;
                        }
                    }
                    GlobalInfo.DBOperation.CloseDataSet();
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
        /// 目标方法:   统计并导出数据.
        /// </summary>
        public void ExportRank()
        {
            // Exports whatever the grid currently shows, headers and cells turned into a string
            // array by AryFromDataGrid, to Excel with the form caption as title; the wait cursor
            // covers the export.
            this.Cursor = Cursors.WaitCursor;

            string[,] dT = ControlOper.AryFromDataGrid(dgvRank);
            ExcelOper.ExportArrayToExcel(dT, this.Text);

            this.Cursor = Cursors.Default;
        }

        #endregion

        #region IO

        /// <summary>
        /// Syncs the select-all box under IsLoading so that its handler does not re-check or
        /// uncheck every item; unchecking one of five slides only clears the box. The ranking is
        /// then recomputed once.
        /// </summary>
        private void lvwSlide_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (IsLoading) return;
            IsLoading = true;
            chkSelectAllSlide.Checked = (lvwSlide.CheckedItems.Count > 0 && lvwSlide.CheckedItems.Count == lvwSlide.Items.Count);
            IsLoading = false;

            ShowRankGroup();
        }

        /// <summary>
        /// Each item change made by SelectAllListViewItem raises lvwSlide_ItemChecked, which
        /// returns early because IsLoading is set, so one recompute follows.
        /// </summary>
        private void chkSelectAllSlide_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            IsLoading = true;
            ControlOper.SelectAllListViewItem(lvwSlide, chkSelectAllSlide.Checked);
            IsLoading = false;

            ShowRankGroup();
        }

        private void clbRosterField_SelectedValueChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            ShowRankGroup();
        }

        /// <summary>
        /// Reruns ShowRankGroup when the roster-field selection changes after loading.
        /// </summary>
        private void cboRosterField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            ShowRankGroup();
        }

        /// <summary>
        /// Shared by clbGroupItem and clbSortField: the select-all box is synced under IsLoading,
        /// so its handler does not re-check every item, before recomputing.
        /// </summary>
        private void clbGroupItem_SelectedValueChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            IsLoading = true;
            chkSelectAllGroupItem.Checked = (clbGroupItem.CheckedItems.Count > 0 && clbGroupItem.CheckedItems.Count == clbGroupItem.Items.Count);
            IsLoading = false;

            ShowRankGroup();
        }

        /// <summary>
        /// Group items are reloaded before the IsLoading check, so they follow the grouping even
        /// during Load and InitRankChart; ShowRankGroup depends on them for the checked-group
        /// filter and the option-number mapping.
        /// </summary>
        private void cboGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGroupItem();
            if (IsLoading) return;

            ShowRankGroup();
        }

        /// <summary>
        /// Checks or unchecks every group item under IsLoading so the per-item events do not
        /// recompute, then recomputes once.
        /// </summary>
        private void chkSelectAllGroupItem_CheckedChanged(object sender, EventArgs e)
        {
			if (IsLoading) return;

			IsLoading = true;
			ControlOper.SelectAllCheckListBox(clbGroupItem, chkSelectAllGroupItem.Checked);
			IsLoading = false;

			ShowRankGroup();
        }

        /// <summary>
        /// Recomputes first, then persists the choice: a radio button saves its name as OrderField
        /// and chkBySpeed saves 1 or 0 under its own name, both read back in Load.
        /// </summary>
        private void OrderBy_CheckedChanged(object sender, EventArgs e)
        {
			if (IsLoading) return;
			ShowRankGroup();

            Control ctl = sender as Control;
            if (ctl is RadioButton) GlobalInfo.IniCtlSystem.WriteValue(this.Name, "OrderField", ctl.Name);
            if (ctl is CheckBox) GlobalInfo.IniCtlSystem.WriteValue(this.Name, ctl.Name, (ctl as CheckBox).Checked?1:0);
        }

        /// <summary>
        /// Switching modes changes both the aggregation and the column set (RosterName), so the
        /// grid is rebuilt.
        /// </summary>
        private void chkMVP_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            IsGroupMVP = chkMVP.Checked;

            ShowRankGroup();
        }

        #endregion

        #region 窗体设计

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The list items, combo entries, checked-list entries and grid columns
        /// set here are placeholders; Load replaces them through LoadSlide, LoadGroupType,
        /// LoadGroupItem, LoadSortField and ShowRankGroup, and it also overrides chkBySpeed's
        /// designer check.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] { "1", "" }, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("2");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("3");
            this.btnShowFull = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lvwSlide = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblRankItem = new System.Windows.Forms.Label();
            this.clbSortField = new System.Windows.Forms.CheckedListBox();
            this.cboRosterField = new System.Windows.Forms.ComboBox();
            this.chkSelectAllSlide = new System.Windows.Forms.CheckBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.dgvRank = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbxOrderBy = new System.Windows.Forms.GroupBox();
            this.chkMVP = new System.Windows.Forms.CheckBox();
            this.rbtByCorrectCountSum = new System.Windows.Forms.RadioButton();
            this.rbtByCorrectCount = new System.Windows.Forms.RadioButton();
            this.chkBySpeed = new System.Windows.Forms.CheckBox();
            this.rbtByCorrectRate = new System.Windows.Forms.RadioButton();
            this.rbtByScore = new System.Windows.Forms.RadioButton();
            this.lblGroupType = new System.Windows.Forms.Label();
            this.cboGroupType = new System.Windows.Forms.ComboBox();
            this.clbGroupItem = new System.Windows.Forms.CheckedListBox();
            this.lblGroupItem = new System.Windows.Forms.Label();
            this.chkSelectAllGroupItem = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRank)).BeginInit();
            this.gbxOrderBy.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnShowFull
            // 
            this.btnShowFull.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowFull.AutoSize = true;
            this.btnShowFull.Location = new System.Drawing.Point(469, 538);
            this.btnShowFull.Name = "btnShowFull";
            this.btnShowFull.Size = new System.Drawing.Size(112, 23);
            this.btnShowFull.TabIndex = 34;
            this.btnShowFull.Text = "全屏显示";
            this.btnShowFull.UseVisualStyleBackColor = true;
            this.btnShowFull.Click += new System.EventHandler(this.btnShowFull_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(705, 538);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 33;
            this.btnClose.Text = "退出";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lvwSlide
            // 
            this.lvwSlide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwSlide.CheckBoxes = true;
            this.lvwSlide.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.lvwSlide.FullRowSelect = true;
            this.lvwSlide.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            this.lvwSlide.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.lvwSlide.Location = new System.Drawing.Point(587, 12);
            this.lvwSlide.MultiSelect = false;
            this.lvwSlide.Name = "lvwSlide";
            this.lvwSlide.Size = new System.Drawing.Size(193, 240);
            this.lvwSlide.TabIndex = 39;
            this.lvwSlide.UseCompatibleStateImageBehavior = false;
            this.lvwSlide.View = System.Windows.Forms.View.Details;
            this.lvwSlide.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwSlide_ItemChecked);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 40;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "反馈题目";
            this.columnHeader3.Width = 129;
            // 
            // lblGroup
            // 
            this.lblGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(585, 361);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(77, 12);
            this.lblGroup.TabIndex = 40;
            this.lblGroup.Text = "人员分组字段";
            // 
            // lblRankItem
            // 
            this.lblRankItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRankItem.AutoSize = true;
            this.lblRankItem.Location = new System.Drawing.Point(585, 365);
            this.lblRankItem.Name = "lblRankItem";
            this.lblRankItem.Size = new System.Drawing.Size(53, 12);
            this.lblRankItem.TabIndex = 40;
            this.lblRankItem.Text = "排序项目";
            this.lblRankItem.Visible = false;
            // 
            // clbSortField
            // 
            this.clbSortField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.clbSortField.CheckOnClick = true;
            this.clbSortField.FormattingEnabled = true;
            this.clbSortField.Items.AddRange(new object[] {
            "平均得分",
            "平均答对题数",
            "平均答题速度",
            "总得分",
            "总答对题数",
            "总答题速度"});
            this.clbSortField.Location = new System.Drawing.Point(587, 430);
            this.clbSortField.Name = "clbSortField";
            this.clbSortField.Size = new System.Drawing.Size(193, 100);
            this.clbSortField.TabIndex = 42;
            this.clbSortField.Visible = false;
            this.clbSortField.SelectedValueChanged += new System.EventHandler(this.clbGroupItem_SelectedValueChanged);
            // 
            // cboRosterField
            // 
            this.cboRosterField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRosterField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRosterField.FormattingEnabled = true;
            this.cboRosterField.Items.AddRange(new object[] {
            "性别",
            "部门",
            "分组"});
            this.cboRosterField.Location = new System.Drawing.Point(587, 344);
            this.cboRosterField.Name = "cboRosterField";
            this.cboRosterField.Size = new System.Drawing.Size(193, 20);
            this.cboRosterField.TabIndex = 45;
            this.cboRosterField.SelectedIndexChanged += new System.EventHandler(this.cboRosterField_SelectedIndexChanged);
            // 
            // chkSelectAllSlide
            // 
            this.chkSelectAllSlide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAllSlide.AutoSize = true;
            this.chkSelectAllSlide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSelectAllSlide.Location = new System.Drawing.Point(596, 16);
            this.chkSelectAllSlide.Name = "chkSelectAllSlide";
            this.chkSelectAllSlide.Size = new System.Drawing.Size(12, 11);
            this.chkSelectAllSlide.TabIndex = 46;
            this.chkSelectAllSlide.UseVisualStyleBackColor = true;
            this.chkSelectAllSlide.CheckedChanged += new System.EventHandler(this.chkSelectAllSlide_CheckedChanged);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.AutoSize = true;
            this.btnExport.Location = new System.Drawing.Point(587, 538);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(112, 23);
            this.btnExport.TabIndex = 34;
            this.btnExport.Text = "生成报表";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // dgvRank
            // 
            this.dgvRank.AllowUserToAddRows = false;
            this.dgvRank.AllowUserToDeleteRows = false;
            this.dgvRank.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRank.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRank.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column3,
            this.Column4});
            this.dgvRank.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvRank.Location = new System.Drawing.Point(12, 12);
            this.dgvRank.Name = "dgvRank";
            this.dgvRank.RowHeadersVisible = false;
            this.dgvRank.RowTemplate.Height = 23;
            this.dgvRank.Size = new System.Drawing.Size(567, 518);
            this.dgvRank.TabIndex = 47;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "名次";
            this.Column1.Name = "Column1";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "分组";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "得分";
            this.Column4.Name = "Column4";
            // 
            // gbxOrderBy
            // 
            this.gbxOrderBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxOrderBy.Controls.Add(this.chkMVP);
            this.gbxOrderBy.Controls.Add(this.rbtByCorrectCountSum);
            this.gbxOrderBy.Controls.Add(this.rbtByCorrectCount);
            this.gbxOrderBy.Controls.Add(this.chkBySpeed);
            this.gbxOrderBy.Controls.Add(this.rbtByCorrectRate);
            this.gbxOrderBy.Controls.Add(this.rbtByScore);
            this.gbxOrderBy.Location = new System.Drawing.Point(587, 402);
            this.gbxOrderBy.Name = "gbxOrderBy";
            this.gbxOrderBy.Size = new System.Drawing.Size(193, 128);
            this.gbxOrderBy.TabIndex = 48;
            this.gbxOrderBy.TabStop = false;
            this.gbxOrderBy.Text = "统计信息";
            // 
            // chkMVP
            // 
            this.chkMVP.AutoSize = true;
            this.chkMVP.Location = new System.Drawing.Point(118, 107);
            this.chkMVP.Name = "chkMVP";
            this.chkMVP.Size = new System.Drawing.Size(42, 16);
            this.chkMVP.TabIndex = 49;
            this.chkMVP.Text = "MVP";
            this.chkMVP.UseVisualStyleBackColor = true;
            this.chkMVP.Visible = false;
            this.chkMVP.CheckedChanged += new System.EventHandler(this.chkMVP_CheckedChanged);
            // 
            // rbtByCorrectCountSum
            // 
            this.rbtByCorrectCountSum.AutoSize = true;
            this.rbtByCorrectCountSum.Location = new System.Drawing.Point(11, 85);
            this.rbtByCorrectCountSum.Name = "rbtByCorrectCountSum";
            this.rbtByCorrectCountSum.Size = new System.Drawing.Size(101, 16);
            this.rbtByCorrectCountSum.TabIndex = 5;
            this.rbtByCorrectCountSum.Text = "答对个数(Sum)";
            this.rbtByCorrectCountSum.UseVisualStyleBackColor = true;
            this.rbtByCorrectCountSum.CheckedChanged += new System.EventHandler(this.OrderBy_CheckedChanged);
            // 
            // rbtByCorrectCount
            // 
            this.rbtByCorrectCount.AutoSize = true;
            this.rbtByCorrectCount.Location = new System.Drawing.Point(11, 63);
            this.rbtByCorrectCount.Name = "rbtByCorrectCount";
            this.rbtByCorrectCount.Size = new System.Drawing.Size(101, 16);
            this.rbtByCorrectCount.TabIndex = 5;
            this.rbtByCorrectCount.Text = "答对个数(Avg)";
            this.rbtByCorrectCount.UseVisualStyleBackColor = true;
            this.rbtByCorrectCount.CheckedChanged += new System.EventHandler(this.OrderBy_CheckedChanged);
            // 
            // chkBySpeed
            // 
            this.chkBySpeed.AutoSize = true;
            this.chkBySpeed.Checked = true;
            this.chkBySpeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBySpeed.Location = new System.Drawing.Point(11, 107);
            this.chkBySpeed.Name = "chkBySpeed";
            this.chkBySpeed.Size = new System.Drawing.Size(72, 16);
            this.chkBySpeed.TabIndex = 4;
            this.chkBySpeed.Text = "答题速度";
            this.chkBySpeed.UseVisualStyleBackColor = true;
            this.chkBySpeed.CheckedChanged += new System.EventHandler(this.OrderBy_CheckedChanged);
            // 
            // rbtByCorrectRate
            // 
            this.rbtByCorrectRate.AutoSize = true;
            this.rbtByCorrectRate.Location = new System.Drawing.Point(11, 41);
            this.rbtByCorrectRate.Name = "rbtByCorrectRate";
            this.rbtByCorrectRate.Size = new System.Drawing.Size(89, 16);
            this.rbtByCorrectRate.TabIndex = 3;
            this.rbtByCorrectRate.Text = "正确率(Avg)";
            this.rbtByCorrectRate.UseVisualStyleBackColor = true;
            this.rbtByCorrectRate.CheckedChanged += new System.EventHandler(this.OrderBy_CheckedChanged);
            // 
            // rbtByScore
            // 
            this.rbtByScore.AutoSize = true;
            this.rbtByScore.Checked = true;
            this.rbtByScore.Location = new System.Drawing.Point(11, 19);
            this.rbtByScore.Name = "rbtByScore";
            this.rbtByScore.Size = new System.Drawing.Size(77, 16);
            this.rbtByScore.TabIndex = 2;
            this.rbtByScore.TabStop = true;
            this.rbtByScore.Text = "得分(Avg)";
            this.rbtByScore.UseVisualStyleBackColor = true;
            this.rbtByScore.CheckedChanged += new System.EventHandler(this.OrderBy_CheckedChanged);
            // 
            // lblGroupType
            // 
            this.lblGroupType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGroupType.AutoSize = true;
            this.lblGroupType.Location = new System.Drawing.Point(585, 255);
            this.lblGroupType.Name = "lblGroupType";
            this.lblGroupType.Size = new System.Drawing.Size(53, 12);
            this.lblGroupType.TabIndex = 40;
            this.lblGroupType.Text = "分组方式";
            // 
            // cboGroupType
            // 
            this.cboGroupType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboGroupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroupType.FormattingEnabled = true;
            this.cboGroupType.Items.AddRange(new object[] {
            "性别",
            "部门",
            "职务",
            "男女分组",
            "反馈分组",
            ""});
            this.cboGroupType.Location = new System.Drawing.Point(587, 270);
            this.cboGroupType.Name = "cboGroupType";
            this.cboGroupType.Size = new System.Drawing.Size(193, 20);
            this.cboGroupType.TabIndex = 45;
            this.cboGroupType.SelectedIndexChanged += new System.EventHandler(this.cboGroupType_SelectedIndexChanged);
            // 
            // clbGroupItem
            // 
            this.clbGroupItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.clbGroupItem.CheckOnClick = true;
            this.clbGroupItem.FormattingEnabled = true;
            this.clbGroupItem.Items.AddRange(new object[] {
            "销售部",
            "技术部",
            "行政部",
            "4",
            "5",
            "6"});
            this.clbGroupItem.Location = new System.Drawing.Point(587, 296);
            this.clbGroupItem.Name = "clbGroupItem";
            this.clbGroupItem.Size = new System.Drawing.Size(193, 100);
            this.clbGroupItem.TabIndex = 42;
            this.clbGroupItem.SelectedValueChanged += new System.EventHandler(this.clbGroupItem_SelectedValueChanged);
            // 
            // lblGroupItem
            // 
            this.lblGroupItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGroupItem.AutoSize = true;
            this.lblGroupItem.Location = new System.Drawing.Point(605, 296);
            this.lblGroupItem.Name = "lblGroupItem";
            this.lblGroupItem.Size = new System.Drawing.Size(53, 12);
            this.lblGroupItem.TabIndex = 40;
            this.lblGroupItem.Text = "分组信息";
            // 
            // chkSelectAllGroupItem
            // 
            this.chkSelectAllGroupItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAllGroupItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSelectAllGroupItem.Location = new System.Drawing.Point(591, 299);
            this.chkSelectAllGroupItem.Name = "chkSelectAllGroupItem";
            this.chkSelectAllGroupItem.Size = new System.Drawing.Size(12, 12);
            this.chkSelectAllGroupItem.TabIndex = 46;
            this.chkSelectAllGroupItem.UseVisualStyleBackColor = true;
            this.chkSelectAllGroupItem.CheckedChanged += new System.EventHandler(this.chkSelectAllGroupItem_CheckedChanged);
            // 
            // FrmRankGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.gbxOrderBy);
            this.Controls.Add(this.clbGroupItem);
            this.Controls.Add(this.chkSelectAllGroupItem);
            this.Controls.Add(this.chkSelectAllSlide);
            this.Controls.Add(this.dgvRank);
            this.Controls.Add(this.cboGroupType);
            this.Controls.Add(this.cboRosterField);
            this.Controls.Add(this.lvwSlide);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnShowFull);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblGroupType);
            this.Controls.Add(this.lblRankItem);
            this.Controls.Add(this.lblGroupItem);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.clbSortField);
            this.Name = "FrmRankGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "团队排行";
            this.Load += new System.EventHandler(this.FrmRankGroup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRank)).EndInit();
            this.gbxOrderBy.ResumeLayout(false);
            this.gbxOrderBy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
