/*
 * Builds a comparison chart from question feedback stored in the database, in one of two modes
 * that the constructor fixes: multi-question comparison (ShowType 0) or two-question cross
 * comparison (ShowType 1). The Load handler fills the checkable question list, binds a ManageChart
 * to MSChart and draws once. Later changes to the checked questions, chart type, label type or
 * invert flag all lead to ShowChart, which dispatches on ShowType. The cross path reads option
 * counts, option texts and responses for the two checked questions, counts them into a matrix and
 * passes it to ShowChartData, which copies the checked radio options into the chart settings.
 * IsLoading is a shared guard that keeps handlers from redrawing while the form changes its own
 * controls, and double-click or Escape toggles a full-screen view that saves and restores the form
 * and panel bounds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms.DataVisualization.Charting;
using GeneralLib;

namespace SolveNor
{
    public partial class FrmAnalyzeSlide : Form
    {

        /// <summary>
        /// Quoted, comma-separated type names that are pasted straight into an SQL IN clause, so
        /// each entry must keep its own single quotes; LoadSlide lists only questions whose TT_ID
        /// is one of these.
        /// </summary>
        private const string cResponseType = "'Group','Choice','Judge','Vote','Grade'";

        /// <summary>
        /// Set only in the constructors (the parameterless one leaves 0); ShowChart and
        /// lvwSlide_ItemCheck branch on it.
        /// </summary>
        private int ShowType = 0; // 0 - 多题对比; 1 - 二题交叉

        public ManageChart Chart = null; // 图表

        /// <summary>
        /// When true, ShowChartCrossComp transposes the count matrix and swaps the legend and axis
        /// texts; in cross mode it is reset to false whenever a list item's check changes.
        /// </summary>
        private bool IsInvertCross = false; // 是否反转交叉选项

        public FrmAnalyzeSlide()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cross mode shows the "select two questions" label and the invert button and hides
        /// select-all; multi mode hides the label, moves the list up into its place and puts the
        /// select-all box over the list header.
        /// </summary>
        public FrmAnalyzeSlide(bool isCross)
        {
            InitializeComponent();
            lblSlide.Left = lvwSlide.Left;
            if (isCross)
            {
                this.ShowType = 1;
                this.Text = "二题交叉对比";
                btnInvert.Visible = true; // 显示反转按钮
                lblSlide.Visible = true;
                chkSelectAllSlide.Visible = false;
                lvwSlide.Columns[0].Text = "编号";

            }
            else
            {
                this.ShowType = 0;
                this.Text = "多题分项对比";
                btnInvert.Visible = false; // 隐藏反转按钮
                lblSlide.Visible = false;
                // The list grows by the same amount it moves up, so its bottom edge stays put:
                // with the designer values (label top 10, list top 25, height 353) it becomes top
                // 10, height 368, bottom still 378.
                lvwSlide.Height = lvwSlide.Height + (lvwSlide.Top - lblSlide.Top);
                lvwSlide.Top = lblSlide.Top;
                chkSelectAllSlide.Visible = true;
                chkSelectAllSlide.Top = lblSlide.Top + 4; 
            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmAnalyzeSlide_Load(object sender, EventArgs e)
        {
            // While IsLoading is set, the first-item check in LoadSlide and the select-all
            // positioning cannot trigger redraws; the chart is drawn once, explicitly, below.
            IsLoading = true;

            ResponseDB.UpdateSlideIndexToDB();

            // Chart must exist before ShowChart runs, because ShowChartData writes every setting
            // through it.
            Chart = new ManageChart();
            Chart.MsChart = MSChart;
            MSChart.Dock = DockStyle.Fill;

            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            
            ControlOper.SetPosCheckBoxToListViewHead(lvwSlide, chkSelectAllSlide);

            LoadSlide(); // 加载题目
            ShowChart(); // 显示图表

            IsLoading = false;

            // IsLoading is already false here, so any radio button whose check changes while the
            // saved names are applied runs its CheckedChanged handler, which redraws and writes
            // the setting back.
            List<string> lst = new List<string>();
            lst.Add(GlobalInfo.IniCtlSystem.ReadString(this.Name, "ChartDataLabel", "")); // 读取配置文件中的设置
            lst.Add(GlobalInfo.IniCtlSystem.ReadString(this.Name, "ChartType", ""));
            ControlOper.SetControlCheck(this, lst);
        }
        /// <summary>
        /// 加载反馈题目
        /// </summary>
        private void LoadSlide()
        {
            try
            {
                lvwSlide.Items.Clear();

                // Keeps questions whose type is in cResponseType and whose T_ID is shorter than 12
                // characters, ordered by T_Index; each item shows the index and title, and Tag
                // holds T_ID wrapped in single quotes, the form that ShowChartCrossComp compares
                // against and ToSqlText unwraps.
                string strSql = "Select * From ST_Topic WHERE (((ST_Topic.TT_ID) IN(" + cResponseType + ")) AND (Len(ST_Topic.T_ID)<12)) Order By T_Index Asc";
                GlobalInfo.DBOperation.OpenDataSet(strSql);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    ListViewItem item = lvwSlide.Items.Add(row["T_Index"].ToString());
                    item.SubItems.Add(row["T_Title"].ToString());
                    item.Tag = "'" + row["T_ID"].ToString() + "'";
                }
                GlobalInfo.DBOperation.CloseDataSet();
                // Both modes check only the first question; with no rows nothing is checked, and
                // any exception is logged rather than shown.
                switch (this.ShowType)
                {
                    case 0: // 多题对比
                        if (lvwSlide.Items.Count > 0) lvwSlide.Items[0].Checked = true;
                        break;
                    case 1: // 交叉分析
                        if (lvwSlide.Items.Count > 0) lvwSlide.Items[0].Checked = true;
                        break;
                }
            }
            catch (Exception e)
            {
                SystemLog.WriterLog(e, "");
            }
        }
        /// <summary>
        /// 显示图表
        /// </summary>
        private void ShowChart()
        {
            switch (this.ShowType)
            {
                case 0: // 多题对比
                    ShowChartMultiComp();
                    break;
                case 1: // 交叉分析
                    ShowChartCrossComp();
                    break;
            }
            
        }
        /// <summary>
        /// 显示图表
        /// </summary>
        /// <param name="aryLegentText"></param>
        /// <param name="aryOptionText"></param>
        /// <param name="lstData"></param>
        private void ShowChartData(string[] aryLegentText, string[] aryOptionText, List<double[]> lstData)
        {
            Chart.LegentText = aryLegentText;
            Chart.XValue = aryOptionText;
            Chart.YValues = lstData;

            // The chart type comes from the Tag of whichever radio button in rbtChartType2's group
            // is checked, parsed into ChartTypes; the two 3D buttons share their Tag with the flat
            // ones and differ only in name.
            RadioButton rbt = ControlOper.GetChecked(rbtChartType2);
            Chart.ChartType = EnumName<ChartTypes>.GetEnum(rbt.Tag.ToString()); // 获取图表类型
            // The name must contain "3D" past its first character: "rbtChartType3D2" finds it at
            // index 12, so Is3D is true; "rbtChartType2" gives -1, so false.
            Chart.Is3D = rbt.Name.IndexOf("3D") > 0;

            rbt = ControlOper.GetChecked(rbtChartDataLabel1);
            Chart.LabelType = EnumName<LabelTypes>.GetEnum(rbt.Tag.ToString());

            Chart.LegendEnable = true;
            Chart.LegentDocking = LegentDockings.ldTop;

            Chart.Width = MSChart.Width;
            Chart.Height = MSChart.Height;

            Chart.UpdateChart(false);
        }
        /// <summary>
        /// 将带引号的题目编号转为SQL字符串
        /// </summary>
        private static string ToSqlText(string quotedId)
        {
            // Drops the first and last character (the quotes added in LoadSlide), doubles any
            // quote inside and re-wraps, so a Tag of 'A'B' becomes 'A''B'; a string shorter than
            // two characters makes Substring throw.
            string id = quotedId.Substring(1, quotedId.Length - 2);
            return "'" + id.Replace("'", "''") + "'";
        }
        /// <summary>
        /// 二题交叉对比
        /// </summary>
        private void ShowChartCrossComp()
        {
            try
            {
                // The chart stays hidden on every early return and is shown again only after a
                // successful draw, so any selection other than exactly two questions leaves an
                // empty panel.
                MSChart.Visible = false;
                int slideCount = lvwSlide.CheckedItems.Count;
                if (slideCount != 2) return;
                
                // 选择的题目
                string[] aryTID = new string[slideCount];
                string[] aryText = new string[slideCount];
                for (int i = 0; i < slideCount; i++)
                {
                    aryTID[i] = lvwSlide.CheckedItems[i].Tag.ToString();
                    aryText[i] = lvwSlide.CheckedItems[i].SubItems[1].Text;
                }
                // For tags 'T1' and 'T2' this yields 'T1','T2', ready for the IN clauses below.
                string strTIDs = string.Join(",", Array.ConvertAll<string, string>(aryTID, ToSqlText));

                int maxTopicCount = 0;
                // 获取题目选项数量
                TDictionary<string, int> dicTopicCount = new TDictionary<string, int>();
                string strSql = "SELECT ST_TopicPar.T_ID, ST_TopicPar.TP_Value FROM ST_TopicPar WHERE (((ST_TopicPar.T_ID) In (" + strTIDs + ")) AND ((ST_TopicPar.TP_Name)='OptionCount'))";
                GlobalInfo.DBOperation.OpenDataSet(strSql);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    string strTID = "'" + row["T_ID"].ToString() + "'";
                    int value = ConvertOper.Convert(row["TP_Value"].ToString()).ToInt;
                    // Only the first positive OptionCount per question is kept, and the largest of
                    // them sets how many option-text parameter names are queried.
                    if ((value > 0) && (!dicTopicCount.Contains(strTID)))
                    {
                        dicTopicCount.Add(strTID, value);
                        if (value > maxTopicCount) maxTopicCount = value; // 获取题目反馈结果中最大的选项数量
                    }
                }
                GlobalInfo.DBOperation.CloseDataSet();
                // Fewer than two entries means at least one question has no positive option count,
                // so there is nothing to cross.
                if (dicTopicCount.Count < 2) return;
                string[] aryParCateVal = new string[maxTopicCount]; // 参数类别名值
                for (int i = 0; i < maxTopicCount; i++)
                {
                    // For option counts 3 and 4 the maximum is 4, giving 'OptionText_1' through
                    // 'OptionText_4'.
                    aryParCateVal[i] = "'OptionText_" + (i + 1).ToString() + "'";
                }
                string strOptionPars = string.Join(",", aryParCateVal);

                // 获取题目选项名称
                TDictionary<string, string[]> dicTopicOptionText = new TDictionary<string, string[]>();
                strSql = "SELECT DISTINCT ST_TopicPar.T_ID, ST_TopicPar.TP_Name, ST_TopicPar.TP_Value FROM ST_TopicPar WHERE (((ST_TopicPar.TP_Name) In (" + strOptionPars + ")) AND ((ST_TopicPar.T_ID) In (" + strTIDs + "))) ORDER BY ST_TopicPar.T_ID, ST_TopicPar.TP_Name";
                GlobalInfo.DBOperation.OpenDataSet(strSql);
                dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    string strTID = "'" + row["T_ID"].ToString() + "'";
                    string parCateVal = row["TP_Name"].ToString();
                    string value = row["TP_Value"].ToString();
                    int topicCount = dicTopicCount[strTID];
                    // The parameter name is parsed to a 1-based number and shifted to 0-based;
                    // indexes outside the question's own option count are dropped, so OptionText_4
                    // of a 3-option question is ignored.
                    int topicOptionIndex = ConvertOper.Convert(parCateVal.Replace("OptionText_", "")).ToInt - 1;
                    if (dicTopicOptionText.Contains(strTID))
                    {
                        // 是否存在选项，如果存在则修改，反之增加
                        if ((topicOptionIndex >= 0) && (topicOptionIndex < topicCount))
                            dicTopicOptionText[strTID][topicOptionIndex] = value;
                    }
                    else
                    {
                        // Each question's text array is sized by its own option count and starts
                        // as empty strings, so options without a text row show up blank.
                        string[] aryOptionText = new string[topicCount];
                        for (int j = 0; j < topicCount; j++) aryOptionText[j] = "";
                        if ((topicOptionIndex >= 0) && (topicOptionIndex < topicCount))
                            aryOptionText[topicOptionIndex] = value;
                        dicTopicOptionText.Add(strTID, aryOptionText);
                    }

                }
                GlobalInfo.DBOperation.CloseDataSet();

                // 根据选择计算结果
                string slideAsk = ""; // 行
                string slideAnswer = ""; // 列
                // The first checked item is the row question, whose option texts become the
                // legend, and the second is the column question, whose texts become the X
                // categories.
                slideAsk = aryTID[0];
                slideAnswer = aryTID[1];
                string[] aryStuB = dicTopicOptionText[slideAsk];
                string[] aryStuA = dicTopicOptionText[slideAnswer];
                TDictionary<string, string> dicASK = new TDictionary<string, string>(); // 反馈A题目字典
                TDictionary<string, string> dicAnswer = new TDictionary<string, string>(); // 反馈B题目字典
                List<string> lstVID = new List<string>();
                int askOptionCount = dicTopicCount[slideAsk];
                int answerOptionCount = dicTopicCount[slideAnswer];
                // 获取反馈数据
                strSql = "SELECT ST_Response.V_ID, ST_Response.T_ID, ST_Response.R_Result FROM ST_Response WHERE (((ST_Response.T_ID) In (" + strTIDs + ")))";
                GlobalInfo.DBOperation.OpenDataSet(strSql);
                dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    string strVID = row["V_ID"].ToString();
                    string strTID = "'" + row["T_ID"].ToString() + "'";
                    // A comma is appended so each selected option number ends in one, which the
                    // membership test below relies on; only the first response row per voter and
                    // question is kept, and lstVID collects each voter once.
                    string strStuResult = row["R_Result"].ToString() + ",";

                    if (strTID == slideAsk)
                    {
                        if (!dicASK.Contains(strVID)) dicASK.Add(strVID, strStuResult);
                    }
                    if (strTID == slideAnswer)
                    {
                        if (!dicAnswer.Contains(strVID)) dicAnswer.Add(strVID, strStuResult);
                    }
                    if (!lstVID.Contains(strVID)) lstVID.Add(strVID);
                }
                GlobalInfo.DBOperation.CloseDataSet();

                // 计算
                List<double[]> lstData = new List<double[]>();
                // lstData has askOptionCount rows by answerOptionCount columns. Cell [i][j] counts voters who chose
                // option i+1 of the row question and option j+1 of the column question.
                int i01 = 0;
                for (i01 = 0; i01 < askOptionCount; i01++)
                {
                    double[] doubleAry = new double[answerOptionCount];
                    lstData.Add(doubleAry);
                }

                // Only voters who answered both questions are counted, and a multi-choice answer
                // can add to several cells: ask "2," with answer "1,3," adds one to [1][0] and one
                // to [1][2].
                i01 = 0;
                for (i01 = 0; i01 < lstVID.Count; i01++)
                {
                    string strVID = lstVID[i01];
                    if (dicASK.Contains(strVID) && dicAnswer.Contains(strVID))
                    {
                        for (int i02 = 0; i02 < askOptionCount; i02++)
                        {
                            for (int j = 0; j < answerOptionCount; j++)
                            {
                                string askVal = dicASK[strVID];
                                string answerVal = dicAnswer[strVID];
                                // 判断学生是否选择此选项
                                string asi = (i02 + 1).ToString() + ",";
                                string asj = (j + 1).ToString() + ",";
                                if (askVal.Contains(asi) && answerVal.Contains(asj))
                                {
                                    lstData[i02][j]++; // 题目A选择选项i 题目B选择选项j，相应统计数据增量
                                }
                            }
                        }
                    }
                }
                if (IsInvertCross)
                {
                    // The inverted layout uses the column question as series, so the matrix is
                    // transposed to answerOptionCount rows by askOptionCount columns.
                    List<double[]> lstInvData = new List<double[]>();
                    for (int c = 0; c < answerOptionCount; c++)
                    {
                        double[] invAry = new double[askOptionCount];
                        for (int r = 0; r < askOptionCount; r++) invAry[r] = lstData[r][c];
                        lstInvData.Add(invAry);
                    }
                    // The swap is mirrored here: the column question's texts become the legend and
                    // the row question's texts become the X categories.
                    ShowChartData(aryStuA, aryStuB, lstInvData);
                }
                else
                    ShowChartData(aryStuB, aryStuA, lstData);
                MSChart.Visible = true;
            }
            catch (Exception e)
            {
                SystemLog.WriterLog(e, "");
            }

        }
        /// <summary>
        /// 是否正在加载或内部设置
        /// </summary>
        private bool IsLoading = false;
        /// <summary>
        /// 是否全屏显示图表
        /// </summary>
        private bool IsFullScreen = false;

        /// <summary>
        /// Saved on entering full screen and put back on leaving it; they hold values only after
        /// the first entry.
        /// </summary>
        private Point OldFrmPoint;
        private Size OldFrmSize;
        private Point OldPnlPoint;
        private Size OldPnlSize;

        /// <summary>
        /// Entering full screen saves the bounds, parks the caption in Tag, hides the control box,
        /// docks the panel to fill and sizes the form to the screen from GetSecondScreen; leaving
        /// reads the caption back from Tag, so it must follow an entry.
        /// </summary>
        private void ShowChartFull()
        {
            if (IsFullScreen)
            {
                IsFullScreen = false;
                this.ControlBox = true;
                this.Text = this.Tag.ToString();
                pnlChart.Dock = DockStyle.None; // 恢复图表位置
                this.Location = OldFrmPoint;
                this.Size = OldFrmSize;
                pnlChart.Location = OldPnlPoint;
                pnlChart.Size = OldPnlSize;
                // Docking to Fill replaced the designer's anchors, so all four sides are anchored
                // again for the restored layout.
                pnlChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            }
            else
            {
                IsFullScreen = true;
                OldFrmPoint = this.Location;
                OldFrmSize = this.Size;
                OldPnlPoint = pnlChart.Location;
                OldPnlSize = pnlChart.Size;
                this.Tag = this.Text;
                this.Text = "";
                this.ControlBox = false;
                pnlChart.Dock = DockStyle.Fill; // 设置图表位置全屏
                pnlChart.BringToFront();
                this.Location = new Point(0, 0);
                Screen scn = ControlOper.GetSecondScreen();
                this.Size = new Size(scn.Bounds.Width, scn.Bounds.Height);
            }

            ControlOper.CenterForm(this, IsFullScreen);
        }
        // 选择全部题目
        private void chkSelectAllSlide_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            // SelectAllListViewItem changes item checks, which raise ItemChecked; with the flag
            // set those handlers return early, so the chart is drawn once below instead of once
            // per item.
            IsLoading = true;
            ControlOper.SelectAllListViewItem(lvwSlide, chkSelectAllSlide.Checked);
            IsLoading = false;

            ShowChart();
        }

        private void lvwSlide_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (IsLoading) return;

            IsLoading = true;
            // The select-all box is checked only when at least one item is checked and all items
            // are; it is set under the flag so its own handler does not re-check every item.
            chkSelectAllSlide.Checked = (lvwSlide.CheckedItems.Count > 0 && lvwSlide.CheckedItems.Count == lvwSlide.Items.Count);
            IsLoading = false;

            // A new pair of questions always starts in the normal, non-inverted layout.
            if (ShowType == 1) IsInvertCross = false;

            ShowChart();
        }

        private void lvwSlide_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // In cross mode a check is refused by setting NewValue to Unchecked once two items are
            // already checked, which keeps the selection at two questions.
            if (ShowType != 1) return;
            if (e.NewValue == CheckState.Checked)
            {
                if (lvwSlide.CheckedItems.Count >= 2) e.NewValue = CheckState.Unchecked;
            }
        }

        private void rbtChartDataLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            ShowChart();
            // The sender's control name is stored under ChartDataLabel, the same key Load reads
            // back to restore the selection.
            GlobalInfo.IniCtlSystem.WriteValue(this.Name, "ChartDataLabel", (sender as Control).Name); // 写入配置文件
        }

        private void rbtChartType_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            ShowChart();
            // Stored under ChartType, the second key Load reads back.
            GlobalInfo.IniCtlSystem.WriteValue(this.Name, "ChartType", (sender as Control).Name); // 写入配置文件
        }

        private void pnlChart_DoubleClick(object sender, EventArgs e)
        {
            ShowChartFull();
        }

        private void btnInvert_Click(object sender, EventArgs e)
        {
            if (IsLoading) return;
            // Flips between the two layouts and redraws; ShowChartCrossComp reads the flag on each
            // draw.
            IsInvertCross = !IsInvertCross;
            ShowChart();
        }

        private void FrmAnalyzeSlide_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape before focused controls do; Escape first leaves
            // full screen and closes the form only when not full screen.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    if (IsFullScreen)
                        ShowChartFull();
                    else
                        this.Close();
                    break;
            }
        }

        private void lvwSlide_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A plain selection change redraws too, even when no check state changed.
            ShowChart();
        }
    }
}
