/*
 * Builds Excel reports of audience response results from the session database and the active
 * PowerPoint presentation. Static query methods read topic parameters, per-topic tallies,
 * per-voter totals and per-voter answers into the nested parameter classes and into dictionaries
 * keyed by topic ID and voter ID. The type or ID list is checked by IsSafeSqlList before it is
 * spliced into the SQL. The Export methods turn those dictionaries into 2D object arrays or row
 * lists, write them through ExcelOper, then merge, colour, border and format ranges whose
 * positions come from the same row and column counters. Shared static state is the Roster, the
 * language texts and the colours, and most exports call Roster.LoadRoster before building rows
 * from roster cells.
 */
namespace SolveNor {
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;
    using GeneralLib;
    using System.Data;
    using Microsoft.Office.Interop.PowerPoint;
    using System.Drawing;
    using System.Linq;
    using Excel = Microsoft.Office.Interop.Excel;
    using System.Windows.Forms;
    using System.IO;
    using Office = Microsoft.Office.Core;

    public class ReportEx {
        /// <summary>
        /// Per-topic summary built by GetTopicResultPar. It holds the aggregated correct count plus
        /// the option texts, scoring settings and naming mode, read from the topic parameter rows,
        /// or from slide tags for slides with no stored parameters.
        /// </summary>
        public class TopicReusultPar {
            public string TopicID = "";
            public int Index = 0;
            public string Type = "";
            public string Title = "";
            public int CorrectCount = 0;
            public string CorrectAnswer = "";
            public Dictionary<string, string> OptionResult = null;//a,b,c
            public int OptionFormat = 0;//0-123,1-abc

            public int ScoreMode = 0;//0-Score,1-choices select
            public Dictionary<string, double> OptionScore = null;//1,2,3,ScoreRight
            public Dictionary<string, double> ScoreOption = null;//1,2,3,ScoreRight
            public double OptionScoreSum = 0;
            /// <summary>
            /// Comma-separated keypad IDs. The score sheets split this value and list, below the
            /// table, the keypads that have no result row.
            /// </summary>
            public string NoSubmitKeypads = "";

            public int NameMode = 1;//1-name,0-Anonymity
        }
        /// <summary>
        /// Per-voter totals from GetVoterScorePar. For roster members with no response rows,
        /// VoterID is the negated roster row ID, so the placeholder differs in sign from the row ID
        /// it stands for. RowIndex fixes which sheet row the score reports use for a voter's
        /// answers, and Rank is a competition rank on ScoreSum.
        /// </summary>
        public class VoterScorePar {
            public int VoterID = 0;
            public string Name = "";
            public string UID = "";
            /// <summary>
            /// GetVoterScorePar gives every voter the same list instance of 1-based roster
            /// ColumnIndex values.
            /// </summary>
            public List<int> LstShowCol = new List<int>();
            public string KeyID = "";
            public int RosterID = 0;
            public double ScoreSum = 0;
            public int CorrectSum = 0;
            public int Rank = 0;
            /// <summary>
            /// 1-based position used by the score sheets to place answers; voters tied to a roster
            /// row keep that row's RowIndex.
            /// </summary>
            public int RowIndex = 0;
        }
        /// <summary>
        /// One voter's stored answer to one topic, as returned by GetVoterResultPar. Result is the
        /// comma list with its trailing commas removed, or the anonymity text.
        /// </summary>
        public class VoterResultPar {
            public string TopicID = "";
            public int TopicIndex = 0;//TopicIndex, To collate in Export function
            public int VoterID = 0;
            public string KeyID = "";
            public string Result = "";
            public double Speed = 0;
            public int CorrectCount = 0;
            public double Score = 0;
        }
        /// <summary>
        /// Roster shared by every report. RosterEnabled decides whether queries join through
        /// ST_RosterRow and ST_Voter; with inner joins, that keeps only responses from voters
        /// linked to a roster row.
        /// </summary>
        public static RosterList Roster = new RosterList();
        public static LanguageTextClass LanguageText = new LanguageTextClass();
        /// <summary>
        /// Colours are held as ARGB integers because ExcelOper.SetRangeColor and the cell-colour
        /// entries (int[] of row, column, colour) take an int. ColorTitle shades header rows, while
        /// ColorOk and ColorWrong mark correct and incorrect answer cells.
        /// </summary>
        public static Int32 ColorTitle = Color.FromArgb(219, 229, 241).ToArgb();
        public static Int32 ColorOk = Color.FromArgb(66, 255, 66).ToArgb();
        public static Int32 ColorWrong = Color.FromArgb(255, 112, 112).ToArgb();
        //Fixed value
        public static string KeyVotedCount = "VotedCount";
        /// <summary>
        /// Default topic-type filter, already quoted and comma separated as the SQL In (...) clause
        /// needs and IsSafeSqlList accepts. Several exports overwrite it with their own list before
        /// querying.
        /// </summary>
        private const string cResponseType = "'Group','Choice','Order','Judge','Number','Text','Vote','Grade'";

