/*
 * Collects translated captions for report and ranking columns into one object, filling every field
 * in the constructor through GlobalInfo.SysLanguage.LPT.ReadString. Each call passes a section
 * name, a key and a built-in text, so callers read captions from fields instead of repeating the
 * lookups. The language source under GlobalInfo.SysLanguage must be set up before an instance is
 * constructed, since the constructor reads through it directly.
 */
using SolveNor;

namespace SolveNor
{
    public class LanguageTextClass
    {
        /// <summary>
        /// The empty initializers are overwritten by the constructor, so each field holds the
        /// looked-up caption once construction finishes.
        /// </summary>
        public string QuestionCount = "";
        public string Score = "";
        public string CorrectRate = "";
        public string Rank = "";
        public string VotedCount = "";
        public string KeypadID = "";
        public string Name = "";
        public string Result = "";
        public string NumberCount = "";
        public string NumberCountRate = "";
        public string NumberPercent = "";
        public string CorrectCount = "";
        public string TopicTitle = "";
        public string ResponseType = "";
        public string Option = "";
        public string CorrectAnswer = "";
        public string Speed = "";
        public string OpratorHead = "";

        public LanguageTextClass()
        {
            // Most keys come from the sections of other forms, such as FrmRankVoter, PPTOper and
            // FrmReport, so editing an entry there also changes the caption here.
            this.QuestionCount = GlobalInfo.SysLanguage.LPT.ReadString("ReportExcel", "QuestionCount", "反馈题数");
            this.Score = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankVoter", "dgvRank_3", "得分");
            this.CorrectRate = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankVoter", "rbtByCorrectRate", "正确率");
            this.Rank = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankVoter", "dgvRank_0", "名次");
            this.VotedCount = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "votingnumber", "反馈人数");
            this.KeypadID = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankVoter", "dgvRank_1", "键盘编号");
            this.Name = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankVoter", "dgvRank_2", "姓名");
            this.Result = GlobalInfo.SysLanguage.LPT.ReadString("FrmReport", "dgvVoteDetail_R_Result", "按键值");
            this.NumberCount = GlobalInfo.SysLanguage.LPT.ReadString("FrmReport", "dgvVoteResult_VotedCount", "反馈数");
            // This reads the key votingnumber2, a separate entry from the votingnumber key that
            // VotedCount uses.
            this.NumberCountRate = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "votingnumber2", "反馈票数");
            this.NumberPercent = GlobalInfo.SysLanguage.LPT.ReadString("FrmAnalyzeRateCorrect", "rbtChartDataLabel2", "百分比");
            this.CorrectCount = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankVoter", "rbtByCorrectCount", "答对题数");
            this.TopicTitle = GlobalInfo.SysLanguage.LPT.ReadString("FrmAnalyzeRateOption", "lvwSlide_1", "反馈题目");
            this.ResponseType = GlobalInfo.SysLanguage.LPT.ReadString("FrmReport", "dgvVoteResult_TT_ID", "反馈类型");

            this.Option = GlobalInfo.SysLanguage.LPT.ReadString("FrmOptionTextSelect", "dgvOptionText_0", "选项内容");
            this.CorrectAnswer = GlobalInfo.SysLanguage.LPT.ReadString("PPTOper", "answer", "正确答案");
            this.Speed = GlobalInfo.SysLanguage.LPT.ReadString("FrmRankScore", "chkBySpeed", "反馈速度");
            // This is the only lookup whose built-in text is English; it shares the ReportExcel
            // section with QuestionCount.
            this.OpratorHead = GlobalInfo.SysLanguage.LPT.ReadString("ReportExcel", "OpratorHead", "Operator:");
        }
    }
}
