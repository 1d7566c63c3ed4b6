/*
 * Builds a two-tab report window from the response database: one grid lists every keypad response
 * per topic, the other lists each topic with its participant and submit counts, and both can be
 * exported to Excel. The constructor picks the starting tab and loads the roster, and the Load
 * handler then fills both grids in turn. LoadVoteDetail and LoadVoteResult each clear the grid's
 * designer-defined columns and rebuild them with localized headers. They then run queries through
 * the shared GlobalInfo.DBOperation, opening and closing one data set at a time. ExportReport
 * copies the finished grids into worksheets, so it only reflects whatever the loaders left in the
 * grids.
 */
#pragma warning disable 1591

namespace SolveNor
{
    /// <summary>
    /// 报表窗口
    /// </summary>
    public partial class FrmReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// 花名册
        /// 更新时间：2011-1-7
        /// </summary>
        RosterList Roster = new RosterList();

        // ---------1.窗口体事件函数定义区开始---------
        /// <summary>
        /// 窗口构造函数
        /// 2011-1-8
        /// </summary>
        /// <param name="type">打开的标记页 0：人员明细，1：反馈结果</param>
        public FrmReport(int type)
        {
            // InitializeComponent has to run first because it creates tabReportType. Index 0 is
            // the detail page and 1 the result page, following the order the designer adds them.
            InitializeComponent();
            this.tabReportType.SelectedIndex = type;

            // The roster is loaded here, before the Load event fires, because LoadVoteDetail reads
            // Roster.Columns and Roster.Rows while building its name columns.
            Roster.LoadRoster();
        }

        /// <summary>
        /// 窗口打开函数
        /// 2008-9-24
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void FrmReport_Load(object sender, System.EventArgs e)
        {
            // personList is replaced with a fresh empty dictionary on each load and only filled
            // from the database when the response list option is enabled.
            personList = new System.Collections.Generic.Dictionary<string, string>();
            if (GlobalInfo.response.EnableList)
            {
                personList = ResponseDB.LoadPersonList();
            }
            // This is called before either grid is filled, so both loaders query the database only
            // after this update has run.
            ResponseDB.UpdateSlideIndexToDB();

            // Language setup runs before the loaders, which read their column headers through the
            // same GlobalInfo.SysLanguage.LPT, falling back to the built-in defaults.
            GlobalInfo.SysLanguage.SetLanguage(this.Name, this);

            LoadVoteDetail();
            LoadVoteResult();

            // The window is maximized only after both grids are filled and auto-sized.
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        /// <summary>
        /// 窗口退出函数
        /// 2008-9-24
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // btnExit is also the form's CancelButton with DialogResult Cancel, so pressing Esc
            // reaches the same close path.
            this.Close();
        }
        // ---------1.窗口体事件函数定义区结束---------