        /// <summary>
        /// Accepts only a comma-separated list of word tokens, each with an optional leading minus
        /// and optional single quotes, with spaces allowed around items. For example
        /// "'Choice','Order'" and "123" match. An empty string, "a b", or text holding a semicolon
        /// or a parenthesis does not match. Callers return an empty result when the check fails,
        /// before any query runs.
        /// </summary>
        private static bool IsSafeSqlList(string value) {
            return !string.IsNullOrEmpty(value) && Regex.IsMatch(value, @"^\s*'?-?\w+'?\s*(,\s*'?-?\w+'?\s*)*$");
        }
        /// <summary>
        /// Returns one topic's option texts keyed "1".."N", where N is the topic's OptionCount
        /// parameter. topicId is spliced without quotes into the WHERE clause, so it must be a
        /// plain token. A database error is logged and the result built so far is returned.
        /// </summary>
        public static Dictionary<string, string> GetTopicOption(string topicId) {
            Dictionary<string, string> result = new Dictionary<string, string>();
            try {
                if (!IsSafeSqlList(topicId)) return result;
                string cmd = "SELECT ST_TopicPar.T_ID, ST_TopicPar.TP_Name, ST_TopicPar.TP_Value " +
                    "FROM ST_TopicPar " +
                    "WHERE (((ST_TopicPar.T_ID)=" + topicId + "));";
                GlobalInfo.DBOperation.OpenDataSet(cmd);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                Dictionary<string, string> dicData = new Dictionary<string, string>();
                for (int i = 0; i < dt.Rows.Count; i++) {
                    DataRow row = dt.Rows[i];
                    string name = row["TP_Name"].ToString();
                    string value = row["TP_Value"].ToString();
                    // A parameter name that appears twice keeps the first value read.
                    if (!dicData.ContainsKey(name)) dicData.Add(name, value);
                }
                GlobalInfo.DBOperation.CloseDataSet();
                string skey = "OptionCount";
                // Numbers with no OptionText_n row are skipped. OptionCount "3" with only
                // OptionText_1 and OptionText_3 present gives the keys "1" and "3", leaving a gap.
                if (dicData.ContainsKey(skey)) {
                    int iMax = ConvertOper.Convert(dicData[skey].ToString()).ToInt;
                    for (int i = 1; i <= iMax; i++) {
                        skey = "OptionText_" + i;
                        if (dicData.ContainsKey(skey)) result.Add(i.ToString(), dicData[skey].ToString());
                    }
                }
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
            return result;
        }
        /// <summary>
        /// Loads every topic's option texts in one query and groups them by topic ID. Unlike the
        /// single-topic overload, the inner keys are the full parameter names such as
        /// "OptionText_2", which is how ExportSelectCountDetail and ExportSelectCountVoter look
        /// them up.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> GetTopicOption() {
            Dictionary<string, Dictionary<string, string>> result = new Dictionary<string, Dictionary<string, string>>();
            try {
                string cmd = "SELECT ST_TopicPar.T_ID, ST_TopicPar.TP_Name, ST_TopicPar.TP_Value FROM ST_TopicPar";
                GlobalInfo.DBOperation.OpenDataSet(cmd);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                Dictionary<string, string> dicData = new Dictionary<string, string>();
                for (int i = 0; i < dt.Rows.Count; i++) {
                    DataRow row = dt.Rows[i];
                    string topicid = row["T_ID"].ToString();
                    string name = row["TP_Name"].ToString();
                    string value = row["TP_Value"].ToString();
                    // IndexOf(...) == 0 keeps only names that begin with the prefix; every other
                    // parameter is dropped.
                    if (name.IndexOf("OptionText_") == 0) {
                        if (!result.ContainsKey(topicid)) result.Add(topicid, new Dictionary<string, string>());
                        if (!result[topicid].ContainsKey(name)) result[topicid].Add(name, value);
                    }
                }
                GlobalInfo.DBOperation.CloseDataSet();
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
            return result;
        }
        /// <summary>
        /// Returns every parameter (name to value) of each topic whose type is in responseType,
        /// keyed by topic ID. The Len(T_ID) &lt; 12 condition, repeated in the other queries, keeps
        /// only topic IDs shorter than 12 characters. For a repeated name the first value wins.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> GetTopicPar(string responseType) {
            Dictionary<string, Dictionary<string, string>> result = new Dictionary<string, Dictionary<string, string>>();
            try {
                if (!IsSafeSqlList(responseType)) return result;
                string cmd = "SELECT ST_TopicPar.* " +
                    "FROM ST_Topic INNER JOIN ST_TopicPar ON ST_Topic.T_ID = ST_TopicPar.T_ID " +
                    "WHERE (((ST_Topic.TT_ID) In (" + responseType + ")) AND ((Len([ST_Topic].[T_ID]))<12));";
                GlobalInfo.DBOperation.OpenDataSet(cmd);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++) {
                    DataRow row = dt.Rows[i];
                    string topicid = row["T_ID"].ToString();
                    string name = row["TP_Name"].ToString();
                    string value = row["TP_Value"].ToString();
                    if (!result.ContainsKey(topicid)) result.Add(topicid, new Dictionary<string, string>());
                    if (!result[topicid].ContainsKey(name)) result[topicid].Add(name, value);
                }
                GlobalInfo.DBOperation.CloseDataSet();
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
            return result;
        }
        /// <summary>
        /// Same grouping as GetTopicPar, but topics are selected by their own IDs in sIds rather
        /// than by type.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> GetTopicParA(string sIds) {
            Dictionary<string, Dictionary<string, string>> dic = new Dictionary<string, Dictionary<string, string>>();
            try {
                if (!IsSafeSqlList(sIds)) return dic;
                string cmd = "SELECT ST_TopicPar.* " +
                    "FROM ST_Topic INNER JOIN ST_TopicPar ON ST_Topic.T_ID = ST_TopicPar.T_ID " +
                    "WHERE (((ST_Topic.T_ID) In (" + sIds + ")) AND ((Len([ST_Topic].[T_ID]))<12));";
                GlobalInfo.DBOperation.OpenDataSet(cmd);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++) {
                    DataRow row = dt.Rows[i];
                    string topicid = row["T_ID"].ToString();
                    string name = row["TP_Name"].ToString();
                    string value = row["TP_Value"].ToString();
                    if (!dic.ContainsKey(topicid)) dic.Add(topicid, new Dictionary<string, string>());
                    if (!dic[topicid].ContainsKey(name)) dic[topicid].Add(name, value);
                }
                GlobalInfo.DBOperation.CloseDataSet();
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
            return dic;
        }
        /// <summary>
        /// Builds the ordered per-topic summaries for the given types. The first query groups
        /// responses by topic, orders them by topic index and sums R_Correct into CorrectCount.
        /// With the roster enabled, the inner joins count only responses from voters tied to a
        /// roster row. Parameters from GetTopicPar then fill in the answer, format and score
        /// settings. With noVoteSlides, slides of a listed type that have no stored parameters are
        /// added from their tags, and the map is re-sorted by Index.
        /// </summary>
        public static Dictionary<string, TopicReusultPar> GetTopicResultPar(string responseType, bool noVoteSlides = false) {
            Dictionary<string, TopicReusultPar> result = new Dictionary<string, TopicReusultPar>();
            try {
                if (!IsSafeSqlList(responseType)) return result;
                string cmd = "SELECT ST_Response.T_ID, First(ST_Topic.T_Index) AS T_Index_First, First(ST_Topic.TT_ID) AS TT_ID_First, First(ST_Topic.T_Title) AS T_Title_First, Sum(ST_Response.R_Correct) AS R_Correct_Count";
                if (Roster.RosterEnabled) cmd += " FROM ST_RosterRow INNER JOIN (ST_Voter INNER JOIN (ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID) ON ST_Voter.V_ID = ST_Response.V_ID) ON ST_RosterRow.RR_ID = ST_Voter.RR_ID";
                else cmd += " FROM ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID";
                cmd += " WHERE (((ST_Topic.TT_ID) In (" + responseType + ")) AND ((Len([ST_Topic].[T_ID]))<12)) GROUP BY ST_Response.T_ID ORDER BY First(ST_Topic.T_Index);";
                GlobalInfo.DBOperation.OpenDataSet(cmd);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++) {
                    DataRow row = dt.Rows[i];
                    TopicReusultPar tr = new TopicReusultPar();
                    tr.TopicID = row["T_ID"].ToString();
                    // First(...) is needed because the query groups by T_ID; every response row of
                    // one topic carries the same topic fields.
                    tr.Index = ConvertOper.Convert(row["T_Index_First"].ToString()).ToInt;
                    tr.Type = row["TT_ID_First"].ToString();
                    tr.Title = row["T_Title_First"].ToString();
                    tr.CorrectCount = ConvertOper.Convert(row["R_Correct_Count"].ToString()).ToInt;
                    // OptionResult is always created here, so later code can add option keys or
                    // count them without a null check for database topics.
                    if (tr.OptionResult == null) tr.OptionResult = new Dictionary<string, string>();
                    if (!result.ContainsKey(tr.TopicID)) result.Add(tr.TopicID, tr);
                }
                // Rows are read from the single GlobalInfo.DBOperation.DataSet, so that data set
                // is closed before GetTopicPar opens the next query.
                GlobalInfo.DBOperation.CloseDataSet();
                //topic data
                Dictionary<string, Dictionary<string, string>> dicTopicPar = GetTopicPar(responseType);
                foreach (ReportEx.TopicReusultPar t in result.Values) {
                    TopicReusultPar tr = t;
                    if (dicTopicPar.ContainsKey(tr.TopicID)) {
                        Dictionary<string, string> dicPar = dicTopicPar[tr.TopicID];
                        if (dicPar.ContainsKey("CorrectAnswer"))
                            tr.CorrectAnswer = dicPar["CorrectAnswer"];
                        int iOptionFormat = 0;
                        if (dicPar.ContainsKey("OptionFormat"))
                            iOptionFormat = ConvertOper.Convert(dicPar["OptionFormat"]).ToInt;
                        tr.OptionFormat = iOptionFormat;
                        string skey = "ScoreMode";
                        if (dicPar.ContainsKey(skey))
                            tr.ScoreMode = ConvertOper.Convert(dicPar[skey]).ToInt;
                        // Score mode 0 keeps the single right-answer score under the key
                        // "ScoreRight" in OptionScore.
                        if (tr.ScoreMode == 0) {
                            skey = "ScoreRight";
                            if (dicPar.ContainsKey(skey)) {
                                if (tr.OptionScore == null) tr.OptionScore = new Dictionary<string, double>();
                                double iScoreRight = ConvertOper.Convert(dicPar[skey]).ToDouble;
                                tr.OptionScore.Add("ScoreRight", iScoreRight);
                                tr.OptionScoreSum += iScoreRight;
                            }
                        }
                        int iOptionCount = 0;
                        if (dicPar.ContainsKey("OptionCount"))
                            iOptionCount = ConvertOper.Convert(dicPar["OptionCount"]).ToInt;
                        // OptionScoreSum is zeroed here, after the ScoreRight addition. Once the
                        // loop ends it holds only the sum of the OptionScore_i values added for
                        // Order topics, and ExportReportQuestion divides Order option scores by
                        // that sum.
                        tr.OptionScoreSum = 0;
                        for (int i = 1; i <= iOptionCount; i++) {
                            skey = "OptionText_" + i;
                            if (dicPar.ContainsKey(skey)) {
                                string stemp = i.ToString();
                                // With OptionFormat 1 the option key is whatever
                                // PPTOper.FormatNumABCEx returns for the number; otherwise it is
                                // the number itself. OptionScore and ScoreOption below always use
                                // numeric keys.
                                if (iOptionFormat == 1) stemp = PPTOper.FormatNumABCEx(i.ToString());
                                if (tr.OptionResult == null) tr.OptionResult = new Dictionary<string, string>();
                                tr.OptionResult.Add(stemp, dicPar[skey]);
                            }
                            // Order topics also record a score per option position (OptionScore_1
                            // … OptionScore_N), and each one is added to OptionScoreSum.
                            if (tr.Type == "Order") {
                                skey = "OptionScore_" + i;
                                if (dicPar.ContainsKey(skey)) {
                                    string stemp = i.ToString();
                                    if (tr.OptionScore == null) tr.OptionScore = new Dictionary<string, double>();
                                    double iScoreRight = ConvertOper.Convert(dicPar[skey]).ToDouble;
                                    tr.OptionScore.Add(stemp, iScoreRight);
                                    tr.OptionScoreSum += iScoreRight;
                                }
                            }
                            // Per-option scores for option-select scoring (ScoreMode 1) are read
                            // only for Order, Judge and Choice topics.
                            if (tr.ScoreMode == 1 && (tr.Type == "Order" || tr.Type == "Judge" || tr.Type == "Choice")) {
                                skey = "ScoreOption_" + i;
                                if (dicPar.ContainsKey(skey)) {
                                    string stemp = i.ToString();
                                    if (tr.ScoreOption == null) tr.ScoreOption = new Dictionary<string, double>();
                                    double iScoreRight = ConvertOper.Convert(dicPar[skey]).ToDouble;
                                    tr.ScoreOption.Add(stemp, iScoreRight);
                                }
                            }
                        }
                        skey = "NoSubmitKeypads";
                        if (dicPar.ContainsKey(skey))
                            tr.NoSubmitKeypads = dicPar[skey];
                        skey = "NameMode";
                        if (dicPar.ContainsKey(skey))
                            tr.NameMode = ConvertOper.Convert(dicPar[skey]).ToInt;
                    }
                }
                // A slide whose SlideID, as a string, is not a topic ID in dicTopicPar is treated
                // as a question with no stored data and summarised from its tags and shapes.
                if (noVoteSlides) {
                    foreach (Slide slide in Globals.TorteNixARSAddIn.Application.ActivePresentation.Slides) {
                        string sTopicID = slide.SlideID.ToString();
                        if (!dicTopicPar.ContainsKey(sTopicID)) {
                            ResponseType type = PPTOper.GetSlideType(slide);
                            string stype = type.ToString();
                            // IndexOf > 0 works because the list starts with a quote, so a listed
                            // type name is found at position 1 or later. In "'Group', 'Choice'",
                            // for example, "Choice" is at position 10. It is a substring test, so
                            // any type name that occurs inside the list text matches.
                            if (responseType.IndexOf(stype) > 0) {
                                TagSet ts = new TagSet(slide.Tags);
                                TopicReusultPar tr = new TopicReusultPar();
                                tr.OptionResult = new Dictionary<string, string>();
                                result.Add(sTopicID, tr);
                                tr.TopicID = sTopicID;
                                tr.Index = slide.SlideIndex;
                                tr.Type = stype;
                                tr.Title = PPTOper.GetSlideTitle(slide);
                                // OptionFormat comes from the KeypadPara_OptionMode tag, and
                                // options are numbered from 1 in the order GetOptionTextBySlide
                                // returns them.
                                tr.OptionFormat = ts.GetValue(TagKey.KeypadPara_OptionMode).ToInt;
                                string[] sOptionTexts = PPTOper.GetOptionTextBySlide(slide);
                                if (sOptionTexts != null && sOptionTexts.Length > 0) {
                                    int i = 0;
                                    foreach (string s in sOptionTexts) {
                                        i++;
                                        string stemp = i.ToString();
                                        if (tr.OptionFormat == 1) stemp = PPTOper.FormatNumABCEx(i.ToString());
                                        if (tr.OptionResult == null) tr.OptionResult = new Dictionary<string, string>();
                                        tr.OptionResult.Add(stemp, s);
                                    }
                                }
                                // Choice, Order and Judge each have their own mode, option-score
                                // and right-score tags. Other types leave both strings empty and
                                // get no scores.
                                string sScoreRight = "",sScoreOption ="";
                                if (type == ResponseType.Choice) {
                                    tr.ScoreMode = ts.GetValue(TagKey.Choice_ScoreMode).ToInt;
                                    if (tr.ScoreMode == 1) sScoreOption = ts.GetValue(TagKey.Choice_ScoreOption).Value;
                                    else sScoreRight = ts.GetValue(TagKey.Choice_ScoreRight).Value;
                                }else if (type == ResponseType.Order) {
                                    tr.ScoreMode = ts.GetValue(TagKey.Order_ScoreMode).ToInt;
                                    if (tr.ScoreMode == 1) sScoreOption = ts.GetValue(TagKey.Order_ScoreOption).Value;
                                    else sScoreRight = ts.GetValue(TagKey.Order_ScoreRight).Value;
                                } else if (type == ResponseType.Judge) {
                                    tr.ScoreMode = ts.GetValue(TagKey.Judge_ScoreMode).ToInt;
                                    if (tr.ScoreMode == 1) sScoreOption = ts.GetValue(TagKey.Judge_ScoreOption).Value;
                                    else sScoreRight = ts.GetValue(TagKey.Judge_ScoreRight).Value;
                                }
                                // An option-score string wins over a right-answer score; with
                                // ScoreMode 1 only the option-score tag was read at all.
                                if (sScoreOption.Length > 0) {
                                    // For slides, per-option scores go into ScoreOption with their
                                    // numeric keys turned into strings, matching the option
                                    // numbers used elsewhere.
                                    Dictionary<int, double> dicItemScore = PublicFunction.GetItemScore(sScoreOption);
                                    tr.ScoreOption = dicItemScore.ToDictionary(o => o.Key.ToString(),o=>o.Value);
                                } else if(sScoreRight.Length>0) {
                                    double iScoreRight = 0;
                                    // A ScoreRight tag that does not parse as a double leaves
                                    // OptionScore null.
                                    if (double.TryParse(sScoreRight, out iScoreRight)) {
                                        tr.OptionScore = new Dictionary<string, double>();
                                        tr.OptionScore.Add("ScoreRight", iScoreRight);
                                    }
                                }
                            }
                        }
                    }
                    // Sorting by Index places the added slides, whose Index is their slide
                    // position, among the database topics. The rebuilt map is filled in that
                    // order, and the export loops enumerate it that way.
                    if(result.Count>0) result = result.OrderBy(o => o.Value.Index).ToDictionary(o => o.Key, o => o.Value);
                }
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
            return result;
        }
        /// <summary>
        /// Tallies, per topic, how often each option key occurs in the responses, plus a VotedCount
        /// entry (KeyVotedCount) that counts non-empty responses. Results are comma lists, so "1,3"
        /// counts once for "1" and once for "3". When dicRateCol gives a roster column position for
        /// a topic, each count is weighted by the voter's value in that roster column. That topic
        /// also gets RateCount and VoterCount totals of the column across the whole roster.
        /// </summary>
        public static Dictionary<string, Dictionary<string, double>> GetTopticResultOption(string responseType, Dictionary<string, int> dicRateCol) {
            Dictionary<string, Dictionary<string, double>> result = new Dictionary<string, Dictionary<string, double>>();
            try {
                if (!IsSafeSqlList(responseType)) return result;
                string cmd = "SELECT ST_Response.T_ID, ST_Response.R_Result, ST_Response.V_ID";
                if (Roster.RosterEnabled) cmd += " FROM ST_RosterRow INNER JOIN (ST_Voter INNER JOIN (ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID) ON ST_Voter.V_ID = ST_Response.V_ID) ON ST_RosterRow.RR_ID = ST_Voter.RR_ID";
                else cmd += " FROM ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID";
                cmd += " WHERE (((ST_Topic.TT_ID) In (" + responseType + ")) AND ((Len([ST_Topic].[T_ID]))<12));";
                GlobalInfo.DBOperation.OpenDataSet(cmd);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++) {
                    DataRow row = dt.Rows[i];
                    string topicid = row["T_ID"].ToString();
                    string resultStr = row["R_Result"].ToString();
                    string voterid = row["V_ID"].ToString();
                    double DefaultWaitagData = 1;//default,waitag data
                    double itemcount = 0;
                    int ratecol = 0;
                    // Example with rate-column values 2, 0 and 3: the 0 counts as 1, so itemcount
                    // is 6. A voter whose own cell holds 3 and who answered "1,3" adds 3 to "1",
                    // to "3" and to VotedCount. The voter's own weight is the cell value as read,
                    // without the 0-to-1 substitution.
                    if (dicRateCol != null) {
                        if (dicRateCol.ContainsKey(topicid)) ratecol = dicRateCol[topicid];
                        if (ratecol > 0) {
                            // The roster-wide total is recomputed for every response row because
                            // it sits inside the row loop, although its value does not depend on
                            // the row.
                            for (int iRow = 0; iRow < Roster.Rows.Count; iRow++) {
                                RosterRow rr = Roster.Rows[iRow];
                                double rrd = ConvertOper.Convert(rr.Cells[ratecol]).ToDouble;
                                if (rrd == 0) rrd = DefaultWaitagData;
                                itemcount += rrd;
                            }
                            RosterRow rrt = Roster.GetRowByVoterID(voterid);
                            DefaultWaitagData = ConvertOper.Convert(rrt.Cells[ratecol]).ToDouble;
                        }
                    }
                    if (!result.ContainsKey(topicid)) result.Add(topicid, new Dictionary<string, double>());
                    // RemoveEmptyEntries drops the empty piece after a trailing comma, so "2,"
                    // tallies only "2".
                    string[] items = resultStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string item in items) {
                        if (!result[topicid].ContainsKey(item)) result[topicid].Add(item, 0);
                        result[topicid][item] += DefaultWaitagData;
                    }
                    if (!result[topicid].ContainsKey(KeyVotedCount)) result[topicid].Add(KeyVotedCount, 0);
                    // An empty R_Result still creates the topic entry and a VotedCount of 0, but
                    // does not raise VotedCount.
                    if (resultStr.Length > 0)
                        result[topicid][KeyVotedCount] += DefaultWaitagData;
                    if (ratecol > 0) {
                        // RateCount is set once, from the first weighted row of the topic.
                        // VoterCount is overwritten on each row with the same roster-wide sum.
                        if (!result[topicid].ContainsKey("VoterCount")) result[topicid].Add("VoterCount", 0);
                        if (!result[topicid].ContainsKey("RateCount")) result[topicid].Add("RateCount", itemcount);
                        double iVoterCount = 0;
                        for (int iRow = 0; iRow < Roster.Rows.Count; iRow++) {
                            double rrd = ConvertOper.Convert(Roster.Rows[iRow].Cells[ratecol]).ToDouble;
                            if (rrd == 0) rrd = 1;
                            iVoterCount += rrd;
                        }
                        result[topicid]["VoterCount"] = iVoterCount;
                    }
                }
                GlobalInfo.DBOperation.CloseDataSet();
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
            return result;
        }
        /// <summary>
        /// Unweighted version of GetTopticResultOption for an explicit list of topic IDs: each
        /// option key and VotedCount holds a plain response count. Here the roster join is switched
        /// by GlobalInfo.response.EnableList rather than by Roster.RosterEnabled.
        /// </summary>
        public static Dictionary<string, Dictionary<string, int>> GetTopticResultOptionA(string sIds) {
            Dictionary<string, Dictionary<string, int>> result = new Dictionary<string, Dictionary<string, int>>();
            try {
                if (!IsSafeSqlList(sIds)) return result;
                string cmd = "SELECT ST_Response.T_ID, ST_Response.R_Result";
                if (GlobalInfo.response.EnableList) cmd += " FROM ST_RosterRow INNER JOIN (ST_Voter INNER JOIN (ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID) ON ST_Voter.V_ID = ST_Response.V_ID) ON ST_RosterRow.RR_ID = ST_Voter.RR_ID";
                else cmd += " FROM ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID";
                cmd += " WHERE (((ST_Topic.T_ID) In (" + sIds + ")) AND ((Len([ST_Topic].[T_ID]))<12));";
                GlobalInfo.DBOperation.OpenDataSet(cmd);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++) {
                    DataRow row = dt.Rows[i];
                    string topicid = row["T_ID"].ToString();
                    string resultStr = row["R_Result"].ToString();
                    if (!result.ContainsKey(topicid)) result.Add(topicid, new Dictionary<string, int>());
                    string[] items = resultStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string item in items) {
                        if (!result[topicid].ContainsKey(item)) result[topicid].Add(item, 0);
                        result[topicid][item]++;
                    }
                    if (!result[topicid].ContainsKey(KeyVotedCount)) result[topicid].Add(KeyVotedCount, 0);
                    if (resultStr.Length > 0)
                        result[topicid][KeyVotedCount]++;
                }
                GlobalInfo.DBOperation.CloseDataSet();
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
            return result;
        }
        /// <summary>
        /// Returns per-voter totals with competition ranks. The query sums R_Score and R_Correct
        /// per voter, ordered by numeric keypad ID. With the roster enabled, each loaded roster row
        /// first gets a zero-total placeholder keyed by its negated row ID. A voter whose RR_ID
        /// matches replaces that placeholder, so the result also lists roster members who never
        /// answered.
        /// </summary>
        public static Dictionary<string, VoterScorePar> GetVoterScorePar(string responseType, bool beRoster = false) {
            Dictionary<string, VoterScorePar> result = new Dictionary<string, VoterScorePar>();
            Dictionary<string, VoterScorePar> result2 = new Dictionary<string, VoterScorePar>();
            Dictionary<string, VoterScorePar> result3 = new Dictionary<string, VoterScorePar>();
            try {
                if (!IsSafeSqlList(responseType)) return result2;
                string cmd = "SELECT ST_Response.V_ID, First(ST_Voter.V_KeypadID) AS V_KeypadID_First, First(ST_Voter.RR_ID) AS RR_ID_First, Sum(ST_Response.R_Score) AS R_Score_Sum, Sum(ST_Response.R_Correct) AS R_Correct_Sum";
                if (Roster.RosterEnabled) cmd += " FROM ST_RosterRow INNER JOIN (ST_Voter INNER JOIN (ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID) ON ST_Voter.V_ID = ST_Response.V_ID) ON ST_RosterRow.RR_ID = ST_Voter.RR_ID";
                else cmd += " FROM ST_Voter INNER JOIN (ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID) ON ST_Voter.V_ID = ST_Response.V_ID";
                cmd += " WHERE (((ST_Topic.TT_ID) In (" + responseType + ")) AND ((Len([ST_Topic].[T_ID]))<12)) GROUP BY ST_Response.V_ID ORDER BY First(CDbl(ST_Voter.V_KeypadID));";
                GlobalInfo.DBOperation.OpenDataSet(cmd);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                bool isRoster = Roster.RosterEnabled;
                // The UID and show-column indexes are roster ColumnIndex values, which the cell
                // lookups below treat as 1-based by subtracting one.
                int itemUID = -1;
                List<int> lstItemShow = new List<int>();
                if (isRoster) {
                    if (GlobalInfo.response.UIDCol.Length > 0) {
                        for (int i = 0; i < Roster.Columns.Count; i++) {
                            if(Roster.Columns[i].ColumnName== GlobalInfo.response.UIDCol) {
                                itemUID = Roster.Columns[i].ColumnIndex;
                                break;
                            }
                        }
                    }
                    if (GlobalInfo.response.ShowReportCol.Length > 0) {
                        // ShowReportCol holds column names separated by "||". Matching columns are
                        // kept in roster column order, not in the order listed.
                        string[] sShowCols = GlobalInfo.response.ShowReportCol.Split(new string[] { "||" }, StringSplitOptions.None);
                        for (int i = 0; i < Roster.Columns.Count; i++) {
                            if (sShowCols.Contains(Roster.Columns[i].ColumnName)) {
                                lstItemShow.Add(Roster.Columns[i].ColumnIndex);
                            }
                        }
                    }
                }
                if (isRoster) {
                    for(int i = 0; i < RosterList.RosterLoad.Rows.Count; i++) {
                        RosterRow dr = RosterList.RosterLoad.Rows[i];
                        VoterScorePar v = new VoterScorePar();
                        // Negating the row ID gives placeholder keys that the voter loop can
                        // rebuild from a response's RR_ID: roster row 7 becomes key "-7".
                        v.VoterID = -dr.RowID;
                        v.KeyID = dr.Cells[0];
                        v.RosterID = dr.RowID;
                        v.ScoreSum = 0;
                        v.CorrectSum = 0;
                        v.RowIndex = dr.RowIndex;
                        if (RosterList.RosterLoad.Columns.Count > 1) v.Name = dr.Cells[1];
                        if (itemUID != -1 && RosterList.RosterLoad.Columns.Count > itemUID)
                            v.UID = dr.Cells[itemUID - 1];
                        v.LstShowCol = lstItemShow;
                        string voterid = (-dr.RowID).ToString();
                        if (!result.ContainsKey(voterid)) result.Add(voterid, v);
                    }
                }
                // result2 starts as a copy of the placeholders, so removing merged ones leaves
                // result intact for the RowIndex lookup below.
                if (result.Count > 0) result2= result.ToDictionary(o=>o.Key,o=>o.Value);
                for (int i = 0; i < dt.Rows.Count; i++) {
                    DataRow row = dt.Rows[i];
                    string voterid = row["V_ID"].ToString();
                    VoterScorePar vr = new VoterScorePar();
                    vr.VoterID = ConvertOper.Convert(voterid).ToInt;
                    vr.KeyID = row["V_KeypadID_First"].ToString();
                    vr.RosterID = ConvertOper.Convert(row["RR_ID_First"].ToString()).ToInt;
                    vr.ScoreSum = ConvertOper.Convert(row["R_Score_Sum"].ToString()).ToDouble;
                    vr.CorrectSum = ConvertOper.Convert(row["R_Correct_Sum"].ToString()).ToInt;
                    string stempkey = (-vr.RosterID).ToString();
                    // A voter tied to a roster row takes that row's RowIndex, which keeps roster
                    // order. Any other voter gets its 1-based position in the query result.
                    if (result.ContainsKey(stempkey)) vr.RowIndex = result[stempkey].RowIndex;
                    else vr.RowIndex = i + 1;
                    if (isRoster) {
                        // Roster.Rows is indexed by the roster row ID as a string; cell 1 is taken
                        // as the name.
                        if (Roster.Columns.Count > 1) vr.Name = Roster.Rows[vr.RosterID.ToString()].Cells[1];
                        if (itemUID != -1 && Roster.Columns.Count > itemUID)
                            vr.UID = Roster.Rows[vr.RosterID.ToString()].Cells[itemUID - 1];
                        vr.LstShowCol = lstItemShow;
                    }
                    // The placeholder for this roster member is dropped, because the real entry
                    // keyed by V_ID now stands for it.
                    if (result2.ContainsKey(stempkey)) { 
                        //Merge
                        result2.Remove(stempkey);
                    }
                    if (!result2.ContainsKey(voterid)) result2.Add(voterid, vr);
                }
                GlobalInfo.DBOperation.CloseDataSet();
                // Ranks follow competition style on ScoreSum in descending order. Scores 90, 80,
                // 80 and 70 get ranks 1, 2, 2 and 4, because a tie repeats the previous rank while
                // index keeps counting. Ranks are written back through result2, which keeps its
                // original order.
                if (result2.Count > 0) {
                    result3 = result2.OrderByDescending(o => o.Value.ScoreSum).ToDictionary(o => o.Key, p => p.Value);
                    int index = 0;
                    int scoreBack = 0;
                    double scoreD = 0;
                    foreach (KeyValuePair<string, VoterScorePar> o in result3) {
                        index++;
                        if (index > 1) {
                            if (o.Value.ScoreSum == scoreD) o.Value.Rank = scoreBack;
                            else o.Value.Rank = index;
                        } else o.Value.Rank = index;
                        scoreBack = o.Value.Rank;
                        scoreD = o.Value.ScoreSum;
                        result2[o.Key].Rank = o.Value.Rank;
                    }
                }
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
            return result2;
        }
        /// <summary>
        /// Returns each voter's first stored answer per topic, keyed by topic ID and then voter ID.
        /// Trailing commas are trimmed from the answer, so "1,3," becomes "1,3". Rows arrive
        /// ordered by topic index, so the outer map follows question order. When dicTopicResult
        /// marks a topic as anonymous (NameMode 0), the answer text is replaced by the localized
        /// anonymity text.
        /// </summary>
        public static Dictionary<string, Dictionary<string, VoterResultPar>> GetVoterResultPar(string responseType, Dictionary<string, TopicReusultPar> dicTopicResult = null) {
            Dictionary<string, Dictionary<string, VoterResultPar>> result = new Dictionary<string, Dictionary<string, VoterResultPar>>();
            try {
                if (!IsSafeSqlList(responseType)) return result;
                string cmd = "SELECT ST_Topic.T_Index, ST_Response.T_ID, ST_Response.V_ID, ST_Response.R_Result, ST_Response.R_Speed, ST_Response.R_Correct, ST_Response.R_Score, ST_Response.R_KeypadID";
                if (Roster.RosterEnabled) cmd += " FROM (ST_RosterRow INNER JOIN ST_Voter ON ST_RosterRow.RR_ID = ST_Voter.RR_ID) INNER JOIN (ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID) ON ST_Voter.V_ID = ST_Response.V_ID";
                else cmd += " FROM ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID";
                cmd += " WHERE (((ST_Topic.TT_ID) In (" + responseType + ")) AND ((Len([ST_Topic].[T_ID]))<12)) ORDER BY ST_Topic.T_Index, ST_Response.T_ID;";
                GlobalInfo.DBOperation.OpenDataSet(cmd);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                // ReadString takes a section, a key and a default, and returns the default when
                // the language file has no entry; it is read once before the loop.
                string sAnonymity = GlobalInfo.SysLanguage.LPT.ReadString("ucResponsePara", "rbtNameModeOff", "不记名");
                for (int i = 0; i < dt.Rows.Count; i++) {
                    DataRow row = dt.Rows[i];
                    string topicid = row["T_ID"].ToString();
                    string voterid = row["V_ID"].ToString();
                    if (!result.ContainsKey(topicid)) result.Add(topicid, new Dictionary<string, VoterResultPar>());
                    if (!result[topicid].ContainsKey(voterid)) {
                        VoterResultPar vr = new VoterResultPar();
                        vr.TopicID = row["T_ID"].ToString();
                        vr.TopicIndex = ConvertOper.Convert(row["T_Index"].ToString()).ToInt;
                        vr.VoterID = ConvertOper.Convert(voterid).ToInt;
                        vr.KeyID = row["R_KeypadID"].ToString();
                        vr.Result = row["R_Result"].ToString().TrimEnd(new char[] { ',' });
                        if (dicTopicResult != null) {
                            if (dicTopicResult.ContainsKey(vr.TopicID)) {
                                if (dicTopicResult[vr.TopicID].NameMode == 0) vr.Result = sAnonymity;
                            }
                        }
                        vr.Speed = ConvertOper.Convert(row["R_Speed"].ToString()).ToDouble;
                        vr.CorrectCount = ConvertOper.Convert(row["R_Correct"].ToString()).ToInt;
                        vr.Score = ConvertOper.Convert(row["R_Score"].ToString()).ToDouble;
                        result[topicid].Add(voterid, vr);
                    }
                }
                GlobalInfo.DBOperation.CloseDataSet();
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
            return result;
        }
        /// <summary>
        /// Writes the correct-rate sheet: a merged title block, then for each topic a merged title
        /// row with the correct rate when an answer is set. One row per option follows, with label,
        /// text, count and percentage, and a final row gives the total voted count. Percentages use
        /// the topic's VoterCount parameter as base, or the roster row count when the roster is
        /// enabled. A topic lacking OptionCount, VoterCount or CorrectAnswer raises
        /// KeyNotFoundException, which ends the export through the catch.
        /// </summary>
        public static void ExportReportCorrectRate() {
            try {
                object[,] newData = null;
                if(Roster.RosterEnabled) Roster.LoadRoster();
                string sRespType = cResponseType;
                Dictionary<string, Dictionary<string, string>> dicTopicPar = GetTopicPar(sRespType);
                Dictionary<string, Dictionary<string, double>> dicOptionData = GetTopticResultOption(sRespType, null);
                Dictionary<string, TopicReusultPar> dicTopicResult = GetTopicResultPar(sRespType);
                ExcelOper exl = new ExcelOper();
                exl.NewExcel();
                Microsoft.Office.Interop.Excel.Worksheet sheet = exl.GetSheetByNum(1);
                ExcelOper.SetSheetName(sheet, Globals.Ribbons.rbTorteNixARS.btnReportCorrectRate.Label);
                ExcelOper.CloseMergeDisplayAlerts(sheet);
                int irow = 0, irow2 = 0, irecord = 0;
                double iRowheights = (double)sheet.Rows.RowHeight;
                Microsoft.Office.Interop.Excel.Range range = null;
                int iCols = 9;
                // The header array has four rows of nine columns. Columns 7 and 8 (sheet columns H
                // and I) carry the count and percentage headers that every topic block fills
                // below.
                newData = new object[4, iCols];
                newData[0, 0] = Globals.Ribbons.rbTorteNixARS.btnReportCorrectRate.Label;
                newData[1, 0] = Globals.TorteNixARSAddIn.Application.ActivePresentation.FullName;
                newData[2, 0] = DateTime.Now.ToString();
                irecord = 3;
                newData[irecord, 7] = LanguageText.NumberCount;
                newData[irecord, 8] = LanguageText.NumberPercent;
                irow2 = ExcelOper.ExportArrayToSheet(sheet, newData, 1, 1);
                range = ExcelOper.GetRange(sheet, 1, 1, 1, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 2, 1, 2, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 3, 1, 3, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                // irow2 is the row ExportArrayToSheet returns, used throughout as the last row
                // written; each topic block starts one row below it.
                range = ExcelOper.GetRange(sheet, irow2, 1, irow2, iCols);
                ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideHorizontal);
                foreach (KeyValuePair<string, TopicReusultPar> kp in dicTopicResult) {
                    TopicReusultPar tr = kp.Value;
                    int optioncount = ConvertOper.Convert(dicTopicPar[tr.TopicID]["OptionCount"]).ToInt;
                    int voterCount = ConvertOper.Convert(dicTopicPar[tr.TopicID]["VoterCount"]).ToInt;
                    if (Roster.RosterEnabled) voterCount = Roster.Rows.Count;
                    string correctAnswer = dicTopicPar[tr.TopicID]["CorrectAnswer"];
                    // Each block has optioncount + 2 rows: row 0 holds the title, rows 1..N the
                    // options and row N + 1 the voted total.
                    newData = new object[optioncount + 2, iCols];
                    string stitle = tr.Index + ". " + tr.Title;
                    if (correctAnswer.Length > 0) {
                        stitle += "\r\n" + LanguageText.CorrectRate + ":" + ConvertOper.GetPercent(tr.CorrectCount, voterCount, 2);
                    }
                    newData[0, 0] = stitle;
                    for (int i = 1; i <= optioncount; i++) {
                        newData[i, 1] = PPTOper.FormatNumABC(i, true);
                        newData[i, 2] = dicTopicPar[tr.TopicID]["OptionText_" + i];
                        string stemp = i.ToString();
                        if (dicOptionData[tr.TopicID].ContainsKey(stemp)) {
                            double iCount = dicOptionData[tr.TopicID][stemp];
                            newData[i, 7] = iCount;
                            newData[i, 8] = ConvertOper.GetPercent(iCount, voterCount, 2);
                        } else {
                            newData[i, 7] = 0;
                            newData[i, 8] = ConvertOper.GetPercent(0, voterCount, 2);
                        }
                    }
                    // The total reads KeyVotedCount directly; GetTopticResultOption adds that key
                    // for every topic with at least one response row.
                    double VotedCount = dicOptionData[tr.TopicID][KeyVotedCount];
                    newData[optioncount + 1, 7] = VotedCount;
                    newData[optioncount + 1, 8] = ConvertOper.GetPercent(VotedCount, voterCount, 2);
                    irow = irow2 + 1;
                    irow2 = ExcelOper.ExportArrayToSheet(sheet, newData, irow, 1);
                    irow2++;
                    range = ExcelOper.GetRange(sheet, irow, 1, irow, iCols);
                    // The title row height is the sheet's default row height times the value
                    // GetStrRows returns for the title text, so an added correct-rate line can get
                    // room.
                    range.RowHeight = iRowheights * ConvertOper.GetStrRows(newData[0, 0].ToString());
                    ExcelOper.MergeCells(range);
                    ExcelOper.SetRangeColor(range, ColorTitle);
                    // Correct options are found by a text search. correctAnswer "1,3" becomes
                    // "1,3,", and option i is highlighted when "i," occurs in it, so options 1 and
                    // 3 are coloured. Option i sits at sheet row irow + i.
                    if (correctAnswer.Length > 0) {
                        string correctAnswerComma = correctAnswer + ",";
                        for (int i = 1; i <= optioncount; i++) {
                            if (correctAnswerComma.Contains(i + ",")) {
                                int iRowColor = irow + i;
                                range = ExcelOper.GetRange(sheet, iRowColor, 1, iRowColor, iCols);
                                ExcelOper.SetRangeColor(range, ColorOk);
                            }
                        }
                    }
                    range = ExcelOper.GetRange(sheet, irow - 1, 1, irow2, iCols);
                    ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideHorizontal);
                }
                sheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
                sheet.PageSetup.CenterHorizontally = true;
                ExcelOper.SetFontName(sheet);
                ExcelOper.FreezeSheet(sheet, 5, 1);
                exl.ShowExcel(false);
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// An empty path makes the main overload show the workbook instead of saving it.
        /// </summary>
        public static void ExportReportQuestion() {
            ExportReportQuestion("");
        }
        /// <summary>
        /// Writes the three-column per-question sheet. Each topic gets a title row with type and
        /// correct rate and a header row. One row per option follows, with a count (weighted count,
        /// or score for Order topics) and a percentage. A submitted-total row comes next, plus a
        /// not-submitted row when the base is "crParticipant". The topic's DataPercentBase
        /// parameter picks the percentage base, and a VoteRateCol parameter switches its tallies to
        /// roster-weighted counts. An empty fileSave shows the workbook; otherwise it is saved to
        /// that path.
        /// </summary>
        public static void ExportReportQuestion(string fileSave) {
            try {
                object[,] newData = null;
                if (Roster.RosterEnabled) Roster.LoadRoster();
                string sRespType = cResponseType;
                sRespType = "'SignIn', 'Group', 'Choice','Order','Judge','Number','Text','Vote','Grade', 'Poll', 'Score'";
                // The last assignment wins, so this report covers the list without SignIn, Poll
                // and Score.
                sRespType = "'Group', 'Choice','Order','Judge','Number','Text','Vote','Grade'";
                Dictionary<string, Dictionary<string, string>> dicTopicPar = GetTopicPar(sRespType);
                Dictionary<string, int> dicRateColTempo = new Dictionary<string, int>();
                // Maps each topic that has a VoteRateCol parameter to the position of that column
                // name in Roster.Columns. A name found at position 0, or not found at all, gives
                // no entry and so no weighting.
                foreach(KeyValuePair<string, Dictionary<string, string>> topickp in dicTopicPar) {
                    if (topickp.Value.ContainsKey("VoteRateCol")) {
                        if (!dicRateColTempo.ContainsKey(topickp.Key)) {
                            string sRatecol = topickp.Value["VoteRateCol"];
                            int iRatecol = 0;
                            for (int i = 0; i < Roster.Columns.Count; i++) {
                                if (Roster.Columns[i].ColumnName == sRatecol) {
                                    iRatecol = i;
                                    break;
                                }
                            }
                            if (iRatecol >0) dicRateColTempo.Add(topickp.Key, iRatecol);
                        }
                    }
                }
                Dictionary<string, Dictionary<string, double>> dicOptionData = GetTopticResultOption(sRespType, dicRateColTempo);
                Dictionary<string, TopicReusultPar> dicTopicResult = GetTopicResultPar(sRespType);
                ExcelOper exl = new ExcelOper();
                exl.NewExcel();
                Microsoft.Office.Interop.Excel.Worksheet sheet = exl.GetSheetByNum(1);
                ExcelOper.SetSheetName(sheet, Globals.Ribbons.rbTorteNixARS.btnReportQuestion.Label);
                ExcelOper.CloseMergeDisplayAlerts(sheet);
                int irow = 0, irow2 = 0;
                double iRowheights = (double)sheet.Rows.RowHeight;
                Microsoft.Office.Interop.Excel.Range range = null;
                int iCols = 3;
                // The OEM branding checked here adds a fourth header line with the operator name,
                // so the array gets five rows instead of four.
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker)
                    newData = new object[5, iCols];
                else newData = new object[4, iCols];
                newData[0, 0] = Globals.Ribbons.rbTorteNixARS.btnReportQuestion.Label;
                newData[1, 0] = Globals.TorteNixARSAddIn.Application.ActivePresentation.FullName;
                newData[2, 0] = DateTime.Now.ToString();
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker)
                    newData[3, 0] = LanguageText.OpratorHead + APanel.GetPptOperatorName();

                range = ExcelOper.GetRange(sheet, 1, 1, 1, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 2, 1, 2, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 3, 1, 3, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker){
                    range = ExcelOper.GetRange(sheet, 4, 1, 4, iCols);
                    ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                }
                // Text format "@" on rows 1 to 3 of column 1 keeps the presentation path and the
                // date string as written.
                range = ExcelOper.GetRange(sheet, 1, 1, 3, 1);
                ExcelOper.SetRangeFormat(range, "@");
                irow2 = ExcelOper.ExportArrayToSheet(sheet, newData, 1, 1);
                irow2++;
                foreach (KeyValuePair<string, TopicReusultPar> kp in dicTopicResult) {
                    TopicReusultPar tr = kp.Value;
                    int optioncount = ConvertOper.Convert(dicTopicPar[tr.TopicID]["OptionCount"]).ToInt;
                    string dataPercentBase = dicTopicPar[tr.TopicID]["DataPercentBase"];
                    // Three values drive the rows. waitaBaseCount is the percentage base,
                    // submitCount the figure in the total row, and denomiNator the correct-rate
                    // base, which stays the VoterCount parameter. When the tallies hold
                    // VotedCount, submitCount becomes that tallied (possibly weighted) count of
                    // non-empty responses.
                    double waitaBaseCount = ConvertOper.Convert(dicTopicPar[tr.TopicID]["VoterCount"]).ToDouble;
                    double submitCount = ConvertOper.Convert(dicTopicPar[tr.TopicID]["SubmitCount"]).ToDouble;
                    int iAddRow = optioncount;
                    double denomiNator = waitaBaseCount;
                    double NoSubmitCount = waitaBaseCount;
                    if (dicOptionData[tr.TopicID].ContainsKey("VotedCount"))
                        submitCount = dicOptionData[tr.TopicID][KeyVotedCount];
                    // "crResponse" sets the base to the submitted count, so the total row reads
                    // 100%. "crParticipant" uses the roster-wide weighted VoterCount when the
                    // tallies have one, and adds a not-submitted row: a base of 30 with 24
                    // submitted gives NoSubmitCount 6. Any other value keeps the VoterCount
                    // parameter as the base.
                    if (dataPercentBase == "crResponse") {
                        if (dicOptionData[tr.TopicID].ContainsKey("VotedCount"))
                            waitaBaseCount = dicOptionData[tr.TopicID]["VotedCount"];
                        waitaBaseCount = submitCount;
                    }
                    if (dataPercentBase == "crParticipant") {
                        if (dicOptionData[tr.TopicID].ContainsKey("VoterCount"))
                            waitaBaseCount = dicOptionData[tr.TopicID]["VoterCount"];
                    }
                    if (dataPercentBase == "crParticipant") {
                        iAddRow++;
                    }
                    NoSubmitCount = waitaBaseCount - submitCount;
                    string correctAnswer = dicTopicPar[tr.TopicID]["CorrectAnswer"];
                    // Rows are 0 title, 1 headers, 2..N+1 options and N+2 submitted total, plus
                    // N+3 not-submitted when iAddRow was raised.
                    newData = new object[iAddRow + 3, iCols];

                    string stitle = tr.Index + ". " + tr.Title;
                    newData[0, 0] = stitle;
                    ResponseType rtOption = EnumName<ResponseType>.GetEnum(tr.Type);
                    string sTypeTitle = PPTOper.GetTitle(rtOption);
                    newData[0, 1] = LanguageText.ResponseType + ": " + sTypeTitle;
                    if (correctAnswer.Length > 0) {
                        newData[0, 2] = LanguageText.CorrectRate + ": " + ConvertOper.GetPercent(tr.CorrectCount, denomiNator, 2);
                    }
                    bool isScore = false;
                    // Only Order topics scored per option (ScoreMode 1) show option scores instead
                    // of counts. Their percentages divide each score by OptionScoreSum, so scores
                    // 5, 3 and 2 are shown as 5, 3 and 2 out of 10.
                    if (tr.Type == "Order") if (tr.ScoreMode == 1) isScore = true;
                    bool isRate = false;
                    // A non-empty VoteRateCol parameter marks the counts as weighted and switches
                    // the count header text.
                    if(dicTopicPar[tr.TopicID].ContainsKey("VoteRateCol"))
                        isRate = !string.IsNullOrEmpty(dicTopicPar[tr.TopicID]["VoteRateCol"]);
                    string sNumTitle = LanguageText.NumberCount;
                    if (isRate) sNumTitle = LanguageText.NumberCountRate;
                    newData[1, 0] = GlobalInfo.SysLanguage.LPT.ReadString("FrmCanVoteSlideResult", "lvwOption_1", "选项内容");
                    newData[1, 1] = isScore ? LanguageText.Score : sNumTitle;
                    newData[1, 2] = LanguageText.NumberPercent;
                    if (isScore) {
                        for (int i = 1; i <= optioncount; i++) {
                            int iCount = i + 1;
                            newData[iCount, 0] = PPTOper.FormatNumABC(i, true)+". "+dicTopicPar[tr.TopicID]["OptionText_" + i];
                            string stemp = i.ToString();
                            if (tr.OptionScore.ContainsKey(stemp)) {
                                double iCount2 = tr.OptionScore[stemp];
                                newData[iCount, 1] = iCount2;
                                newData[iCount, 2] = ConvertOper.GetPercent(iCount2, tr.OptionScoreSum, 2);
                            } else {
                                newData[iCount, 1] = 0;
                                newData[iCount, 2] = ConvertOper.GetPercent(0, waitaBaseCount, 2);
                            }
                        }
                    } else {
                        for (int i = 1; i <= optioncount; i++) {
                            int iCount = i + 1;
                            newData[iCount, 0] = PPTOper.FormatNumABC(i, true) + ". " + dicTopicPar[tr.TopicID]["OptionText_" + i];
                            string stemp = i.ToString();
                            if (dicOptionData[tr.TopicID].ContainsKey(stemp)) {
                                double iCount2 = dicOptionData[tr.TopicID][stemp];
                                newData[iCount, 1] = iCount2;
                                newData[iCount, 2] = ConvertOper.GetPercent(iCount2, waitaBaseCount, 2);
                            } else {
                                newData[iCount, 1] = 0;
                                newData[iCount, 2] = ConvertOper.GetPercent(0, waitaBaseCount, 2);
                            }
                        }
                    }
                    newData[optioncount+2, 0] = sNumTitle;
                    newData[optioncount + 2, 1] = submitCount;
                    newData[optioncount + 2, 2] = ConvertOper.GetPercent(submitCount, waitaBaseCount, 2);

                    if (dataPercentBase == "crParticipant") {
                        int iCount = iAddRow + 2;
                        newData[iCount, 0] = GlobalInfo.SysLanguage.LPT.ReadString("FrmVoteDetail", "lblNoPress_UnResponse", "未提交");
                        newData[iCount, 1] = NoSubmitCount;
                        newData[iCount, 2] = ConvertOper.GetPercent(NoSubmitCount, waitaBaseCount, 2);
                    }
                    int iCols3 = 3;
                    // The percentage format covers column 3 from the first option row through
                    // OptionResult.Count rows further. The block starts at irow2 + 1 and its
                    // options two rows later, at irow2 + 3. With every option in OptionResult, the
                    // range reaches the submitted-total row.
                    range = ExcelOper.GetRange(sheet, irow2 + 3, iCols3, irow2 + 3 + tr.OptionResult.Count, iCols3);
                    ExcelOper.SetRangeFormat(range, "0.00%");
                    irow = irow2 + 1;
                    irow2 = ExcelOper.ExportArrayToSheet(sheet, newData, irow, 1);
                    irow2++;
                    range = ExcelOper.GetRange(sheet, irow + 1, 1, irow + 1, iCols);
                    ExcelOper.SetRangeColor(range, ColorTitle);
                    // Uses the same text search as the correct-rate sheet, shifted by one for the
                    // header row: option i sits at sheet row irow + i + 1.
                    if (correctAnswer.Length > 0) {
                        string correctAnswerComma = correctAnswer + ",";
                        for (int i = 1; i <= optioncount; i++) {
                            if (correctAnswerComma.Contains(i + ",")) {
                                int iRowColor = irow + i + 1;
                                range = ExcelOper.GetRange(sheet, iRowColor, 1, iRowColor, iCols);
                                ExcelOper.SetRangeColor(range, ColorOk);
                            }
                        }
                    }
                    range = ExcelOper.GetRange(sheet, irow , 1, irow , iCols);
                    ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom);
                    range = ExcelOper.GetRange(sheet, irow + 1, 1, irow + 1, iCols);
                    ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom);
                    // The top border marks where the summary rows begin. irow2 was advanced one
                    // past the block, so with the not-submitted row the total row is two rows
                    // above irow2; otherwise it is one row above.
                    if (dataPercentBase == "crParticipant") 
                        range = ExcelOper.GetRange(sheet, irow2 - 2, 1, irow2 - 2, iCols);
                    else
                        range = ExcelOper.GetRange(sheet, irow2-1, 1, irow2 -1, iCols);
                    ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop);
                }
                ExcelOper.SetAutoFit(sheet, true, true);
                sheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
                sheet.PageSetup.CenterHorizontally = true;
                ExcelOper.SetFontName(sheet);
                if (string.IsNullOrEmpty(fileSave)) exl.ShowExcel(true);
                else exl.SaveExcel(fileSave);
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// Earlier layout of the per-question sheet. It repeats ExportReportCorrectRate row for
        /// row, under the question-report label and without page setup.
        /// </summary>
        public static void ExportReportQuestion_Old() {
            try {
                object[,] newData = null;
                if (Roster.RosterEnabled) Roster.LoadRoster();
                string sRespType = cResponseType;
                sRespType = "'SignIn', 'Group', 'Choice','Order','Judge','Number','Text','Vote','Grade', 'Poll', 'Score'";
                sRespType = "'Group', 'Choice','Order','Judge','Number','Text','Vote','Grade'";
                Dictionary<string, Dictionary<string, string>> dicTopicPar = GetTopicPar(sRespType);
                Dictionary<string, Dictionary<string, double>> dicOptionData = GetTopticResultOption(sRespType, null);
                Dictionary<string, TopicReusultPar> dicTopicResult = GetTopicResultPar(sRespType);
                ExcelOper exl = new ExcelOper();
                exl.NewExcel();
                Microsoft.Office.Interop.Excel.Worksheet sheet = exl.GetSheetByNum(1);
                ExcelOper.SetSheetName(sheet, Globals.Ribbons.rbTorteNixARS.btnReportQuestion.Label);
                ExcelOper.CloseMergeDisplayAlerts(sheet);
                int irow = 0, irow2 = 0, irecord = 0;
                double iRowheights = (double)sheet.Rows.RowHeight;
                Microsoft.Office.Interop.Excel.Range range = null;
                int iCols = 9;
                newData = new object[4, iCols];
                newData[0, 0] = Globals.Ribbons.rbTorteNixARS.btnReportQuestion.Label;
                newData[1, 0] = Globals.TorteNixARSAddIn.Application.ActivePresentation.FullName;
                newData[2, 0] = DateTime.Now.ToString();
                irecord = 3;
                newData[irecord, 7] = LanguageText.NumberCount;
                newData[irecord, 8] = LanguageText.NumberPercent;
                irow2 = ExcelOper.ExportArrayToSheet(sheet, newData, 1, 1);
                range = ExcelOper.GetRange(sheet, 1, 1, 1, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 2, 1, 2, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 3, 1, 3, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, irow2, 1, irow2, iCols);
                ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideHorizontal);
                foreach (KeyValuePair<string, TopicReusultPar> kp in dicTopicResult) {
                    TopicReusultPar tr = kp.Value;
                    int optioncount = ConvertOper.Convert(dicTopicPar[tr.TopicID]["OptionCount"]).ToInt;
                    int voterCount = ConvertOper.Convert(dicTopicPar[tr.TopicID]["VoterCount"]).ToInt;
                    if (Roster.RosterEnabled) voterCount = Roster.Rows.Count;
                    string correctAnswer = dicTopicPar[tr.TopicID]["CorrectAnswer"];
                    newData = new object[optioncount + 2, iCols];
                    string stitle = tr.Index + ". " + tr.Title;
                    if (correctAnswer.Length > 0) {
                        stitle += "\r\n" + LanguageText.CorrectRate + ":" + ConvertOper.GetPercent(tr.CorrectCount, voterCount, 2);
                    }
                    newData[0, 0] = stitle;
                    for (int i = 1; i <= optioncount; i++) {
                        newData[i, 1] = PPTOper.FormatNumABC(i, true);
                        newData[i, 2] = dicTopicPar[tr.TopicID]["OptionText_" + i];
                        string stemp = i.ToString();
                        if (dicOptionData[tr.TopicID].ContainsKey(stemp)) {
                            double iCount = dicOptionData[tr.TopicID][stemp];
                            newData[i, 7] = iCount;
                            newData[i, 8] = ConvertOper.GetPercent(iCount, voterCount, 2);
                        } else {
                            newData[i, 7] = 0;
                            newData[i, 8] = ConvertOper.GetPercent(0, voterCount, 2);
                        }
                    }
                    double VotedCount = dicOptionData[tr.TopicID][KeyVotedCount];
                    newData[optioncount + 1, 7] = VotedCount;
                    newData[optioncount + 1, 8] = ConvertOper.GetPercent(VotedCount, voterCount, 2);
                    irow = irow2 + 1;
                    irow2 = ExcelOper.ExportArrayToSheet(sheet, newData, irow, 1);
                    irow2++;
                    range = ExcelOper.GetRange(sheet, irow, 1, irow, iCols);
                    range.RowHeight = iRowheights * ConvertOper.GetStrRows(newData[0, 0].ToString());
                    ExcelOper.MergeCells(range);
                    ExcelOper.SetRangeColor(range, ColorTitle);
                    if (correctAnswer.Length > 0) {
                        string correctAnswerComma = correctAnswer + ",";
                        for (int i = 1; i <= optioncount; i++) {
                            if (correctAnswerComma.Contains(i + ",")) {
                                int iRowColor = irow + i;
                                range = ExcelOper.GetRange(sheet, iRowColor, 1, iRowColor, iCols);
                                ExcelOper.SetRangeColor(range, ColorOk);
                            }
                        }
                    }
                    range = ExcelOper.GetRange(sheet, irow - 1, 1, irow2, iCols);
                    ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideHorizontal);
                }
                ExcelOper.FreezeSheet(sheet, 5, 1);
                exl.ShowExcel(false);
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// Shows the workbook rather than saving it. The roster columns that appear come from
        /// GlobalInfo.response.ShowReportCol.
        /// </summary>
        public static void ExportReportScore(string showNameCol) {
            ExportReportScore(showNameCol, "");
        }
        /// <summary>
        /// Writes the score sheet. After the header rows comes one row per voter with keypad ID,
        /// the chosen roster columns, total score, correct rate and rank. One answer column per
        /// topic follows, whose cells get ColorOk or ColorWrong for topics with a correct answer.
        /// Keypads named in a topic's NoSubmitKeypads that never appear as voters are listed below
        /// the table. Header, data, formats and colours share computed offsets, so changing one
        /// column or row offset means changing the matching ones.
        /// </summary>
        public static void ExportReportScore(string showNameCol, string fileSave) {
            try {
                object[,] newData = null;
                Roster.LoadRoster();
                List<int> showcol = new List<int>();
                if (GlobalInfo.response.ShowReportCol.Length > 0) {
                    string[] sShowCols = GlobalInfo.response.ShowReportCol.Split(new string[] { "||" }, StringSplitOptions.None);
                    for (int i = 0; i < Roster.Columns.Count; i++) {
                        if (sShowCols.Contains(Roster.Columns[i].ColumnName)) {
                            showcol.Add(Roster.Columns[i].ColumnIndex);
                        }
                    }
                }
                string sRespType = cResponseType;
                sRespType = "'SignIn', 'Group', 'Choice','Order','Judge','Number','Text','Vote','Grade', 'Poll', 'Score'";
                Dictionary<string, TopicReusultPar> dicTopicResult = GetTopicResultPar(sRespType);
                Dictionary<string, VoterScorePar> dicVoterScorePar = GetVoterScorePar(sRespType);
                Dictionary<string, Dictionary<string, VoterResultPar>> dicVoterResultPar = GetVoterResultPar(sRespType, dicTopicResult);
                ExcelOper exl = new ExcelOper();
                exl.NewExcel();
                Microsoft.Office.Interop.Excel.Worksheet sheet = exl.GetSheetByNum(1);
                ExcelOper.SetSheetName(sheet, Globals.Ribbons.rbTorteNixARS.btnReportScore.Label);
                ExcelOper.CloseMergeDisplayAlerts(sheet);
                int irow = 0, irow2 = 0, irecord = 0;
                Microsoft.Office.Interop.Excel.Range range = null;
                // Columns are keypad ID, S show columns, score, correct rate, rank and then T
                // topic columns, 4 + T + S in all: with S = 2 and T = 5 that is 11.
                int iCols = 4 + dicVoterResultPar.Count;
                iCols += showcol.Count;
                // Rows are four header lines, an optional operator line, the column-header row,
                // then one row per voter.
                if(GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker)
                    newData = new object[6 + dicVoterScorePar.Count, iCols];
                else newData = new object[5 + dicVoterScorePar.Count, iCols];
                newData[0, 0] = Globals.Ribbons.rbTorteNixARS.btnReportScore.Label;
                newData[1, 0] = LanguageText.VotedCount + ":" + dicVoterScorePar.Count;
                newData[2, 0] = Globals.TorteNixARSAddIn.Application.ActivePresentation.FullName;
                newData[3, 0] = DateTime.Now.ToString();
                irecord = 4;
                if(GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker) {
                    newData[4, 0] = LanguageText.OpratorHead + APanel.GetPptOperatorName();
                    irecord++;
                }
                newData[irecord, 0] = LanguageText.KeypadID;
                int iCol = 1;
                foreach (int t in showcol) {
                    newData[irecord, iCol] = Roster.Columns[t - 1].ColumnName;
                    iCol++;
                }
                newData[irecord, iCol] = LanguageText.Score;
                newData[irecord, iCol + 1] = LanguageText.CorrectRate;
                newData[irecord, iCol + 2] = LanguageText.Rank;
                int itemNo = 0;
                foreach (KeyValuePair<string, Dictionary<string, VoterResultPar>> kp in dicVoterResultPar) {
                    itemNo++;
                    foreach (KeyValuePair<string, VoterResultPar> vr in kp.Value) {
                        // Topic headers read as the topic's position, "-S", then the topic index
                        // of its first answer row, so the third topic with index 7 gives "3-S7".
                        // They start just right of the rank column (iCol + 2).
                        newData[irecord, iCol + 2 + itemNo] = itemNo+"-S"+ vr.Value.TopicIndex;
                        break;
                    }
                }
                // Starts from every keypad listed in any topic's NoSubmitKeypads, split on commas
                // with empty pieces kept. The voter loop removes those that have a row, leaving
                // only keypads with no result row.
                Dictionary<string, string> dicKeyIDNo = new Dictionary<string, string>();
                foreach(KeyValuePair<string, TopicReusultPar> trp in dicTopicResult) {
                    TopicReusultPar t = trp.Value;
                    string[] noSubmits = t.NoSubmitKeypads.Split(new char[] { ',' });
                    foreach (string s in noSubmits) {
                        if (!dicKeyIDNo.ContainsKey(s)) dicKeyIDNo.Add(s, "");
                    }
                }
                // The correct rate uses as its base the number of topics that have a correct
                // answer. A voter with CorrectSum 3 when 4 topics have answers is passed to
                // GetPercent as 3 of 4.
                int CorrectCount = 0;
                foreach (KeyValuePair<string, TopicReusultPar> trp in dicTopicResult) {
                    TopicReusultPar t = trp.Value;
                    if (!string.IsNullOrEmpty(t.CorrectAnswer)) {
                        CorrectCount++;
                    }
                }
                // Voter rows begin at array row 5, or 6 with the operator line, right after the
                // column-header row.
                irow = 5;
                if(GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker) irow++;
                foreach (KeyValuePair<string, VoterScorePar> vr in dicVoterScorePar) {
                    if (dicKeyIDNo.ContainsKey(vr.Value.KeyID)) dicKeyIDNo.Remove(vr.Value.KeyID);
                    newData[irow, 0] = vr.Value.KeyID;
                    int icol = 1;
                    if (showcol.Count > 0) {
                        foreach (int ic in showcol) {
                            int icols = ic;
                            string skey = vr.Value.RosterID.ToString();
                            // Show-column values come from the roster row keyed by the voter's
                            // RosterID, and voters without such a row get empty cells. ic is a
                            // 1-based ColumnIndex, hence the minus one.
                            if (Roster.Rows.Contains(skey)) newData[irow, icol] = Roster.Rows[skey].Cells[icols - 1];
                            else newData[irow, icol] = "";
                            icol++;
                        }
                    }
                    newData[irow, icol] = vr.Value.ScoreSum;
                    newData[irow, icol + 1] = ConvertOper.GetPercent(vr.Value.CorrectSum, CorrectCount, 2);
                    newData[irow, icol + 2] = vr.Value.Rank;
                    irow++;
                }
                itemNo = 0;
                // Here iCol is 3 + S, so topic itemNo lands in column 3 + S + itemNo. That is the
                // same column as its header, written at (1 + S) + 2 + itemNo.
                iCol = iCols - dicVoterResultPar.Count-1;
                List<int[]> dicColorCells = new List<int[]>();
                foreach (KeyValuePair<string, Dictionary<string, VoterResultPar>> kp in dicVoterResultPar) {
                    itemNo++;
                    foreach (KeyValuePair<string, VoterResultPar> vr in kp.Value) {
                        string svoterid = vr.Value.VoterID.ToString();
                        if (dicVoterScorePar.ContainsKey(svoterid)) {
                            // The answer row comes from RowIndex, not from the loop order:
                            // RowIndex 1 maps to array row 5 (6 with the operator line), the first
                            // voter row. Colour entries are stored 1-based (row + 1, column + 1)
                            // because they are applied to sheet cells after export. Only voters
                            // present in dicVoterScorePar get answers written.
                            int irows = 4 + dicVoterScorePar[svoterid].RowIndex;
                            if(GlobalInfo.OEMLogo== OEMLogos.oemOptionMaker) irows++;
                            string svoterResult = vr.Value.Result;
                            if (dicTopicResult[vr.Value.TopicID].OptionFormat == 1)
                                svoterResult = PPTOper.FormatNumABC(vr.Value.Result);
                            newData[irows, iCol + itemNo] = svoterResult;
                            // R_Correct above zero picks ColorOk, anything else ColorWrong. Topics
                            // without a correct answer get no colour entry.
                            int iColorS = vr.Value.CorrectCount > 0 ? ColorOk : ColorWrong;
                            if (dicTopicResult[vr.Value.TopicID].CorrectAnswer.Length > 0) dicColorCells.Add(new int[] { irows + 1, iCol + itemNo + 1, iColorS });
                        }
                    }
                }
                // iCol4 is a sheet row here: the first voter row, 6 or 7. The correct-rate column
                // (sheet column 3 + S) gets a percentage format over the voter rows. Column 1 gets
                // text format so keypad IDs are kept as written. Both are set before the data is
                // written into those cells.
                int iCol3 = 3 + showcol.Count;
                int iCol4 = 6;
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker) iCol4++;
                range = ExcelOper.GetRange(sheet, iCol4, iCol3, iCol4- 1 + dicVoterScorePar.Count, iCol3);
                ExcelOper.SetRangeFormat(range, "0.00%");
                iCol3 = 1;
                range = ExcelOper.GetRange(sheet, iCol4, iCol3, iCol4 - 1 + dicVoterScorePar.Count, iCol3);
                ExcelOper.SetRangeFormat(range, "@");
                irow2 = ExcelOper.ExportArrayToSheet(sheet, newData, 1, 1);
                // Title lines are merged across the table width, but over at most 15 columns.
                int mergeCount = iCols;
                if(mergeCount>15) mergeCount = 15;
                range = ExcelOper.GetRange(sheet, 1, 1, 1, mergeCount);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 2, 1, 2, mergeCount);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 3, 1, 3, mergeCount);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 4, 1, 4, mergeCount);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker) {
                    range = ExcelOper.GetRange(sheet, 5, 1, 5, mergeCount);
                    ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                    range = ExcelOper.GetRange(sheet, 6, 1, 6, iCols);
                    ExcelOper.SetRangeColor(range, ColorTitle);
                } else {
                    range = ExcelOper.GetRange(sheet, 5, 1, 5, iCols);
                    ExcelOper.SetRangeColor(range, ColorTitle);
                }
                // Colours are applied after ExportArrayToSheet, using the 1-based sheet positions
                // stored earlier.
                foreach (int[] cell in dicColorCells) {
                    range = ExcelOper.GetRange(sheet, cell[0], cell[1], cell[0], cell[1]);
                    ExcelOper.SetRangeColor(range, cell[2]);
                }
                range = ExcelOper.GetRange(sheet, irow2, 1, irow2, iCols);
                ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideHorizontal);
                // Keypads still left in dicKeyIDNo are written one row below the table. Each gets
                // its roster show columns when GetRowByKeyId finds a row, and empty cells
                // otherwise; their keypad column gets text format.
                if (dicKeyIDNo.Count > 0) {
                    newData = new object[dicKeyIDNo.Count, 1 + showcol.Count];
                    int inum = 0;
                    foreach (KeyValuePair<string, string> kp in dicKeyIDNo) {
                        newData[inum, 0] = kp.Key;
                        RosterRow rrow = Roster.GetRowByKeyId(kp.Key);
                        for (int k = 1; k <= showcol.Count; k++) {
                            if (rrow!=null) newData[inum, k] = rrow.Cells[showcol[k - 1]-1];
                            else newData[inum, k] = "";
                        }
                        inum++;
                    }
                    irow2 = ExcelOper.ExportArrayToSheet(sheet, newData, irow2+1, 1);
                    range = ExcelOper.GetRange(sheet, irow2 - dicKeyIDNo.Count + 1, 1, irow2, 1);
                    ExcelOper.SetRangeFormat(range, "@");

                }
                ExcelOper.SetAutoFit(sheet, true, true);
                sheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
                sheet.PageSetup.CenterHorizontally = true;
                // Margin settings sit in an empty catch, so a failure while setting them is
                // ignored and the export goes on.
                try {
                    sheet.PageSetup.TopMargin = exl.app.InchesToPoints(0.590551181102362);
                    sheet.PageSetup.BottomMargin = exl.app.InchesToPoints(0.590551181102362);
                    sheet.PageSetup.LeftMargin = exl.app.InchesToPoints(0.393700787401575);
                    sheet.PageSetup.RightMargin = exl.app.InchesToPoints(0.393700787401575);
                    sheet.PageSetup.HeaderMargin = exl.app.InchesToPoints(0.393700787401575);
                    sheet.PageSetup.FooterMargin = exl.app.InchesToPoints(0.393700787401575);
                } catch { }
                ExcelOper.SetFontName(sheet); 
                // The freeze position follows the header height, moving down one row when the
                // operator line is present.
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker) ExcelOper.FreezeSheet(sheet, 7, 1);
                else ExcelOper.FreezeSheet(sheet, 6, 1);
                if (string.IsNullOrEmpty(fileSave)) exl.ShowExcel(true);
                else exl.SaveExcel(fileSave);
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// Variant of the score sheet without score, correct-rate and rank columns. The columns are
        /// keypad ID, roster show columns, then one column per topic numbered 1..T. Each topic's
        /// full title is attached as a cell comment on its header. As in ExportReportScore, answers
        /// are coloured and keypads without results are appended below.
        /// </summary>
        public static void ExportReportScore2(string showNameCol, string fileSave) {
            try {
                object[,] newData = null;
                Roster.LoadRoster();
                List<int> showcol = new List<int>();
                if (GlobalInfo.response.ShowReportCol.Length > 0) {
                    string[] sShowCols = GlobalInfo.response.ShowReportCol.Split(new string[] { "||" }, StringSplitOptions.None);
                    for (int i = 0; i < Roster.Columns.Count; i++) {
                        if (sShowCols.Contains(Roster.Columns[i].ColumnName)) {
                            showcol.Add(Roster.Columns[i].ColumnIndex);
                        }
                    }
                }
                string sRespType = cResponseType;
                sRespType = "'SignIn', 'Group', 'Choice','Order','Judge','Number','Text','Vote','Grade', 'Poll', 'Score'";
                Dictionary<string, TopicReusultPar> dicTopicResult = GetTopicResultPar(sRespType);
                Dictionary<string, VoterScorePar> dicVoterScorePar = GetVoterScorePar(sRespType);
                Dictionary<string, Dictionary<string, VoterResultPar>> dicVoterResultPar = GetVoterResultPar(sRespType, dicTopicResult);
                ExcelOper exl = new ExcelOper();
                exl.NewExcel();
                Microsoft.Office.Interop.Excel.Worksheet sheet = exl.GetSheetByNum(1);
                ExcelOper.SetSheetName(sheet, Globals.Ribbons.rbTorteNixARS.btnReportScore.Label);
                ExcelOper.CloseMergeDisplayAlerts(sheet);
                int irow = 0, irow2 = 0, irecord = 0;
                Microsoft.Office.Interop.Excel.Range range = null;
                // iCols is 1 + T + S; with S = 2 and T = 5 that is 8.
                int iCols = 1 + dicVoterResultPar.Count;
                iCols += showcol.Count;
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker)
                    newData = new object[6 + dicVoterScorePar.Count, iCols];
                else newData = new object[5 + dicVoterScorePar.Count, iCols];
                newData[0, 0] = Globals.Ribbons.rbTorteNixARS.btnReportScore.Label;
                newData[1, 0] = LanguageText.VotedCount + ":" + dicVoterScorePar.Count;
                newData[2, 0] = Globals.TorteNixARSAddIn.Application.ActivePresentation.FullName;
                newData[3, 0] = DateTime.Now.ToString();
                irecord = 4;
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker) {
                    newData[4, 0] = LanguageText.OpratorHead + APanel.GetPptOperatorName();
                    irecord++;
                }
                newData[irecord, 0] = LanguageText.KeypadID;
                int iCol = 1;
                foreach (int t in showcol) {
                    newData[irecord, iCol] = Roster.Columns[t - 1].ColumnName;
                    iCol++;
                }
                int itemNo = 0;
                //Export question information: arrange in one column
                Dictionary<Rectangle, string> dicQuestionImage = new Dictionary<Rectangle, string>();
                foreach (KeyValuePair<string, Dictionary<string, VoterResultPar>> kp in dicVoterResultPar) {
                    itemNo++;
                    foreach (KeyValuePair<string, VoterResultPar> vr in kp.Value) {
                        // Header column iCol + itemNo - 1 equals S + itemNo, so topic 1 sits right
                        // after the last show column.
                        newData[irecord, iCol + 2 + itemNo - 3] = itemNo;
                        string sfull = vr.Value.TopicIndex + ". ";
                        if (dicTopicResult.ContainsKey(vr.Value.TopicID)) {
                            sfull += dicTopicResult[vr.Value.TopicID].Title;
                            int ix1 = irecord + 1;
                            int iy1 = iCol + itemNo;
                            // The Rectangle only carries the header cell's sheet row (X) and
                            // column (Y); Width and Height repeat them, so GetRange selects that
                            // one cell. Each topic has its own column, so the keys differ and Add
                            // finds no duplicate.
                            Rectangle r1 = new Rectangle(ix1, iy1, ix1, iy1);
                            dicQuestionImage.Add(r1, sfull);
                        }
                        break;
                    }
                }
                Dictionary<string, string> dicKeyIDNo = new Dictionary<string, string>();
                foreach (KeyValuePair<string, TopicReusultPar> trp in dicTopicResult) {
                    TopicReusultPar t = trp.Value;
                    string[] noSubmits = t.NoSubmitKeypads.Split(new char[] { ',' });
                    foreach (string s in noSubmits) {
                        if (!dicKeyIDNo.ContainsKey(s)) dicKeyIDNo.Add(s, "");
                    }
                }
                int CorrectCount = 0;
                foreach (KeyValuePair<string, TopicReusultPar> trp in dicTopicResult) {
                    TopicReusultPar t = trp.Value;
                    if (!string.IsNullOrEmpty(t.CorrectAnswer)) {
                        CorrectCount++;
                    }
                }
                irow = 5;
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker) irow++;
                foreach (KeyValuePair<string, VoterScorePar> vr in dicVoterScorePar) {
                    if (dicKeyIDNo.ContainsKey(vr.Value.KeyID)) dicKeyIDNo.Remove(vr.Value.KeyID);
                    newData[irow, 0] = vr.Value.KeyID;
                    int icol = 1;
                    if (showcol.Count > 0) {
                        foreach (int ic in showcol) {
                            int icols = ic;
                            string skey = vr.Value.RosterID.ToString();
                            if (Roster.Rows.Contains(skey)) newData[irow, icol] = Roster.Rows[skey].Cells[icols - 1];
                            else newData[irow, icol] = "";
                            icol++;
                        }
                    }
                    irow++;
                }
                itemNo = 0;
                //Export the answers
                iCol = iCols - dicVoterResultPar.Count - 1;
                List<int[]> dicColorCells = new List<int[]>();
                foreach (KeyValuePair<string, Dictionary<string, VoterResultPar>> kp in dicVoterResultPar) {
                    itemNo++;
                    foreach (KeyValuePair<string, VoterResultPar> vr in kp.Value) {
                        string svoterid = vr.Value.VoterID.ToString();
                        if (dicVoterScorePar.ContainsKey(svoterid)) {
                            int irows = 4 + dicVoterScorePar[svoterid].RowIndex;
                            if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker) irows++;
                            string svoterResult = vr.Value.Result;
                            if (dicTopicResult[vr.Value.TopicID].OptionFormat == 1)
                                svoterResult = PPTOper.FormatNumABC(vr.Value.Result);
                            newData[irows, iCol + itemNo] = svoterResult;
                            int iColorS = vr.Value.CorrectCount > 0 ? ColorOk : ColorWrong;
                            if (dicTopicResult[vr.Value.TopicID].CorrectAnswer.Length > 0) dicColorCells.Add(new int[] { irows + 1, iCol + itemNo + 1, iColorS });
                        }
                    }
                }
                // Only the keypad column gets a format here, since this layout has no correct-rate
                // column.
                int iCol3 = 1;
                int iCol4 = 6;
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker) iCol4++;
                range = ExcelOper.GetRange(sheet, iCol4, iCol3, iCol4 - 1 + dicVoterScorePar.Count, iCol3);
                ExcelOper.SetRangeFormat(range, "@");
                irow2 = ExcelOper.ExportArrayToSheet(sheet, newData, 1, 1);
                int mergeCount = iCols;
                if (mergeCount > 15) mergeCount = 15;
                range = ExcelOper.GetRange(sheet, 1, 1, 1, mergeCount);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                try {
                    //Export question information: arrange in one column notes
                    foreach (KeyValuePair<Rectangle, string> item in dicQuestionImage) {
                        range = ExcelOper.GetRange(sheet, item.Key.X, item.Key.Y, item.Key.Width, item.Key.Height);
                        range.AddComment(item.Value);
                    }
                } catch (Exception ex) {
                    SystemLog.WriterLog(ex, false, "");
                }
                range = ExcelOper.GetRange(sheet, 2, 1, 2, mergeCount);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 3, 1, 3, mergeCount);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 4, 1, 4, mergeCount);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker) {
                    range = ExcelOper.GetRange(sheet, 5, 1, 5, mergeCount);
                    ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                    range = ExcelOper.GetRange(sheet, 6, 1, 6, iCols);
                    ExcelOper.SetRangeColor(range, ColorTitle);
                } else {
                    range = ExcelOper.GetRange(sheet, 5, 1, 5, iCols);
                    ExcelOper.SetRangeColor(range, ColorTitle);

                    // Without the operator line, the keypad column of the voter rows (sheet rows 6
                    // to 5 + voter count) is shaded like the headers.
                    range = ExcelOper.GetRange(sheet, 6, 1, 5 + dicVoterScorePar.Count, 1);
                    ExcelOper.SetRangeColor(range, ColorTitle);
                }
                range = ExcelOper.GetRange(sheet, irow2, 1, irow2, iCols);
                ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideHorizontal);
                // Borders cover the used range as it stands now, before the unsubmitted keypads
                // are appended below.
                ExcelOper.SetBorderLine(sheet.UsedRange);
                if (dicKeyIDNo.Count > 0) {
                    newData = new object[dicKeyIDNo.Count, 1 + showcol.Count];
                    int inum = 0;
                    foreach (KeyValuePair<string, string> kp in dicKeyIDNo) {
                        newData[inum, 0] = kp.Key;
                        RosterRow rrow = Roster.GetRowByKeyId(kp.Key);
                        for (int k = 1; k <= showcol.Count; k++) {
                            if (rrow!=null) newData[inum, k] = rrow.Cells[showcol[k - 1]-1];
                            else newData[inum, k] = "";
                        }
                        inum++;
                    }
                    irow2 = ExcelOper.ExportArrayToSheet(sheet, newData, irow2 + 1, 1);
                    range = ExcelOper.GetRange(sheet, irow2 - dicKeyIDNo.Count + 1, 1, irow2, 1);
                    ExcelOper.SetRangeFormat(range, "@");

                }
                ExcelOper.SetAutoFit(sheet, true, true);
                sheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
                sheet.PageSetup.CenterHorizontally = true;
                try {
                    sheet.PageSetup.TopMargin = exl.app.InchesToPoints(0.590551181102362);
                    sheet.PageSetup.BottomMargin = exl.app.InchesToPoints(0.590551181102362);
                    sheet.PageSetup.LeftMargin = exl.app.InchesToPoints(0.393700787401575);
                    sheet.PageSetup.RightMargin = exl.app.InchesToPoints(0.393700787401575);
                    sheet.PageSetup.HeaderMargin = exl.app.InchesToPoints(0.393700787401575);
                    sheet.PageSetup.FooterMargin = exl.app.InchesToPoints(0.393700787401575);
                } catch { }
                ExcelOper.SetFontName(sheet);
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker) ExcelOper.FreezeSheet(sheet, 7, 1);
                else ExcelOper.FreezeSheet(sheet, 6, 1);
                if (string.IsNullOrEmpty(fileSave)) exl.ShowExcel(true);
                else exl.SaveExcel(fileSave);
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// Writes the per-voter summary into sheet 1 of a workbook the caller created. A title
        /// block is followed by one block per voter: a keypad, correct-count and score line, then a
        /// name (or show-column) line with correct rate and rank "r/n". A header row and one row
        /// per topic with title, answer, type name and score close the block. The three
        /// dictionaries are shared with ExportReportVoterS2, so both sheets list the same voters
        /// and topics in the same order.
        /// </summary>
        public static void ExportReportVoterS1(ExcelOper exl, Dictionary<string, TopicReusultPar> dicTopicResult, Dictionary<string, VoterScorePar> dicVoterScorePar, Dictionary<string, Dictionary<string, VoterResultPar>> dicVoterResultPar) {
            try {
                string sName = Globals.Ribbons.rbTorteNixARS.btnReportVoter.Label;
                Microsoft.Office.Interop.Excel.Worksheet sheet = exl.GetSheetByNum(1);
                Microsoft.Office.Interop.Excel.Range range = null;
                ExcelOper.SetSheetName(sheet, sName);
                List<List<object>> lstRows = new List<List<object>>();
                int irow = 0;
                int iCols = 4;
                lstRows.Add(new List<object>() { sName});
                lstRows.Add(new List<object>() { DateTime.Now.ToString() });
                lstRows.Add(new List<object>() { LanguageText.QuestionCount+": " + dicTopicResult.Count });
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker)
                    lstRows.Add(new List<object>() { LanguageText.OpratorHead + APanel.GetPptOperatorName() });
                irow= ExcelOper.ExportArrayToSheet(sheet, lstRows, 1, 1);
                ExcelOper.CloseMergeDisplayAlerts(sheet);
                range = ExcelOper.GetRange(sheet, 1, 1, 1, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 2, 1, 2, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 3, 1, 3, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker) {
                    range = ExcelOper.GetRange(sheet, 4, 1, 4, iCols);
                    ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                }
                // The first voter block starts three rows below the row ExportArrayToSheet
                // returned for the title block.
                irow += 3;

                int CorrectCount = 0;
                foreach (KeyValuePair<string, TopicReusultPar> trp in dicTopicResult) {
                    TopicReusultPar t = trp.Value;
                    // The correct-rate base is the count of topics with a correct answer, as in
                    // the score sheet.
                    if (t.CorrectAnswer.Length > 0) CorrectCount++;
                }
                List<int[]> dicColorCells = new List<int[]>();
                foreach (KeyValuePair<string, VoterScorePar> vr in dicVoterScorePar) {
                    //Name
                    lstRows.Clear();
                    string sUID = "";
                    if (GlobalInfo.response.UIDCol.Length > 0) {
                        sUID = "    " + GlobalInfo.response.UIDCol + ":" + vr.Value.UID;
                    }
                    string sShowCol = "";
                    if (GlobalInfo.response.ShowReportCol.Length > 0) {
                        // LstShowCol holds 1-based ColumnIndex values. i = item2 - 1 indexes both
                        // the column name and the roster row's cells, and each entry goes on its
                        // own line of one cell.
                        foreach (int item2 in vr.Value.LstShowCol) {
                            if (sShowCol.Length > 0) sShowCol += "\r\n";
                            int i = item2 - 1;
                            sShowCol += Roster.Columns[i].ColumnName + ": " + Roster.Rows[vr.Value.RosterID.ToString()].Cells[i];
                        }
                    } else sShowCol = LanguageText.Name + ": " + vr.Value.Name;
                    //Data rows
                    lstRows.Add(new List<object>() {
                        string.Concat(LanguageText.KeypadID, " ", vr.Value.KeyID),
                        string.Concat(LanguageText.CorrectCount, ": ", vr.Value.CorrectSum),
                        string.Concat(LanguageText.Score, ": ", vr.Value.ScoreSum) });
                    // The rank reads as position over voter count, so "2/30" is second of thirty
                    // listed voters.
                    lstRows.Add(new List<object>() { sShowCol, LanguageText.CorrectRate+": "+ConvertOper.GetPercent(vr.Value.CorrectSum, CorrectCount, 2), LanguageText.Rank+": "+ vr.Value.Rank + "/"+dicVoterScorePar.Count });
                    lstRows.Add(new List<object>() { LanguageText.TopicTitle, LanguageText.Result, LanguageText.ResponseType, LanguageText.Score });
                    foreach (KeyValuePair<string, TopicReusultPar> t in dicTopicResult) {
                        TopicReusultPar tr = t.Value;
                        string sTitle = tr.Index + "." + tr.Title;
                        string SResult = "";
                        string STypesOrgin = tr.Type;
                        ResponseType rtype = EnumName<ResponseType>.GetEnum(STypesOrgin);
                        string sType = PPTOper.GetTitle(rtype);
                        object oScore = null;
                        if (dicVoterResultPar.ContainsKey(tr.TopicID)) {
                            Dictionary<string, VoterResultPar> dicVoterResult = dicVoterResultPar[tr.TopicID];
                            if (dicVoterResult.ContainsKey(vr.Value.VoterID.ToString())) {
                                VoterResultPar vtr = dicVoterResult[vr.Value.VoterID.ToString()];
                                if (tr.OptionFormat == 1) SResult = PPTOper.FormatNumABCEx(vtr.Result);
                                else SResult = vtr.Result;
                                // A zero score leaves the cell empty rather than showing 0. A
                                // topic the voter did not answer gets an empty answer and score.
                                if (vtr.Score != 0) oScore = vtr.Score;
                            }
                        }
                        lstRows.Add(new List<object>() { sTitle, SResult, sType, oScore });
                    }
                    // The top border and the shaded, bordered header are placed on rows irow and
                    // irow + 2 before the block is written; irow + 2 becomes the block's
                    // column-header row.
                    range = ExcelOper.GetRange(sheet, irow, 1, irow, iCols);
                    ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop);
                    range = ExcelOper.GetRange(sheet, irow + 2, 1, irow + 2, iCols);
                    ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop);
                    ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom);
                    ExcelOper.SetRangeColor(range, ColorTitle);
                    // Adding 2 to the returned last row leaves one empty row before the next
                    // block.
                    irow = ExcelOper.ExportArrayToSheet(sheet, lstRows, irow, 1);
                    irow += 2;
                }
                foreach (int[] cell in dicColorCells) {
                    range = ExcelOper.GetRange(sheet, cell[0], cell[1], cell[0], cell[1]);
                    ExcelOper.SetRangeColor(range, cell[2]);
                }
                // Left alignment covers columns 1 to 3 from row 2. After AutoFit, column 1 is set
                // to a fixed width of 60 so long titles have room.
                range = ExcelOper.GetRange(sheet, 2, 1, irow, 3);
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;//Horizontal left
                ExcelOper.SetAutoFit(sheet, true, true);
                range = ExcelOper.GetRange(sheet, 6, 1, irow, 1);
                range.ColumnWidth = 60;
                sheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
                sheet.PageSetup.CenterHorizontally = true;
                ExcelOper.SetFontName(sheet);
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// Writes the detailed per-voter sheet into sheet 2. It keeps the block structure of
        /// ExportReportVoterS1, widened to seven columns with each topic's option list, the correct
        /// answer and the response speed.
        /// </summary>
        public static void ExportReportVoterS2(ExcelOper exl, Dictionary<string, TopicReusultPar> dicTopicResult, Dictionary<string, VoterScorePar> dicVoterScorePar, Dictionary<string, Dictionary<string, VoterResultPar>> dicVoterResultPar) {
            try {
                string sName = Globals.Ribbons.rbTorteNixARS.btnReportVoterDetail.Label;
                Microsoft.Office.Interop.Excel.Worksheet sheet = exl.GetSheetByNum(2);
                Microsoft.Office.Interop.Excel.Range range = null;
                ExcelOper.SetSheetName(sheet, sName);
                List<List<object>> lstRows = new List<List<object>>();
                int irow = 0;
                int iCols = 7;
                lstRows.Add(new List<object>() { sName });
                lstRows.Add(new List<object>() { DateTime.Now.ToString() });
                lstRows.Add(new List<object>() { LanguageText.QuestionCount + ": " + dicTopicResult.Count });
                if (GlobalInfo.OEMLogo == OEMLogos.oemOptionMaker)
                    lstRows.Add(new List<object>() { LanguageText.OpratorHead + APanel.GetPptOperatorName() });
                irow = ExcelOper.ExportArrayToSheet(sheet, lstRows, 1, 1);
                ExcelOper.CloseMergeDisplayAlerts(sheet);
                range = ExcelOper.GetRange(sheet, 1, 1, 1, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 2, 1, 2, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                range = ExcelOper.GetRange(sheet, 3, 1, 3, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                // Row 4 is merged whether or not the operator line was written.
                range = ExcelOper.GetRange(sheet, 4, 1, 4, iCols);
                ExcelOper.MergeCells(range, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop);
                irow += 3;

                int CorrectCount = 0;
                foreach (KeyValuePair<string, TopicReusultPar> trp in dicTopicResult) {
                    TopicReusultPar t = trp.Value;
                    if (t.CorrectAnswer.Length > 0) CorrectCount++;
                }
                List<int[]> dicColorCells = new List<int[]>();
                foreach (KeyValuePair<string, VoterScorePar> vr in dicVoterScorePar) {
                    //Name
                    lstRows.Clear();
                    string sUID = "";
                    if (GlobalInfo.response.UIDCol.Length > 0) {
                        sUID = "    " + GlobalInfo.response.UIDCol + ":" + vr.Value.UID;
                    }
                    string sShowCol = "";
                    if (GlobalInfo.response.ShowReportCol.Length > 0) {
                        foreach (int item2 in vr.Value.LstShowCol) {
                            if (sShowCol.Length > 0) sShowCol += "\r\n";
                            int i = item2 - 1;
                            sShowCol += Roster.Columns[i].ColumnName + ": " + Roster.Rows[vr.Value.RosterID.ToString()].Cells[i];
                        }
                    } else sShowCol = LanguageText.Name + ": " + vr.Value.Name;
                    //Data rows
                    lstRows.Add(new List<object>() {
                        string.Concat(LanguageText.KeypadID, " ", vr.Value.KeyID),
                        string.Concat(LanguageText.CorrectCount, ": ", vr.Value.CorrectSum),
                        string.Concat(LanguageText.Score, ": ", vr.Value.ScoreSum) });
                    lstRows.Add(new List<object>() { sShowCol, LanguageText.CorrectRate + ": " + ConvertOper.GetPercent(vr.Value.CorrectSum, CorrectCount, 2), LanguageText.Rank + ": " + vr.Value.Rank + "/" + dicVoterScorePar.Count });
                    lstRows.Add(new List<object>() { LanguageText.TopicTitle,LanguageText.Option, LanguageText.Result, LanguageText.ResponseType, LanguageText.CorrectAnswer, LanguageText.Speed, LanguageText.Score });
                    foreach (KeyValuePair<string, TopicReusultPar> t in dicTopicResult) {
                        TopicReusultPar tr = t.Value;
                        string sTitle = tr.Index + "." + tr.Title;
                        string SResponse = "";
                        string SResult = "";
                        string STypesOrgin = tr.Type;
                        ResponseType rtype = EnumName<ResponseType>.GetEnum(STypesOrgin);
                        string sType = PPTOper.GetTitle(rtype);
                        string sCorrectAnswer = "";
                        double iSpeed = 0;
                        object oScore = null;
                        //OptionResult
                        if (tr.OptionResult != null) {
                            foreach (KeyValuePair<string, string> item in tr.OptionResult) {
                                if (SResponse.Length > 0) SResponse += "\r\n";
                                SResponse += item.Key+"."+item.Value;
                            }
                        }
                        if (dicVoterResultPar.ContainsKey(tr.TopicID)) {
                            Dictionary<string, VoterResultPar> dicVoterResult = dicVoterResultPar[tr.TopicID];
                            if (dicVoterResult.ContainsKey(vr.Value.VoterID.ToString())) {
                                VoterResultPar vtr = dicVoterResult[vr.Value.VoterID.ToString()];
                                if (tr.OptionFormat == 1) SResult = PPTOper.FormatNumABCEx(vtr.Result);
                                else SResult = vtr.Result;
                                if (vtr.Score != 0) oScore = vtr.Score;
                                
                                // The correct answer and speed are filled in only when this voter
                                // answered the topic. Otherwise the row shows an empty answer, an
                                // empty correct answer and speed 0.
                                if (tr.OptionFormat == 1) sCorrectAnswer = PPTOper.FormatNumABCEx(tr.CorrectAnswer);
                                else sCorrectAnswer = tr.CorrectAnswer;
                                iSpeed = vtr.Speed;
                            }
                        }
                        lstRows.Add(new List<object>() { sTitle, SResponse, SResult, sType, sCorrectAnswer  , iSpeed, oScore });
                    }
                    range = ExcelOper.GetRange(sheet, irow, 1, irow, iCols);
                    ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop);
                    range = ExcelOper.GetRange(sheet, irow + 2, 1, irow + 2, iCols);
                    ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop);
                    ExcelOper.SetBorderLine(range, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom);
                    ExcelOper.SetRangeColor(range, ColorTitle);
                    irow = ExcelOper.ExportArrayToSheet(sheet, lstRows, irow, 1);
                    irow += 2;
                }
                foreach (int[] cell in dicColorCells) {
                    range = ExcelOper.GetRange(sheet, cell[0], cell[1], cell[0], cell[1]);
                    ExcelOper.SetRangeColor(range, cell[2]);
                }
                range = ExcelOper.GetRange(sheet, 2, 1, irow, 5);
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;//Horizontal left
                ExcelOper.SetAutoFit(sheet, true, true);
                range = ExcelOper.GetRange(sheet, 6, 1, irow, 1);
                range.ColumnWidth = 50;
                sheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
                sheet.PageSetup.CenterHorizontally = true;
                ExcelOper.SetFontName(sheet);
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
        }
        public static void ExportReportVoter() {
            ExportReportVoter("");
        }
        /// <summary>
        /// Builds the two-sheet voter report. It loads the roster and fetches topic summaries,
        /// voter totals and voter answers for the full type list. It then writes sheet 1 and sheet
        /// 2 and activates sheet 1 before showing or saving. An empty fileSave shows the workbook;
        /// otherwise it is saved to that path.
        /// </summary>
        public static void ExportReportVoter(string fileSave) {
            try {
                ExcelOper exl = new ExcelOper();
                exl.NewExcel();
                Roster.LoadRoster();
                string sRespType = cResponseType;
                sRespType = "'SignIn', 'Group', 'Choice','Order','Judge','Number','Text','Vote','Grade', 'Poll', 'Score'";
                sRespType = "'Group', 'Choice','Order','Judge','Number','Text','Vote','Grade'";
                // The third assignment wins, so all eleven listed types, including SignIn, Poll
                // and Score, are reported.
                sRespType = "'SignIn', 'Group', 'Choice','Order','Judge','Number','Text','Vote','Grade', 'Poll', 'Score'";
                Dictionary<string, TopicReusultPar> dicTopicResult = GetTopicResultPar(sRespType);
                Dictionary<string, VoterScorePar> dicVoterScorePar = GetVoterScorePar(sRespType);
                Dictionary<string, Dictionary<string, VoterResultPar>> dicVoterResultPar = GetVoterResultPar(sRespType, dicTopicResult);
                ExportReportVoterS1(exl, dicTopicResult, dicVoterScorePar, dicVoterResultPar);
                ExportReportVoterS2(exl, dicTopicResult, dicVoterScorePar, dicVoterResultPar);
                ((Excel._Worksheet)(exl.GetSheetByNum(1))).Activate();
                if (string.IsNullOrEmpty(fileSave)) exl.ShowExcel(true);
                else exl.SaveExcel(fileSave);
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// Lists every Choice response from ST_Response2, ordered by time and then by keypad. Each
        /// response gets one row with serial number, roster name, keypad ID, time, answer, option
        /// text and score, under a merged title row and a blank row.
        /// </summary>
        public static void ExportSelectCountDetail() {
            try {
                List<List<object>> lstData = new List<List<object>>();
                Dictionary<string, Dictionary<string, string>> dicTopicOption = GetTopicOption();
                List<object> ldv = new List<object>() { Globals.Ribbons.rbTorteNixARS.btnSelectCountDetail.Label };
                lstData.Add(ldv);
                lstData.Add(new List<object>());
                string sheadKey = "S.No";
                string sheadName = "Name";
                string sheadKeyID = "Keypad ID";
                string sheadTime = "Time";
                string sheadOption = "Option";
                string sheadOptionDetail = "Option Details";
                string sheadScore = "Score";
                List<object> ldv2 = new List<object>() { sheadKey, sheadName, sheadKeyID, sheadTime, sheadOption, sheadOptionDetail, sheadScore };
                lstData.Add(ldv2);
                // CInt(R_KeypadID) orders keypads numerically within the same time; the text form
                // breaks any remaining ties.
                string cmd = "SELECT ST_Response2.* FROM ST_Response2 " +
                    "INNER JOIN ST_Topic ON ST_Response2.T_ID = ST_Topic.T_ID " +
                    "WHERE (((ST_Topic.TT_ID)='Choice')) " +
                    "ORDER BY ST_Response2.R_Time, CInt(ST_Response2.R_KeypadID), ST_Response2.R_KeypadID";
                GlobalInfo.DBOperation.OpenDataSet(cmd);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++) {
                    int is_no = i + 1;
                    DataRow row = dt.Rows[i];
                    string r_id = row["T_ID"].ToString();
                    string r_keypad = row["R_KeypadID"].ToString();
                    string r_time = row["R_Time"].ToString();
                    double r_score = ConvertOper.Convert(row["R_Score"].ToString()).ToDouble;
                    // The name is cell 1 of the roster row with this keypad ID; unknown keypads
                    // get an empty name.
                    RosterRow rrd = RosterList.RosterLoad.GetRowByKeyId(r_keypad);
                    string r_name = "";
                    if (rrd != null) r_name = rrd.Cells[1].ToString();
                    //option
                    string r_response = row["R_Result"].ToString().TrimEnd(new char[] { ',' });
                    string r_response_text = "";
                    if (dicTopicOption.ContainsKey(r_id)) {
                        // The option text is looked up as "OptionText_" plus the whole answer. A
                        // single answer "2" finds OptionText_2, while a multiple answer such as
                        // "1,3" finds nothing and leaves the text empty.
                        string skeytemp = "OptionText_" + r_response;
                        if (dicTopicOption[r_id].ContainsKey(skeytemp)) r_response_text = dicTopicOption[r_id][skeytemp];
                    }
                    // The leading apostrophe makes Excel store keypad, time and answer as text.
                    List<object> ldv3 = new List<object>() { is_no, r_name, "'" + r_keypad, "'" + r_time, "'" + r_response, r_response_text, r_score };
                    lstData.Add(ldv3);
                }
                GlobalInfo.DBOperation.CloseDataSet();
                ExcelOper exl = new ExcelOper();
                exl.NewExcel();
                Microsoft.Office.Interop.Excel.Worksheet sheet = exl.GetSheetByNum(1);
                ExcelOper.SetSheetName(sheet, Globals.Ribbons.rbTorteNixARS.btnSelectCountDetail.Label);
                ExcelOper.CloseMergeDisplayAlerts(sheet);
                int irow = ExcelOper.ExportArrayToSheet(sheet, lstData, 1, 1);
                sheet.UsedRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                sheet.UsedRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                Microsoft.Office.Interop.Excel.Range rangen = ExcelOper.GetRange(sheet, 1, 1, 1, ldv2.Count);
                ExcelOper.MergeCells(rangen, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter);
                ExcelOper.SetAutoFit(sheet, true, true);
                exl.ShowExcel(true);
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// Groups Choice responses from ST_Response2 by keypad, in numeric keypad order and then by
        /// time. Each group is preceded by a total line with the voter's name and summed score,
        /// then by the column-header row. Groups are separated by an empty row, and the first
        /// column restarts at 1 for each keypad.
        /// </summary>
        public static void ExportSelectCountVoter() {
            try {
                List<List<object>> lstData = new List<List<object>>();
                Dictionary<string, Dictionary<string, string>> dicTopicOption = GetTopicOption();
                List<object> ldv = new List<object>() { Globals.Ribbons.rbTorteNixARS.btnSelectCountVoter.Label };
                lstData.Add(ldv);
                lstData.Add(new List<object>());
                string sheadKey = "S.No";
                string sheadName = "Name";
                string sheadKeyID = "Keypad ID";
                string sheadTime = "Time";
                string sheadOption = "Option";
                string sheadOptionDetail = "Option Details";
                string sheadScore = "Score";
                string sheadTotalScore = "Total Score";
                List<object> ldv2 = new List<object>() { sheadKey, sheadName, sheadKeyID, sheadTime, sheadOption, sheadOptionDetail, sheadScore };
                string sKeyIDLast = "";
                string sNameLast = "";
                int ikey = 0;
                double dtotalscore = 0;
                List<object> ltotal = null;
                string cmd = "SELECT ST_Response2.* FROM ST_Response2 " +
                    "INNER JOIN ST_Topic ON ST_Response2.T_ID = ST_Topic.T_ID " +
                    "WHERE (((ST_Topic.TT_ID)='Choice')) " +
                    "ORDER BY CInt(ST_Response2.R_KeypadID), ST_Response2.R_KeypadID, ST_Response2.R_Time";
                GlobalInfo.DBOperation.OpenDataSet(cmd);
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++) {
                    int is_no = i + 1;
                    DataRow row = dt.Rows[i];
                    string r_id = row["T_ID"].ToString();
                    string r_keypad = row["R_KeypadID"].ToString();
                    string r_time = row["R_Time"].ToString();
                    double r_score = ConvertOper.Convert(row["R_Score"].ToString()).ToDouble;
                    RosterRow rrd = RosterList.RosterLoad.GetRowByKeyId(r_keypad);
                    string r_name = "";
                    if (rrd != null) r_name = rrd.Cells[1].ToString();
                    //option
                    string r_response = row["R_Result"].ToString().TrimEnd(new char[] { ',' });
                    string r_response_text = "";
                    if (dicTopicOption.ContainsKey(r_id)) {
                        string skeytemp = "OptionText_" + r_response;
                        if (dicTopicOption[r_id].ContainsKey(skeytemp)) r_response_text = dicTopicOption[r_id][skeytemp];
                    }
                    // When the keypad changes, the header is inserted before the previous group's
                    // ikey rows and the total line one row above it, then an empty separator is
                    // appended. Example: keypad A with rows a1, a2, then B with b1, gives title,
                    // blank, total A, header, a1, a2, separator. b1 then starts a new group with
                    // ikey 1 and dtotalscore equal to its score.
                    if (sKeyIDLast.Length > 0 && sKeyIDLast != r_keypad) {
                        lstData.Insert(lstData.Count - ikey, ldv2);
                        ltotal = new List<object>() { sheadName + ":" + sNameLast, "", sheadTotalScore+":"+dtotalscore };
                        lstData.Insert(lstData.Count - ikey - 1, ltotal);
                        ltotal = new List<object>();
                        lstData.Add(ltotal);
                        ikey = 1;
                        dtotalscore = r_score;
                    } else {
                        // The very first row also lands here, since sKeyIDLast is still empty, so
                        // it opens group 1 with ikey 1.
                        ikey++;
                        dtotalscore += r_score;
                    }
                    sKeyIDLast = r_keypad;
                    sNameLast = r_name;
                    List<object> ldv3 = new List<object>() { ikey, r_name, "'" + r_keypad, "'" + r_time, "'" + r_response, r_response_text, r_score };
                    lstData.Add(ldv3);
                    // After the last row the same two inserts close the final group (total B,
                    // header, b1), with no trailing separator.
                    if(i == dt.Rows.Count - 1) {
                        lstData.Insert(lstData.Count - ikey, ldv2);
                        ltotal = new List<object>() { sheadName + ":" + sNameLast, "", sheadTotalScore + ":" + dtotalscore };
                        lstData.Insert(lstData.Count - ikey - 1, ltotal);
                    }
                }
                GlobalInfo.DBOperation.CloseDataSet();
                ExcelOper exl = new ExcelOper();
                exl.NewExcel();
                Microsoft.Office.Interop.Excel.Worksheet sheet = exl.GetSheetByNum(1);
                ExcelOper.SetSheetName(sheet, Globals.Ribbons.rbTorteNixARS.btnSelectCountVoter.Label);
                ExcelOper.CloseMergeDisplayAlerts(sheet);
                int irow = ExcelOper.ExportArrayToSheet(sheet, lstData, 1, 1);
                sheet.UsedRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                sheet.UsedRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                Microsoft.Office.Interop.Excel.Range rangen = ExcelOper.GetRange(sheet, 1, 1, 1, ldv2.Count);
                ExcelOper.MergeCells(rangen, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter);
                ExcelOper.SetAutoFit(sheet, true, true);
                exl.ShowExcel(true);
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// Writes an answer grid for Choice, Grade and Vote topics. Each topic takes a block of
        /// three columns (participant name, answer, blank spacer), headed by "Question n", the
        /// title and a column-label row. One row per keypad follows, with roster keypads first and
        /// any other voting keypads after them. When no answers exist, an empty sheet is shown.
        /// </summary>
        public static void ExportVoterDetailScore() {
            try {
                List<List<object>> lstData = new List<List<object>>();
                string sRespType = cResponseType;
                sRespType = "'Choice','Grade','Vote'";
                Dictionary<string, TopicReusultPar> dicTopicResult = GetTopicResultPar(sRespType);
                Dictionary<string, Dictionary<string, VoterResultPar>> dicVoterResultPar = GetVoterResultPar(sRespType, dicTopicResult);
                if (Roster.RosterEnabled) Roster.LoadRoster();
                ExcelOper exl = new ExcelOper();
                exl.NewExcel();
                Microsoft.Office.Interop.Excel.Worksheet sheet = exl.GetSheetByNum(1);
                ExcelOper.SetSheetName(sheet, Globals.Ribbons.rbTorteNixARS.btnVoterDetailPV.Label);
                if (dicVoterResultPar.Count > 0) {
                    // Each keypad maps to its 1-based sequence number and a display name. Roster
                    // keypads use roster cell 1 as the name; the others use the keypad ID itself.
                    Dictionary<string, object[]> dicAllKeyID = new Dictionary<string, object[]>();//KeyID,no,name
                    if (Roster.RosterEnabled) {
                        for (int i = 0; i < Roster.Rows.Count; i++) {
                            string skey = Roster.Rows[i].Cells[0];
                            if (skey != null) {
                                if (!dicAllKeyID.ContainsKey(skey)) {
                                    dicAllKeyID.Add(skey, new object[2] { dicAllKeyID.Count + 1, Roster.Rows[i].Cells[1] });
                                }
                            }
                        }
                    }
                    foreach (KeyValuePair<string, Dictionary<string, VoterResultPar>> kp in dicVoterResultPar) {
                        Dictionary<string, VoterResultPar> vr = kp.Value;
                        foreach (KeyValuePair<string, VoterResultPar> kp2 in vr) {
                            if (!dicAllKeyID.ContainsKey(kp2.Value.KeyID))
                                dicAllKeyID.Add(kp2.Value.KeyID, new object[2] { dicAllKeyID.Count + 1, kp2.Value.KeyID });
                        }
                    }
                    // Width T * 3 - 1 drops the trailing spacer column of the last topic; the rows
                    // are three header rows plus one per keypad.
                    object[,] newdata = new object[dicAllKeyID.Count+3, dicTopicResult.Count *3-1];
                    List<string> lstTopicTitle = new List<string>();
                    foreach (KeyValuePair<string, TopicReusultPar> kp in dicTopicResult)
                        lstTopicTitle.Add(kp.Value.Title);
                    int iHeadX = 0, iHeadY = 0;
                    foreach (KeyValuePair<string, TopicReusultPar> kp in dicTopicResult) {
                        TopicReusultPar t = kp.Value;
                        newdata[0, iHeadX] = "Question " + t.Index;
                        newdata[1, iHeadX] = t.Title;
                        newdata[2, iHeadX] = "Participants";
                        newdata[2, iHeadX + 1] = "Score";
                        iHeadX += 3;
                    }
                    foreach (KeyValuePair<string, object[]> kp in dicAllKeyID) {
                        iHeadX = 0;
                        foreach (KeyValuePair<string, TopicReusultPar> kp2 in dicTopicResult) {
                            TopicReusultPar t = kp2.Value;
                            // Every topic block repeats the participant name in its first column.
                            newdata[iHeadY + 3, iHeadX] = kp.Value[1];
                            iHeadX += 3;
                        }
                        iHeadY++;
                    }
                    iHeadX = 0;
                    foreach (KeyValuePair<string, TopicReusultPar> kp in dicTopicResult) {
                        TopicReusultPar t = kp.Value;
                        if (dicVoterResultPar.ContainsKey(t.TopicID)) {
                            Dictionary<string, VoterResultPar> dicVoterResult = dicVoterResultPar[t.TopicID];
                            foreach (KeyValuePair<string, VoterResultPar> kp2 in dicVoterResult) {
                                string skeyid = kp2.Value.KeyID;
                                // Sequence number n puts the answer on array row n + 2, so keypad
                                // number 1 lands on row 3, the first data row. The answer goes in
                                // the block's second column, under the "Score" label. Every
                                // answering keypad was added to dicAllKeyID above, so the lookup
                                // finds it.
                                iHeadY = (int)dicAllKeyID[skeyid][0];
                                newdata[iHeadY + 2, iHeadX + 1] = kp2.Value.Result;
                            }
                        }
                        iHeadX += 3;
                    }
                    int irow = ExcelOper.ExportArrayToSheet(sheet, newdata, 1, 1);
                    sheet.UsedRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                }
                exl.ShowExcel(true);
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
        }
        /// <summary>
        /// Fills a copy of the Synthesis.xlsx template from the application's Export folder. The
        /// copy goes to the Sessions folder, named after the presentation plus a timestamp, and is
        /// opened for writing. Its "Votes" sheet receives the presentation name, the time, topic
        /// headers, roster column names, one row per voter and per-topic answer and score pairs.
        /// Slides of a listed type without stored data are included through noVoteSlides. The
        /// workbook is saved and shown.
        /// </summary>
        public static void ExportSynthesis() {
            try {
                string filesrc = GlobalInfo.APP_DIR + "\\Export\\";
                string fileor = filesrc + "Synthesis.xlsx";
                if (!Directory.Exists(filesrc))
                    Directory.CreateDirectory(filesrc);
                // Without the template, a message with its path is shown and nothing is written;
                // the Export folder has already been created by then.
                if (!File.Exists(fileor)) {
                    string sNotExists = GlobalInfo.SysLanguage.LPT.ReadString("ReportExcel", "SynthesisNotExist", "Synthesis is not available:");
                    MessageBox.Show(sNotExists + "\r\n" + fileor);
                    return;
                }
                string files = GlobalInfo.APP_DIR + "\\Sessions\\";
                if (!Directory.Exists(files))
                    Directory.CreateDirectory(files);
                string presNamePrefix = "";
                // If the active presentation cannot be read, the prefix stays empty and the file
                // is named by the timestamp alone.
                try {
                    presNamePrefix = Globals.TorteNixARSAddIn.Application.ActivePresentation.FullName;
                    presNamePrefix = Path.GetFileNameWithoutExtension(presNamePrefix) + "-";
                } catch { }
                // The timestamp format avoids colons so it is valid in a file name. File.Copy
                // throws when a file of that name already exists, which ends the export through
                // the catch.
                string fileReadPath = files + presNamePrefix + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ".xlsx";
                File.Copy(fileor, fileReadPath);
                ExcelOper excel = new ExcelOper();
                if (!excel.OpenExcel(fileReadPath)) return;
                Microsoft.Office.Interop.Excel.Worksheet sheet = excel.GetSheetByName("Votes");
                if (sheet == null) {
                    MessageBox.Show("Sheet name 'Votes' Not found.");
                    excel.ShowExcel(true);
                    return;
                }
                string sRespType = cResponseType;
                sRespType = "'Group', 'Choice','Order','Judge','Vote','Grade'";
                Dictionary<string, TopicReusultPar> dicTopicResult = GetTopicResultPar(sRespType, true);
                Dictionary<string, VoterScorePar> dicVoterScorePar = GetVoterScorePar(sRespType, true);
                Dictionary<string, Dictionary<string, VoterResultPar>> dicVoterResultPar = GetVoterResultPar(sRespType, dicTopicResult);
                int irow = 0;
                List<List<object>> lstRows = null;
                List<object> row0 = null;
                lstRows = new List<List<object>>();
                lstRows.Add(new List<object>() { Globals.TorteNixARSAddIn.Application.ActivePresentation.Name });
                // Fixed template positions: the name goes to row 2, column 4, and the time to row
                // 2, column 8.
                irow = ExcelOper.ExportArrayToSheet(sheet, lstRows, 2, 4);
                lstRows = new List<List<object>>();
                lstRows.Add(new List<object>() { DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                irow = ExcelOper.ExportArrayToSheet(sheet, lstRows, 2, 8);
                lstRows = new List<List<object>>();
                // The four header rows are 0 topic index (with spacer), 1 title and type, 2 left
                // empty, and 3 the option list and option scores. Each topic therefore takes two
                // columns, matching the answer and score pairs written from column 13 below.
                for (int i = 1; i <= 4; i++) {
                    lstRows.Add(new List<object>());
                }
                foreach (KeyValuePair<string, TopicReusultPar> row in dicTopicResult) {
                    row0 = lstRows[0];
                    // A spacer before every index but the first puts index 1 in column 13, index 2
                    // in column 15, and so on.
                    if (row0.Count > 0) row0.Add("");
                    row0.Add(row.Value.Index);
                    row0 = lstRows[1];
                    row0.Add(row.Value.Title);
                    row0.Add(row.Value.Type);
                    row0 = lstRows[3];
                    string sOption = "";
                    if (row.Value.OptionResult != null && row.Value.OptionResult.Count>0) {
                        foreach (KeyValuePair<string, string> o in row.Value.OptionResult) {
                            if (sOption.Length > 0) sOption += "\r\n";
                            sOption += o.Key + "." + o.Value;
                        }
                    }
                    row0.Add(sOption);
                    sOption = "";
                    // Option scores are listed one per line in option order, from ScoreOption keys
                    // "1".."N". Missing keys, and topics without ScoreOption, show 0 for each
                    // option.
                    if (row.Value.ScoreOption != null && row.Value.ScoreOption.Count > 0) {
                        for (int i = 1; i <= row.Value.OptionResult.Count; i++) {
                            string skey = (i) + "";
                            if (sOption.Length > 0) sOption += "\r\n";
                            if (row.Value.ScoreOption.ContainsKey(skey)) {
                                sOption += row.Value.ScoreOption[skey];
                            } else {
                                sOption += 0;
                            }
                        }
                    } else {
                        for (int i = 0; i < row.Value.OptionResult.Count; i++) {
                            if (sOption.Length > 0) sOption += "\r\n";
                            sOption += 0;
                        }
                    }
                    row0.Add(sOption);
                }
                irow = ExcelOper.ExportArrayToSheet(sheet, lstRows, 3, 13);
                // Only the first eight roster column names are written; ik counts past 8 are
                // skipped.
                if (RosterList.RosterLoad.RosterEnabled) {
                    lstRows = new List<List<object>>();
                    row0 = new List<object>();
                    lstRows.Add(row0);
                    int ik = 0;
                    for (int i = 0; i < RosterList.RosterLoad.Columns.Count; i++) {
                        ik++;
                        if (ik > 8) continue;
                        RosterCloumn rrc = RosterList.RosterLoad.Columns[i];
                        row0 = lstRows[0];
                        row0.Add(rrc.ColumnName);
                    }
                    irow = ExcelOper.ExportArrayToSheet(sheet, lstRows, 6, 4);
                }
                lstRows = new List<List<object>>();
                Dictionary<string, int> dicKeyidRow = new Dictionary<string, int>();
                // Voter rows start at row 7, column 4, with the keypad ID followed by roster
                // cells.
                foreach (KeyValuePair<string, VoterScorePar> row in dicVoterScorePar) {
                    KeyValuePair<string, VoterScorePar> voter = row;
                    string voterid = voter.Key;
                    dicKeyidRow.Add(voterid, dicKeyidRow.Count);
                    row0 = new List<object>();
                    lstRows.Add(row0);
                    row0.Add(voter.Value.KeyID);
                    // The roster row is looked up by voter ID first, then by RosterID. The second
                    // lookup covers the negative placeholder keys of roster members without
                    // responses.
                    RosterRow rrow = RosterList.RosterLoad.GetRowByVoterID(voterid);
                    if (rrow == null) {
                        string sKey = voter.Value.RosterID.ToString();
                        if (RosterList.RosterLoad.Rows.Contains(sKey))
                            rrow = RosterList.RosterLoad.Rows[sKey];
                    }
                    if (rrow != null) {
                        int ik = 1;
                        // Cells 1 through 7 follow the keypad ID, so each voter row holds at most
                        // eight values, matching the eight roster headers.
                        for (int i = 1; i < RosterList.RosterLoad.Columns.Count; i++) {
                            ik++;
                            if (ik > 8) continue;
                            row0.Add(rrow.Cells[i]);
                        }
                    }
                }
                irow = ExcelOper.ExportArrayToSheet(sheet, lstRows, 7, 4);
                //Result
                lstRows = new List<List<object>>();
                foreach (KeyValuePair<string, VoterScorePar> row in dicVoterScorePar) {
                    KeyValuePair<string, VoterScorePar> voter = row;
                    row0 = new List<object>();
                    lstRows.Add(row0);
                    // Each topic adds two cells per voter, the answer and the score. A voter
                    // without an answer gets "" and 0; a topic with no responses at all, such as a
                    // slide added from tags, gets two empty cells.
                    foreach (KeyValuePair<string, TopicReusultPar> trow in dicTopicResult) {
                        KeyValuePair<string, TopicReusultPar> topic = trow;
                        if (dicVoterResultPar.ContainsKey(topic.Key)) {
                            if (dicVoterResultPar[topic.Key].ContainsKey(voter.Key)) {
                                row0.Add(dicVoterResultPar[topic.Key][voter.Key].Result);
                                row0.Add(dicVoterResultPar[topic.Key][voter.Key].Score);
                            } else {
                                row0.Add("");
                                row0.Add(0);
                            }
                        } else {
                            row0.Add("");
                            row0.Add("");
                        }
                    }
                }
                irow = ExcelOper.ExportArrayToSheet(sheet, lstRows, 7, 13);
                ((Excel._Worksheet)sheet).Select(Type.Missing);
                ((Excel._Workbook)(((Excel._Worksheet)sheet).Parent as Excel.Workbook)).Save();
                // The filled copy was saved just before, so it stays in the Sessions folder when
                // the workbook is shown.
                excel.ShowExcel(true);
            } catch (Exception ex) {
                SystemLog.WriterLog(ex, "");
            }
        }
    }
}
