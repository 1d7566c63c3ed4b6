/*
 * Writes a question slide's metadata to the database as one ST_Topic row keyed by slide ID and a
 * set of name and value rows in ST_TopicPar. SaveResponseResult inserts or updates the topic row
 * first, then builds a parameter dictionary from the slide tags and replaces that topic's
 * parameters. The parameters cover option texts, correct answer, counts, chart settings and
 * scoring settings. Errors are logged and not rethrown, so a failure in the parameter step leaves
 * the topic row already saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Office.Interop.PowerPoint;

namespace SolveNor
{
    /// <summary>
    /// 保存题目(ST_Topic)与题目参数(ST_TopicPar)，报表和分析从这里读取题目信息
    /// </summary>
    partial class ResponseDB
    {
        /// <summary>
        /// 最近保存结果的幻灯片
        /// </summary>
        public static Slide CurrentSlide;

        /// <summary>
        /// 保存正在放映的幻灯片的题目信息
        /// </summary>
        public void SaveResponseResult()
        {
            // The parameterless form saves the slide currently shown in the slide show.
            SaveResponseResult(Globals.TorteNixARSAddIn.PPTShow.SlideShow);
        }

        /// <summary>
        /// 按幻灯片标记重写该题的 ST_Topic 行和 ST_TopicPar 参数
        /// </summary>
        public void SaveResponseResult(Slide slide)
        {
            if (slide == null) return;
            // CurrentSlide is set before the try block, so it changes even when saving fails.
            CurrentSlide = slide;
            try
            {
                TagSet ts = new TagSet(slide.Tags);
                string topicID = slide.SlideID.ToString();
                ResponseType type = EnumName<ResponseType>.GetEnum(ts.GetValue(TagKey.ResponseType).Value);

                GlobalInfo.DBOperation.OpenDataSet("Select * From ST_Topic");
                DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                DataRow dr = null;
                // The whole table is loaded and scanned in memory. If several rows share the ID,
                // the last one is updated.
                foreach (DataRow row in dt.Rows)
                    if (row["T_ID"].ToString() == topicID) dr = row;
                if (dr == null)
                {
                    dr = dt.NewRow();
                    dr["T_ID"] = topicID;
                    dt.Rows.Add(dr);
                }
                // T_Index records the slide's position at the moment of saving.
                dr["T_Index"] = slide.SlideIndex;
                dr["TT_ID"] = EnumName<ResponseType>.GetName(type);
                dr["T_Title"] = PPTOper.GetSlideTitle(slide);
                dr["T_Name"] = ts.GetValue(TagKey.Slide_GroupName).Value;
                GlobalInfo.DBOperation.UpdateDataSet();
                GlobalInfo.DBOperation.CloseDataSet();

                Dictionary<string, string> pars = new Dictionary<string, string>();
                // Any line break style splits the options, and blank lines are dropped. For
                // example, "A\r\n\r\nB" gives OptionCount 2 with OptionText_1 "A" and OptionText_2
                // "B".
                string[] options = ts.GetValue(TagKey.Slide_OptionText).Value.Replace("\r\n", "\r").Replace("\n", "\r")
                    .Split(new char[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);
                pars["OptionCount"] = options.Length.ToString();
                for (int i = 0; i < options.Length; i++) pars["OptionText_" + (i + 1)] = options[i];
                pars["CorrectAnswer"] = Globals.TorteNixARSAddIn.PPTEdit.GetSlideCorrectAnswer(slide, type);
                pars["VoterCount"] = ts.GetValue(TagKey.Slide_ParticipantNum).Value;
                pars["SubmitCount"] = ts.GetValue(TagKey.Slide_SubmitNum).Value;
                pars["NameMode"] = ts.GetValue(TagKey.ResponsePara_NameMode).Value;
                pars["NoSubmitKeypads"] = GetNoSubmitKeypad();
                // 报表(ReportEx)读取的比率基数、选项格式与权重字段
                pars["DataPercentBase"] = ts.GetValue(TagKey.ChartPara_DataPercentBase).Value;
                pars["OptionFormat"] = ts.GetValue(TagKey.KeypadPara_OptionMode).ToInt.ToString();
                pars["VoteRateCol"] = ts.GetValue(TagKey.ResponsePara_VoteRateField).Value;
                // Types not listed here store no score parameters.
                switch (type)
                {
                    case ResponseType.Choice:
                        AddScorePars(pars, ts, TagKey.Choice_ScoreMode, TagKey.Choice_ScoreRight, TagKey.Choice_ScoreWrong, TagKey.Choice_ScoreOption);
                        break;
                    case ResponseType.Judge:
                        AddScorePars(pars, ts, TagKey.Judge_ScoreMode, TagKey.Judge_ScoreRight, TagKey.Judge_ScoreWrong, TagKey.Judge_ScoreOption);
                        break;
                    case ResponseType.Order:
                        AddScorePars(pars, ts, TagKey.Order_ScoreMode, TagKey.Order_ScoreRight, TagKey.Order_ScoreWrong, TagKey.Order_ScoreOption);
                        break;
                    case ResponseType.Number:
                        pars["ScoreRight"] = ts.GetValue(TagKey.Number_ScoreRight).Value;
                        pars["ScoreWrong"] = ts.GetValue(TagKey.Number_ScoreWrong).Value;
                        break;
                    case ResponseType.Score:
                        pars["ScoreResultAvg"] = ts.GetValue(TagKey.Slide_ScoreAVG).Value;
                        pars["ScoreResultSum"] = ts.GetValue(TagKey.Slide_ScoreSUM).Value;
                        break;
                }
                // 该题原有参数全部删除后重写
                GlobalInfo.DBOperation.OpenDataSet("Select * From ST_TopicPar");
                dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                // Select() returns an array, so rows can be marked deleted while looping. They are
                // removed from the database by UpdateDataSet together with the inserts.
                foreach (DataRow row in dt.Select())
                    if (row["T_ID"].ToString() == topicID) row.Delete();
                foreach (KeyValuePair<string, string> kv in pars)
                {
                    dr = dt.NewRow();
                    dr["T_ID"] = topicID;
                    dr["TP_Name"] = kv.Key;
                    // Null values are stored as empty text.
                    dr["TP_Value"] = kv.Value ?? "";
                    dt.Rows.Add(dr);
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
        /// 计分方式、对/错分与按选项计分("1=5,3=-1" 存为 OptionScore_1、OptionScore_3)
        /// </summary>
        private static void AddScorePars(Dictionary<string, string> pars, TagSet ts, TagKey mode, TagKey right, TagKey wrong, TagKey option)
        {
            pars["ScoreMode"] = ts.GetValue(mode).Value;
            pars["ScoreRight"] = ts.GetValue(right).Value;
            pars["ScoreWrong"] = ts.GetValue(wrong).Value;
            // Each option number becomes its own key, and the score is written with the current
            // culture's number format.
            foreach (KeyValuePair<int, double> kv in PublicFunction.GetItemScore(ts.GetValue(option).Value))
                pars["OptionScore_" + kv.Key] = kv.Value.ToString();
        }
    }
}
