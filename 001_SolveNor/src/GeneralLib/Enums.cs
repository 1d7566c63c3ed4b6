using System;

namespace GeneralLib
{
    /// <summary>
    /// 反馈(幻灯片)类型。成员名保存在幻灯片标记与数据库(ST_Topic.TT_ID)中，不可改名；None 必须为 0。
    /// </summary>
    public enum ResponseType
    {
        None = 0,
        Slide,              //普通幻灯片
        SignIn,             //签到
        Group,              //分组
        Choice,             //选择
        Judge,              //判断
        Order,              //排序
        Number,             //数字
        Text,               //文本
        Vote,               //表决
        Grade,              //评议
        GradeCount,
        Score,              //评分
        Poll,               //选举
        DynamicCurve,       //动态曲线
        ScoreRankChart,     //人员排行
        ScoreRankGroupChart,//分组排行
        ScoreRankGroupMVP,  //团队最佳个人排行
        SlideCompChart,     //对比分析
        OperatorSlide,
        ResponserMap,
    }

    /// <summary>
    /// 图表类型，顺序同 UcChartPara 的下拉项
    /// </summary>
    public enum ChartTypes { ctColumn = 0, ctBar = 1, ctColumnBox = 2, ctBarBox = 3, ctPie = 4, ctText = 5 }

    /// <summary>
    /// 数据标签格式，顺序同 UcChartPara 的下拉项
    /// </summary>
    public enum LabelTypes { ltNumberValue = 0, ltPercent = 1, ltNumberValueAndPercent = 2, ltNone = 3 }

    /// <summary>
    /// 图例样式，数值与 Charting.LegendStyle 一致
    /// </summary>
    public enum LegendStyles { lsColumn = 0 }

    /// <summary>
    /// 图例位置，数值与 Charting.Docking 一致
    /// </summary>
    public enum LegentDockings { ldTop = 0, ldRight = 1, ldBottom = 2 }

    /// <summary>
    /// 图例对齐，数值与 StringAlignment 一致
    /// </summary>
    public enum LegentAlignments { laCenter = 1 }

    /// <summary>
    /// 品牌(OEM)版本
    /// </summary>
    public enum OEMLogos
    {
        TorteNix = 0, ZX, oemsytaNex, oemOptionMaker, oem3eAnalyzer, oemRENRIREL, oemJalbeVia, oemEasyTest,
        oemDradeTor, oemLorlaZo, oembrariZa, oemMelveria, oemIxronex, oemDrabeLor, oemBelriNex, oemXDServer,
        oemPowerVote, oemFenvaRen, oemCustomVote
    }

    /// <summary>
    /// 子品牌开关
    /// </summary>
    public enum OEMLogos2 { TorteNix = 0, oemTorteNixMultiPoll, oemTorteNixOEMReportAddComment, oemLorlaZoMRCQuiz }

    /// <summary>
    /// 调试信息事件
    /// </summary>
    public delegate void DebugEvent(string info);

    /// <summary>
    /// 演示数据产生事件
    /// </summary>
    public delegate void DemoCreatEvt(DemoResult Result);

    /// <summary>
    /// SysConfig 以 GeneralLib.SystemConfig 访问 SolveNor.SystemConfig 的静态设备参数（同一份静态数据）
    /// </summary>
    public class SystemConfig : SolveNor.SystemConfig { }
}
