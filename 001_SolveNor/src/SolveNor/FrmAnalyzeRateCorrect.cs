/*
 * Shows a window that lists answerable questions from the database and, for the one selected,
 * draws a two-part chart of correct versus not-correct responses through a ManageChart bound to
 * the MSChart control. Load fills the list, draws the first chart, then hands the saved chart-type
 * and label choices from the ini file to ControlOper. Changing the selection or a radio button
 * redraws the chart. Radio changes also store the sender's name back to the ini file. The
 * IsLoading flag stops handlers from acting on changes the code makes itself. ShowChartFull
 * switches the chart panel to full screen and back, saving and restoring the form and panel
 * geometry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using GeneralLib;
using System.Windows.Forms.DataVisualization.Charting;

namespace SolveNor
{
	/// <summary>
	/// 答题正确率统计窗口
	/// </summary>
    public class FrmAnalyzeRateCorrect : Form
    {
        /// <summary>
        /// Spliced verbatim into the SQL IN list in LoadSlide, so each entry must stay wrapped in
        /// single quotes and separated by commas.
        /// </summary>
        const string cResponseType = "'Choice','Order','Judge','Number','Text'";

        //当前窗口尺寸位置
        Point OldFrmPoint;
        /// <summary>
        /// Captured when entering full screen and written back when leaving; they hold meaningful
        /// values only after the first entry.
        /// </summary>
        Size OldFrmSize;

        //承载报表的容器原来的位置
        Point OldPnlPoint;
        /// <summary>
        /// Panel geometry saved alongside the form geometry so that undocking pnlChart returns it
        /// to its designer layout.
        /// </summary>
        Size OldPnlSize;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel pnlFill;
        private GroupBox groupBox1;
        private RadioButton rbtChartType3D3;
        private RadioButton rbtChartType3D2;
        private RadioButton rbtChartType3;
        private RadioButton rbtChartType3D1;
        private RadioButton rbtChartType2;
        private RadioButton rbtChartType1;
        private Label lblLegentWrong;
        private Label lblLegentCorrect;
        private Label lblInfo;
        private Panel pnlChart;
        private Chart MSChart;
        private ListView lvwSlide;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader5;
        private Button btnShowFull;
        private GroupBox gbxChartLabel;
        private RadioButton rbtChartDataLabel4;
        private RadioButton rbtChartDataLabel2;
        private RadioButton rbtChartDataLabel3;
        private RadioButton rbtChartDataLabel1;
        private Button btnClose;
        private CheckBox chkSelectAllSlide;

        //统计图表管理对象
        public ManageChart Chart = null;


        /// <summary>
        /// Re-entrancy guard: set while code changes list selection or checkboxes so the change
        /// handlers return without redrawing or cascading.
        /// </summary>
        bool IsLoading = false;
        /// <summary>
        /// Chooses which branch ShowChartFull takes and whether Escape leaves full screen or closes
        /// the form.
        /// </summary>
        bool IsFullScreen = false;

        //构造函数
        public FrmAnalyzeRateCorrect()
        {
            InitializeComponent();
        }
        public FrmAnalyzeRateCorrect(int SlideID)
        {
            InitializeComponent();
        }

        //按钮操作
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Order matters: Chart must exist and be bound to MSChart before ShowChartRateCorrect, and
        /// LoadSlide must select a row first or the chart draws nothing. IsLoading stays true
        /// meanwhile so the selection made in LoadSlide does not trigger an early redraw.
        /// </summary>
        private void FrmAnalyzeRateCorrect_Load(object sender, EventArgs e)
        {
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);

            IsLoading = true;
            // Runs before LoadSlide, whose query sorts rows by T_Index.
            ResponseDB.UpdateSlideIndexToDB();

            Chart = new ManageChart();
            Chart.MsChart = MSChart;
            MSChart.Dock = DockStyle.Fill;

            ControlOper.SetPosCheckBoxToListViewHead(lvwSlide, chkSelectAllSlide);

            LoadSlide();

            ShowChartRateCorrect();

            IsLoading = false;

            // IsLoading is already false here, so any Checked change that SetControlCheck causes
            // runs the radio handlers, which redraw the chart and rewrite the ini entry.
            List<string> IniInfo = new List<string>();
            IniInfo.Add(GlobalInfo.IniCtlSystem.ReadString(this.Name, "ChartDataLabel", ""));
            IniInfo.Add(GlobalInfo.IniCtlSystem.ReadString(this.Name, "ChartType", ""));
            ControlOper.SetControlCheck(this, IniInfo);
        }

        //显示知识库
        private void LoadSlide()
        {
            try
            {
                lvwSlide.Items.Clear();
                string strSql;

                // Keeps only topics whose type is in cResponseType, whose CorrectAnswer parameter
                // is non-empty and whose T_ID is shorter than 12 characters, sorted by T_Index
                // ascending.
                strSql = "Select ST_Topic.*, ST_TopicPar.TP_Value FROM ST_Topic INNER JOIN ST_TopicPar ON ST_Topic.T_ID = ST_TopicPar.T_ID WHERE (((ST_Topic.TT_ID) In (" + cResponseType + ")) AND ((ST_TopicPar.TP_Name)='CorrectAnswer') AND ((ST_TopicPar.TP_Value)<>'') AND (Len(ST_Topic.T_ID)<12)) Order By ST_Topic.T_Index Asc";
                GlobalInfo.DBOperation.OpenDataSet(strSql);

                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    ListViewItem newItem = lvwSlide.Items.Add(dr["T_Index"].ToString());
                    newItem.SubItems.Add(dr["T_Title"].ToString());
                    // The tag holds T_ID as a ready SQL literal with embedded quotes doubled. For
                    // example, T_ID 256 becomes '256'. GetDataCorrect splices it into WHERE
                    // clauses and strips the quotes to get the slide ID.
                    newItem.Tag = "'" + dr["T_ID"].ToString().Replace("'", "''") + "'";
                }
                GlobalInfo.DBOperation.CloseDataSet();

                // Gives the chart a question to show on open. The resulting SelectedIndexChanged
                // is ignored because Load holds IsLoading.
                if (lvwSlide.Items.Count > 0)
                    lvwSlide.Items[0].Selected = true;
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex);
            }
        }

        /// <summary>
        /// Sets Checked on every item; it does not touch selection, so the chart still follows the
        /// selected row only.
        /// </summary>
        public static void SelectAllListViewItem(ListView lvwObj, bool isChecked)
        {
            for (int i = 0; i < lvwObj.Items.Count; i++)
                lvwObj.Items[i].Checked = isChecked;
        }

        //问题正确率
        private double[] GetDataCorrect()
        {
            // Result is [correct, not correct]. It stays {0, 0} when nothing is selected or when
            // an exception occurs before the final query is read.
            double[] FData = new double[2];

            try
            {

                ListViewItem lvi = null;
                if (lvwSlide.SelectedItems.Count > 0)
                    lvi = lvwSlide.SelectedItems[0];
                if (lvi == null) return FData;

                string strSlideIndex = lvi.Tag.ToString();

                int nVoterCount = 0;
                int nSubmitCount = 0;

                string strTemp = "";
                string strSql = "SELECT ST_TopicPar.TP_Value FROM ST_TopicPar WHERE (((ST_TopicPar.T_ID)=" + strSlideIndex + ") AND ((ST_TopicPar.TP_Name)='VoterCount'))";
                GlobalInfo.DBOperation.OpenDataSet(strSql);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                // If several rows match, the last one wins; with no rows the count stays 0.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    //计算参与人数
                    nVoterCount = ConvertOper.Convert(dr["TP_Value"].ToString()).ToInt;
                }
                GlobalInfo.DBOperation.CloseDataSet();

                strSql = "SELECT ST_TopicPar.TP_Value FROM ST_TopicPar WHERE (((ST_TopicPar.T_ID)=" + strSlideIndex + ") AND ((ST_TopicPar.TP_Name)='SubmitCount'))";
                GlobalInfo.DBOperation.OpenDataSet(strSql);
                dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    //计算作答人数
                    nSubmitCount = ConvertOper.Convert(dr["TP_Value"].ToString()).ToInt;
                }
                GlobalInfo.DBOperation.CloseDataSet();

                // The percentage base defaults to the VoterCount parameter and switches to
                // SubmitCount only when the slide's tag value is "crResponse".
                int nBaseCount = nVoterCount;
                Microsoft.Office.Interop.PowerPoint.Presentation objPres = Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation;
                if (objPres != null)
                {
                    try
                    {
                        // The slide ID comes from the list tag with its quotes removed, so '256'
                        // gives 256. Any exception in this PowerPoint lookup is caught here, and
                        // the voter count remains the base.
                        Microsoft.Office.Interop.PowerPoint.Slide objSlide = objPres.Slides.FindBySlideID(ConvertOper.Convert(strSlideIndex.Replace("'", "")).ToInt);
                        if (objSlide != null)
                        {
                            TagSet TPar = new TagSet(objSlide.Tags);
                            strTemp = TPar.GetValue(TagKey.ChartPara_DataPercentBase).Value;
                            switch (strTemp)
                            {
                                case "crResponse":
                                    nBaseCount = nSubmitCount;
                                    break;
                                default: //默认为按照应到人数、参与人数
                                    break;
                            }
                        }
                    }
                    catch
                    { }
                }

                strSql = "SELECT Count(ST_Response.V_ID) AS V_IDCount FROM ST_Response WHERE (((ST_Response.R_Correct)>0) AND ((ST_Response.T_ID)=" + strSlideIndex + "))";
                GlobalInfo.DBOperation.OpenDataSet(strSql);
                dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        int nCorrect = ConvertOper.Convert(dr["V_IDCount"].ToString()).ToInt;
                        // Clamping keeps both parts non-negative. With base 30 and 34 correct, the
                        // result is [30, 0]. With 12 correct, it is [12, 18]. With base 0, both
                        // are 0.
                        if (nCorrect > nBaseCount)
                            nCorrect = nBaseCount;
                        FData[0] = nCorrect;
                        FData[1] = nBaseCount - nCorrect;
                    }
                }
                else
                {
                    // With no rows returned, the whole base counts as not correct.
                    FData[0] = 0;
                    FData[1] = nBaseCount;
                }
                GlobalInfo.DBOperation.CloseDataSet();
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex);
            }
            return FData;
        }

        //显示图表
        private void ShowChartRateCorrect()
        {
            try
            {
                // Hidden while rebuilding; it stays hidden if no row is selected or an exception
                // is thrown, since only the last step shows it again.
                MSChart.Visible = false;
                //概述
                ListViewItem lvi = null;
                if (lvwSlide.SelectedItems.Count > 0)
                    lvi = lvwSlide.SelectedItems[0];
                if (lvi == null) return;


                // Labels come from hidden form labels so SetLanguage translations apply. Their
                // order, correct first, must match the order of the values from GetDataCorrect.
                string[] ChartLabel = new string[] { lblLegentCorrect.Text, lblLegentWrong.Text };
                Chart.LegentText = ChartLabel;
                Chart.XValue = ChartLabel;
                //正确率
                double[] ChartData = GetDataCorrect();
                Chart.YValues = new List<double[]>(); //必须这样先实例化
                Chart.YValues.Add(ChartData);

                // Reads the checked button in rbtChartType1's group and maps its Tag, such as
                // ctColumnBox, to ChartTypes. Is3D needs "3D" after the first character of the
                // name: rbtChartType3D2 gives true, rbtChartType3 gives false.
                RadioButton rbt = ControlOper.GetChecked(rbtChartType1);
                Chart.ChartType = EnumName<ChartTypes>.GetEnum(rbt.Tag.ToString());
                Chart.Is3D = rbt.Name.IndexOf("3D") > 0;

                // The label style likewise comes from the checked button's Tag, such as ltPercent.
                RadioButton rbt1 = ControlOper.GetChecked(rbtChartDataLabel1);
                Chart.LabelType = EnumName<LabelTypes>.GetEnum(rbt1.Tag.ToString());

                // Only the pie chart shows a legend, docked at the bottom.
                switch (Chart.ChartType)
                {
                    case ChartTypes.ctPie:
                        Chart.LegendEnable = true;
                        Chart.LegentDocking = LegentDockings.ldBottom;
                        break;
                    default:
                        Chart.LegendEnable = false;
                        break;
                }

                Chart.Width = MSChart.Width;
                Chart.Height = MSChart.Height;

                // The title is the selected row's second column, the question title added in
                // LoadSlide.
                if (lvwSlide.SelectedItems.Count > 0)
                {
                    Chart cht = Chart.MsChart;
                    cht.Titles.Clear();
                    cht.Titles.Add(lvwSlide.SelectedItems[0].SubItems[1].Text);
                    cht.Titles[0].Alignment = ContentAlignment.TopCenter;
                    cht.Titles[0].Font = Chart.ItemLabelFont;
                }

                Chart.UpdateChart(false);
                MSChart.Visible = true;
            }
            catch (System.Exception ex)
            {
                SystemLog.WriterLog(ex);
            }
        }

        private void lvwSlide_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            IsLoading = true;
            // The select-all box is checked only when every item is checked and there is at least
            // one. IsLoading keeps its CheckedChanged from rechecking all items.
            chkSelectAllSlide.Checked = lvwSlide.CheckedItems.Count > 0 && lvwSlide.CheckedItems.Count == lvwSlide.Items.Count;
            IsLoading = false;

            ShowChartRateCorrect();
        }

        private void chkSelectAllSlide_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            IsLoading = true;
            // Checks or unchecks every row; the chart is redrawn but still reflects only the
            // selected row.
            SelectAllListViewItem(lvwSlide, chkSelectAllSlide.Checked);
            IsLoading = false;
            ShowChartRateCorrect();
        }

        private void rbtChartDataLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            ShowChartRateCorrect();
            // The sender's Name is the value Load later reads back under the ChartDataLabel key.
            GlobalInfo.IniCtlSystem.WriteValue(this.Name, "ChartDataLabel", ((Control)sender).Name);
        }

        private void rbtChartType_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            ShowChartRateCorrect();
            // The sender's Name is stored under ChartType for Load to restore.
            GlobalInfo.IniCtlSystem.WriteValue(this.Name, "ChartType", ((Control)sender).Name);
        }

        //双击图表
        private void picChart_DoubleClick(object sender, EventArgs e)
        {
            ShowChartFull();
        }

        //全屏显示图表
        private void btnShowFull_Click(object sender, EventArgs e)
        {
            ShowChartFull();
        }

        //全屏显示图表(双击图表图片)
        private void ShowChartFull()
        {
            // Entering saves form and panel geometry and the caption (moved into Tag), hides the
            // caption and control box, docks the panel to fill, and sizes the form to the screen
            // returned by GetSecondScreen. Leaving needs that Tag value, so it must follow an
            // entry. CenterForm runs in both directions.
            if (IsFullScreen)
            {
                IsFullScreen = false;
                this.ControlBox = true;
                this.Text = this.Tag.ToString();
                pnlChart.Dock = DockStyle.None;
                this.Location = OldFrmPoint;
                this.Size = OldFrmSize;
                pnlChart.Location = OldPnlPoint;
                pnlChart.Size = OldPnlSize;
                // Restores the designer anchors, which Dock = Fill had overridden.
                pnlChart.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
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

                pnlChart.Dock = DockStyle.Fill;
                pnlChart.BringToFront();

                this.Location = new Point(0, 0);
                Screen NewScreen = ControlOper.GetSecondScreen();
                this.Size = new Size(NewScreen.Bounds.Width, NewScreen.Bounds.Height);
            }
            ControlOper.CenterForm(this, IsFullScreen);
        }
        //显示双屏信息
        public void ShowOn2Screen()
        {
            // The original text is cached once in Tag so repeated calls replace the screen details
            // instead of appending them again. With two screens the text might read "说明... 2
            // Primary=True 0,0 1920x1080 Primary=False 1920,0 1280x1024".
            if (lblInfo.Tag == null)
                lblInfo.Tag = lblInfo.Text;
            lblInfo.Text = lblInfo.Tag + "  " + Screen.AllScreens.Length;
            foreach (Screen objScreen in Screen.AllScreens)
            {
                lblInfo.Text += " Primary=" + objScreen.Primary.ToString() + " " + objScreen.Bounds.X + "," + objScreen.Bounds.Y
                    + " " + objScreen.Bounds.Width + "x" + objScreen.Bounds.Height;
            }
        }

        private void picChart_SizeChanged(object sender, EventArgs e)
        {
            // Redraws so Chart.Width and Height pick up the control's new size.
            ShowChartRateCorrect();
        }

        private void pnlChart_DoubleClick(object sender, EventArgs e)
        {
            ShowChartFull();
        }

        private void FrmAnalyzeRateCorrect_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape first. It leaves full screen if active;
            // otherwise it closes the form.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    if (IsFullScreen)
                        ShowChartFull();
                    else
                        Close();
                    break;
            }
        }

        private void MSChart_Paint(object sender, PaintEventArgs e)
        {

        }

        private void MSChart_PostPaint(object sender, ChartPaintEventArgs e)
        {

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("1");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("2");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("3");
            this.pnlFill = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtChartType3D3 = new System.Windows.Forms.RadioButton();
            this.rbtChartType3D2 = new System.Windows.Forms.RadioButton();
            this.rbtChartType3 = new System.Windows.Forms.RadioButton();
            this.rbtChartType3D1 = new System.Windows.Forms.RadioButton();
            this.rbtChartType2 = new System.Windows.Forms.RadioButton();
            this.rbtChartType1 = new System.Windows.Forms.RadioButton();
            this.lblLegentWrong = new System.Windows.Forms.Label();
            this.lblLegentCorrect = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.MSChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btnShowFull = new System.Windows.Forms.Button();
            this.gbxChartLabel = new System.Windows.Forms.GroupBox();
            this.rbtChartDataLabel4 = new System.Windows.Forms.RadioButton();
            this.rbtChartDataLabel2 = new System.Windows.Forms.RadioButton();
            this.rbtChartDataLabel3 = new System.Windows.Forms.RadioButton();
            this.rbtChartDataLabel1 = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkSelectAllSlide = new System.Windows.Forms.CheckBox();
            this.lvwSlide = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.pnlFill.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MSChart)).BeginInit();
            this.gbxChartLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.groupBox1);
            this.pnlFill.Controls.Add(this.lblLegentWrong);
            this.pnlFill.Controls.Add(this.lblLegentCorrect);
            this.pnlFill.Controls.Add(this.lblInfo);
            this.pnlFill.Controls.Add(this.pnlChart);
            this.pnlFill.Controls.Add(this.btnShowFull);
            this.pnlFill.Controls.Add(this.gbxChartLabel);
            this.pnlFill.Controls.Add(this.btnClose);
            this.pnlFill.Controls.Add(this.chkSelectAllSlide);
            this.pnlFill.Controls.Add(this.lvwSlide);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(792, 593);
            this.pnlFill.TabIndex = 56;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.rbtChartType3D3);
            this.groupBox1.Controls.Add(this.rbtChartType3D2);
            this.groupBox1.Controls.Add(this.rbtChartType3);
            this.groupBox1.Controls.Add(this.rbtChartType3D1);
            this.groupBox1.Controls.Add(this.rbtChartType2);
            this.groupBox1.Controls.Add(this.rbtChartType1);
            this.groupBox1.Location = new System.Drawing.Point(550, 461);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 90);
            this.groupBox1.TabIndex = 61;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "图表样式";
            // 
            // rbtChartType3D3
            // 
            this.rbtChartType3D3.AutoSize = true;
            this.rbtChartType3D3.Location = new System.Drawing.Point(113, 61);
            this.rbtChartType3D3.Name = "rbtChartType3D3";
            this.rbtChartType3D3.Size = new System.Drawing.Size(95, 16);
            this.rbtChartType3D3.TabIndex = 0;
            this.rbtChartType3D3.Tag = "ctBarBox";
            this.rbtChartType3D3.Text = "3D水平柱状图";
            this.rbtChartType3D3.UseVisualStyleBackColor = true;
            this.rbtChartType3D3.CheckedChanged += new System.EventHandler(this.rbtChartType_CheckedChanged);
            // 
            // rbtChartType3D2
            // 
            this.rbtChartType3D2.AutoSize = true;
            this.rbtChartType3D2.Location = new System.Drawing.Point(113, 39);
            this.rbtChartType3D2.Name = "rbtChartType3D2";
            this.rbtChartType3D2.Size = new System.Drawing.Size(95, 16);
            this.rbtChartType3D2.TabIndex = 0;
            this.rbtChartType3D2.Tag = "ctColumnBox";
            this.rbtChartType3D2.Text = "3D垂直柱状图";
            this.rbtChartType3D2.UseVisualStyleBackColor = true;
            this.rbtChartType3D2.CheckedChanged += new System.EventHandler(this.rbtChartType_CheckedChanged);
            // 
            // rbtChartType3
            // 
            this.rbtChartType3.AutoSize = true;
            this.rbtChartType3.Location = new System.Drawing.Point(9, 64);
            this.rbtChartType3.Name = "rbtChartType3";
            this.rbtChartType3.Size = new System.Drawing.Size(83, 16);
            this.rbtChartType3.TabIndex = 0;
            this.rbtChartType3.Tag = "ctBarBox";
            this.rbtChartType3.Text = "水平柱状图";
            this.rbtChartType3.UseVisualStyleBackColor = true;
            this.rbtChartType3.CheckedChanged += new System.EventHandler(this.rbtChartType_CheckedChanged);
            // 
            // rbtChartType3D1
            // 
            this.rbtChartType3D1.AutoSize = true;
            this.rbtChartType3D1.Location = new System.Drawing.Point(113, 17);
            this.rbtChartType3D1.Name = "rbtChartType3D1";
            this.rbtChartType3D1.Size = new System.Drawing.Size(59, 16);
            this.rbtChartType3D1.TabIndex = 0;
            this.rbtChartType3D1.Tag = "ctPie";
            this.rbtChartType3D1.Text = "3D饼图";
            this.rbtChartType3D1.UseVisualStyleBackColor = true;
            this.rbtChartType3D1.CheckedChanged += new System.EventHandler(this.rbtChartType_CheckedChanged);
            // 
            // rbtChartType2
            // 
            this.rbtChartType2.AutoSize = true;
            this.rbtChartType2.Location = new System.Drawing.Point(9, 42);
            this.rbtChartType2.Name = "rbtChartType2";
            this.rbtChartType2.Size = new System.Drawing.Size(83, 16);
            this.rbtChartType2.TabIndex = 0;
            this.rbtChartType2.Tag = "ctColumnBox";
            this.rbtChartType2.Text = "垂直柱状图";
            this.rbtChartType2.UseVisualStyleBackColor = true;
            this.rbtChartType2.CheckedChanged += new System.EventHandler(this.rbtChartType_CheckedChanged);
            // 
            // rbtChartType1
            // 
            this.rbtChartType1.AutoSize = true;
            this.rbtChartType1.Checked = true;
            this.rbtChartType1.Location = new System.Drawing.Point(9, 20);
            this.rbtChartType1.Name = "rbtChartType1";
            this.rbtChartType1.Size = new System.Drawing.Size(47, 16);
            this.rbtChartType1.TabIndex = 0;
            this.rbtChartType1.TabStop = true;
            this.rbtChartType1.Tag = "ctPie";
            this.rbtChartType1.Text = "饼图";
            this.rbtChartType1.UseVisualStyleBackColor = true;
            this.rbtChartType1.CheckedChanged += new System.EventHandler(this.rbtChartType_CheckedChanged);
            // 
            // lblLegentWrong
            // 
            this.lblLegentWrong.AutoSize = true;
            this.lblLegentWrong.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLegentWrong.Location = new System.Drawing.Point(426, 119);
            this.lblLegentWrong.Name = "lblLegentWrong";
            this.lblLegentWrong.Size = new System.Drawing.Size(79, 33);
            this.lblLegentWrong.TabIndex = 63;
            this.lblLegentWrong.Text = "答错";
            this.lblLegentWrong.Visible = false;
            // 
            // lblLegentCorrect
            // 
            this.lblLegentCorrect.AutoSize = true;
            this.lblLegentCorrect.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLegentCorrect.Location = new System.Drawing.Point(426, 74);
            this.lblLegentCorrect.Name = "lblLegentCorrect";
            this.lblLegentCorrect.Size = new System.Drawing.Size(79, 33);
            this.lblLegentCorrect.TabIndex = 64;
            this.lblLegentCorrect.Text = "答对";
            this.lblLegentCorrect.Visible = false;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(12, 577);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(137, 12);
            this.lblInfo.TabIndex = 62;
            this.lblInfo.Text = "说明：双击图表全屏显示";
            // 
            // pnlChart
            // 
            this.pnlChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChart.BackColor = System.Drawing.Color.White;
            this.pnlChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChart.Controls.Add(this.MSChart);
            this.pnlChart.Location = new System.Drawing.Point(12, 11);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(530, 563);
            this.pnlChart.TabIndex = 65;
            this.pnlChart.DoubleClick += new System.EventHandler(this.pnlChart_DoubleClick);
            // 
            // MSChart
            // 
            this.MSChart.Enabled = false;
            this.MSChart.Location = new System.Drawing.Point(37, 39);
            this.MSChart.Name = "MSChart";
            series1.Name = "Series1";
            this.MSChart.Series.Add(series1);
            this.MSChart.Size = new System.Drawing.Size(370, 289);
            this.MSChart.TabIndex = 53;
            this.MSChart.Text = "chart1";
            // 
            // btnShowFull
            // 
            this.btnShowFull.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowFull.AutoSize = true;
            this.btnShowFull.Location = new System.Drawing.Point(550, 577);
            this.btnShowFull.Name = "btnShowFull";
            this.btnShowFull.Size = new System.Drawing.Size(138, 23);
            this.btnShowFull.TabIndex = 58;
            this.btnShowFull.Text = "全屏显示(双击图表)";
            this.btnShowFull.UseVisualStyleBackColor = true;
            this.btnShowFull.Visible = false;
            this.btnShowFull.Click += new System.EventHandler(this.btnShowFull_Click);
            // 
            // gbxChartLabel
            // 
            this.gbxChartLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxChartLabel.Controls.Add(this.rbtChartDataLabel4);
            this.gbxChartLabel.Controls.Add(this.rbtChartDataLabel2);
            this.gbxChartLabel.Controls.Add(this.rbtChartDataLabel3);
            this.gbxChartLabel.Controls.Add(this.rbtChartDataLabel1);
            this.gbxChartLabel.Location = new System.Drawing.Point(550, 385);
            this.gbxChartLabel.Name = "gbxChartLabel";
            this.gbxChartLabel.Size = new System.Drawing.Size(230, 70);
            this.gbxChartLabel.TabIndex = 60;
            this.gbxChartLabel.TabStop = false;
            this.gbxChartLabel.Text = "图表标签";
            // 
            // rbtChartDataLabel4
            // 
            this.rbtChartDataLabel4.AutoSize = true;
            this.rbtChartDataLabel4.Location = new System.Drawing.Point(113, 42);
            this.rbtChartDataLabel4.Name = "rbtChartDataLabel4";
            this.rbtChartDataLabel4.Size = new System.Drawing.Size(59, 16);
            this.rbtChartDataLabel4.TabIndex = 0;
            this.rbtChartDataLabel4.Tag = "ltNone";
            this.rbtChartDataLabel4.Text = "不显示";
            this.rbtChartDataLabel4.UseVisualStyleBackColor = true;
            this.rbtChartDataLabel4.CheckedChanged += new System.EventHandler(this.rbtChartDataLabel_CheckedChanged);
            // 
            // rbtChartDataLabel2
            // 
            this.rbtChartDataLabel2.AutoSize = true;
            this.rbtChartDataLabel2.Location = new System.Drawing.Point(9, 42);
            this.rbtChartDataLabel2.Name = "rbtChartDataLabel2";
            this.rbtChartDataLabel2.Size = new System.Drawing.Size(59, 16);
            this.rbtChartDataLabel2.TabIndex = 0;
            this.rbtChartDataLabel2.Tag = "ltPercent";
            this.rbtChartDataLabel2.Text = "百分比";
            this.rbtChartDataLabel2.UseVisualStyleBackColor = true;
            this.rbtChartDataLabel2.CheckedChanged += new System.EventHandler(this.rbtChartDataLabel_CheckedChanged);
            // 
            // rbtChartDataLabel3
            // 
            this.rbtChartDataLabel3.AutoSize = true;
            this.rbtChartDataLabel3.Location = new System.Drawing.Point(113, 20);
            this.rbtChartDataLabel3.Name = "rbtChartDataLabel3";
            this.rbtChartDataLabel3.Size = new System.Drawing.Size(95, 16);
            this.rbtChartDataLabel3.TabIndex = 0;
            this.rbtChartDataLabel3.Tag = "ltNumberValueAndPercent";
            this.rbtChartDataLabel3.Text = "数值，百分比";
            this.rbtChartDataLabel3.UseVisualStyleBackColor = true;
            this.rbtChartDataLabel3.CheckedChanged += new System.EventHandler(this.rbtChartDataLabel_CheckedChanged);
            // 
            // rbtChartDataLabel1
            // 
            this.rbtChartDataLabel1.AutoSize = true;
            this.rbtChartDataLabel1.Checked = true;
            this.rbtChartDataLabel1.Location = new System.Drawing.Point(9, 20);
            this.rbtChartDataLabel1.Name = "rbtChartDataLabel1";
            this.rbtChartDataLabel1.Size = new System.Drawing.Size(47, 16);
            this.rbtChartDataLabel1.TabIndex = 0;
            this.rbtChartDataLabel1.TabStop = true;
            this.rbtChartDataLabel1.Tag = "ltNumberValue";
            this.rbtChartDataLabel1.Text = "数值";
            this.rbtChartDataLabel1.UseVisualStyleBackColor = true;
            this.rbtChartDataLabel1.CheckedChanged += new System.EventHandler(this.rbtChartDataLabel_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(705, 558);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 57;
            this.btnClose.Text = "退出";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkSelectAllSlide
            // 
            this.chkSelectAllSlide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAllSlide.AutoSize = true;
            this.chkSelectAllSlide.Location = new System.Drawing.Point(559, 20);
            this.chkSelectAllSlide.Name = "chkSelectAllSlide";
            this.chkSelectAllSlide.Size = new System.Drawing.Size(15, 14);
            this.chkSelectAllSlide.TabIndex = 59;
            this.chkSelectAllSlide.UseVisualStyleBackColor = true;
            this.chkSelectAllSlide.Visible = false;
            this.chkSelectAllSlide.CheckedChanged += new System.EventHandler(this.chkSelectAllSlide_CheckedChanged);
            // 
            // lvwSlide
            // 
            this.lvwSlide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwSlide.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader5});
            this.lvwSlide.FullRowSelect = true;
            this.lvwSlide.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            this.lvwSlide.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.lvwSlide.Location = new System.Drawing.Point(550, 11);
            this.lvwSlide.Name = "lvwSlide";
            this.lvwSlide.Size = new System.Drawing.Size(230, 368);
            this.lvwSlide.TabIndex = 56;
            this.lvwSlide.UseCompatibleStateImageBehavior = false;
            this.lvwSlide.View = System.Windows.Forms.View.Details;
            this.lvwSlide.SelectedIndexChanged += new System.EventHandler(this.lvwSlide_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编号";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "反馈题目";
            this.columnHeader5.Width = 155;
            // 
            // FrmAnalyzeRateCorrect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(792, 593);
            this.Controls.Add(this.pnlFill);
            this.KeyPreview = true;
            this.Name = "FrmAnalyzeRateCorrect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "答题正确率";
            this.Load += new System.EventHandler(this.FrmAnalyzeRateCorrect_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAnalyzeRateCorrect_KeyDown);
            this.pnlFill.ResumeLayout(false);
            this.pnlFill.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MSChart)).EndInit();
            this.gbxChartLabel.ResumeLayout(false);
            this.gbxChartLabel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
