namespace SolveNor.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SolveNor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap _1 {
            get {
                object obj = ResourceManager.GetObject("_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _2 {
            get {
                object obj = ResourceManager.GetObject("_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _3 {
            get {
                object obj = ResourceManager.GetObject("_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap About {
            get {
                object obj = ResourceManager.GetObject("About", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalyzeCorrect {
            get {
                object obj = ResourceManager.GetObject("AnalyzeCorrect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalyzeRank {
            get {
                object obj = ResourceManager.GetObject("AnalyzeRank", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalyzeRankGroup {
            get {
                object obj = ResourceManager.GetObject("AnalyzeRankGroup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalyzeRankScore {
            get {
                object obj = ResourceManager.GetObject("AnalyzeRankScore", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalyzeRankVoter {
            get {
                object obj = ResourceManager.GetObject("AnalyzeRankVoter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalyzeRateCorrect {
            get {
                object obj = ResourceManager.GetObject("AnalyzeRateCorrect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalyzeRateOption {
            get {
                object obj = ResourceManager.GetObject("AnalyzeRateOption", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalyzeSlide {
            get {
                object obj = ResourceManager.GetObject("AnalyzeSlide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalyzeTopicCross {
            get {
                object obj = ResourceManager.GetObject("AnalyzeTopicCross", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnalyzeTopicOption {
            get {
                object obj = ResourceManager.GetObject("AnalyzeTopicOption", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnswerHide {
            get {
                object obj = ResourceManager.GetObject("AnswerHide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AnswerShow {
            get {
                object obj = ResourceManager.GetObject("AnswerShow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Authorize {
            get {
                object obj = ResourceManager.GetObject("Authorize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BarBottom {
            get {
                object obj = ResourceManager.GetObject("BarBottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BarHide {
            get {
                object obj = ResourceManager.GetObject("BarHide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BarLeft {
            get {
                object obj = ResourceManager.GetObject("BarLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BarRight {
            get {
                object obj = ResourceManager.GetObject("BarRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BarShow {
            get {
                object obj = ResourceManager.GetObject("BarShow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BarTop {
            get {
                object obj = ResourceManager.GetObject("BarTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BaseOffLine {
            get {
                object obj = ResourceManager.GetObject("BaseOffLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BaseOnLine {
            get {
                object obj = ResourceManager.GetObject("BaseOnLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BaseOnLine1 {
            get {
                object obj = ResourceManager.GetObject("BaseOnLine1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChannelSet {
            get {
                object obj = ResourceManager.GetObject("ChannelSet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChartBar {
            get {
                object obj = ResourceManager.GetObject("ChartBar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChartBar3D {
            get {
                object obj = ResourceManager.GetObject("ChartBar3D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChartColumn {
            get {
                object obj = ResourceManager.GetObject("ChartColumn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChartColumn3D {
            get {
                object obj = ResourceManager.GetObject("ChartColumn3D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChartHide {
            get {
                object obj = ResourceManager.GetObject("ChartHide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChartPie {
            get {
                object obj = ResourceManager.GetObject("ChartPie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChartPie3D {
            get {
                object obj = ResourceManager.GetObject("ChartPie3D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChartShow {
            get {
                object obj = ResourceManager.GetObject("ChartShow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ClearAll {
            get {
                object obj = ResourceManager.GetObject("ClearAll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ClearCurrent {
            get {
                object obj = ResourceManager.GetObject("ClearCurrent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ClearData {
            get {
                object obj = ResourceManager.GetObject("ClearData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Close {
            get {
                object obj = ResourceManager.GetObject("Close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Custom {
            get {
                object obj = ResourceManager.GetObject("Custom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DataAnalyze {
            get {
                object obj = ResourceManager.GetObject("DataAnalyze", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DataAnalyzeTool {
            get {
                object obj = ResourceManager.GetObject("DataAnalyzeTool", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DataExport {
            get {
                object obj = ResourceManager.GetObject("DataExport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DataImport {
            get {
                object obj = ResourceManager.GetObject("DataImport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DockBottom {
            get {
                object obj = ResourceManager.GetObject("DockBottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DockLeft {
            get {
                object obj = ResourceManager.GetObject("DockLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DockRight {
            get {
                object obj = ResourceManager.GetObject("DockRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DockTop {
            get {
                object obj = ResourceManager.GetObject("DockTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DynamicCurve {
            get {
                object obj = ResourceManager.GetObject("DynamicCurve", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GroupSex {
            get {
                object obj = ResourceManager.GetObject("GroupSex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap HardwareSet {
            get {
                object obj = ResourceManager.GetObject("HardwareSet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Help {
            get {
                object obj = ResourceManager.GetObject("Help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap InsertObject {
            get {
                object obj = ResourceManager.GetObject("InsertObject", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap InsertPPT {
            get {
                object obj = ResourceManager.GetObject("InsertPPT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap JudgeRightWrong {
            get {
                object obj = ResourceManager.GetObject("JudgeRightWrong", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap JudgeTrueFalse {
            get {
                object obj = ResourceManager.GetObject("JudgeTrueFalse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap JudgeYesNo {
            get {
                object obj = ResourceManager.GetObject("JudgeYesNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KeypadReplace {
            get {
                object obj = ResourceManager.GetObject("KeypadReplace", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KeypadShutDown {
            get {
                object obj = ResourceManager.GetObject("KeypadShutDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KeypadTest {
            get {
                object obj = ResourceManager.GetObject("KeypadTest", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap KeypadType {
            get {
                object obj = ResourceManager.GetObject("KeypadType", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap M50 {
            get {
                object obj = ResourceManager.GetObject("M50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap M50_ZX {
            get {
                object obj = ResourceManager.GetObject("M50_ZX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap M52 {
            get {
                object obj = ResourceManager.GetObject("M52", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap M52_ZX {
            get {
                object obj = ResourceManager.GetObject("M52_ZX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MemberEnabled {
            get {
                object obj = ResourceManager.GetObject("MemberEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewSlide {
            get {
                object obj = ResourceManager.GetObject("NewSlide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ObjectChart {
            get {
                object obj = ResourceManager.GetObject("ObjectChart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ObjectCorrectAnswer {
            get {
                object obj = ResourceManager.GetObject("ObjectCorrectAnswer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ObjectCorrectCount {
            get {
                object obj = ResourceManager.GetObject("ObjectCorrectCount", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ObjectDueCount {
            get {
                object obj = ResourceManager.GetObject("ObjectDueCount", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ObjectScoreAvg {
            get {
                object obj = ResourceManager.GetObject("ObjectScoreAvg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ObjectScoreJudge {
            get {
                object obj = ResourceManager.GetObject("ObjectScoreJudge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ObjectScoreSum {
            get {
                object obj = ResourceManager.GetObject("ObjectScoreSum", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ObjectTimer {
            get {
                object obj = ResourceManager.GetObject("ObjectTimer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ObjectVoteCount {
            get {
                object obj = ResourceManager.GetObject("ObjectVoteCount", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Option1 {
            get {
                object obj = ResourceManager.GetObject("Option1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Option10 {
            get {
                object obj = ResourceManager.GetObject("Option10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Option2 {
            get {
                object obj = ResourceManager.GetObject("Option2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Option3 {
            get {
                object obj = ResourceManager.GetObject("Option3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Option4 {
            get {
                object obj = ResourceManager.GetObject("Option4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Option5 {
            get {
                object obj = ResourceManager.GetObject("Option5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Option6 {
            get {
                object obj = ResourceManager.GetObject("Option6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Option7 {
            get {
                object obj = ResourceManager.GetObject("Option7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Option8 {
            get {
                object obj = ResourceManager.GetObject("Option8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Option9 {
            get {
                object obj = ResourceManager.GetObject("Option9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ParamPanel {
            get {
                object obj = ResourceManager.GetObject("ParamPanel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Report {
            get {
                object obj = ResourceManager.GetObject("Report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReportSlideResult {
            get {
                object obj = ResourceManager.GetObject("ReportSlideResult", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReportVoterDetail {
            get {
                object obj = ResourceManager.GetObject("ReportVoterDetail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RushAnswerBG {
            get {
                object obj = ResourceManager.GetObject("RushAnswerBG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowNum {
            get {
                object obj = ResourceManager.GetObject("ShowNum", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowNumRate {
            get {
                object obj = ResourceManager.GetObject("ShowNumRate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowRate {
            get {
                object obj = ResourceManager.GetObject("ShowRate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SlideAutoTest {
            get {
                object obj = ResourceManager.GetObject("SlideAutoTest", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SlideChoiseMulti {
            get {
                object obj = ResourceManager.GetObject("SlideChoiseMulti", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SlideChoiseSingle {
            get {
                object obj = ResourceManager.GetObject("SlideChoiseSingle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SlideGrade {
            get {
                object obj = ResourceManager.GetObject("SlideGrade", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SlideGroup {
            get {
                object obj = ResourceManager.GetObject("SlideGroup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SlideJudge {
            get {
                object obj = ResourceManager.GetObject("SlideJudge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SlideNumber {
            get {
                object obj = ResourceManager.GetObject("SlideNumber", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SlideOrder {
            get {
                object obj = ResourceManager.GetObject("SlideOrder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SlidePoll {
            get {
                object obj = ResourceManager.GetObject("SlidePoll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SlideScore {
            get {
                object obj = ResourceManager.GetObject("SlideScore", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SlideSign {
            get {
                object obj = ResourceManager.GetObject("SlideSign", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SlideVote {
            get {
                object obj = ResourceManager.GetObject("SlideVote", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StartRushAnswer {
            get {
                object obj = ResourceManager.GetObject("StartRushAnswer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SystemSet {
            get {
                object obj = ResourceManager.GetObject("SystemSet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VBaseOffLine {
            get {
                object obj = ResourceManager.GetObject("VBaseOffLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VBaseOnLine {
            get {
                object obj = ResourceManager.GetObject("VBaseOnLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VoteClear {
            get {
                object obj = ResourceManager.GetObject("VoteClear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VoteClearStart {
            get {
                object obj = ResourceManager.GetObject("VoteClearStart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VoteDetail {
            get {
                object obj = ResourceManager.GetObject("VoteDetail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VoterCount {
            get {
                object obj = ResourceManager.GetObject("VoterCount", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VoterExport {
            get {
                object obj = ResourceManager.GetObject("VoterExport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VoterImport {
            get {
                object obj = ResourceManager.GetObject("VoterImport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VoterList {
            get {
                object obj = ResourceManager.GetObject("VoterList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VoterView {
            get {
                object obj = ResourceManager.GetObject("VoterView", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VoteStart {
            get {
                object obj = ResourceManager.GetObject("VoteStart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VoteStop {
            get {
                object obj = ResourceManager.GetObject("VoteStop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
