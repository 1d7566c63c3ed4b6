/*
 * Draws a cross-comparison chart that counts, voter by voter, how answers to one feedback topic
 * line up with either a second grouping topic or a roster column. On load the form fills lvwSlide
 * with feedback topics and lvwGroup with roster columns (when the roster list is enabled) and
 * Group topics. It then draws the chart once while IsLoading keeps the list and radio handlers
 * quiet. ShowChartGroupComp reads option counts, option texts and responses from the database into
 * dictionaries, builds a source-by-group count matrix and passes it, transposed or not according
 * to IsInvertCross, to ShowChartData, which sets up the shared ManageChart from the radio-button
 * choices. Selection changes, style and label changes and the invert button all rebuild the chart
 * from the database, and style and label choices are saved to the ini store for the next load.
 * Double-click, the hidden full-screen button and Esc toggle a full-screen view that saves and
 * restores the form and panel bounds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using GeneralLib;
using System.Data.OleDb;

namespace SolveNor
{
    public partial class FrmAnalyzeSlideGroup : Form
    {
        /// <summary>
        /// Created on load around MSChart; ShowChartData fills its data and options before each
        /// UpdateChart or UpdateChart2 call.
        /// </summary>
        public ManageChart Chart = null;
        //是否反转对比
        private bool IsInvertCross = true;
        /// <summary>
        /// Form and chart-panel bounds saved by ShowChartFull when it enters full screen and put
        /// back when it leaves.
        /// </summary>
        private Point OldFrmPoint = new Point();
        private Size OldFrmSize = new Size();
        private Point OldPnlPoint = new Point();
        private Size OldPnlSize = new Size();
        //是否初始化
        private bool IsLoading = false;
        /// <summary>
        /// SQL IN-list fragment of the topic types offered in lvwSlide. LoadSlide appends 'Order'
        /// for one OEM pairing, and because this is a field the change lasts for the form's
        /// lifetime.
        /// </summary>
        private string cResponseType = "'Choice','Judge','Vote','Grade'";
        //是否全屏显示图表
        private bool IsFullScreen = false;

        //构造函数
        public FrmAnalyzeSlideGroup()
        {
            InitializeComponent();
        }
        //关闭窗口
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //加载窗口
        private void FrmAnalyzeSlideGroup_Load(object sender, EventArgs e)
        {
            // With OEMLogos.oem3eAnalyzer, separate source and target captions are shown and
            // lvwSlide is fitted between them. Otherwise only the group caption shows, and
            // lvwSlide stretches from the chart panel's top down to it.
            if (GlobalInfo.OEMLogo == OEMLogos.oem3eAnalyzer)
            {
                lblSource.Visible = true;
                lblTarget.Visible = true;
                lblGroup.Visible = false;

                lvwSlide.Top = lblSource.Bottom - 5;
                lvwSlide.Height = lblTarget.Top - lvwSlide.Top;
            }
            else
            {
                lblSource.Visible = false;
                lblTarget.Visible = false;
                lblGroup.Visible = true;

                lvwSlide.Top = pnlChart.Top;
                lvwSlide.Height = lblGroup.Top - lvwSlide.Top;
            }
            // IsLoading suppresses the SelectedIndexChanged handlers that LoadSlide and LoadGroup
            // trigger when they select their first rows, so the chart is built once, by the
            // explicit ShowChartGroupComp call below.
            IsLoading = true;
            // Runs before LoadSlide, which reads topics ordered by T_Index.
            ResponseDB.UpdateSlideIndexToDB();
            this.Chart = new ManageChart();
            this.Chart.MsChart = this.MSChart;
            // Docking MSChart to fill pnlChart means the Width and Height that ShowChartData
            // copies from it follow the panel size.
            this.MSChart.Dock = DockStyle.Fill;//充满Panel
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            this.LoadSlide();
            this.LoadGroup();
            this.ShowChartGroupComp();
            this.IsLoading = false;
            
            //初始化上次的选择
            List<string> ctlNames = new List<string>();
            // Restoring happens after IsLoading is cleared. If ControlOper.SetControlCheck changes
            // a radio button's check, that button's CheckedChanged handler redraws the chart and
            // rewrites the same ini key.
            ctlNames.Add(GlobalInfo.IniCtlSystem.ReadString(this.Name, "ChartDataLabel", ""));
            ctlNames.Add(GlobalInfo.IniCtlSystem.ReadString(this.Name, "ChartType", ""));
            ControlOper.SetControlCheck(this, ctlNames);
        }
        //加载幻灯片
        private void LoadSlide()
        {
            try
            {
                lvwSlide.Items.Clear();
                // This OEM pairing also lists Order topics, which ShowChartData draws unstacked
                // with their full option texts.
                if (GlobalInfo.OEMLogo == OEMLogos.oemLorlaZo
                    && GlobalInfo.OEMLogo2 == OEMLogos2.TorteNix)
                {
                    cResponseType = "'Choice','Judge','Vote','Grade','Order'";
                }
                // len(T_ID)<12 keeps only topic IDs shorter than 12 characters. Rows come in
                // T_Index order, so lvwSlide follows that index.
                string cSelect = "Select * From ST_Topic WHERE ((("
                    + "ST_Topic.TT_ID) IN("
                    + cResponseType + ")) And (len(T_ID)<12)) Order By T_Index Asc";
                GlobalInfo.DBOperation.OpenDataSet(cSelect);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    ListViewItem lvi = lvwSlide.Items.Add(dr["T_Index"].ToString());
                    lvi.SubItems.Add(dr["T_Title"].ToString());
                    // The first sub-item carries the topic type, which ShowChartGroupComp reads to
                    // recognise Order topics.
                    lvi.SubItems[0].Tag = dr["TT_ID"].ToString();
                    // The ID is stored already wrapped in single quotes. It can then go straight
                    // into SQL IN lists and match the quoted dictionary keys built in
                    // ShowChartGroupComp.
                    lvi.Tag = "'" + dr["T_ID"].ToString() + "'";
                }
                GlobalInfo.DBOperation.CloseDataSet();
                // Selecting the first row gives ShowChartGroupComp a source topic without user
                // action; the event this raises is ignored while IsLoading is set.
                if (lvwSlide.Items.Count > 0) lvwSlide.Items[0].Selected = true;
            }
            catch (Exception ex)
            {
                // An exception is only logged, so the list keeps whatever rows were added before
                // it.
                SystemLog.WriterLog(ex, "");
            }
        }
        //加载组别
        private void LoadGroup()
        {
            try
            {
                lvwGroup.Items.Clear();
                string cSelect = "";
                DataTable dt = null;
                ListViewItem lvi = null;
                // Roster columns are listed only when the response roster list is enabled, and
                // only those with RC_Index above 1.
                if (GlobalInfo.response.EnableList)
                {
                    cSelect = "SELECT ST_RosterColumn.RC_Index, ST_RosterColumn.RC_Name, ST_RosterColumn.RC_ID"
                        + " FROM ST_RosterColumn WHERE (((ST_RosterColumn.RC_Index)>1)) ORDER BY ST_RosterColumn.RC_Index ASC";
                    GlobalInfo.DBOperation.OpenDataSet(cSelect);
                    dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        string cID = dr["RC_ID"].ToString();
                        string cText = dr["RC_Name"].ToString();
                        // Row numbers continue from the current count, so Group topics added below
                        // are numbered on after the roster columns.
                        lvi = lvwGroup.Items.Add((lvwGroup.Items.Count + 1).ToString());
                        lvi.SubItems.Add(cText);
                        // Roster column tags are stored without quotes. ShowChartGroupComp takes
                        // the missing quote as the sign of a roster column and puts the ID
                        // unquoted into its SQL.
                        lvi.Tag = cID;
                    }
                    GlobalInfo.DBOperation.CloseDataSet();
                }

                cSelect = "SELECT ST_Topic.T_ID, ST_Topic.T_Index, ST_Topic.T_Name, ST_Topic.TT_ID"
                    + " FROM ST_Topic WHERE (((ST_Topic.TT_ID)='Group') And (len(T_ID)<12)) ORDER BY ST_Topic.T_Index ASC";
                GlobalInfo.DBOperation.OpenDataSet(cSelect);
                dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    string cText = dr["T_Name"].ToString();
                    lvi = lvwGroup.Items.Add((lvwGroup.Items.Count + 1).ToString());
                    lvi.SubItems.Add(cText);
                    // Group topic tags are quoted like lvwSlide tags, which sends
                    // ShowChartGroupComp down its topic-against-topic branch.
                    lvi.Tag = "'" + dr["T_ID"].ToString() + "'";
                }
                GlobalInfo.DBOperation.CloseDataSet();

                // Selecting the first group row lets the initial chart build run without user
                // action.
                if (lvwGroup.Items.Count > 0) lvwGroup.Items[0].Selected = true;
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }
        //显示图表(图注，坐标文本，数据表，幻灯片的题型，选项文本全名表
        private void ShowChartData(string[] aryLegentText, string[] aryOptionText,
            List<double[]> lstData, string slideType = "", Dictionary<string, string> optionTextFull = null)
        {
            // At most 20 series are drawn. With 25 rows, the legend array is copied down to its
            // first 20 entries and lstData loses rows 21 to 25, which changes the caller's list.
            // The x-axis texts are not cut.
            int nShowMax = 20;
            string[] aryNew;
            if (aryLegentText.Length > nShowMax)
            {
                aryNew = new string[nShowMax];
                Array.Copy(aryLegentText, aryNew, nShowMax);
                aryLegentText = aryNew;
            }
            if (lstData.Count > nShowMax)
            {
                lstData.RemoveRange(nShowMax, lstData.Count - nShowMax);
            }
            this.Chart.LegentText = aryLegentText;
            this.Chart.XValue = aryOptionText;
            this.Chart.YValues = lstData;
            RadioButton rb = ControlOper.GetChecked(rbtChartType2);
            // The checked chart-style radio button returned by ControlOper.GetChecked for
            // rbtChartType2 supplies its Tag, such as ctBarBox, parsed as a ChartTypes name.
            this.Chart.ChartType = EnumName<ChartTypes>.GetEnum(rb.Tag.ToString());
            // "rbtChartType3D2" has "3D" at position 12, so Is3D is true; "rbtChartType2" gives
            // -1, so Is3D is false.
            this.Chart.Is3D = rb.Name.IndexOf("3D") > 0;
            RadioButton rb2 = ControlOper.GetChecked(rbtChartDataLabel1);
            // The label radio button's Tag, such as ltPercent, is parsed as a LabelTypes name.
            this.Chart.LabelType = EnumName<LabelTypes>.GetEnum(rb2.Tag.ToString());
            this.Chart.LegendEnable = true;
            this.Chart.LegentDocking = LegentDockings.ldRight;
            this.Chart.Width = this.MSChart.Width;
            this.Chart.Height = this.MSChart.Height;

            //设置标题为选中项的题
            if (lvwSlide.SelectedItems.Count > 0)
            {
                // The chart title is the selected topic's title column, in the chart's item-label
                // font; the title is replaced on every draw.
                var msChart = this.Chart.MsChart;
                msChart.Titles.Clear();
                msChart.Titles.Add(lvwSlide.SelectedItems[0].SubItems[1].Text);
                msChart.Titles[0].Alignment = System.Drawing.ContentAlignment.TopCenter;
                msChart.Titles[0].Font = this.Chart.ItemLabelFont;
            }
            // Order topics are drawn unstacked through UpdateChart2 with the number-to-full-text
            // map, and the invert button is hidden. Every other type is drawn stacked through
            // UpdateChart(false).
            if (slideType == "Order")
            {
                this.Chart.UseStacked = false;
                this.Chart.UpdateChart2(optionTextFull);
                this.btnInvert.Visible = false;
            }
            else
            {
                this.Chart.UseStacked = true;
                this.Chart.UpdateChart(false);
                this.btnInvert.Visible = true;
            }
            // Chart-style choices are enabled only while the invert button is visible, that is,
            // for non-Order topics.
            this.groupBox1.Enabled = this.btnInvert.Visible;
        }
        //根据选择，显示交叉比较图表
        private void ShowChartGroupComp()
        {
            try
            {
                // The chart stays hidden on every early return and on an exception, so a missing
                // selection or too few counted topics leaves an empty panel rather than a stale
                // chart.
                this.MSChart.Visible = false;
                ListViewItem lvi = null;
                if (lvwSlide.SelectedItems.Count > 0) lvi = lvwSlide.SelectedItems[0];
                if (lvi == null) return;
                string cSlideType = "";//排序题要显示排序的数字而不是选项文本
                // An empty type means the Order-specific labelling below never applies.
                if (lvi.SubItems[0].Tag != null) cSlideType = lvi.SubItems[0].Tag.ToString();
                ListViewItem lvi2 = null;
                if (lvwGroup.SelectedItems.Count > 0) lvi2 = lvwGroup.SelectedItems[0];
                if (lvi2 == null) return;
                string[] ar = new string[2];
                // Tags are used exactly as stored: the source is quoted, while the group is quoted
                // for Group topics and bare for roster columns.
                ar[0] = lvi.Tag.ToString();
                ar[1] = lvi2.Tag.ToString();
                string cTID = ar[0];
                string cGroup = ar[1];

                // dOption maps each ID to its option labels, and dCount maps it to its option
                // count. dSResult and dCResult map a voter ID to that voter's source and group
                // answers as comma-terminated strings. lstVID collects every voter seen, and
                // dtOptionFull maps an Order option number to its full text.
                var dOption = new TDictionary<string, string[]>();
                var dCount = new TDictionary<string, int>();
                var dSResult = new TDictionary<string, string>();
                var dCResult = new TDictionary<string, string>();
                var lstVID = new List<string>();
                var dtOptionFull = new Dictionary<string, string>();
                string cSelect = "";
                DataTable dt = null;
                // A quote in the group tag means a Group topic, so both sides come from topic
                // parameters and responses. Otherwise the group side is a roster column whose
                // values come from the roster tables.
                if (ar[1].Contains("'"))
                {
                    // For example, "'A'" and "'B'" join to "'A','B'" for the IN lists below.
                    string cIDs = String.Join(",", ar);
                    int nMaxCount = 0;
                    //获取各个反馈题的选项数量
                    cSelect = "SELECT ST_TopicPar.T_ID, ST_TopicPar.TP_Value FROM ST_TopicPar"
                        + " WHERE (((ST_TopicPar.T_ID) In (" + cIDs + ")) AND ((ST_TopicPar.TP_Name)='OptionCount'))";
                    GlobalInfo.DBOperation.OpenDataSet(cSelect);
                    dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        string cT_ID = "'" + dr["T_ID"].ToString() + "'";
                        int nCount = ConvertOper.Convert(dr["TP_Value"].ToString()).ToInt;//获取选项数量
                        // Only positive counts are kept, and only the first row per topic.
                        if (nCount > 0 && !dCount.Contains(cT_ID))
                        {
                            dCount.Add(cT_ID, nCount);
                            if (nCount > nMaxCount) nMaxCount = nCount;
                        }
                    }
                    GlobalInfo.DBOperation.CloseDataSet();
                    // Fewer than two entries means one topic lacks a usable OptionCount, or the
                    // same topic was picked in both lists and produced one key; either way nothing
                    // is drawn.
                    if (dCount.Count < 2) return;//如果没有反馈题目，或是只选择一题就退出
                    //构造需要的其它参数
                    //1.构造OptionText的自段列表SQL字符串
                    String[] ar1 = new String[nMaxCount];
                    // With nMaxCount 3 this builds 'OptionText_1','OptionText_2','OptionText_3'.
                    // Both topics are asked for up to the larger count, and each is trimmed to its
                    // own count below.
                    for (int i = 0; i < nMaxCount; i++)
                    {
                        ar1[i] = "'OptionText_" + (i + 1).ToString() + "'";
                    }
                    string cOptionText = string.Join(",", ar1);
                    //2.查询待比较的选项文本数据(含空值)
                    cSelect = "SELECT DISTINCT ST_TopicPar.T_ID, ST_TopicPar.TP_Name, ST_TopicPar.TP_Value"
                        + " FROM ST_TopicPar WHERE (((ST_TopicPar.TP_Name) In (" + cOptionText + "))"
                        + " AND ((ST_TopicPar.T_ID) In (" + cIDs + "))) ORDER BY ST_TopicPar.T_ID, ST_TopicPar.TP_Name";
                    // Joining ST_Topic adds each option row's topic type, which decides how its
                    // label is built.
                    cSelect = "SELECT DISTINCT ST_TopicPar.T_ID, ST_TopicPar.TP_Name, ST_TopicPar.TP_Value, ST_Topic.TT_ID"
                        + " FROM ST_Topic INNER JOIN ST_TopicPar ON ST_Topic.T_ID = ST_TopicPar.T_ID"
                        + " WHERE (((ST_TopicPar.TP_Name) In (" + cOptionText + "))"
                        + " AND ((ST_TopicPar.T_ID) In (" + cIDs + "))) ORDER BY ST_TopicPar.T_ID, ST_TopicPar.TP_Name;";
                    
                    GlobalInfo.DBOperation.OpenDataSet(cSelect);
                    dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        string cT_ID = "'" + dr["T_ID"].ToString() + "'";
                        string cName = dr["TP_Name"].ToString();
                        string cValue = dr["TP_Value"].ToString();
                        string topicType = dr["TT_ID"].ToString();
                        // Every returned topic has a count here, because the check above required
                        // both IDs to be in dCount.
                        int nCount = dCount[cT_ID];
                        // "OptionText_3" gives index 2; rows whose index falls outside 0 to
                        // count-1 for that topic are ignored.
                        int nIndex = ConvertOper.Convert( cName.Replace("OptionText_", "")).ToInt-1;
                        if (dOption.Contains(cT_ID))
                        {
                            if (nIndex >= 0 && nIndex < nCount)
                            {
                                // An Order topic's label is just its 1-based number, and the full
                                // text is kept once per number in dtOptionFull. When the selected
                                // source is an Order topic, the other topic keeps its plain texts.
                                // Otherwise a label is PPTOper.FormatNumABC of the position, a dot
                                // and the text.
                                if (topicType == "Order")
                                {
                                    dOption[cT_ID][nIndex] = (nIndex + 1).ToString();
                                    string key = (nIndex + 1).ToString();
                                    if (!dtOptionFull.ContainsKey(key))
                                        dtOptionFull.Add(key, cValue);
                                }
                                else
                                {
                                    if (cSlideType == "Order") dOption[cT_ID][nIndex] = cValue;
                                    else dOption[cT_ID][nIndex] = PPTOper.FormatNumABC(nIndex + 1, true) + "." + cValue;
                                }
                            }
                        }
                        else
                        {
                            // The label array is created on a topic's first row with every slot
                            // empty, so options without a text row appear as blank labels.
                            string[] ar2 = new string[nCount];
                            for (int j = 0; j < nCount; j++) ar2[j] = "";
                            if (nIndex >= 0 && nIndex < nCount)
                            {
                                if (topicType == "Order")
                                {
                                    ar2[nIndex] = (nIndex + 1).ToString();
                                    string key = (nIndex + 1).ToString();
                                    if (!dtOptionFull.ContainsKey(key))
                                        dtOptionFull.Add(key, cValue);
                                }
                                else
                                {
                                    if (cSlideType == "Order") ar2[nIndex] = cValue;
                                    else ar2[nIndex] = PPTOper.FormatNumABC(nIndex + 1, true) + "." + cValue;
                                }
                            }
                            // The array is added even when this first row's index was out of
                            // range.
                            dOption.Add(cT_ID, ar2);
                        }
                    }
                    GlobalInfo.DBOperation.CloseDataSet();

                    //3.获取题目答案列表
                    cSelect = "SELECT ST_Response.V_ID, ST_Response.T_ID, ST_Response.R_Result"
                        + " FROM ST_Response WHERE (((ST_Response.T_ID) In (" + cIDs + ")))";
                    GlobalInfo.DBOperation.OpenDataSet(cSelect);
                    dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        string cV_ID = dr["V_ID"].ToString();
                        string cT_ID = "'" + dr["T_ID"].ToString() + "'";
                        // A trailing comma is appended so the later search for ",n," also matches
                        // the last number in an answer.
                        string cItem = dr["R_Result"].ToString() + ",";
                        if (cT_ID == cTID)
                        {
                            // Only the first response per voter is kept for each side.
                            if (!dSResult.Contains(cV_ID)) dSResult.Add(cV_ID, cItem);
                        }
                        if (cT_ID == cGroup)
                        {
                            if (!dCResult.Contains(cV_ID)) dCResult.Add(cV_ID, cItem);
                        }
                        // Voters with a response to either topic are collected; the counting loop
                        // later skips those missing one side.
                        if (!lstVID.Contains(cV_ID)) lstVID.Add(cV_ID);
                    }
                    GlobalInfo.DBOperation.CloseDataSet();
                }
                else
                {
                    int nCount = 0;
                    var dOption2 = new TDictionary<string, string>();
                    //1.分组反馈题的选项数量
                    cSelect = "SELECT ST_TopicPar.T_ID, ST_TopicPar.TP_Name, ST_TopicPar.TP_Value FROM ST_TopicPar"
                        + " WHERE ((ST_TopicPar.T_ID) In (" + cTID + ")) Order By ST_TopicPar.TP_Name Asc";
                    GlobalInfo.DBOperation.OpenDataSet(cSelect);
                    dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        string cT_ID = "'" + dr["T_ID"].ToString() + "'";
                        string cName = dr["TP_Name"].ToString();
                        string cValue = dr["TP_Value"].ToString();
                        //获取反馈题选项数量
                        if (cName == "OptionCount")
                        {
                            nCount = ConvertOper.Convert(cValue).ToInt;
                            if (!dOption.Contains(cT_ID))
                                dOption.Add(cT_ID, new string[nCount]);
                            if (nCount > 0 && !dCount.Contains(cT_ID))
                            {
                                dCount.Add(cT_ID, nCount);
                            }
                        }
                        // The option number after the prefix becomes the dOption2 key, for example
                        // "OptionText_2" gives "2"; cSelect is reused here as a plain string.
                        if (cName.IndexOf("OptionText_") == 0)
                        {
                            cSelect = cName.Replace("OptionText_", "");
                            if (!dOption2.Contains(cSelect)) dOption2.Add(cSelect, cValue);
                        }
                    }
                    //2.获取分组反馈题的选项信息
                    for (int i = 0; i < nCount; i++)
                    {
                        // Slots with no matching OptionText row stay empty strings.
                        dOption[cTID][i] = "";
                        cSelect = (i + 1).ToString();
                        if (dOption2.Contains(cSelect))
                        {
                            // For an Order source the label is the number, and the full text goes
                            // into dtOptionFull for UpdateChart2.
                            if (cSlideType == "Order")
                            {
                                dOption[cTID][i] = (i + 1).ToString();
                                if (!dtOptionFull.ContainsKey(cSelect))
                                    dtOptionFull.Add(cSelect, dOption2[cSelect]);
                            }
                            else
                            {
                                dOption[cTID][i] = PPTOper.FormatNumABC(i + 1, true) + "." + dOption2[cSelect];
                            }
                        }
                    }
                    GlobalInfo.DBOperation.CloseDataSet();
                    
                    //3.获取待分组组别的选项信息
                    cSelect = "SELECT DISTINCT ST_RosterValue.RV_Text FROM ST_RosterColumn"
                        + " INNER JOIN ST_RosterValue ON ST_RosterColumn.RC_ID = ST_RosterValue.RC_ID"
                        + " WHERE (((ST_RosterColumn.RC_ID)=" + cGroup + ")) ORDER BY ST_RosterValue.RV_Text Asc";
                    GlobalInfo.DBOperation.OpenDataSet(cSelect);
                    dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                    nCount = dt.Rows.Count;
                    if (nCount > 0)
                    {
                        // Group options exist only when the column has at least one value.
                        dCount.Add(cGroup, nCount);
                        dOption.Add(cGroup, new string[nCount]);
                        for (int i = 0; i < nCount; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            string cText = dr["RV_Text"].ToString();
                            dOption[cGroup][i] = cText;
                        }
                        GlobalInfo.DBOperation.CloseDataSet();
                    }

                    //4.获取分组组选择信息
                    cSelect = "SELECT ST_Response.V_ID, ST_Response.T_ID, ST_Response.R_Result"
                        + " FROM ST_Response WHERE (((ST_Response.T_ID) In (" + cTID + ")))";
                    // Only the source topic's responses are read; the group side comes from the
                    // roster below.
                    GlobalInfo.DBOperation.OpenDataSet(cSelect);
                    dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        string cV_ID = dr["V_ID"].ToString();
                        string cItem = dr["R_Result"].ToString() + ",";
                        if (!dSResult.Contains(cV_ID)) dSResult.Add(cV_ID, cItem);
                        if (!lstVID.Contains(cV_ID)) lstVID.Add(cV_ID);
                    }
                    GlobalInfo.DBOperation.CloseDataSet();

                    //5.获取实际分组信息,使用参与者信息列表来计算分组信息
                    List<string> lstOption = dOption[cGroup].ToList<string>();
                    //构造每个票与选项的对应信息
                    cSelect = "SELECT ST_Voter.V_ID, ST_RosterValue.RV_Text"
                        + " FROM ST_Voter INNER JOIN ST_RosterValue"
                        + " ON ST_Voter.RR_ID = ST_RosterValue.RR_ID"
                        + " WHERE (((ST_RosterValue.RC_ID)=" + cGroup + "))";
                    GlobalInfo.DBOperation.OpenDataSet(cSelect);
                    dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        string cV_ID = dr["V_ID"].ToString();
                        string cText = dr["RV_Text"].ToString();
                        // The voter's roster text becomes its 1-based position in lstOption,
                        // written like an answer such as "2,". A text not in the list stays -1,
                        // and ",-1," contains no ",k," for any k of 1 or more, so that voter is
                        // never counted.
                        int nIndex = lstOption.IndexOf(cText);
                        if (nIndex >= 0) nIndex++;
                        if (!dCResult.Contains(cV_ID)) dCResult.Add(cV_ID, nIndex.ToString() + ",");
                        // Voters who appear only in the roster are also collected; those without a
                        // source answer are skipped when counting.
                        if (!lstVID.Contains(cV_ID)) lstVID.Add(cV_ID);
                    }
                    GlobalInfo.DBOperation.CloseDataSet();
                }
                //以下开始计算数据
                int nCountS = dCount[cTID];
                // Rows of lstData are source options and columns are group options; each cell
                // starts at zero.
                int nCountC = dCount[cGroup];
                List<double[]> lstData = new List<double[]>();
                for (int i = 0; i < nCountS; i++)
                {
                    double[] dItem = new double[nCountC];
                    lstData.Add(dItem);
                }
                // A voter adds one to a cell for every source option and group option present in
                // their answers, so multi-choice answers count in several cells.
                for (int i = 0; i < lstVID.Count; i++)
                {
                    string cV_ID = lstVID[i];
                    // Voters with only one side answered add nothing.
                    if (!dSResult.Contains(cV_ID) || !dCResult.Contains(cV_ID)) continue;
                    for (int j = 0; j < nCountS; j++)
                    {
                        for (int k = 0; k < nCountC; k++)
                        {
                            string cSResult = "," + dSResult[cV_ID];
                            string cCResult = "," + dCResult[cV_ID];
                            string cIndex1 = "," + (j + 1).ToString() + ",";
                            string cIndex2 = "," + (k + 1).ToString() + ",";
                            // Commas on both sides stop "1" from matching inside "12". A source
                            // answer "2,3," and group answer "1," give ",2,3," and ",1,", which
                            // increment lstData[1][0] and lstData[2][0].
                            if (cSResult.Contains(cIndex1) && cCResult.Contains(cIndex2))
                            {
                                lstData[j][k]++;
                            }
                        }
                    }
                }
                string[] aryLegent = dOption[cTID];
                string[] aryOption = dOption[cGroup];
                // Inverting transposes the matrix, so each group option becomes a row. With 3
                // source and 2 group options, the 3×2 lstData becomes 2 rows of 3.
                if (IsInvertCross)
                {
                    List<double[]> lstView = new List<double[]>();
                    for (int k = 0; k < nCountC; k++)
                    {
                        double[] ary = new double[nCountS];
                        for (int j = 0; j < nCountS; j++)
                        {
                            ary[j] = lstData[j][k];
                        }
                        lstView.Add(ary);
                    }
                    // Inverted, the group options form the legend and the source options form the
                    // x axis; IsInvertCross starts true, so this is the first view.
                    this.ShowChartData(aryOption, aryLegent, lstView, cSlideType, dtOptionFull);

                }
                else
                {
                    this.ShowChartData(aryLegent, aryOption, lstData, cSlideType, dtOptionFull);
                }
                // Shown again only after a complete build.
                MSChart.Visible = true;
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, "");
            }
        }
        //改变选择项，重新显示图表
        private void lvwSlide_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Suppressed while the load handler fills and selects the lists.
            if (IsLoading) return;
            this.ShowChartGroupComp();
        }
        //改变选择项，重新显示图表
        private void lvwGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            this.ShowChartGroupComp();
        }
        //改变选择项，重新显示图表
        private void rbtChartDataLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Checked is not tested, so this also runs for the button losing its check; each run
            // rebuilds the chart and writes the ini key.
            if (IsLoading) return;
            this.ShowChartGroupComp();
            // The control's Name is saved so the load handler can pass it to
            // ControlOper.SetControlCheck next time.
            GlobalInfo.IniCtlSystem.WriteValue(this.Name, "ChartDataLabel", (sender as Control).Name);
        }
        //改变选择项，重新显示图表
        private void rbtChartType_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            this.ShowChartGroupComp();
            GlobalInfo.IniCtlSystem.WriteValue(this.Name, "ChartType", (sender as Control).Name);
        }
        //全屏显示图表
        private void pnlChart_DoubleClick(object sender, EventArgs e)
        {
            this.ShowChartFull();
        }
        //反转交叉项选择
        private void btnInvert_Click(object sender, EventArgs e)
        {
            if (IsLoading) return;
            // Flips which side forms the legend; the chart is rebuilt from the database rather
            // than transposed in place.
            IsInvertCross = !IsInvertCross;
            this.ShowChartGroupComp();
        }
        //全屏显示
        private void btnShowFull_Click(object sender, EventArgs e)
        {
            this.ShowChartFull();
        }
        //显示全屏
        private void ShowChartFull()
        {
            // Leaving full screen restores the caption, control box and saved bounds.
            if (IsFullScreen)
            {
                IsFullScreen = false;
                ControlBox = true;
                // Tag holds the caption saved on entry; IsFullScreen being true means that branch
                // has already run.
                this.Text = this.Tag.ToString();
                this.pnlChart.Dock = DockStyle.None;
                this.Location = OldFrmPoint;
                this.Size = OldFrmSize;
                this.pnlChart.Location = OldPnlPoint;
                this.pnlChart.Size = OldPnlSize;
                // Puts back the four-way anchoring pnlChart starts with, since docking had
                // replaced it.
                this.pnlChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            }
            else
            {
                IsFullScreen = true;
                OldFrmPoint = this.Location;
                OldFrmSize = this.Size;
                OldPnlPoint = pnlChart.Location;
                OldPnlSize = pnlChart.Size;
                // The caption is parked in the form's Tag and cleared, and the control box hidden,
                // for a bare full-screen view.
                this.Tag = this.Text;
                this.Text = "";
                ControlBox = false;
                this.pnlChart.Dock = DockStyle.Fill;
                // The chart panel is brought above the lists and buttons that share pnlFill.
                this.pnlChart.BringToFront();//在最顶层显示
                this.Location = new Point(0, 0);
                // The location is set to 0,0 and the size taken from the bounds of
                // ControlOper.GetSecondScreen.
                Screen screen = ControlOper.GetSecondScreen();
                this.Size = new Size(screen.Bounds.Width, screen.Bounds.Height);

            }
            // Runs after both branches with the new state.
            ControlOper.CenterForm(this, IsFullScreen);
        }
        //捕捉ESC键，关闭窗口
        private void FrmAnalyzeSlideGroup_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Escape:
                    // KeyPreview lets the form see Esc before the focused control. Esc first
                    // leaves full screen and only closes the form when it is not in full screen.
                    if (IsFullScreen) this.ShowChartFull();
                    else this.Close();
                    break;
            }
        }

    }

}