        // ---------2.私有函数定义区开始---------
        /// <summary>
        /// 加载投票明细报表
        /// 2008-9-30
        /// </summary>
        private void LoadVoteDetail()
        {
            // The grid is hidden while it is rebuilt. Showing it again sits outside the try block,
            // so it reappears even when loading fails partway and the exception is only logged.
            dgvVoteDetail.Visible = false;
            try
            {
                dgvVoteDetail.Rows.Clear();
                // Clearing the columns discards the designer's columns, so the grid's layout comes
                // entirely from the Add calls below.
                dgvVoteDetail.Columns.Clear();
                dgvVoteDetail.Columns.Add("T_Index", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteDetail_T_Index", "幻灯片序号"));
                dgvVoteDetail.Columns.Add("TT_ID", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteDetail_TT_ID", "反馈类型"));
                dgvVoteDetail.Columns.Add("T_Title", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteDetail_T_Note", "反馈内容"));
                dgvVoteDetail.Columns.Add("V_KeypadID", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteDetail_V_KeypadID", "键盘编号"));
                // Both markers stay -1 when the roster is off. The test j < -1 || j > -1 is then
                // true for every column index, so all columns take the plain-data branch.
                int frontColumnsCount = -1, behindColumnsEnd = -1;
                if (GlobalInfo.response.EnableList && this.dgvVoteDetail.Columns.Count > 1)
                {
                    // With the four fixed columns above, frontColumnsCount is 4. With a roster of
                    // 3 columns, roster columns 1 and 2 become grid columns 4 and 5, and
                    // behindColumnsEnd becomes 5.
                    frontColumnsCount = this.dgvVoteDetail.Columns.Count;

                    // Roster column 0 is skipped here; its cell is read further down as a per-row
                    // count that decides whether the roster values are shown.
                    for (int i = 1; i < Roster.Columns.Count; i++)
                    {
                        dgvVoteDetail.Columns.Add(Roster.Columns[i].ColumnID.ToString(), Roster.Columns[i].ColumnName);
                    }
                    behindColumnsEnd = this.dgvVoteDetail.Columns.Count - 1;
                }
                dgvVoteDetail.Columns.Add("R_Result", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteDetail_R_Result", "按键值"));
                dgvVoteDetail.Columns.Add("R_Score", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteDetail_R_Score", "得分"));
                dgvVoteDetail.Columns.Add("R_Correct", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteDetail_R_Correct", "答对"));
                dgvVoteDetail.Columns.Add("R_Speed", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteDetail_R_Speed", "按键速度"));
                dgvVoteDetail.Columns.Add("R_Time", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteDetail_R_Time", "反馈时间"));

                // Collects topics whose NameMode parameter converts to 0. Their keypad and roster
                // cells show the localized anonymous label instead of identity data. A duplicate
                // T_ID keeps its first entry.
                GeneralLib.TDictionary<string, int> anonymousTopics = new GeneralLib.TDictionary<string, int>();
                string strSQL = "SELECT ST_TopicPar.T_ID, ST_TopicPar.TP_Name, ST_TopicPar.TP_Value " +
                    "FROM ST_TopicPar " +
                    "WHERE (((ST_TopicPar.TP_Name)='NameMode'))";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                System.Data.DataTable dtData = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    System.Data.DataRow dr = dtData.Rows[i];
                    string strTID = dr["T_ID"].ToString();
                    int nameMode = GeneralLib.ConvertOper.Convert(dr["TP_Value"].ToString()).ToInt;
                    if (nameMode == 0 && !anonymousTopics.Contains(strTID))
                    {
                        anonymousTopics.Add(strTID, nameMode);
                    }
                }
                GlobalInfo.DBOperation.CloseDataSet();

                //载入幻灯片序号、题目编号和题目内容
                GeneralLib.TDictionary<string, GeneralLib.TDictionary<string, string>> optionText = new GeneralLib.TDictionary<string, GeneralLib.TDictionary<string, string>>();
                strSQL = "SELECT ST_TopicPar.* " +
                    "FROM ST_TopicPar";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                dtData = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    System.Data.DataRow dr = dtData.Rows[i];
                    string strTID = dr["T_ID"].ToString();

                    string name = dr["TP_Name"].ToString();
                    string value = dr["TP_Value"].ToString();

                    if (!optionText.Contains(strTID))
                    {
                        GeneralLib.TDictionary<string, string> item = new GeneralLib.TDictionary<string, string>();
                        optionText.Add(strTID, item);
                    }
                    // After the block above, this check always succeeds, so every row's name and
                    // value land in its topic's map.
                    if (optionText.Contains(strTID))
                    {
                        GeneralLib.TDictionary<string, string> item = optionText[strTID];
                        if (!item.Contains(name)) item.Add(name, value);
                    }
                }
                GlobalInfo.DBOperation.CloseDataSet();

                // One row per response, joined to its voter and topic. Topic IDs of 12 or more
                // characters are excluded. Ordering by slide index, topic and keypad fixes the
                // order of the grid rows.
                strSQL = "SELECT ST_Voter.V_KeypadID, ST_Voter.V_ID, ST_Voter.RR_ID, ST_Topic.*, ST_Response.* " +
                    "FROM ST_Voter INNER JOIN (ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID) ON ST_Voter.V_ID = ST_Response.V_ID " +
                   "Where (Len(ST_Topic.T_ID)<12) ORDER BY ST_Topic.T_Index, ST_Topic.T_ID, ST_Voter.V_KeypadID;";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                dtData = GlobalInfo.DBOperation.DataSet.Tables[0];

                string strNoName = GlobalInfo.SysLanguage.LPT.ReadString("ucResponsePara", "rbtNameModeOff", "不记名");

                if (dtData.Rows.Count > 0)
                {
                    for (int i = 0; i < dtData.Rows.Count; i++)
                    {
                        System.Data.DataRow dr = dtData.Rows[i];
                        // ST_Topic and ST_Response both supply a T_ID through the wildcard
                        // selects, so the field is read by its table-qualified name.
                        string strTID = dr["ST_Topic.T_ID"].ToString();

                        string ttid = dr["TT_ID"].ToString();
                        // The grid was cleared and does not allow user-added rows, so the row just
                        // appended has index i and matches data row i.
                        dgvVoteDetail.Rows.Add();
                        ResponseType type = GeneralLib.EnumName<ResponseType>.GetEnum(ttid);

                        //添加多选标识
                        int optionLimit = 0;
                        if (type == ResponseType.Choice)
                        {
                            try
                            {
                                // The topic ID is used as a PowerPoint slide ID to read the
                                // option-limit tag. Any failure, such as a missing slide or tag,
                                // is swallowed and leaves optionLimit at 0, so the topic is
                                // labelled single choice.
                                optionLimit = System.Convert.ToInt32(new TagSet() { Tags = Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides.FindBySlideID(System.Convert.ToInt32(strTID)).Tags }.GetValue(TagKey.Choice_OptionLimit).Value);
                            }
                            catch { }
                        }

                        bool isABCD = PPTOper.IsABCDItemBySlideId(GeneralLib.ConvertOper.Convert(strTID).ToInt);

                        for (int j = 0; j < dgvVoteDetail.Columns.Count; j++)
                        {
                            // True for the fixed columns on either side of the roster block, and
                            // for every column when the roster is off.
                            if (j < frontColumnsCount || j > behindColumnsEnd)
                            {
                                if (dgvVoteDetail.Columns[j].Name == "V_KeypadID")
                                {
                                    // The keypad field is read by the column's own name,
                                    // V_KeypadID, which the query selects from ST_Voter.
                                    if (anonymousTopics.Contains(strTID)) dgvVoteDetail.Rows[i].Cells[j].Value = strNoName;
                                    else dgvVoteDetail.Rows[i].Cells[j].Value = dr[dgvVoteDetail.Columns[j].Name];
                                }
                                else if (dgvVoteDetail.Columns[j].Name == "R_Result")
                                {
                                    string result = dr[dgvVoteDetail.Columns[j].Name].ToString();
                                    // The trimmed value is split on commas below. For a choice
                                    // result "1,3", with OptionText_1 = "Yes" stored for the
                                    // topic, the first entry becomes "1. Yes". On an ABCD-style
                                    // slide it becomes FormatNumABC(1, false) + ". Yes" instead.
                                    // Entries without a matching key keep their raw number.
                                    result = PublicFunction.TrimEndStr(result, ",");

                                    switch (type)
                                    {
                                        case ResponseType.Group:
                                        case ResponseType.Choice:
                                        case ResponseType.Judge:
                                        case ResponseType.Order:
                                        case ResponseType.Vote:
                                        case ResponseType.Grade:
                                            if (optionText.Contains(strTID))
                                            {
                                                string[] sArray = result.Split(',');

                                                GeneralLib.TDictionary<string, string> item = optionText[strTID];
                                                if (sArray != null)
                                                {
                                                    for (int k = 0; k < sArray.Length; k++)
                                                    {
                                                        string key = "OptionText_" + sArray[k];
                                                        if (item.Contains(key))
                                                        {
                                                            int currentOrder = GeneralLib.ConvertOper.Convert(sArray[k]).ToInt;

                                                            // Only positive option numbers are converted to the
                                                            // ABCD form; 0 or unparsable entries keep their
                                                            // digits before the option text.
                                                            if (isABCD && currentOrder > 0) sArray[k] = PPTOper.FormatNumABC(currentOrder, false) + ". " + item[key];
                                                            else sArray[k] = sArray[k] + ". " + item[key];
                                                        }
                                                    }
                                                    if (sArray.Length > 0)
                                                    {
                                                        // Entries are joined with line breaks, so a
                                                        // multi-option answer takes one line per option in
                                                        // the cell.
                                                        result = string.Join("\r\n", sArray);
                                                    }
                                                }
                                            }
                                            break;
                                        case ResponseType.Poll:
                                            if (optionText.Contains(strTID))
                                            {
                                                string[] sArray = result.Split(',');

                                                GeneralLib.TDictionary<string, string> item = optionText[strTID];
                                                if (sArray != null)
                                                {
                                                    for (int k = 0; k < sArray.Length; k++)
                                                    {
                                                        string key = "PollNumber_" + sArray[k];
                                                        if (item.Contains(key))
                                                        {
                                                            // Poll answers are replaced entirely by the stored
                                                            // PollNumber_ text, with no number prefix, unlike
                                                            // the choice branch above.
                                                            sArray[k] = item[key];
                                                        }
                                                    }
                                                    if (sArray.Length > 0)
                                                    {
                                                        result = string.Join("\r\n", sArray);
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                    dgvVoteDetail.Rows[i].Cells[j].Value = result;
                                }
                                else if (dgvVoteDetail.Columns[j].Name == "TT_ID")
                                {
                                    string title = dr[dgvVoteDetail.Columns[j].Name].ToString();
                                    // The stored type code is mapped to a display title. For
                                    // choice topics it is overwritten just below with a multi or
                                    // single choice label, based on optionLimit.
                                    title = PPTOper.GetTitle(GeneralLib.EnumName<ResponseType>.GetEnum(title));

                                    dgvVoteDetail.Rows[i].Cells[j].Value = title;

                                    if (type == ResponseType.Choice)
                                    {
                                        if (optionLimit > 1) dgvVoteDetail.Rows[i].Cells[j].Value = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "MultiChoice", "多选");
                                        else dgvVoteDetail.Rows[i].Cells[j].Value = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "SingleChoice", "单选");
                                    }
                                }
                                else
                                {
                                    // Every remaining fixed column name, such as T_Index, T_Title,
                                    // R_Score, R_Correct, R_Speed and R_Time, must match a field
                                    // in the query result. Otherwise the lookup throws, the
                                    // exception is logged, and the grid stays partly filled.
                                    dgvVoteDetail.Rows[i].Cells[j].Value = dr[dgvVoteDetail.Columns[j].Name];
                                }
                            }
                            else
                            {
                                // Topics in anonymousTopics hide identity in every roster column as
                                // well as in the keypad column.
                                if (anonymousTopics.Contains(strTID))
                                {
                                    // Topics in anonymousTopics hide identity in every roster
                                    // column as well as in the keypad column.
                                    dgvVoteDetail.Rows[i].Cells[j].Value = strNoName;
                                }
                                else
                                {
                                    string rrid = dr["RR_ID"].ToString();
                                    // If the response's RR_ID is not in the roster, the roster
                                    // cells for that row are left unset.
                                    if (Roster.Rows.Contains(rrid))
                                    {
                                        // Maps the grid column back to its roster column. With
                                        // frontColumnsCount 4, grid column 4 gives index 1, the
                                        // first roster column added above.
                                        int index = j - frontColumnsCount + 1;

                                        int rrid_count = 0;
                                        rrid_count = GeneralLib.ConvertOper.Convert(Roster.Rows[rrid].Cells[0]).ToInt;
                                        // Roster values are shown only when the row's cell 0
                                        // converts to a number above 0. Otherwise the cells are
                                        // set to an empty string.
                                        if (rrid_count > 0)
                                            dgvVoteDetail.Rows[i].Cells[j].Value = Roster.Rows[rrid].Cells[index];
                                        else
                                            dgvVoteDetail.Rows[i].Cells[j].Value = "";
                                    }
                                }
                            }
                        }
                    }
                    // Row height adjustment only runs when rows were added; the data set is closed
                    // below in either case.
                    GeneralLib.ControlOper.SetGridRowH(dgvVoteDetail, false);
                }
                GlobalInfo.DBOperation.CloseDataSet();

                GeneralLib.ControlOper.AutoSizeDataGridViewColumn(dgvVoteDetail);
                dgvVoteDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            }
            catch (System.Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
            dgvVoteDetail.Visible = true;
        }

        /// <summary>
        /// 加载投票结果报表
        /// 2008-9-30
        /// </summary>
        private void LoadVoteResult()
        {
            // As in the detail grid, the grid is hidden while rebuilding and shown again after the
            // try block, even on a logged failure.
            dgvVoteResult.Visible = false;
            try
            {
                dgvVoteResult.Rows.Clear();
                dgvVoteResult.Columns.Clear();
                dgvVoteResult.Columns.Add("T_Index", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteResult_T_Index", "幻灯片序号"));
                dgvVoteResult.Columns.Add("TT_ID", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteResult_TT_ID", "反馈类型"));
                dgvVoteResult.Columns.Add("T_Title", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteResult_T_Title", "标题"));
                dgvVoteResult.Columns.Add("VoterCount", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteResult_VoterCount", "参与人数"));
                dgvVoteResult.Columns.Add("SubmitCount", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteResult_SubmitCount", "反馈人数"));
                dgvVoteResult.Columns.Add("T_Note", GlobalInfo.SysLanguage.LPT.ReadString(this.Name, "dgvVoteResult_T_Note", "反馈内容及结果"));

                // Maps each topic ID to its stored VoterCount parameter, keeping the first value
                // when a topic has more than one.
                string strSQL = "SELECT ST_TopicPar.T_ID, ST_TopicPar.TP_Value "
                   + "FROM ST_TopicPar "
                   + "WHERE (((ST_TopicPar.TP_Name)='VoterCount') )";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                System.Data.DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                GeneralLib.TDictionary<string, int> voterTable = new GeneralLib.TDictionary<string, int>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.Data.DataRow dr = dt.Rows[i];
                    string strTID = dr["T_ID"].ToString();
                    int voterCount = GeneralLib.ConvertOper.Convert(dr["TP_Value"].ToString()).ToInt;
                    if (!voterTable.Contains(strTID))
                    {
                        voterTable.Add(strTID, voterCount);
                    }
                }
                GlobalInfo.DBOperation.CloseDataSet();

                // Same as above for SubmitCount. Topics missing from either table are given 0 in
                // the pass after the grid is filled.
                strSQL = "SELECT ST_TopicPar.T_ID, ST_TopicPar.TP_Value "
                  + "FROM ST_TopicPar "
                  + "WHERE (((ST_TopicPar.TP_Name)='SubmitCount') )";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                GeneralLib.TDictionary<string, int> submitTable = new GeneralLib.TDictionary<string, int>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.Data.DataRow dr = dt.Rows[i];
                    string strTID = dr["T_ID"].ToString();
                    int submitCount = GeneralLib.ConvertOper.Convert(dr["TP_Value"].ToString()).ToInt;
                    if (!submitTable.Contains(strTID))
                    {
                        submitTable.Add(strTID, submitCount);
                    }
                }
                GlobalInfo.DBOperation.CloseDataSet();

                // Uses the same topic-ID length filter as the detail query, so both tabs cover the
                // same set of topics, here one row per topic in slide order.
                strSQL = "SELECT ST_Topic.* " +
                "FROM ST_Topic " +
               "Where (Len(ST_Topic.T_ID)<12) ORDER BY ST_Topic.T_Index";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // All rows are created up front, so grid row i lines up with data row i in the
                    // loop below.
                    dgvVoteResult.Rows.Add(dt.Rows.Count);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        System.Data.DataRow dr = dt.Rows[i];
                        for (int m = 0; m < dgvVoteResult.Columns.Count; m++)
                        {
                            string columnName = dgvVoteResult.Columns[m].Name;
                            string value = "";
                            // Grid columns with no same-named field in ST_Topic stay empty here.
                            // VoterCount and SubmitCount are filled from their lookup tables
                            // afterwards.
                            if (dt.Columns.Contains(columnName))
                            {
                                value = dr[columnName].ToString();
                            }
                            string strTID = dr["T_ID"].ToString();

                            if (columnName == "TT_ID")
                            {
                                ResponseType type = GeneralLib.EnumName<ResponseType>.GetEnum(dr["TT_ID"].ToString());

                                //添加多选标识
                                int optionLimit = 0;
                                if (type == ResponseType.Choice)
                                {
                                    try
                                    {
                                        // The option limit is read from the slide tags, as in the
                                        // detail grid. A failure leaves 0 and produces the single
                                        // choice label.
                                        optionLimit = System.Convert.ToInt32(new TagSet() { Tags = (Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides.FindBySlideID(System.Convert.ToInt32(strTID))).Tags }.GetValue(TagKey.Choice_OptionLimit).Value);
                                    }
                                    catch { }
                                    if (optionLimit > 1) value = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "MultiChoice", "多选");
                                    else value = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "SingleChoice", "单选");
                                }
                                else value = PPTOper.GetTitle(GeneralLib.EnumName<ResponseType>.GetEnum(dr[columnName].ToString()));
                            }

                            dgvVoteResult.Rows[i].Cells[m].Value = value;
                            // The topic ID is kept in the row's Tag because the count pass below
                            // has no other link from a grid row back to its topic.
                            dgvVoteResult.Rows[i].Tag = dr["T_ID"].ToString();
                        }
                    }
                    GeneralLib.ControlOper.SetGridRowH(dgvVoteResult, false);
                }
                GlobalInfo.DBOperation.CloseDataSet();

                for (int i = 0; i < dgvVoteResult.Rows.Count; i++)
                {
                    // Every row got a Tag in the fill loop, since all preallocated rows were
                    // visited. When the topic query returned nothing there are no rows and this
                    // loop does nothing.
                    string strTID = dgvVoteResult.Rows[i].Tag.ToString();

                    if (voterTable.Contains(strTID))
                    {
                        dgvVoteResult.Rows[i].Cells["VoterCount"].Value = voterTable[strTID];
                    }
                    else
                    {
                        dgvVoteResult.Rows[i].Cells["VoterCount"].Value = 0;
                    }

                    if (submitTable.Contains(strTID))
                    {
                        dgvVoteResult.Rows[i].Cells["SubmitCount"].Value = submitTable[strTID];
                    }
                    else
                    {
                        dgvVoteResult.Rows[i].Cells["SubmitCount"].Value = 0;
                    }
                }

                // Looking T_Note up by name relies on the column added at the top of this method.
                // Wrapping lets multi-line option results grow the row height once rows auto-size.
                dgvVoteResult.Columns["T_Note"].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                GeneralLib.ControlOper.AutoSizeDataGridViewColumn(dgvVoteResult);
                dgvVoteResult.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            }
            catch (System.Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
            dgvVoteResult.Visible = true;
        }

        #region 查询时加载姓名
        /// <summary>
        /// 人员名单
        /// </summary>
        System.Collections.Generic.Dictionary<string, string> personList = null;
        #endregion

        #region 导出报表
        /// <summary>
        /// 导出报表事件函数
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            ExportReport();
        }

        /// <summary>
        /// 导出报表到Excel表格
        /// 2011-1-15
        /// </summary>
        public void ExportReport()
        {
            // The wait cursor is restored after the try block, so it returns to normal even if the
            // export fails and the exception is only logged.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                GeneralLib.ExcelOper excel = new GeneralLib.ExcelOper();

                // A new workbook is created per export. Each tab page then goes to the sheet
                // matching its position: tab 0 (detail) to sheet 1, tab 1 (results) to sheet 2.
                excel.NewExcel();
                for (int i = 0; i < this.tabReportType.TabPages.Count; i++)
                {
                    System.Windows.Forms.DataGridView dgv = null;
                    switch (i)
                    {
                        case 0:
                            dgv = this.dgvVoteDetail;
                            break;
                        case 1:
                            dgv = this.dgvVoteResult;
                            break;
                    }
                    string[,] values = GeneralLib.ControlOper.AryFromDataGrid(dgv);

                    int sheetnum = i + 1;
                    // The sheet takes the tab page's text as its name, and the data is written
                    // starting at row 1, column 1.
                    excel.ExportToSheetByArraySheetNum(values, sheetnum, this.tabReportType.TabPages[i].Text, 1, 1);

                    // The array is zero-based and the sheet is one-based, so the upper bounds are
                    // shifted by one. A 5 by 3 array has upper bounds 4 and 2, giving a border
                    // range from (1,1) to (5,3).
                    excel.SetBorderLine(sheetnum, 1, 1, values.GetUpperBound(0) + 1, values.GetUpperBound(1) + 1);
                }
                // The workbook is shown to the user instead of being saved here; saving is left to
                // the user in Excel.
                excel.ShowExcel(true);
            }
            catch (System.Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion
    }
}
