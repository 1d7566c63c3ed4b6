/*
 * Shared declarations for the presentation program. It holds the TagKey names stored as "ARS_"
 * tags; enums for response state, chart timing, on-slide data labels and the PowerPoint version;
 * vote-bar command codes; and the interfaces for response sources and parameter panels. It also
 * declares the delegate signatures used by events across the program. Nothing here holds state or
 * logic, so what matters when changing it is that stored names and numeric values stay as they
 * are.
 */
using System;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 幻灯片/演示文稿标记键。标记名为 "ARS_" + 成员名，保存在演示文稿中：成员名（含拼写）不可更改，数值不可重复。
    /// </summary>
    public enum TagKey
    {
        /// <summary>
        /// Values follow declaration order from 0, so inserting a member shifts the number of every
        /// later member. Tags use the name, so TagKey.ResponseType becomes "ARS_ResponseType" and
        /// ChartColor_ becomes a tag ending in '_'.
        /// </summary>
        ChartColor_,
        ChartPara_DataFormat,
        ChartPara_DataLabelFontBold,
        ChartPara_DataLabelFontColor,
        ChartPara_DataLabelFontItalic,
        ChartPara_DataLabelFontName,
        ChartPara_DataLabelFontSize,
        ChartPara_DataPercentBase,
        ChartPara_ItemLabelFontBold,
        ChartPara_ItemLabelFontColor,
        ChartPara_ItemLabelFontItalic,
        ChartPara_ItemLabelFontName,
        ChartPara_ItemLabelFontSize,
        ChartPara_NumberDec,
        ChartPara_PercentDec,
        ChartPara_PictureName,
        ChartPara_Show3D,
        ChartPara_ShowTime,
        ChartPara_ShowWindow,
        ChartPara_Type,
        ChartPointWidth,
        ChartShowItemText,
        Choice_AABB,
        Choice_CDBA,
        Choice_CorrectAnswer,
        Choice_CorrectAnswer2,
        Choice_IisN,
        Choice_OptionCount,
        Choice_OptionLimit,
        Choice_ScoreMode,
        Choice_ScoreOption,
        Choice_ScoreOptionZero,
        Choice_ScoreRight,
        Choice_ScoreWrong,
        DynamicCurve_OptionCount,
        Grade_OptionCount,
        Group_OptionCount,
        IsExistChart,
        Judge_CorrectAnswer,
        Judge_CorrectAnswer2,
        Judge_ScoreMode,
        Judge_ScoreOption,
        Judge_ScoreOptionZero,
        Judge_ScoreRight,
        Judge_ScoreWrong,
        KeypadPara_AnoymousMode,
        KeypadPara_CheckUID,
        KeypadPara_ModifyMode,
        KeypadPara_OptionMode,
        KeypadPara_SecrecyMode,
        KeypadPara_SubmitMode,
        Number_CorrectAnswer,
        Number_DecimalFormat,
        Number_HighRange,
        Number_LowRange,
        Number_ScoreRight,
        Number_ScoreWrong,
        Order_AABB,
        Order_CorrectAnswer,
        Order_IisN,
        Order_OptionCount,
        Order_OptionLimit,
        Order_ScoreMode,
        Order_ScoreOption,
        Order_ScoreRight,
        Order_ScoreWrong,
        Order_SortResult,
        PPT_DBName,
        Pictrue_ShowByHand,
        Picture_Height_Bar,
        Picture_Height_Column,
        Picture_Height_Pie,
        Picture_Left_Bar,
        Picture_Left_Column,
        Picture_Left_Pie,
        Picture_Top_Bar,
        Picture_Top_Column,
        Picture_Top_Pie,
        Picture_Width_Bar,
        Picture_Width_Column,
        Picture_Width_Pie,
        Poll_CandidatesCount,
        Poll_CandidatesID_,
        Poll_CandidatesName_,
        Poll_EffectiveVotes,
        RankChartColShow,
        RankChartRankCount,
        RankChartRankMode,
        RankChartSetSlide,
        ResponsePara_AuthorSlideOptionMode,
        ResponsePara_AuthorValue,
        ResponsePara_CanVote,
        ResponsePara_CanVoteCurrentID,
        ResponsePara_CanVoteGroup,
        ResponsePara_CanVoteList_,
        ResponsePara_CanVoteOption_,
        ResponsePara_CanVoteSlideID,
        ResponsePara_NameMode,
        ResponsePara_SlideBackMusic,
        ResponsePara_VoteRateField,
        ResponseTimer,
        ResponseType,
        Response_KeyRange,
        Response_PersonNum,
        Responsed,
        Score_DecimalFormat,
        Score_HighRange,
        Score_JudgeGroup,
        Score_JudgeGroupDetail_GroupName,
        Score_JudgeGroupDetail_GroupValue,
        Score_JudgeRage,
        Score_LowRange,
        Score_RemoveHighCount,
        Score_RemoveLowCount,
        Score_ResultFormat,
        Score_RunTimeShowScore,
        Score_ShowAvg,
        Score_ShowAvgGroup,
        Score_ShowAvgTableGroup,
        Score_ShowTotal,
        SignIn_CodeField,
        SignIn_Mode,
        SingIn_TextNot,
        SingIn_TextOK,
        SlideCompChartIds,
        SlideTitle_AutoSet,
        SlideTitle_AutoSetText,
        Slide_CorrectNum,
        Slide_Dueno,
        Slide_GroupName,
        Slide_IsResponsed,
        Slide_OptionText,
        Slide_OptionTextOld,
        Slide_OptionText_ShapeID,
        Slide_ParticipantNum,
        Slide_ScoreAVG,
        Slide_ScoreAVGGroup,
        Slide_ScoreAVGGroupTable,
        Slide_ScoreSUM,
        Slide_SubmitNum,
        Slide_VoteMean,
        Slide_VoteMedian,
        Slide_VoteRange,
        UnknownKey,
        Vote_OptionCount
    }

    /// <summary>
    /// 应答业务状态
    /// </summary>
    public enum ResponseStatus { bsReady = 0, bsStart = 1, bsStop = 2 }

    /// <summary>
    /// 图表显示时机，顺序同下拉项；名称保存在标记中，csStop 必须为 0
    /// </summary>
    public enum ChartViewType { csStop = 0, csStart = 1, csHandle = 2, csHide = 3 }

    /// <summary>
    /// 幻灯片上的数据标签，数值同 DataTabAttributes 的类型码，名称即形状名
    /// </summary>
    public enum DataLabelType
    {
        /// <summary>
        /// Explicit values keep each code fixed even if members are reordered; they run from 0 to
        /// 20 with no gaps.
        /// </summary>
        TIMER = 0,          //倒计时
        DUENO = 1,          //应到人数
        VOTENO = 2,         //反馈人数
        ANSWER = 3,         //正确答案
        CRRECTNO = 4,       //答对人数
        SUMSCORE = 5,       //总分
        AVGSCORE = 6,       //平均分
        VOTENOP = 7,
        VOTENOPV = 8,
        CRRECTNOP = 9,
        CRRECTNOPV = 10,
        PARTICIPATE = 11,   //参与人数
        VOTEMEAN = 12,      //平均值
        VOTEMiss = 13,      //未按人数
        VOTEMissP = 14,
        VOTEMissPV = 15,
        AVGScoreGroup = 16,
        AVGScoreTableGroup = 17,
        AVGScoreTableGroupDetail = 18,
        VoteMedian = 19,    //中位数
        VoteRange = 20,     //极差
    }

    /// <summary>
    /// PowerPoint 主版本号
    /// </summary>
    public enum PPTVersions { PowerPoint2013 = 15 }

    /// <summary>
    /// 表决条遥控命令，值为 FrmVoteBar.VoteBarChange(int) 的命令码
    /// </summary>
    public static class VoteBarCommand
    {
        /// <summary>
        /// These are plain int constants, so they pass to an int command parameter without a cast.
        /// </summary>
        public const int vbcVoteStart = 4;
        public const int vbcCorrectAnswer = 7;
        public const int vbcVoteDetail = 9;
    }

    /// <summary>
    /// 应答器：一轮按键应答的来源（硬件题目对象或演示）
    /// </summary>
    public interface IResponse
    {
        /// <summary>
        /// The event has the same name as its delegate type, ResponseEventHander, and delivers a
        /// ResponsePar to subscribers.
        /// </summary>
        event ResponseEventHander ResponseEventHander;
        TorteNix.BaseConnection BaseConnection { get; set; }
        TagSet TagSet { get; set; }
        ResponseType ResponseType { get; set; }
        /// <summary>
        /// Start begins a round of keypad responses and Stop ends it.
        /// </summary>
        void Start();
        void Stop();
    }

    /// <summary>
    /// 编辑面板中按题型的参数面板
    /// </summary>
    public interface IPanel
    {
        TagSet TagSet { get; set; }
        void LoadData();
    }

    /// <summary>
    /// 幻灯片上选项改变时通知面板
    /// </summary>
    public interface IPanelChange
    {
        /// <summary>
        /// tagKey names the parameter that changed; value is typed object, so receivers must cast
        /// it according to the key.
        /// </summary>
        void ChangeData(TagKey tagKey, object value);
    }

    /// <summary>
    /// These are the delegate types for events across the program. Several share the shape void(int
    /// BaseID) yet remain distinct types, so a delegate of one cannot be assigned to an event of
    /// another without wrapping it.
    /// </summary>
    public delegate void ResponseEventHander(ResponsePar par);
    public delegate void VoteListEnabledEventHander(bool enabled);
    public delegate void IsResponsedEventHander();
    public delegate void NextSlideEventHander();
    public delegate void OptionModeChangeEventHander(int mode);
    public delegate void ResizePanelEventHandle();
    public delegate void SetChartPanelEventHandle(UserControl panelShow);
    public delegate void SetPanelChartEventHander(UserControl panelShow);
    public delegate void ConnectEvent(string statusStr);
    public delegate void ReTryConnectEvt();
    public delegate void ConnectStatusEvent(int BaseID);
    public delegate void ReadBaseInfoEvent(int BaseID);
    public delegate void SysConfigBaseListEvent(int BaseID, string key, object val);
    public delegate void ResponseStateEventHander(bool isResponse);
    public delegate void ActiveSlideWindowEventHander();
    public delegate void BaseConfigEvent(int BaseID);
    public delegate void BasicFeatureEvent(int BaseID);
    public delegate void BaseModelInfoEvent(int BaseID);
    public delegate void BaseIPAddressEvent(int BaseID);
    /// <summary>
    /// Key IDs are ints here, while HardwareMonitorEvent, KeyTestStatusEvent and
    /// KeyMonitorStatusEvent pass KeyID as a string.
    /// </summary>
    public delegate void KeyChangeEvent(int originalKeyID, int newKeyID);
    public delegate void KeyModelInfoEvent(KeyModelInfoParam keyModelInfoObj);
    public delegate void HardwareMonitorEvent(int BaseID, string KeyID, int onLineKeyNum);
    public delegate void KeyTestStatusEvent(string BaseTag, string KeyID, string KeyValue);
    public delegate void KeyMonitorStatusEvent(int BaseID, string KeyID, double BatteryVoltage);
    public delegate void ReadOnlyEvent(bool ReadOnly);
}
