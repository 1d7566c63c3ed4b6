/*
 * Shows, for each feedback slide in the database, how many responses gave each answer and what
 * share of all responses that is, and draws the counts as a chart. On load the form fills the
 * slide list. For the selected slide it then shows the option texts, groups the responses and
 * redraws the chart, and selecting another slide runs the same chain again. The checked rows of
 * the option list decide which counts are charted. Two radio groups pick the chart type and the
 * label type, and each choice is saved to the ini file by control name and restored on load.
 * IsLoading stops the event handlers from running while code changes selections or checks itself.
 * Double-clicking the chart or pressing Escape switches full screen on and off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using GeneralLib;
using System.Text;

namespace SolveNor
{
    /// <summary>
    /// 选项选择率分析
    /// </summary>
    public partial class FrmAnalyzeRateOption : Form
    {
        /// <summary>
        /// 响应卡的数据类型
        /// </summary>
        private const string cResponseType = "'Group','Choice','Judge','Vote','Grade'";
        /// <summary>
        /// Created in the Load handler and bound to MSChart; each redraw sets its data and style
        /// properties and then calls UpdateChart.
        /// </summary>
        public ManageChart Chart = null;
        /// <summary>
        /// Form and chart-panel geometry captured when entering full screen, so that leaving full
        /// screen can put both back.
        /// </summary>
        private Point OldFrmPoint;
        private Size OldFrmSize;
        private Point OldPnlPoint;
        private Size OldPnlSize;
        /// <summary>
        /// While true, the selection, check and radio handlers return at once, so changes made by
        /// code do not start extra reloads or redraws.
        /// </summary>
        private bool IsLoading=false;
        private bool IsFullScreen = false; 
        public FrmAnalyzeRateOption()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmAnalyzeRateOption_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);
            // The select-all check box is placed over this column's header a few lines below, so
            // the translated header text gets three leading spaces.
            this.lvwOptionRate.Columns[0].Text = "   " + this.lvwOptionRate.Columns[0].Text;
             // Selecting the first slide inside LoadSlide raises SelectedIndexChanged; with the
             // flag set, that handler is skipped and Load runs the four steps below once, in
             // order.
             IsLoading = true;
            // Runs before LoadSlide because the slide list is ordered by T_Index.
            ResponseDB.UpdateSlideIndexToDB();//更新页面序列号
            Chart = new ManageChart();
            Chart.MsChart = MSChart;
            MSChart.Dock = DockStyle.Fill;
            ControlOper.SetPosCheckBoxToListViewHead(lvwOptionRate, chkSelectAllOptionRate);
            //加载反馈页面列表
            LoadSlide();
            //显示题目信息
            ShowTopicInfo();
            //加载选项选择率
            LoadSlideOptionRate();
            //显示图表
            ShowChartRateOption();
             IsLoading = false;

            // The saved values are control names written by the two radio handlers. This runs
            // after IsLoading is cleared, so a radio button whose state changes here raises its
            // handler and redraws the chart.
            List<string> pControlInfo = new List<string>();
            pControlInfo.Add(GlobalInfo.IniCtlSystem.ReadString(this.Name, "ChartDataLabel", ""));
            pControlInfo.Add(GlobalInfo.IniCtlSystem.ReadString(this.Name, "ChartType", ""));
            ControlOper.SetControlCheck(this, pControlInfo);
         }

        /// <summary>
        /// 加载反馈页面列表
        /// </summary>
        private void LoadSlide()
        {
            try
            {
                lvwSlide.Items.Clear();
                // Keeps only topics whose TT_ID is one of the response types in cResponseType and
                // whose T_ID is shorter than 12 characters, in slide order.
                string pSqlStr = "Select * From ST_Topic WHERE (((ST_Topic.TT_ID) IN(" + cResponseType + ")) AND (Len(ST_Topic.T_ID)<12)) Order By T_Index Asc";
                GlobalInfo.DBOperation.OpenDataSet(pSqlStr);
                DataTable pTable = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < pTable.Rows.Count; i++)
                {
                    DataRow pRow = pTable.Rows[i];
                    ListViewItem pItem = lvwSlide.Items.Add(pRow["T_Index"].ToString());
                    pItem.SubItems.Add(pRow["T_Title"].ToString());
                    // The id is stored wrapped in single quotes so later queries can paste it
                    // straight into IN(...) or = conditions; LoadSlideOptionRate strips the quotes
                    // where it needs a number.
                    pItem.Tag ="'"+ pRow["T_ID"].ToString()+"'";
                }
                GlobalInfo.DBOperation.CloseDataSet();
                // Selecting the first row makes it the slide that the topic, rate and chart
                // methods read.
                if (this.lvwSlide.Items.Count > 0) this.lvwSlide.Items[0].Selected = true;

            }
            catch (Exception pE) { SystemLog.WriterLog(pE, ""); }
        }

        /// <summary>
        /// 加载选项的选才率
        /// </summary>
        private void LoadSlideOptionRate()
        {
            try
            {
                lvwOptionRate.Items.Clear();
                ListViewItem pItemSlide = null;
                if (lvwSlide.SelectedItems.Count > 0) pItemSlide = lvwSlide.SelectedItems[0];
                if (pItemSlide == null) return;
                string pTopicId = pItemSlide.Tag.ToString();

                // One row per distinct answer and correctness of this topic, with its count.
                // Correct answers come first, then higher counts, then answers in text order.
                string pSqlStr = "SELECT ST_Response.R_Result, ST_Response.R_Correct, Count(ST_Response.R_Result) AS R_ResultCount FROM ST_Response GROUP BY ST_Response.R_Result, ST_Response.R_Correct, ST_Response.T_ID HAVING (((ST_Response.T_ID)=" + pTopicId + ")) ORDER BY ST_Response.R_Correct DESC, Count(ST_Response.R_Result) DESC, ST_Response.R_Result ASC";
                GlobalInfo.DBOperation.OpenDataSet(pSqlStr);
                DataTable pTable = GlobalInfo.DBOperation.DataSet.Tables[0];
                int pTotal = 0;
                // The quotes are removed from the Tag to get the numeric slide id.
                bool pIsABCD=PPTOper.IsABCDItemBySlideId(ConvertOper.Convert(pTopicId.Replace("'", "")).ToInt);
                for (int i = 0; i < pTable.Rows.Count; i++)
                {
                    DataRow pRow = pTable.Rows[i];
                    string pResult = pRow["R_Result"].ToString();
                    // For ABCD-style slides the stored answer is shown as letters; a trailing
                    // comma is trimmed either way.
                    if (pIsABCD) pResult = PPTOper.FormatNumABC(pResult);
                    pResult = PublicFunction.TrimEndStr(pResult, ",");
                    string pCorrectStr = GlobalInfo.SysLanguage.LPT.ReadString("FrmAnalyzeRateCorrect", "lblLegentCorrect","Right");
                    string pWrongStr = GlobalInfo.SysLanguage.LPT.ReadString("FrmAnalyzeRateCorrect", "lblLegentWrong", "Wrong");
                    // The shorter of the two translated labels is padded with spaces to the
                    // other's character length, so the answers line up after the prefix. For
                    // example, "OK" against "Wrong" becomes "OK   ". The lengths are compared in
                    // UTF-16 bytes, which is twice the character count.
                    Byte[] pCorrectByte = Encoding.Unicode.GetBytes(pCorrectStr);
                    Byte[] pWrongByte = Encoding.Unicode.GetBytes(pWrongStr);
                    if (pCorrectByte.Length > pWrongByte.Length)
                    {
                        pWrongStr = pWrongStr.PadRight(pCorrectStr.Length, ' ');
                    }
                    else if (pCorrectByte.Length < pWrongByte.Length)
                    {
                        pCorrectStr = pCorrectStr.PadRight(pWrongStr.Length, ' ');
                    }
                    // Any R_Correct value above zero counts as correct.
                    if (ConvertOper.Convert(pRow["R_Correct"].ToString()).ToInt >0) pResult = pCorrectStr + " " + pResult;
                    else pResult = pWrongStr + " " + pResult;
                    ListViewItem pItem = lvwOptionRate.Items.Add(pResult);
                    int pResultCount = ConvertOper.Convert(pRow["R_ResultCount"].ToString()).ToInt;
                    pTotal += pResultCount;
                    pItem.SubItems.Add(pRow["R_ResultCount"].ToString());
                    // The count is kept as an int in Tag for the chart, because the sub-item text
                    // gets the percentage added later.
                    pItem.Tag = ConvertOper.Convert(pRow["R_ResultCount"].ToString()).ToInt;
                }
                // A second pass is needed because the total is only known after every row is read.
                // With counts 3 and 1 the total is 4, giving "3 / 75.00%" and "1 / 25.00%".
                for (int i = 0; i < lvwOptionRate.Items.Count; i++)
                {
                    ListViewItem pItem = lvwOptionRate.Items[i];
                    pItem.SubItems[1].Text += " / " + ((ConvertOper.Convert(pItem.SubItems[1].Text).ToInt) / (pTotal * 1d)).ToString("P2");
                }
                // The total over all rows is kept on the list so the chart can use it as the label
                // denominator.
                lvwOptionRate.Tag = pTotal;
                GlobalInfo.DBOperation.CloseDataSet();
                // All rows are checked whenever any exist. Outside Load, changing this box can run
                // its CheckedChanged handler, so the chart may be drawn before the caller redraws
                // it.
                chkSelectAllOptionRate.Checked = lvwOptionRate.Items.Count > 0;
                ControlOper.SelectAllListViewItem(lvwOptionRate, chkSelectAllOptionRate.Checked);
            }
            catch (Exception pE) { SystemLog.WriterLog(pE, ""); }
        }

        /// <summary>
        /// 显示题目的统计结果
        /// </summary>
        private void ShowChartRateOption()
        {
            try
            {
                // The chart stays hidden when no slide is selected or no row is checked.
                MSChart.Visible = false;
                ListViewItem pItemSlide=null;
                if(lvwSlide.SelectedItems.Count>0) pItemSlide = lvwSlide.SelectedItems[0];
                int pCheckedCount=lvwOptionRate.CheckedItems.Count;
                if (pItemSlide == null || pCheckedCount < 1) return;
                string[] pLegentText = new string[pCheckedCount];//图表标签内容
                double[] pChartValue = new double[pCheckedCount];//图表对应的值
                int pIndex = 0;
                // Only checked rows are charted, in list order, with the count taken from each
                // row's Tag.
                foreach(ListViewItem pItem in lvwOptionRate.Items)
                {
                    if (pItem.Checked == false) continue;
                    pLegentText[pIndex] = pItem.Text;
                    pChartValue[pIndex] = ConvertOper.Convert(pItem.Tag.ToString()).ToInt;
                    pIndex++;
                }
                Chart.LegentText = pLegentText;
                // The same texts serve as legend entries and X values.
                Chart.XValue = pLegentText;
                Chart.YValues = new List<double[]>();
                Chart.YValues.Add(pChartValue);
                // The denominator is the total over all rows, not just the checked ones. With
                // counts 3 and 1 and only the first row checked, the label is still based on 3 of
                // 4.
                Chart.LabelDenominator = ConvertOper.Convert(lvwOptionRate.Tag.ToString()).ToInt;
                //设置图表的显示样式
                RadioButton pRbt = ControlOper.GetChecked(rbtChartType1);
                // The checked button's Tag names a ChartTypes member, and the 3D flag comes from
                // its Name. For example, rbtChartType3D2 gives ctColumnBox with Is3D true, while
                // rbtChartType2 gives the same type with Is3D false.
                Chart.ChartType = EnumName<ChartTypes>.GetEnum(pRbt.Tag.ToString());
                Chart.Is3D = pRbt.Name.IndexOf("3D") > 0;
                //设置图表的标签数值类型
                pRbt = ControlOper.GetChecked(rbtChartDataLabel1);
                Chart.LabelType = EnumName<LabelTypes>.GetEnum(pRbt.Tag.ToString());
                // Only the pie chart shows a legend, docked on the right.
                switch (Chart.ChartType)
                {
                    case ChartTypes.ctPie:
                        Chart.LegendEnable = true;
                        Chart.LegentDocking = LegentDockings.ldRight;
                        break;
                    default:
                        Chart.LegendEnable = false;
                        break;
                }
                Chart.Width = MSChart.Width;
                Chart.Height = MSChart.Height;

                // The chart title is the selected slide's title text, drawn in the chart's item
                // label font.
                if (lvwSlide.SelectedItems.Count > 0)
                {
                    System.Windows.Forms.DataVisualization.Charting.Chart pChart = Chart.MsChart;
                    pChart.Titles.Clear();
                    pChart.Titles.Add(lvwSlide.SelectedItems[0].SubItems[1].Text);
                    pChart.Titles[0].Alignment = ContentAlignment.TopCenter;
                    pChart.Titles[0].Font = Chart.ItemLabelFont;
                }
                Chart.UpdateChart(false);
                MSChart.Visible = true;
            }
            catch (Exception pE) { SystemLog.WriterLog(pE, ""); }
        }

        /// <summary>
        /// 显示题目信息
        /// </summary>
        private void ShowTopicInfo()
        {
            try
            {
                ListViewItem pItemSlide = null;
                if (lvwSlide.SelectedItems.Count > 0) pItemSlide = lvwSlide.SelectedItems[0];
                if (pItemSlide == null) return;
                string pTopicName= pItemSlide.SubItems[1].Text;
                string pTopicId = pItemSlide.Tag.ToString();//slide的id
                int pOptionCount = 0;
                // Reads the slide's OptionCount parameter. If several rows come back the last one
                // wins; if none come back the count stays 0 and no option lines are shown.
                string pSqlStr = "SELECT ST_TopicPar.T_ID, ST_TopicPar.TP_Value FROM ST_TopicPar WHERE (((ST_TopicPar.T_ID) In (" +
                    pTopicId + ")) AND ((ST_TopicPar.TP_Name)='OptionCount'))";
                GlobalInfo.DBOperation.OpenDataSet(pSqlStr);
                DataTable pTable = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < pTable.Rows.Count; i++)
                {
                    DataRow pRow = pTable.Rows[i];
                    pOptionCount = ConvertOper.Convert(pRow["TP_Value"].ToString()).ToInt;
                }
                GlobalInfo.DBOperation.CloseDataSet();
                string[] pOptionText = new string[pOptionCount];
                for (int i = 0; i < pOptionCount; i++)
                {
                    // Builds the quoted names 'OptionText_1' to 'OptionText_N' for the IN list of
                    // the next query.
                    pOptionText[i] = "'OptionText_"+(i+1).ToString()+"'";
                }
                string pOptionNames = string.Join(",", pOptionText);
                string[] pOptionResut = new string[pOptionCount];
                pSqlStr = "SELECT DISTINCT ST_TopicPar.T_ID, ST_TopicPar.TP_Name, ST_TopicPar.TP_Value FROM ST_TopicPar WHERE ((("+
                    "ST_TopicPar.TP_Name) In (" + pOptionNames + ")) AND ((ST_TopicPar.T_ID) In (" + pTopicId + "))) ORDER BY ST_TopicPar.T_ID, ST_TopicPar.TP_Name";
                GlobalInfo.DBOperation.OpenDataSet(pSqlStr);
                pTable = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < pTable.Rows.Count; i++)
                {
                    DataRow pRow = pTable.Rows[i];
                    string pTempTopicId = "'" + pRow["T_ID"].ToString() + "'";
                    string pOptionName = pRow["TP_Name"].ToString();
                    string pOptionTextValue = pRow["TP_Value"].ToString();
                    // The array slot comes from the name suffix, so "OptionText_3" goes to index
                    // 2.
                    int pOptionNumber = ConvertOper.Convert(pOptionName.Replace("OptionText_", "")).ToInt-1;
                    bool pIsABCD = PPTOper.IsABCDItemBySlideId(ConvertOper.Convert(pRow["T_ID"].ToString()).ToInt);
                    // The letter or number shown also comes from the name suffix.
                    if (pIsABCD) pOptionResut[pOptionNumber] = PPTOper.FormatNumABC(pOptionNumber+1,false) + ". " + pOptionTextValue;
                    else pOptionResut[pOptionNumber] = (pOptionNumber+1).ToString() + "." + pOptionTextValue;
                }
                GlobalInfo.DBOperation.CloseDataSet();
                // A slide without a title is shown as "Slide " plus its index.
                if (pTopicName.Length < 1) pTopicName = "Slide " + pItemSlide.Text;
                string pText = pTopicName;
                pText += Environment.NewLine;
                pText += Environment.NewLine;
                // Options with no text row leave null entries, which string.Join writes as empty
                // lines.
                pText += string.Join(Environment.NewLine, pOptionResut);
                txtTopicInfo.Text = pText;
            }
            catch (Exception pE) { SystemLog.WriterLog(pE, ""); }
        }

        /// <summary>
        /// 图表全屏显示
        /// </summary>
        private void ShowChartFull()
        {
            // Each call switches between the normal and the full-screen layout.
            if (IsFullScreen)//当前是全屏
            {
                IsFullScreen = false;
                this.ControlBox = true;
                // The window title was kept in the form's Tag while it was hidden in full screen.
                this.Text = Tag.ToString();
                pnlChart.Dock = DockStyle.None;
                this.Location = OldFrmPoint;
                this.Size = OldFrmSize;
                pnlChart.Location = OldPnlPoint;
                pnlChart.Size = OldPnlSize;
                pnlChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            }
            else
            {
                IsFullScreen = true;
                OldFrmPoint = this.Location;
                OldFrmSize = this.Size;
                OldPnlPoint = pnlChart.Location;
                OldPnlSize = pnlChart.Size;
                // The title is moved into Tag and cleared, so the full-screen window shows no
                // caption or control box.
                this.Tag = this.Text;
                this.Text = "";
                this.ControlBox = false;
                pnlChart.Dock = DockStyle.Fill; 
                pnlChart.BringToFront();
                this.Location = new Point(0, 0);
                // The form is sized to the bounds of the screen returned by GetSecondScreen, then
                // positioned by CenterForm below.
                Screen pScreen = ControlOper.GetSecondScreen();
                this.Size = new Size(pScreen.Bounds.Width, pScreen.Bounds.Height);
            }
            ControlOper.CenterForm(this, IsFullScreen);
        }

        private void lvwSlide_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during Load, which runs these steps itself.
            if (IsLoading) return;
            ShowTopicInfo();
            LoadSlideOptionRate();
            ShowChartRateOption();
        }

        private void lvwOptionRate_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (IsLoading) return;
            // The flag keeps the select-all handler from checking every row again when this line
            // changes the box.
            IsLoading = true;
            // The box is checked only when the list is not empty and every row is checked.
            chkSelectAllOptionRate.Checked = lvwOptionRate.CheckedItems.Count > 0 && lvwOptionRate.CheckedItems.Count == lvwOptionRate.Items.Count;
            IsLoading = false;
            ShowChartRateOption();
        }

        private void chkSelectAllOptionRate_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            // The flag suppresses the ItemChecked handler for each row, so the chart is redrawn
            // once afterwards instead of once per row.
            IsLoading = true;
            ControlOper.SelectAllListViewItem(lvwOptionRate, chkSelectAllOptionRate.Checked);
            IsLoading = false;
            ShowChartRateOption();
        }

        private void rbtChartDataLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            ShowChartRateOption();
            // The control name is stored for Load to restore. This handler runs for both the
            // button being cleared and the one being set.
            GlobalInfo.IniCtlSystem.WriteValue(this.Name, "ChartDataLabel", (sender as Control).Name);
        }

        private void rbtChartType_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            ShowChartRateOption();
            GlobalInfo.IniCtlSystem.WriteValue(this.Name, "ChartType", (sender as Control).Name);
        }

        private void pnlChart_DoubleClick(object sender, EventArgs e)
        {
            ShowChartFull();
        }

        private void FrmAnalyzeRateOption_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape first leaves full screen; only in the normal layout does it close the
                    // form.
                    if (IsFullScreen) ShowChartFull(); else Close();
                    break; 
            }
        }
    }
}
