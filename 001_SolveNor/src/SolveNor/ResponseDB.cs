/*
 * Moves audience-response data between the running PowerPoint slide show and the database tables
 * ST_Topic, ST_Response, ST_Response2, ST_Voter, ST_RosterValue, ST_RosterColumn and ST_TopicPar,
 * and writes tallies into named tables on slides. Most methods go through the shared
 * GlobalInfo.DBOperation object in an open, edit, update, close sequence and read results through
 * its DataSet property, so each method closes its set before another one is opened.
 * SaveResponseData is the main write path: it refreshes the keypad-to-voter map in Voters, then,
 * between BeginTrans and CommitTrans, replaces the current slide's response rows and writes the
 * poll note. GetResponseData and LoadResponseData read those rows back, keeping one answer per
 * keypad, while GetPollResultData feeds both the poll text and the poll rank table. Topic rows are
 * keyed by slide ID text, which is why some methods rewrite T_Index or append a timestamp to T_ID
 * when slides move or no longer exist.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GeneralLib;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;
using System.Linq;

namespace SolveNor
{
    partial class ResponseDB
    {
        /// <summary>
        /// Keypad ID text mapped to its voter record, filled by LoadResponseVoter; SaveResponseData
        /// reads VoterID from here for every keypad in both response lists, so each of those
        /// keypads must be present first.
        /// </summary>
        TDictionary<string, ResponseVoter> Voters = new TDictionary<string, ResponseVoter>();

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; a null value gives an empty string, so a null topic ID is compared as
        /// T_ID=''.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null) return "";
            return value.Replace("'", "''");
        }

        public bool SaveResponseInfo()
        {
            return true;
        }
        /// <summary>
        /// Re-syncs T_Index of each ST_Topic row whose T_ID equals a current slide's SlideID, so
        /// topics follow their slides after reordering; rows with no matching slide keep their old
        /// index. Unlike UpdateSlideIndexToDB it renames nothing and scans every topic.
        /// </summary>
        public void ChangeOldSlideSameID()
        {
            try
            {
                Presentation pptTmp = Globals.TorteNixARSAddIn.Application.ActivePresentation;
                if (pptTmp == null) return;
                // With no slides there is nothing to match, so the database is not opened at all.
                if (pptTmp.Slides.Count < 1) return;
                TDictionary<string, int> slidesTmp = new TDictionary<string, int>();
                // PowerPoint collections are 1-based, so i runs from 1 to Count inclusive; SlideID
                // stays with a slide when it moves while SlideIndex is its current position, e.g.
                // a slide with ID 257 now in position 4 maps 257 to 4.
                for (int i = 1; i <= pptTmp.Slides.Count; i++)
                {
                    slidesTmp.Add(pptTmp.Slides[i].SlideID.ToString(), pptTmp.Slides[i].SlideIndex);
                }
                string strSQL = "Select * From ST_Topic";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    string oldID = dr["T_ID"].ToString();
                    if (slidesTmp.Contains(oldID))
                    {
                        dr["T_Index"] = slidesTmp[oldID];
                    }
                }
                GlobalInfo.DBOperation.UpdateDataSet();
                GlobalInfo.DBOperation.CloseDataSet();
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// Writes the poll summary into T_Note of the topic row whose T_ID is topicID, as the
        /// title, a blank line, then the GetPollResult text. Non-poll slides return true without
        /// touching the database, and a missing slide show returns false.
        /// </summary>
        private bool SavePollInfo(string topicID)
        {
            bool result = false;
            if (Globals.TorteNixARSAddIn.PPTShow.SlideShow == null) return false;
            try
            {
                String resStr = "";
                if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Poll)
                {
                    // GetPollResult opens and closes its own data set through GetPollResultData,
                    // so it has to finish before ST_Topic is opened below.
                    resStr = GetPollResult(topicID);
                }
                else
                {
                    return true;
                }
                string strSQL = "Select * From ST_Topic Where T_ID='" + SqlText(topicID) + "'";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                if (GlobalInfo.DBOperation.DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = GlobalInfo.DBOperation.DataSet.Tables[0].Rows[0];
                    dr["T_Note"] = dr["T_Title"].ToString() + "\r\n\r\n" + resStr;
                }
                // Runs even when no topic row matched; in that case no rows were edited.
                GlobalInfo.DBOperation.UpdateDataSet();
                GlobalInfo.DBOperation.CloseDataSet();
                result = true;
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
            return result;
        }

        /// <summary>
        /// The delete has no WHERE clause, so it clears ST_TopicPar for every topic, not just one
        /// slide.
        /// </summary>
        public bool DeleteTopicResult()
        {
            // 删除记录主题的参数
            string strSQL = "delete from ST_TopicPar";
            GlobalInfo.DBOperation.ExecuteNonQuery(strSQL);
            return true;
        }

        /// <summary>
        /// Copies each roster person's sign-in answer into the roster's first column: rows of the
        /// sign-in-code column are matched against F.Map by their text, and the Map entry's Data is
        /// stored in the column-0 cell of the same roster row (RR_ID). Both passes edit one
        /// ST_RosterValue data set inside a transaction that is rolled back on any exception.
        /// </summary>
        private void SaveCodeSignIn()
        {
            try
            {
                FrmVoteDetail F = Globals.TorteNixARSAddIn.frmVoteBar.frmVoteDetail;
                // ColumnID values match the RC_ID field of ST_RosterValue, so the two columns are
                // told apart by comparing RC_ID text with these numbers.
                int codeKeys = F.Roster.Columns[F.SignInCodeIndex].ColumnID;
                int userKeys = F.Roster.Columns[0].ColumnID;
                Dictionary<string, string> objValues = new Dictionary<string, string>();

                // BeginTrans comes before OpenDataSet so that the edits written by UpdateDataSet
                // fall inside the transaction.
                GlobalInfo.DBOperation.BeginTrans();
                string strSQL = "Select * From ST_RosterValue";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                // First pass collects RR_ID to Data. Data containing a comma is skipped and only
                // the first row per RR_ID is kept, e.g. code text 17 whose Map data is 3 stores 3,
                // while Map data 3,4 stores nothing.
                for (int i = 0; i < GlobalInfo.DBOperation.DataSet.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = GlobalInfo.DBOperation.DataSet.Tables[0].Rows[i];
                    if (dr["RC_ID"].ToString() == codeKeys.ToString())
                    {
                        string key = dr["RR_ID"].ToString();
                        string value = dr["RV_Text"].ToString();
                        if (F.Map.Contains(value))
                        {
                            string data = F.Map[value].Data;
                            if (data.IndexOf(',') < 0)
                            {
                                if(!objValues.ContainsKey(key))
                                   objValues.Add(key, data);
                            }
                        }
                    }
                }
                // Second pass over the same rows: every column-0 cell is overwritten, and people
                // with no collected value get an empty string, so earlier content in that column
                // is cleared.
                for (int i = 0; i < GlobalInfo.DBOperation.DataSet.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = GlobalInfo.DBOperation.DataSet.Tables[0].Rows[i];
                    if (dr["RC_ID"].ToString() == userKeys.ToString())
                    {
                        string key = dr["RR_ID"].ToString();
                        if (objValues.ContainsKey(key))
                            dr["RV_Text"] = objValues[key].ToString();
                        else
                            dr["RV_Text"] = "";
                    }
                }

                GlobalInfo.DBOperation.UpdateDataSet();
                GlobalInfo.DBOperation.CloseDataSet();
                // Commit follows CloseDataSet; on failure the catch also closes the set before
                // rolling back.
                GlobalInfo.DBOperation.CommitTrans();
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
                GlobalInfo.DBOperation.CloseDataSet();
                GlobalInfo.DBOperation.RollbackTrans();
            }
        }

        /// <summary>
        /// Parses a comma list of name=value pairs into a dictionary, converting values to double
        /// through ConvertOper. Only the first value per key survives:
        /// Option=1,Score=2,Option=2,Score=3 gives {Option: 1, Score: 2}. Pieces without '=', such
        /// as the empty piece after a trailing comma, are skipped.
        /// </summary>
        public static Dictionary<string, double> GetOtionScore(string otionScore)
        {
            Dictionary<string, double> objValues = new Dictionary<string, double>();

            try
            {
                //Option=1,Score=2,Option=2,Score=3,Option=3,Score=4,Option=4,Score=5,
                String[] set = otionScore.Split(',');
                // String.Split always returns at least one element, so this test holds even for an
                // empty input, whose single empty piece is then dropped by the '=' check.
                if (set.Length > 0)
                {
                    foreach (string ls in set)
                    {
                        String[] set2 = ls.Split('=');
                        if (set2.Length < 2)
                            continue;
                        string key = set2[0];
                        if (!objValues.ContainsKey(key))
                            objValues.Add(key, ConvertOper.Convert(set2[1]).ToDouble);
                    }
                }
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }

            return objValues;
        }
        /// <summary>
        /// Lists keypads in the vote detail form's Map that have an ID but no Data, joined by
        /// commas without duplicates, e.g. unanswered keypads 3 and 7 give "3,7". Returns an empty
        /// string when every keypad has answered, when the form is null, or after a logged error.
        /// </summary>
        public string GetNoSubmitKeypad()
        {
            string result = "";

            try
            {
                FrmVoteDetail F = Globals.TorteNixARSAddIn.frmVoteBar.frmVoteDetail;
                if (F != null)
                {
                    List<string> KeypadID = new List<string>();
                    for (int i = 0; i < F.Map.Count; i++)
                    {
                        Unit U = F.Map[i];
                        if (!string.IsNullOrEmpty(U.ID))
                        {
                            if (string.IsNullOrEmpty(U.Data))
                            {
                                if (!KeypadID.Contains(U.ID))
                                    KeypadID.Add(U.ID);
                            }
                        }
                    }
                    if (KeypadID.Count > 0)
                        result = String.Join(",", KeypadID.ToArray());
                }
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
            return result;
        }
        /// <summary>
        /// Counts poll votes for one topic: each R_Result is a comma list of candidate numbers, and
        /// each number in an accepted row adds one vote. The join keeps only topics whose TT_ID is
        /// Poll. The result is rebuilt in order of votes descending, then key ascending, and
        /// GetPollResult and ShowTablePollRank enumerate it in that order.
        /// </summary>
        public static Dictionary<string, int> GetPollResultData(string topicID)
        {
            Dictionary<string, int> objCounts = new Dictionary<string, int>();
            try
            {
                string strSQL = "SELECT ST_Response.R_Result FROM ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID WHERE (((ST_Response.T_ID)='" + SqlText(topicID) + "') AND ((ST_Topic.TT_ID)='Poll'))";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                if (GlobalInfo.DBOperation.DataSet.Tables.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        string result = dr["R_Result"].ToString();
                        string[] arrResult = result.Split(',');
                        List<string> curObj = new List<string>();
                        // A row that names the same candidate twice is discarded whole, e.g. 3,1,3
                        // adds nothing, while 1,2, adds one vote each to 1 and 2; empty pieces
                        // from trailing commas are ignored in both loops.
                        bool canNext = true;
                        foreach (string s in arrResult)
                        {
                            if (s.Length > 0)
                            {
                                if (curObj.Contains(s))
                                {
                                    canNext = false;
                                    break;
                                }
                                curObj.Add(s);
                            }
                        }
                        if (canNext)
                        {
                            foreach (string s in arrResult)
                            {
                                if (s.Length > 0)
                                {
                                    if (objCounts.ContainsKey(s))
                                    {
                                        objCounts[s]++;
                                    }
                                    else
                                    {
                                        objCounts.Add(s, 1);
                                    }
                                }
                            }
                        }
                    }
                }
                GlobalInfo.DBOperation.CloseDataSet();
                if (objCounts.Count > 0)
                    objCounts = objCounts.OrderByDescending(o => o.Value).ThenBy(o => o.Key).ToDictionary(o => o.Key, p => p.Value);
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
            return objCounts;
        }
        /// <summary>
        /// Builds the poll summary text: a header line of three localized captions, then one line
        /// per counted candidate in vote order, shaped as number plus suffix, name, count plus
        /// suffix, each ending in CR LF. Candidate names come from the current show slide's tags.
        /// </summary>
        public string GetPollResult(string topicID)
        {
            string result = "";

            TagSet st = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide;
            // Candidates are stored as indexed tag pairs of ID and name for positions 0 to
            // count-1; a repeated ID keeps its first name.
            int colCount = st.LoadValue(TagKey.Poll_CandidatesCount, 0).ToInt;
            TDictionary<string, string> objColumns = new TDictionary<string, string>();
            for (int i = 0; i < colCount; i++)
            {
                string colID = st.LoadValue(TagKey.Poll_CandidatesID_, i, "").Value.ToString();
                string colText = st.LoadValue(TagKey.Poll_CandidatesName_, i, "").Value.ToString();
                if (!objColumns.Contains(colID))
                    objColumns.Add(colID, colText);
            }
            string PollNumber = GlobalInfo.SysLanguage.LPT.ReadString("Other", "PollNumber", "编号");
            string PollName = GlobalInfo.SysLanguage.LPT.ReadString("Other", "PollName", "名称");
            string PollCount = GlobalInfo.SysLanguage.LPT.ReadString("Other", "PollCount", "票数");
            string PollNumberStr = GlobalInfo.SysLanguage.LPT.ReadString("Other", "PollNumberStr", "号");
            string PollCountStr = GlobalInfo.SysLanguage.LPT.ReadString("Other", "PollCountStr", "票");

            result = PollNumber + "," + PollName + "," + PollCount + "\r\n";
            Dictionary<string, int> objValues = GetPollResultData(topicID);
            if (objValues.Count > 0)
            {
                foreach (KeyValuePair<string, int> kvp in objValues)
                {
                    string strNum = kvp.Key;
                    string strCount = kvp.Value.ToString();
                    // When the slide defines candidates, votes for numbers outside that list are
                    // left out of the text; with no candidates, every voted number is listed with
                    // an empty name, e.g. key 4 with 5 votes yields "4 <suffix>, , 5 <suffix>".
                    if (colCount > 0)
                    {
                        if (objColumns.Contains(strNum))
                        {
                            result += strNum + " " + PollNumberStr + ", " + objColumns[strNum] + ", " + strCount + " " + PollCountStr + "\r\n";
                        }
                    }
                    else
                    {
                        if (!objColumns.Contains(strNum))
                        {
                            objColumns.Add(strNum, "");
                        }
                        result += strNum + " " + PollNumberStr + ", " + objColumns[strNum] + ", " + strCount + " " + PollCountStr + "\r\n";
                    }
                }
            }
            return result;
        }


        #region 转换每页对应的topid格式
        /// <summary>
        /// Like ChangeOldSlideSameID, updates T_Index for topics matching a current slide ID, but
        /// only for IDs shorter than 12 characters, and a topic with no matching slide gets a
        /// 14-digit timestamp appended to its T_ID.
        /// </summary>
        public static void UpdateSlideIndexToDB()
        {
            // 保存每页的顺序到数据库
            try
            {
                Presentation pptTmp = Globals.TorteNixARSAddIn.Application.ActivePresentation;
                if (pptTmp == null) return;
                TDictionary<string, int> slidesTmp = new TDictionary<string, int>();
                for (int i = 1; i <= pptTmp.Slides.Count; i++)
                {
                    slidesTmp.Add(pptTmp.Slides[i].SlideID.ToString(), pptTmp.Slides[i].SlideIndex);
                }
                // len(T_ID)<12 selects IDs not yet suffixed; a renamed ID such as 257 followed by
                // the 14 timestamp digits is 17 characters long, so it no longer equals any slide
                // ID text and is skipped on later runs.
                string strSQL = "Select * From ST_Topic where len(T_ID)<12";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    string oldID = dr["T_ID"].ToString();
                    if (slidesTmp.Contains(oldID))
                    {
                        dr["T_Index"] = slidesTmp[oldID];
                    }
                    else
                    {
                        // Each orphan row gets the time, to the second, at which it is processed,
                        // so rows handled within the same second share a suffix.
                        string barID = DateTime.Now.ToString("yyyyMMddHHmmss");
                        dr["T_ID"] = dr["T_ID"] + barID;
                    }
                }
                GlobalInfo.DBOperation.UpdateDataSet();
                GlobalInfo.DBOperation.CloseDataSet();
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }
        #endregion
        /// <summary>
        /// Rebuilds Voters from ST_Voter for response slides; for ResponseType None or Slide it
        /// only empties the map. Rows with an empty V_KeypadID are skipped, and when two rows share
        /// a keypad the first one read wins.
        /// </summary>
        public void LoadResponseVoter()
        {
            switch (Globals.TorteNixARSAddIn.PPTShow.ResponseType)
            {
                case ResponseType.None:
                case ResponseType.Slide:
                    Voters.Clear();
                    break;
                default:
                    string strSQL = "Select * From ST_Voter";
                    GlobalInfo.DBOperation.OpenDataSet(strSQL);
                    Voters.Clear();
                    for (int i = 0; i < GlobalInfo.DBOperation.DataSet.Tables[0].Rows.Count; i++)
                    {
                        string keypadID = GlobalInfo.DBOperation.DataSet.Tables[0].Rows[i]["V_KeypadID"].ToString();
                        if (!string.IsNullOrEmpty(keypadID))
                        {
                            ResponseVoter RV = new ResponseVoter();
                            RV.KeypadID = ConvertOper.Convert(keypadID).ToInt;
                            RV.VoterID = ConvertOper.Convert(GlobalInfo.DBOperation.DataSet.Tables[0].Rows[i]["V_ID"].ToString()).ToInt;
                            RV.RosterID = ConvertOper.Convert(GlobalInfo.DBOperation.DataSet.Tables[0].Rows[i]["RR_ID"].ToString()).ToInt;
                            if (!Voters.Contains(keypadID))
                                Voters.Add(keypadID, RV);
                        }
                    }
                    GlobalInfo.DBOperation.CloseDataSet();
                    break;
            }
        }
        /// <summary>
        /// Makes sure every keypad in ResponseDataList has an ST_Voter row and links voters to
        /// roster people. persons maps the text of the first roster column (RC_Index 1) to its
        /// RR_ID, and a voter whose keypad ID text equals such a text gets that RR_ID. Voters is
        /// reloaded before the check and again after a change, so rows just added can be found by
        /// keypad.
        /// </summary>
        public bool SaveResponseVoter()
        {
            // 保存按键和投票者的关系，并赋值当前参与投票的投票者信息
            bool result = false;
            try
            {
                string strSQL = "SELECT ST_RosterValue.RR_ID, ST_RosterColumn.RC_Index, ST_RosterValue.RV_Text " +
                                "FROM ST_RosterColumn INNER JOIN ST_RosterValue ON ST_RosterColumn.RC_ID = ST_RosterValue.RC_ID " +
                                "WHERE (((ST_RosterColumn.RC_Index)=1));";
                TDictionary<string, int> persons = new TDictionary<string, int>();
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                for (int i = 0; i < GlobalInfo.DBOperation.DataSet.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = GlobalInfo.DBOperation.DataSet.Tables[0].Rows[i];
                    string key = dr["RV_Text"].ToString();
                    int value = ConvertOper.Convert(dr["RR_ID"].ToString()).ToInt;
                    if (!persons.Contains(key))
                        persons.Add(key, value);
                }
                GlobalInfo.DBOperation.CloseDataSet();


                bool BeChanged = false;

                // Voters must be current before the check below, or keypads already stored would
                // be inserted a second time.
                LoadResponseVoter();

                strSQL = "Select * From ST_Voter";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                for (int i = 0; i < GlobalInfo.response.ResponseDataList.Count; i++)
                {
                    string key = GlobalInfo.response.ResponseDataList[i].KeyID.ToString();
                    if (!Voters.Contains(key))
                    {
                        string newKey = key;
                        // New rows carry only V_KeypadID; RR_ID is set by the next loop when the
                        // keypad text matches a roster entry.
                        DataRow dr = GlobalInfo.DBOperation.DataSet.Tables[0].NewRow();
                        dr["V_KeypadID"] = newKey;
                        GlobalInfo.DBOperation.DataSet.Tables[0].Rows.Add(dr);
                        BeChanged = true;
                    }
                }
                // BeChanged becomes true on any match, even when RR_ID already held the same
                // value, so the update and reload also run in that case.
                for (int i = 0; i < GlobalInfo.DBOperation.DataSet.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = GlobalInfo.DBOperation.DataSet.Tables[0].Rows[i];
                    string key = dr["V_KeypadID"].ToString();
                    if (persons.Contains(key))
                    {
                        dr["RR_ID"] = persons[key];
                        BeChanged = true;
                    }
                }
                if (BeChanged)
                    GlobalInfo.DBOperation.UpdateDataSet();
                GlobalInfo.DBOperation.CloseDataSet();
                if (BeChanged)
                    LoadResponseVoter();
                result = true;
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
            return result;
        }

        /// <summary>
        /// Main save path for the current slide. SaveResponseVoter must succeed first, because each
        /// response row takes V_ID from Voters by keypad ID. The old rows are then deleted and both
        /// response lists plus the poll note written between BeginTrans and CommitTrans, with
        /// RollbackTrans on any exception, and the method returns false.
        /// </summary>
        public bool SaveResponseData()
        {
            bool result = false;

            SaveResponseResult();

            // 保存按键和投票者的关系，并赋值当前参与投票的投票者信息
            if (!SaveResponseVoter()) return false;

            //删除当前主题的投票数据
            try
            {
                // Topics are keyed by the slide's SlideID text, the same key ChangeOldSlideSameID
                // and GetResponseData use.
                string topicID = Globals.TorteNixARSAddIn.PPTShow.SlideShow.SlideID.ToString();

                GlobalInfo.DBOperation.BeginTrans();

                DeleteResponseInfo(topicID);

                string strSQL = "Select * From ST_Response";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                // ResponseDataList goes to ST_Response including R_Correct; LstResponseData goes
                // to ST_Response2 without that column.
                for (int i = 0; i < GlobalInfo.response.ResponseDataList.Count; i++)
                {
                    string key = GlobalInfo.response.ResponseDataList[i].KeyID.ToString();
                    DataRow dr = GlobalInfo.DBOperation.DataSet.Tables[0].NewRow();
                    dr["T_ID"] = topicID;
                    // V_ID comes from the map that SaveResponseVoter refreshed just above.
                    dr["V_ID"] = Voters[key].VoterID;
                    dr["R_KeypadID"] = GlobalInfo.response.ResponseDataList[i].KeyID.ToString();
                    dr["R_Result"] = GlobalInfo.response.ResponseDataList[i].KeyValue;
                    dr["R_Speed"] = GlobalInfo.response.ResponseDataList[i].Speed;
                    dr["R_Time"] = GlobalInfo.response.ResponseDataList[i].Time;
                    dr["R_Correct"] = GlobalInfo.response.ResponseDataList[i].Correct;
                    dr["R_Score"] = GlobalInfo.response.ResponseDataList[i].Score;
                    GlobalInfo.DBOperation.DataSet.Tables[0].Rows.Add(dr);
                }
                GlobalInfo.DBOperation.UpdateDataSet();
                GlobalInfo.DBOperation.CloseDataSet();


                strSQL = "Select * From ST_Response2";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                for (int i = 0; i < GlobalInfo.response.LstResponseData.Count; i++)
                {
                    string key = GlobalInfo.response.LstResponseData[i].KeyID.ToString();
                    DataRow dr = GlobalInfo.DBOperation.DataSet.Tables[0].NewRow();
                    dr["T_ID"] = topicID;
                    dr["V_ID"] = Voters[key].VoterID;
                    dr["R_KeypadID"] = GlobalInfo.response.LstResponseData[i].KeyID.ToString();
                    dr["R_Result"] = GlobalInfo.response.LstResponseData[i].KeyValue;
                    dr["R_Speed"] = GlobalInfo.response.LstResponseData[i].Speed;
                    dr["R_Time"] = GlobalInfo.response.LstResponseData[i].Time;
                    dr["R_Score"] = GlobalInfo.response.LstResponseData[i].Score;
                    GlobalInfo.DBOperation.DataSet.Tables[0].Rows.Add(dr);
                }
                GlobalInfo.DBOperation.UpdateDataSet();
                GlobalInfo.DBOperation.CloseDataSet();

                // SavePollInfo catches its own errors and its result is not checked, so a failed
                // poll note does not stop the commit.
                SavePollInfo(topicID);
                GlobalInfo.DBOperation.CommitTrans();
                result = true;
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
                GlobalInfo.DBOperation.RollbackTrans();
            }
            return result;
        }
        /// <summary>
        /// Deletes a topic's answers from both response tables; SaveResponseData calls it before
        /// writing, so a repeated save replaces the rows instead of adding to them.
        /// </summary>
        public static void DeleteResponseInfo(string topicID)
        {
            string strSQL = "Delete * From ST_Response Where T_ID='" + SqlText(topicID) + "'";
            GlobalInfo.DBOperation.ExecuteNonQuery(strSQL);
            strSQL = "Delete * From ST_Response2 Where T_ID='" + SqlText(topicID) + "'";
            GlobalInfo.DBOperation.ExecuteNonQuery(strSQL);
        }
        /// <summary>
        /// Removes only the ST_Topic row; answers in the response tables stay unless
        /// DeleteResponseInfo is also called.
        /// </summary>
        public static void DeleteResponseTopic(string topicID)
        {
            string strSQL = "Delete * From ST_Topic Where T_ID='" + SqlText(topicID) + "'";
            GlobalInfo.DBOperation.ExecuteNonQuery(strSQL);
        }
        /// <summary>
        /// Turns letter answers into comma-separated option numbers using the character code minus
        /// 64, so A gives 1 and AC gives 1,3. Characters with codes of 64 or less, such as commas
        /// and digits, are dropped, while others still map by code, e.g. lower-case a gives 33. A
        /// null input reaches the outer catch and is returned as is.
        /// </summary>
        public string FormatABCTo123(string result)
        {
            string strRes = "";
            try
            {
                for (int i = 0; i < result.Length; i++)
                {
                    char tmp = result[i];
                    try
                    {
                        int tInt = (Convert.ToInt32(tmp)) - 64;
                        if (tInt > 0)
                        {
                            if (strRes.Length > 0) strRes += ",";
                            strRes += tInt.ToString();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
                strRes = result;
            }
            return strRes;
        }
        public void CalcAnswer(string result, out int correct, out double score)
        {
            correct = 0;
            score = 0;
            return;
        }
        /// <summary>
        /// Loads one topic's answers. The returned map keeps one entry per keypad from ST_Response,
        /// and lstPar is cleared and refilled with every ST_Response2 row, or with the map's
        /// entries when ST_Response2 has none. For None and Slide types the map is empty and lstPar
        /// stays cleared.
        /// </summary>
        public TDictionary<string, ResponsePar> GetResponseData(string topicID, ResponseType responseType, List<ResponsePar> lstPar)
        {
            TDictionary<string, ResponsePar> ResponseDataList = new TDictionary<string, ResponsePar>();

            // A null lstPar is replaced by a local list the caller never sees, so the second
            // result only reaches a caller that passes in its own list.
            if (lstPar == null) lstPar = new List<ResponsePar>();
            lstPar.Clear();

            try
            {
                switch (responseType)
                {
                    case ResponseType.None:
                    case ResponseType.Slide:
                        return ResponseDataList;
                    default:
                        // Rows arrive newest first, so the first row read per keypad is normally
                        // its latest answer; the replace branch keeps a later row only if its
                        // parsed Time is still greater.
                        string strSQL = "Select * From ST_Response Where T_ID='" + SqlText(topicID) + "' Order by R_Time Desc, R_KeypadID Asc";
                        GlobalInfo.DBOperation.OpenDataSet(strSQL);
                        int resultCount = GlobalInfo.DBOperation.DataSet.Tables[0].Rows.Count;
                        for (int i = 0; i < resultCount; i++)
                        {
                            DataRow dr = GlobalInfo.DBOperation.DataSet.Tables[0].Rows[i];
                            string key = dr["R_KeypadID"].ToString();
                            ResponsePar RP = new ResponsePar();
                            RP.KeyID = key;
                            RP.KeyValue = dr["R_Result"].ToString();
                            RP.Speed = ConvertOper.Convert(dr["R_Speed"].ToString()).ToDouble;
                            RP.Time = ConvertOper.Convert(dr["R_Time"].ToString()).ToDateTime;
                            RP.Correct = ConvertOper.Convert(dr["R_Correct"].ToString()).ToInt;
                            RP.Score = ConvertOper.Convert(dr["R_Score"].ToString()).ToDouble;
                            if (ResponseDataList.Contains(key))
                            {
                                if (RP.Time > ResponseDataList[key].Time)
                                {
                                    ResponseDataList.Remove(key);
                                    ResponseDataList.Add(key, RP);
                                }
                            }
                            else
                            {
                                ResponseDataList.Add(key, RP);
                            }
                        }
                        GlobalInfo.DBOperation.CloseDataSet();

                        strSQL = "Select * From ST_Response2 Where T_ID='" + SqlText(topicID) + "' Order by R_Time Desc, R_KeypadID Asc";
                        GlobalInfo.DBOperation.OpenDataSet(strSQL);
                        resultCount = GlobalInfo.DBOperation.DataSet.Tables[0].Rows.Count;
                        for (int i = 0; i < resultCount; i++)
                        {
                            DataRow dr = GlobalInfo.DBOperation.DataSet.Tables[0].Rows[i];
                            string key = dr["R_KeypadID"].ToString();
                            ResponsePar RP = new ResponsePar();
                            RP.KeyID = key;
                            RP.KeyValue = dr["R_Result"].ToString();
                            RP.Speed = ConvertOper.Convert(dr["R_Speed"].ToString()).ToDouble;
                            RP.Time = ConvertOper.Convert(dr["R_Time"].ToString()).ToDateTime;
                            RP.Score = ConvertOper.Convert(dr["R_Score"].ToString()).ToDouble;
                            lstPar.Add(RP);
                        }
                        GlobalInfo.DBOperation.CloseDataSet();

                        // Falls back to the per-keypad entries, read by position, so lstPar has
                        // content whenever ST_Response has rows for the topic.
                        if (lstPar.Count < 1)
                        {
                            for (int i = 0; i < ResponseDataList.Count; i++)
                            {
                                lstPar.Add(ResponseDataList[i]);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
            return ResponseDataList;
        }
        /// <summary>
        /// Refreshes the global response lists for the current slide: ResponseDataList is replaced
        /// by the returned map, while LstResponseData is filled in place by GetResponseData.
        /// </summary>
        public bool LoadResponseData()
        {
            bool result = false;
            try
            {
                GlobalInfo.response.ResponseDataList.Clear();
                string topicID = Globals.TorteNixARSAddIn.PPTShow.SlideShow.SlideID.ToString();
                GlobalInfo.response.ResponseDataList = GetResponseData(topicID, Globals.TorteNixARSAddIn.PPTShow.ResponseType, GlobalInfo.response.LstResponseData);
                result = true;
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
            return result;
        }
        /// <summary>
        /// Returns the distinct non-empty texts of the first roster column (RC_Index 1), each
        /// mapped to itself; an exception returns whatever was collected up to that point.
        /// </summary>
        public static Dictionary<string, string> LoadPersonList()
        {
            Dictionary<string, string> persons = new Dictionary<string, string>();
            try
            {

                string strSQL = "select a.* from ST_RosterValue a,ST_RosterColumn b where a.RC_ID=b.RC_ID and b.RC_Index=1";
                DataSet ds = null;
                ds = GlobalInfo.DBOperation.OpenDataSet(strSQL);

                if (ds.Tables[0].Rows.Count == 0)
                {
                    return persons;
                }

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string name = ds.Tables[0].Rows[i]["RV_Text"].ToString();
                    if (name.Length > 0)
                    {
                        if (!persons.Keys.Contains(name))
                            persons.Add(name, name);
                    }
                }
                return persons;
            }
            catch (Exception )
            {
                return persons;
            }
        }
        /// <summary>
        /// Adds to AuthorKeypadList the first-column text of each roster row allowed on this slide.
        /// The ResponsePara_CanVoteGroup tag names a roster column ID; each value in that column is
        /// looked up as tag key curSlideID_value, and a tag value of 1 allows that row. Errors are
        /// swallowed without logging.
        /// </summary>
        public void LoadAuthorKeypadPerson(string curSlideID, TagSet tagSet)
        {
            try
            {
                string strSQL = "";
                DataSet ds = null;

                string personValue = "0";
                string personID = "";

                string groupID =tagSet.GetValue(TagKey.ResponsePara_CanVoteGroup).Value;
                if (groupID == "") return;
                int groupNumber;
                // A missing or non-numeric group stops here; the number is placed into the SQL
                // only after TryParse succeeds.
                if (!int.TryParse(groupID, out groupNumber)) return;

                strSQL = "select * from ST_RosterValue where RC_ID=" + groupNumber;
                ds =  GlobalInfo.DBOperation.OpenDataSet(strSQL);

                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    personValue = tagSet.LoadValue(TagKey.ResponsePara_CanVoteList_,  curSlideID + "_" + ds.Tables[0].Rows[i]["RV_Text"].ToString(), 0).Value;

                    string curRosterID = ds.Tables[0].Rows[i]["RR_ID"].ToString();
                    int rosterNumber;
                    // A non-numeric RR_ID ends the whole scan, not just this row, so later rows
                    // are not examined.
                    if (!int.TryParse(curRosterID, out rosterNumber)) return;
                    strSQL = "select a.RV_Text from ST_RosterValue a,ST_RosterColumn b where a.RC_ID=b.RC_ID and b.RC_Index=1 and a.RR_ID=" + rosterNumber;
                    DataSet ds2 = GlobalInfo.DBOperation.OpenDataSet(strSQL);

                    if (ds2.Tables[0].Rows.Count == 0)
                    {
                        continue;
                    }
                    personID = ds2.Tables[0].Rows[0]["RV_Text"].ToString();
                    if (personID == "")
                    {
                        continue;
                    }

                    // The keypad list receives the person's first-column text, the same text
                    // SaveResponseVoter compares with keypad IDs when linking voters.
                    if (personValue == "1") AddAuthorKeypad(personID);
                }
            }
            catch (Exception )
            {

            }
        }
        /// <summary>
        /// Adds to AuthorKeypadList the keypads that answered a reference slide, named by the
        /// ResponsePara_CanVoteSlideID tag, in a qualifying way. The topic's type picks the rule:
        /// sign-in counts any answer, the other choice-like types compare R_Result with the
        /// ResponsePara_AuthorValue tag, and Order and Number use the stored R_Correct flag. A
        /// missing topic or no responses adds nothing, and errors are swallowed.
        /// </summary>
        public void LoadAuthorKeypadTopic(TagSet tagSet, int curSlideIndex)
        {
            try
            {
                string topicID = "";
                string strSQL = "";
                DataSet ds = null;

                string topicValue = "0";
                string topickeypadID = "";

                topicID = tagSet.GetValue(TagKey.ResponsePara_CanVoteSlideID).Value;
                if (topicID == "") return;

                strSQL = "select * from ST_Topic where T_ID='" + SqlText(topicID) + "'";
                ds = GlobalInfo.DBOperation.OpenDataSet(strSQL);

                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                string ty = ds.Tables[0].Rows[0]["TT_ID"].ToString();
                // TT_ID text is turned into the enum by name; types not listed in the switch add
                // nothing.
                ResponseType tyType = EnumName<ResponseType>.GetEnum(ty);

                strSQL = "select * from ST_Response where T_ID='" + SqlText(topicID) + "'";
                ds = GlobalInfo.DBOperation.OpenDataSet(strSQL);

                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                string answer = "";
                int correct = 0;
                switch (tyType)
                {
                    case ResponseType.SignIn:
                    case ResponseType.Group:    
                  case ResponseType.Choice:
                    case ResponseType.Judge:
                    case ResponseType.Vote:
                    case ResponseType.Grade:

                        int mode = tagSet.GetValue(TagKey.ResponsePara_AuthorSlideOptionMode).ToInt;
                        // Mode 1 requires the whole answer list to pass PublicFunction.AryIsEqual
                        // against the author value; any other mode accepts a single shared option.
                        if (mode == 1)
                        {
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                topickeypadID = ds.Tables[0].Rows[i]["R_KeypadID"].ToString();
                                if (tyType != ResponseType.SignIn)
                                {
                                    answer = ds.Tables[0].Rows[i]["R_Result"].ToString();
                                    // A trailing comma is trimmed so A,B, splits into two items
                                    // rather than leaving an empty third one.
                                    if (answer.EndsWith(",")) answer = answer.Substring(0, answer.Length - 1);
                                    topicValue = tagSet.GetValue(TagKey.ResponsePara_AuthorValue).Value;
                                    string[] a1 = answer.Split(',');
                                    string[] a2 = topicValue.Split(',');
                                    if (PublicFunction.AryIsEqual(a1, a2)) AddAuthorKeypad(topickeypadID);
                                } 
                                else
                                {
                                    AddAuthorKeypad(topickeypadID);
                                }

                            }
                        }
                        else
                        {
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                topickeypadID = ds.Tables[0].Rows[i]["R_KeypadID"].ToString();
                                if (tyType != ResponseType.SignIn)
                                {
                                    answer = ds.Tables[0].Rows[i]["R_Result"].ToString();
                                    if (answer.EndsWith(",")) answer = answer.Substring(0, answer.Length - 1);
                                    topicValue = tagSet.GetValue(TagKey.ResponsePara_AuthorValue).Value;
                                    string[] a1 = answer.Split(',');
                                    string[] a2 = topicValue.Split(',');
                                    // Any overlap qualifies: answer A,B against author value B,C
                                    // adds the keypad for B; several overlaps call AddAuthorKeypad
                                    // repeatedly, which ignores repeats.
                                    foreach (string j in a1)
                                    {
                                        if (a2.Contains(j))
                                        {
                                            AddAuthorKeypad(topickeypadID);
                                        }
                                    }
                                }
                                else
                                {
                                    AddAuthorKeypad(topickeypadID);
                                }
                            }
                        }
                        break;
                    case ResponseType.Order:
                    case ResponseType.Number:
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            topickeypadID = ds.Tables[0].Rows[i]["R_KeypadID"].ToString();
                            correct = ConvertOper.Convert(ds.Tables[0].Rows[i]["R_Correct"].ToString()).ToInt;

                            topicValue = tagSet.GetValue(TagKey.ResponsePara_AuthorValue).Value;
                            // An author value of 1 selects keypads whose stored answer was marked
                            // correct; any other value adds none.
                            if (topicValue == "1" && correct == 1) AddAuthorKeypad(topickeypadID);
                    
                        }
                        break;
                }
            }
            catch (Exception )
            {

            }
        }
        /// <summary>
        /// Empty IDs are ignored and repeats kept out, so the list holds each keypad once with the
        /// ID as both key and value.
        /// </summary>
        private void AddAuthorKeypad(string keypadID)
        {
            if (keypadID =="")
            {
                return;
            }
            if (!GlobalInfo.response.AuthorKeypadList.Keys.Contains(keypadID))
            GlobalInfo.response.AuthorKeypadList.Add(keypadID, keypadID);
        }
        /// <summary>
        /// Renames a topic by appending the current time as 14 digits (yyyyMMddHHmmss) and returns
        /// that suffix, so the new ID is topicID followed by the returned text. An empty ID or an
        /// exception returns an empty string; an update that matches no row still returns the
        /// suffix.
        /// </summary>
        public static string UpdateTopicID(string topicID)
        {
            if (topicID == "")
            {
                return "";
            }

            try
            {
                string barID = DateTime.Now.ToString("yyyyMMddHHmmss");
                string strSQL = "update ST_Topic set T_ID='" + SqlText(topicID) + barID + "' where T_ID='" + SqlText(topicID) + "'";
                GlobalInfo.DBOperation.ExecuteNonQuery(strSQL);
                return barID;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Collects IDs of topics that have a non-empty CorrectAnswer parameter, each wrapped in
        /// single quotes, e.g. '257', without repeats.
        /// </summary>
        public static List<string> GetHaveCorrectTopicID()
        {
            List<string> curlst = new List<string>();
            try
            {
                string strSQL = "SELECT ST_Topic.T_ID FROM ST_Topic INNER JOIN ST_TopicPar ON ST_Topic.T_ID = ST_TopicPar.T_ID WHERE (((ST_TopicPar.TP_Name)='CorrectAnswer') AND ((ST_TopicPar.TP_Value)<>''))";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    string topicID = "'" + dr["T_ID"].ToString() + "'";
                    if (!curlst.Contains(topicID))
                        curlst.Add(topicID);
                }
                GlobalInfo.DBOperation.CloseDataSet();
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
            return curlst;
        }
        /// <summary>
        /// Counts checked ListView items whose Tag text is in GetHaveCorrectTopicID's list; the
        /// comparison includes the quotes, so a Tag must read '257', quotes and all, to count.
        /// Items without a Tag are ignored.
        /// </summary>
        public static int GetSelItemAndHaveCorrect(System.Windows.Forms.ListView lvwSlide)
        {
            int result = 0;
            try
            {
                List<string> lstIDs = GetHaveCorrectTopicID();
                foreach (ListViewItem lvi in lvwSlide.CheckedItems)
                {
                    string topicID = "";
                    if (lvi.Tag != null)
                    {
                        topicID = lvi.Tag.ToString();
                        if (lstIDs.Contains(topicID))
                            result++;
                    }
                }
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }

            return result;
        }
        /// <summary>
        /// Fills the slide table ARS_TableNumberRank with answer counts: column 2 the answer,
        /// column 3 how many gave it. Row 1 is left as the header, row 2 is reserved for the
        /// correct answer when one is known, and the last row holds the count of answers that did
        /// not fit. A slide not flagged Slide_IsResponsed keeps the cleared table.
        /// </summary>
        public static void ShowTableNumberRank(Microsoft.Office.Interop.PowerPoint.Slide sld, bool beShowCorrect)
        {
            try
            {
                Shape tableShape = null;
                int tableRowsCount = 0;
                try
                {
                    // A missing shape or a shape without a table lands in the empty catch with the
                    // row count still 0, which the next test turns into a quiet return.
                    tableShape = sld.Shapes["ARS_TableNumberRank"];
                    tableRowsCount = tableShape.Table.Rows.Count;
                }
                catch
                {
                }
                if (tableRowsCount < 2) return;
                for (int i = 2; i <= tableRowsCount; i++)
                {
                    tableShape.Table.Cell(i, 2).Shape.TextFrame.TextRange.Text = "";
                    tableShape.Table.Cell(i, 3).Shape.TextFrame.TextRange.Text = "";

                }

                #region 检查该页是否答题,如果没有,则不显示结果
                TagSet sTagSet = new TagSet(sld.Tags);
                bool curIsResponsed = (sTagSet.GetValue(TagKey.Slide_IsResponsed).ToInt == 1);
                if (!curIsResponsed)
                {
                    return;
                }
                #endregion

                string topicID = sld.SlideID.ToString();
                // The tag on the current show slide gives the default; a CorrectAnswer row in
                // ST_TopicPar for this slide overrides it.
                string correctResult = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.GetValue(TagKey.Number_CorrectAnswer).Value;

                string strSQL = "SELECT ST_TopicPar.T_ID, ST_TopicPar.TP_Name, ST_TopicPar.TP_Value FROM ST_TopicPar WHERE (((ST_TopicPar.T_ID)='" + SqlText(topicID) + "') AND ((ST_TopicPar.TP_Name)='CorrectAnswer'));";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                if (GlobalInfo.DBOperation.DataSet.Tables.Count > 0)
                {
                    if (GlobalInfo.DBOperation.DataSet.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = GlobalInfo.DBOperation.DataSet.Tables[0].Rows[0];
                        correctResult = dr["TP_Value"].ToString();
                    }
                }
                GlobalInfo.DBOperation.CloseDataSet();
                bool BeCorrentValue = correctResult.Length > 0;
                // With a correct answer, row 2 shows it (blank when beShowCorrect is false) with a
                // count of 0, which the loop below overwrites if the top group lands there.
                if (BeCorrentValue)
                {
                    tableShape.Table.Cell(2, 2).Shape.TextFrame.TextRange.Text = beShowCorrect ? correctResult : "";
                    if (correctResult.Length > 0) tableShape.Table.Cell(2, 3).Shape.TextFrame.TextRange.Text = "0";
                }

                // Groups identical R_Result texts of this topic; groups with more correct marks
                // come first, then the more common answers, then by text, so a correct answer that
                // anyone gave is the first group.
                strSQL = "SELECT ST_Response.T_ID, ST_Response.R_Result, Sum(ST_Response.R_Correct) AS R_Correct_Sum, Count(ST_Response.R_Result) AS R_Result_Count " +
                        "FROM ST_Response " +
                        "GROUP BY ST_Response.T_ID, ST_Response.R_Result " +
                        "HAVING (((ST_Response.T_ID)='" + SqlText(topicID) + "')) " +
                        "ORDER BY Sum(ST_Response.R_Correct) DESC , Count(ST_Response.R_Result) DESC, ST_Response.R_Result ASC;";
                GlobalInfo.DBOperation.OpenDataSet(strSQL);
                if (GlobalInfo.DBOperation.DataSet.Tables.Count > 0)
                {
                    int rCount = GlobalInfo.DBOperation.DataSet.Tables[0].Rows.Count;
                    if (rCount > 0)
                    {
                        DataRow dr = GlobalInfo.DBOperation.DataSet.Tables[0].Rows[0];
                        int iCorrect = ConvertOper.Convert(dr["R_Correct_Sum"].ToString()).ToInt;
                        int indexTmp = 2;
                        // If even the top group has no correct marks, nobody answered correctly,
                        // so results start at row 3 and row 2 keeps the correct answer with count
                        // 0. Example: a 5-row table with an answer nobody gave fills rows 3 and 4,
                        // and all further groups are summed into row 5, column 3.
                        if (BeCorrentValue)
                        {
                            if (iCorrect < 1)
                                indexTmp = 3;
                        }
                        int allCorrect = 0;
                        for (int i = 0; i < rCount; i++)
                        {
                            dr = GlobalInfo.DBOperation.DataSet.Tables[0].Rows[i];
                            int row = i + indexTmp;
                            // The last row is never filled by this loop; it is the overflow row.
                            if (row < tableRowsCount)
                            {
                                tableShape.Table.Cell(row, 2).Shape.TextFrame.TextRange.Text = dr["R_Result"].ToString();
                                tableShape.Table.Cell(row, 3).Shape.TextFrame.TextRange.Text = dr["R_Result_Count"].ToString();
                            }
                            else
                            {
                                allCorrect = allCorrect + ConvertOper.Convert(dr["R_Result_Count"].ToString()).ToInt;
                            }
                        }
                        // A 2-row table has no room for data, since every group falls to the
                        // overflow sum, and no total is written.
                        if (tableRowsCount > 2)
                            tableShape.Table.Cell(tableRowsCount, 3).Shape.TextFrame.TextRange.Text = allCorrect.ToString();
                    }
                }
                GlobalInfo.DBOperation.CloseDataSet();
                // Adds a 1x1 textbox at the origin and deletes it at once, leaving the slide's
                // shape list as it was.
                sld.Shapes.AddTextbox(Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationHorizontal, 0, 0, 1, 1).Delete();
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// Prepares ARS_TablePollRank before results exist: clears columns 2 to 4 of every row from
        /// 2 down and rank column 1 except in the last row, then writes candidate IDs and names
        /// from the slide tags into rows 2 onward.
        /// </summary>
        public static void ShowTablePollList(Microsoft.Office.Interop.PowerPoint.Slide sld)
        {
            try
            {
                Shape tableShape = null;
                int tableRowsCount = 0;
                try
                {
                    tableShape = sld.Shapes["ARS_TablePollRank"];
                    tableRowsCount = tableShape.Table.Rows.Count;
                }
                catch
                {
                }
                if (tableRowsCount < 2) return;
                for (int i = 2; i <= tableRowsCount; i++)
                {
                    tableShape.Table.Cell(i, 2).Shape.TextFrame.TextRange.Text = "";
                    tableShape.Table.Cell(i, 3).Shape.TextFrame.TextRange.Text = "";
                    tableShape.Table.Cell(i, 4).Shape.TextFrame.TextRange.Text = "";
                }

                for (int i = 2; i < tableRowsCount; i++)
                {
                    tableShape.Table.Cell(i, 1).Shape.TextFrame.TextRange.Text = "";
                }

                TagSet tagSet = new TagSet(sld.Tags);
                int colCount = tagSet.GetValue(TagKey.Poll_CandidatesCount).ToInt;
                // Candidates are capped so the last row stays free for the overflow total, e.g. a
                // 6-row table shows at most 4 candidates.
                if (colCount > tableRowsCount - 2)
                    colCount = tableRowsCount - 2;
                for (int i = 0; i < colCount; i++)
                {
                    int tableIndex = i + 2;
                    string colID = tagSet.LoadValue(TagKey.Poll_CandidatesID_, i, "").Value.ToString();
                    string colText = tagSet.LoadValue(TagKey.Poll_CandidatesName_, i, "").Value.ToString();
                    tableShape.Table.Cell(tableIndex, 2).Shape.TextFrame.TextRange.Text = colID;
                    tableShape.Table.Cell(tableIndex, 3).Shape.TextFrame.TextRange.Text = colText;
                }
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }

        /// <summary>
        /// Fills ARS_TablePollRank on the current show slide with the tally from GetPollResultData:
        /// number, candidate name and votes in columns 2 to 4, votes for numbers that do not fit
        /// summed into the last row, then ranks in column 1.
        /// </summary>
        public static void ShowTablePollRank()
        {
            try
            {
                Slide curPPTShow = Globals.TorteNixARSAddIn.PPTShow.SlideShow;
                Shape tableShape = null;
                int tableRowsCount = 0;
                try
                {
                    tableShape = curPPTShow.Shapes["ARS_TablePollRank"];
                    tableRowsCount = tableShape.Table.Rows.Count;
                }
                catch
                {
                }
                if (tableRowsCount < 2) return;
                for (int i = 2; i <= tableRowsCount; i++)
                {
                    tableShape.Table.Cell(i, 2).Shape.TextFrame.TextRange.Text = "";
                    tableShape.Table.Cell(i, 3).Shape.TextFrame.TextRange.Text = "";
                    tableShape.Table.Cell(i, 4).Shape.TextFrame.TextRange.Text = "";
                }

                for (int i = 2; i < tableRowsCount; i++)
                {
                    tableShape.Table.Cell(i, 1).Shape.TextFrame.TextRange.Text = "";
                }

                TagSet tagSet = new TagSet(curPPTShow.Tags);
                int colCount = tagSet.LoadValue(TagKey.Poll_CandidatesCount, 0).ToInt;
                TDictionary<string, string> objColumns = new TDictionary<string, string>();
                for (int i = 0; i < colCount; i++)
                {
                    string colID = tagSet.LoadValue(TagKey.Poll_CandidatesID_, i, "").Value.ToString();
                    string colText = tagSet.LoadValue(TagKey.Poll_CandidatesName_, i, "").Value.ToString();
                    if (!objColumns.Contains(colID))
                        objColumns.Add(colID, colText);
                }
                string curSlideID = curPPTShow.SlideID.ToString();
                Dictionary<string, int> objValues = GetPollResultData(curSlideID);
                if (objValues.Count > 0)
                {
                    // 按票数
                    int indexTmp = 2;
                    int allCorrect = 0;
                    int i = 0;
                    // Entries arrive in vote order, and i counts them so the first lands on row 2.
                    // A number that is not among the slide's candidates still gets a row, with its
                    // name cell left empty from the clearing above.
                    foreach (KeyValuePair<string, int> kvp in objValues)
                    {
                        string strNum = kvp.Key;
                        int strCount = kvp.Value;
                        int row = i + indexTmp;
                        if (row < tableRowsCount)
                        {
                            tableShape.Table.Cell(row, 2).Shape.TextFrame.TextRange.Text = strNum;
                            if (objColumns.Contains(strNum))
                                tableShape.Table.Cell(row, 3).Shape.TextFrame.TextRange.Text = objColumns[strNum];
                            tableShape.Table.Cell(row, 4).Shape.TextFrame.TextRange.Text = strCount.ToString();
                        }
                        else
                        {
                            allCorrect += strCount;
                        }
                        i++;
                    }
                    if (tableRowsCount > 2)
                        tableShape.Table.Cell(tableRowsCount, 4).Shape.TextFrame.TextRange.Text = allCorrect.ToString();
                }

                // Ranks share a place on equal vote text and then skip, e.g. votes 5,5,3 in rows 2
                // to 4 give ranks 1,1,3, because a row's rank becomes its position (i-1) when its
                // count differs from the row above. Row 2 always gets 1, and empty rows past the
                // tally compare equal and repeat the last rank.
                int rank = 1;
                tableShape.Table.Cell(2, 1).Shape.TextFrame.TextRange.Text = rank.ToString();
                for (int i = 3; i < tableRowsCount; i++)
                {
                    if (tableShape.Table.Cell(i, 4).Shape.TextFrame.TextRange.Text != tableShape.Table.Cell(i - 1, 4).Shape.TextFrame.TextRange.Text)
                    {
                        rank = i - 1;
                    }
                    tableShape.Table.Cell(i, 1).Shape.TextFrame.TextRange.Text = rank.ToString();
                }
                curPPTShow.Shapes.AddTextbox(Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationHorizontal, 0, 0, 1, 1).Delete();
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, "");
            }
        }
    }

}
