/*
 * Tracks a PowerPoint slide show for the add-in and drives its vote bar and chart window slide by
 * slide. The constructor subscribes to the application's show begin, next-slide and end events,
 * and it starts a 500 ms polling timer that calls the same handlers when the IsShowSlide flag and
 * the real show window disagree. On each slide change, the slide's tags are read through a TagSet
 * into a ResponseType. That type decides whether the vote bar is hidden or prepared and possibly
 * auto-started, whether the chart window stays, and how fast the global response timer refreshes.
 * TagSet wraps a PowerPoint Tags collection, turning TagKey values into tag names through
 * EnumName, and its SetValue writes are dropped while ReadOnlyPPT is set.
 */
using System;
using System.Windows.Forms;
using GeneralLib;
using PPT = Microsoft.Office.Interop.PowerPoint;
using Office = Microsoft.Office.Core;

using System.Diagnostics;
using System.Data;
using System.Threading;

namespace SolveNor
{
    /// <summary>
    /// 放映类
    /// </summary>
    public class PPTShow
    {
        /// <summary>
        /// 当前放映区域的PPT应用程序
        /// </summary>
        public PPT.Application PPT { get; private set; }

        /// <summary>
        /// 默认放映页
        /// </summary>
        public PPT.Slide SlideShow { get; set; }

        /// <summary>
        /// 默认放映页题的参数集
        /// </summary>
        public TagSet TagSetSlide;

        /// <summary>
        /// Chart manager for the show; the constructor gives it the private off-screen Chart as its
        /// MsChart.
        /// </summary>
        public ManageChart SlideChart;

        /// <summary>
        /// 是否放映中
        /// </summary>
        public bool IsShowSlide = false;

        /// <summary>
        /// 工具条关闭检查定时器
        /// </summary>
        private System.Windows.Forms.Timer tmrCloseVoteBar;

        private System.Windows.Forms.DataVisualization.Charting.Chart chart;

        /// <summary>
        /// The app must be non-null because its events are subscribed here. The polling timer is
        /// enabled at once, so reconciliation runs from construction onward whether or not any show
        /// event fires; a Forms timer raises Tick on the thread that created it.
        /// </summary>
        public PPTShow(PPT.Application app)
        {
            PPT = app;
            TagSetSlide = new TagSet();
            chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            SlideChart = new ManageChart();
            SlideChart.MsChart = chart;
            tmrCloseVoteBar = new System.Windows.Forms.Timer();
            tmrCloseVoteBar.Interval = 500;
            tmrCloseVoteBar.Tick += new EventHandler(tmrCloseVoteBar_Tick);
            tmrCloseVoteBar.Enabled = true;
            PPT.SlideShowBegin += PPT_SlideShowBegin;
            PPT.SlideShowNextSlide += PPT_SlideShowNextSlide;
            PPT.SlideShowEnd += PPT_SlideShowEnd;
        }

        /// <summary>
        /// Reconciles IsShowSlide with the actual state, where a show counts as running when the
        /// active presentation has a SlideShowWindow. Reading that property can throw, for example
        /// with no presentation open, and the catch treats that as not showing.
        /// </summary>
        private void tmrCloseVoteBar_Tick(object sender, EventArgs e)
        {
            //检查是否放映中
            bool b = false;
            try
            {
                b = PPT.ActivePresentation.SlideShowWindow != null;
            }
            catch
            {
                b = false;
            }

            // The flag says a show is running but no window exists, so the end event was missed
            // and the end handler runs here. A failed presentation lookup passes null, and
            // PPT_SlideShowEnd then skips ShowPicture.
            if (IsShowSlide && (!b))
            {
                PPT.Presentation pres = null;
                try
                {
                    pres = Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation;
                }
                catch
                {
                    pres = null;
                }
                PPT_SlideShowEnd(pres);
            }
            // A window exists but the flag is false, so the begin handler runs with the edit
            // application's current show window.
            if ((!IsShowSlide) && b)
                PPT_SlideShowBegin(Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.SlideShowWindow);
            // While a window exists and no current slide is known, for instance after ThNextRun's
            // catch cleared SlideShow, the next-slide logic runs again so the vote bar state is
            // rebuilt on a later tick. Right after a begin call here, SlideShow is already set, so
            // this step is skipped.
            if (b)
            if (SlideShow == null)
                PPT_SlideShowNextSlide(Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.SlideShowWindow);
        }

        /// <summary>
        /// Returns None when there is no current slide. Otherwise it points TagSetSlide back at
        /// SlideShow.Tags on every read, so each access re-reads the live ResponseType tag, and
        /// ThNextRun reads it many times.
        /// </summary>
        public ResponseType ResponseType
        {
            get
            {
                if (SlideShow == null) return ResponseType.None;
                TagSetSlide.Tags = SlideShow.Tags;
                return EnumName<ResponseType>.GetEnum(TagSetSlide.GetValue(TagKey.ResponseType).Value);
            }
        }

        /// <summary>
        /// 当前放映投票条窗口
        /// </summary>
        public FrmVoteBar FrmVoteBar;

        /// <summary>
        /// 放映开始事件
        /// </summary>
        /// <param name="Wn">放映窗口</param>
        private void PPT_SlideShowBegin(PPT.SlideShowWindow Wn)
        {
            // Correct answers are hidden on every slide before the show starts; PPT_SlideShowEnd
            // shows them again.
            ShowCorrectAnswerAll(false);

            IsShowSlide = true;
            // Hides result pictures across the whole presentation so they are not visible while
            // voting.
            HidePicture();

            SlideShow = Wn.View.Slide;
            TagSetSlide.Tags = SlideShow.Tags;
            // Per-show chart cache is emptied so charts from a previous show are not reused.
            GlobalInfo.response.DicSlideShowChart.Clear();
            // Both forms are created lazily. The end handler and CloseFormChart set them back to
            // null, so each show gets fresh instances.
            if (this.FrmVoteBar == null)
            {
                this.FrmVoteBar = new FrmVoteBar();
            }

            if (FrmChart == null)
            {
                FrmChart = new FrmSlideChart();
            }

            FrmVoteBar.LoadFrom();

            FrmVoteBar.ActivateSlideShowWindow();

            // The vote bar panel stays disabled during the show; PPT_SlideShowEnd re-enables it
            // based on the Responsed tag.
            FrmVoteBar.PanelEnabled = false;
        }

        /// <summary>
        /// 隐藏放映图
        /// </summary>
        private void HidePicture()
        {
            // One TagSet is reused by pointing it at each slide's Tags in turn. Slides of type
            // None or Slide, and the ranking and comparison chart types, are skipped, so their
            // "pic" shapes keep their visibility. For every other slide, IsExistChart is first
            // reset to false and then set to true when any shape named "pic" is found, and each
            // such shape is hidden.
            TagSet tagSet = new TagSet();
            foreach (PPT.Slide sld in Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides)
            {
                tagSet.Tags = sld.Tags;
                ResponseType responseType = EnumName<ResponseType>.GetEnum(tagSet.GetValue(TagKey.ResponseType).Value);
                if (responseType == ResponseType.None || responseType == ResponseType.Slide) continue;

                ChartViewType isCreateChart = EnumName<ChartViewType>.GetEnum(tagSet.GetValue(TagKey.ChartPara_ShowTime).Value);
                bool isCreateCharByHand = tagSet.GetValue(TagKey.Pictrue_ShowByHand).ToBoolean;

                if (responseType == ResponseType.ScoreRankChart || responseType == ResponseType.ScoreRankGroupChart
                    || responseType == ResponseType.SlideCompChart) continue;

                tagSet.SetValue(TagKey.IsExistChart, false);
                foreach (PPT.Shape shpt in sld.Shapes)
                {
                    if (shpt.Name == "pic")
                    {
                        tagSet.SetValue(TagKey.IsExistChart, true);
                        {
                            shpt.Visible = Office.MsoTriState.msoFalse;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 显示放映图
        /// </summary>
        private void ShowPicture()
        {
            // Reverses HidePicture at show end. Every "pic" shape on a slide with a response type
            // other than None or Slide becomes visible unless the slide's ChartPara_ShowTime tag
            // equals "csHide". Unlike HidePicture, the ranking and comparison types are not
            // skipped, and IsExistChart is not touched.
            TagSet tagSet = new TagSet();
            foreach (PPT.Slide sld in Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides)
            {
                tagSet.Tags = sld.Tags;
                ResponseType responseType = EnumName<ResponseType>.GetEnum(tagSet.GetValue(TagKey.ResponseType).Value);
                if (responseType == ResponseType.None || responseType == ResponseType.Slide) continue;
                ChartViewType isCreateChart = EnumName<ChartViewType>.GetEnum(tagSet.GetValue(TagKey.ChartPara_ShowTime).Value);
                bool isCreateCharByHand = tagSet.GetValue(TagKey.Pictrue_ShowByHand).ToBoolean;

                foreach (PPT.Shape shpt in sld.Shapes)
                {
                    if (shpt.Name == "pic")
                    {
                        String isHideChart = tagSet.GetValue(TagKey.ChartPara_ShowTime).Value;
                        if (isHideChart != "csHide") shpt.Visible = Office.MsoTriState.msoTrue;
                    }
                }
            }
        }

        private Thread ThNext;
        /// <summary>
        /// 放映到下页
        /// </summary>
        /// <param name="Wn">放映窗口</param> 
        private void PPT_SlideShowNextSlide(PPT.SlideShowWindow Wn)
        {
            ThNextRun(Wn);
        }

        /// <summary>
        /// Handles a move to a new slide. It stops any running vote, refreshes the previous slide's
        /// chart, makes the new slide current and re-initialises the response state. It then either
        /// hides the vote bar or prepares it and may auto-start voting. debugS collects the elapsed
        /// milliseconds of each phase, separated by spaces, for FrmVoteBar.ShowDebug, which runs
        /// only on the vote-bar branch.
        /// </summary>
        private void ThNextRun(object pa)
        {
            System.Diagnostics.Stopwatch w = Stopwatch.StartNew();
            string debugS = "";

            PPT.SlideShowWindow Wn = pa as PPT.SlideShowWindow;
            bool isChangeOver = true;
            try
            {
                // If FrmVoteBar is null, this line throws, and the catch below clears the current
                // slide.
                if (FrmVoteBar.IsVoteStart)
                {
                    FrmVoteBar.VoteStart(false);
                }


                // Runs while GlobalInfo.response still refers to the previous slide, because
                // CurrentSlide is only replaced in InitResponseInfo.
                if (SlideShow != null)
                {
                    GlobalInfo.response.RefreshChart();
                }
                if (SlideShow != null)
                {
                    // Backward moves clear isChangeOver, which blocks auto-start. For example,
                    // going from slide 5 to slide 3 gives false, while 3 to 4, or 4 to 4, keeps it
                    // true.
                    if (SlideShow.SlideIndex > Wn.View.Slide.SlideIndex) isChangeOver = false;
                }

                SlideShow = Wn.View.Slide;
                TagSetSlide.Tags = SlideShow.Tags;

                debugS += w.ElapsedMilliseconds + " ";
                w.Restart();

                InitResponseInfo();

                debugS += w.ElapsedMilliseconds + " ";
                w.Restart();

                // Ranking and comparison slides refresh the chart again after InitResponseInfo, so
                // the chart reflects the new slide's data.
                switch (ResponseType)
                {
                    case ResponseType.ScoreRankChart:
                        {
                            GlobalInfo.response.RefreshChart();
                            break;
                        }
                    case ResponseType.ScoreRankGroupChart:
                        {
                            GlobalInfo.response.RefreshChart();
                            break;
                        }
                    case ResponseType.SlideCompChart:
                        {
                            GlobalInfo.response.RefreshChart();
                            break;
                        }
                }
            }
            catch (Exception)
            {
                SlideShow = null;
                TagSetSlide.Tags = null;
            }

            if (GlobalInfo.sysConfig.DemoEnable)
            {
                if (FrmVoteBar != null) FrmVoteBar.RefreshDemoModeShow();
            }

            debugS += w.ElapsedMilliseconds + " ";
            w.Restart();

            // True when the current slide has a chart meant to be shown in the chart window. It
            // keeps FrmChart visible and halves the refresh interval below.
            bool isFormChartSpeed = false;

            if (Globals.TorteNixARSAddIn.PPTShow.SlideShow != null)
            {
                if (Globals.TorteNixARSAddIn.PPTShow.IsChartShowWindow(Globals.TorteNixARSAddIn.PPTShow.SlideShow))
                {
                    isFormChartSpeed = true;
                }
            }


            if (FrmChart != null && !FrmChart.IsDisposed)
                if ((!isFormChartSpeed) || (!HasChart(SlideShow)))
                    FrmChart.Hide();

            // Slide types with no vote input hide the vote bar. MVP slides also have their MVP
            // table hidden by passing false.
            if (ResponseType == ResponseType.None || ResponseType == ResponseType.ResponserMap ||
                ResponseType == ResponseType.ScoreRankChart || ResponseType == ResponseType.ScoreRankGroupChart ||
                ResponseType == ResponseType.SlideCompChart
                || ResponseType == ResponseType.ScoreRankGroupMVP || ResponseType == ResponseType.OperatorSlide)
            {
                FrmVoteBar.Hide();
                if (ResponseType == ResponseType.ScoreRankGroupMVP) PPTOper.ShowTableMVP(Globals.TorteNixARSAddIn.PPTShow.SlideShow, false);

            }
            else
            {
                // From PowerPoint 2013 on, hotkeys are handled by sending the two message keys
                // through SendMsg; older versions enable the add-in's own key hook instead.
                if (Globals.TorteNixARSAddIn.GetPPTVersion() >= (int)PPTVersions.PowerPoint2013)
                {
                    GeneralLib.SendMsg.SendMsgKey("StartHotKey");
                    GeneralLib.SendMsg.SendMsgKey("CheckPPT");

                }
                else
                    Globals.TorteNixARSAddIn.HotKey.EnabledKeyHook = true;

                debugS += w.ElapsedMilliseconds + " ";
                w.Restart();

                FrmVoteBar.InitState();

                debugS += w.ElapsedMilliseconds + " ";
                w.Restart();

                // The number of responses already recorded for this slide after InitResponseInfo.
                // Auto-start requires zero, so a slide that already has answers does not start a
                // new vote.
                int count = GlobalInfo.response.ResponseDataList.Count;



                // Auto-vote starts only when all of these hold: the move was forward, there are no
                // responses yet, no vote is running, JudgeDogFailed returns false, and either demo
                // mode is on or GetBaseIDs returns a non-empty string. The start is delayed by
                // AutoPageWaitTime. A failed operator check returns early and skips the
                // refresh-interval and debug steps below.
                if (GlobalInfo.sysConfig.AutoVoteOnShowSlide)
                {
                    if (FrmVoteBar != null && isChangeOver != false && count == 0)
                    {
                        if (!FrmVoteBar.IsVoteStart)
                        {
                            if (GlobalInfo.JudgeDogFailed())
                            {
                            }
                            else
                            {
                                string basids = GlobalInfo.baseConnect.GetBaseIDs(true);
                                bool isRemote = basids.Length > 0;

                                if (GlobalInfo.sysConfig.DemoEnable || isRemote)
                                {
                                    if (!FrmVoteBar.JudgeOpratorCanVote(false))
                                    {
                                        return;
                                    }

                                    FrmVoteBar.DelayVoteStart = GlobalInfo.sysConfig.AutoPageWaitTime;
                                    FrmVoteBar.VoteStart(true);
                                }
                            }
                        }
                    }
                }
                else
                {
                    //判断自动翻页
                    if (IsAutoShowNext)
                    {
                        // NextSlideAutoStart is a one-shot flag. It is cleared before the other
                        // checks, so it triggers at most one attempt even when those checks fail.
                        // This path has no demo or remote condition and sets no delay.
                        if (GlobalInfo.response.NextSlideAutoStart)
                        {
                            GlobalInfo.response.NextSlideAutoStart = false;

                            if (FrmVoteBar != null && isChangeOver != false && count == 0)
                            {
                                if (!FrmVoteBar.IsVoteStart)
                                {
                                    if (GlobalInfo.JudgeDogFailed())
                                    {
                                    }
                                    else
                                    {
                                        if (!FrmVoteBar.JudgeOpratorCanVote(false))
                                        {
                                            return;
                                        }
                                        FrmVoteBar.VoteStart(true);
                                    }
                                }
                            }

                        }
                    }
                }

                // Response refresh runs every 1000 ms, or every 500 ms when the chart window is in
                // use.
                GlobalInfo.response.tmrRefresh.Interval = 1000;
                if (isFormChartSpeed) { GlobalInfo.response.tmrRefresh.Interval = 500; }

                debugS += w.ElapsedMilliseconds + " ";
                w.Restart();

                FrmVoteBar.ShowDebug(debugS);

            }
        }

        /// <summary>
        /// Cleared at show end; nothing in this class sets it to true.
        /// </summary>
        public bool IsAutoShowNext = false;

        public FrmSlideChart FrmChart;

        /// <summary>
        /// Only acts on a live form. It closes the form, drops the reference so the next show
        /// creates a new one, and re-initialises the edit-view chart with false as the last
        /// argument; PPT_SlideShowEnd then calls InitChart again with true.
        /// </summary>
        void CloseFormChart()
        {
            if (FrmChart != null && !FrmChart.IsDisposed)
            {
                FrmChart.Close();
                FrmChart = null;
                Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, false);
            }
        }

        /// <summary>
        /// 放映结束
        /// </summary>
        /// <param name="Pres">当前PPT</param>
        private void PPT_SlideShowEnd(PPT.Presentation Pres)
        {
            IsAutoShowNext = false;
            // The panel is enabled only when the edit slide's Responsed tag converts to 0. For
            // example, a tag of "3" leaves it disabled.
            FrmVoteBar.PanelEnabled = (new TagSet() { Tags = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit.Tags }.GetValue(TagKey.Responsed).ToInt != 0 ? false : true);
            IsShowSlide = false;
            // A running business state passes through bsStop before the final bsReady, so the stop
            // transition happens only from bsStart.
            if (GlobalInfo.response.BusinessStatus == ResponseStatus.bsStart) GlobalInfo.response.BusinessStatus = ResponseStatus.bsStop;
            GlobalInfo.response.BusinessStatus = ResponseStatus.bsReady;

            // Any running vote is stopped before the bar is closed, and the reference is cleared
            // so PPT_SlideShowBegin builds a new bar.
            if (this.FrmVoteBar != null)
            {
                if (FrmVoteBar.IsVoteStart)
                {
                    FrmVoteBar.VoteStart(false);
                }
                this.FrmVoteBar.Close();
                this.FrmVoteBar = null;
            }

            CloseFormChart();

            Globals.TorteNixARSAddIn.PPTEdit.InitChart(true, Globals.TorteNixARSAddIn.PPTEdit.SlideEdit, true);

            // The polling timer passes null when the presentation lookup failed, and then the
            // pictures are left as they are.
            if (Pres != null) ShowPicture();

            SlideShow = null;

            ShowCorrectAnswerAll(true);
        }

        /// <summary>
        /// 刷新反应数据信息
        /// </summary>
        private void InitResponseInfo()
        {
            // ReadOnlyPPT is lifted so the SetValue calls below record picture geometry, and the
            // saved value is restored at the end.
            bool isReadOnly = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.ReadOnlyPPT;
            Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.ReadOnlyPPT = false;
            // The global response object is pointed at the shared TagSet and the current slide
            // before InitResponse, so it works on the new slide.
            GlobalInfo.response.TagSet = TagSetSlide;
            GlobalInfo.response.CurrentSlide = SlideShow;
            GlobalInfo.response.InitResponse();
            this.FrmVoteBar.frmVoteDetail.InitSignInMode();
            this.FrmVoteBar.frmVoteDetail.InitMap();

            GlobalInfo.response.RefreshLable();
            if (Globals.TorteNixARSAddIn.PPTShow.ResponseType != ResponseType.None)
            {
                // The position and size of each "pic" shape are saved under the tag keys for the
                // slide's chart type: bar and bar-box use the _Bar keys, column and column-box use
                // the _Column keys, and pie uses the _Pie keys. Other chart types record nothing.
                // With several "pic" shapes, the last one wins.
                ChartTypes ctype = EnumName<GeneralLib.ChartTypes>.GetEnum(TagSetSlide.GetValue(TagKey.ChartPara_Type).Value);
                foreach (PPT.Shape shp in Globals.TorteNixARSAddIn.PPTShow.SlideShow.Shapes)
                {
                    if (shp.Name == "pic")
                    {
                        switch (ctype)
                        {
                            case GeneralLib.ChartTypes.ctBar:
                            case GeneralLib.ChartTypes.ctBarBox:
                                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Picture_Height_Bar, shp.Height);
                                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Picture_Left_Bar, shp.Left);
                                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Picture_Top_Bar, shp.Top);
                                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Picture_Width_Bar, shp.Width);
                                break;

                            case GeneralLib.ChartTypes.ctColumn:
                            case GeneralLib.ChartTypes.ctColumnBox:
                                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Picture_Height_Column, shp.Height);
                                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Picture_Left_Column, shp.Left);
                                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Picture_Top_Column, shp.Top);
                                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Picture_Width_Column, shp.Width);
                                break;

                            case GeneralLib.ChartTypes.ctPie:
                                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Picture_Height_Pie, shp.Height);
                                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Picture_Left_Pie, shp.Left);
                                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Picture_Top_Pie, shp.Top);
                                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Picture_Width_Pie, shp.Width);
                                break;

                        }
                    }
                }
            }

            if (Globals.TorteNixARSAddIn.PPTShow.ResponseType != ResponseType.None)
            {
                TagSet tagSet = new TagSet();
                tagSet.Tags = Globals.TorteNixARSAddIn.PPTShow.SlideShow.Tags;
            }

            GlobalInfo.response.BusinessStatus = ResponseStatus.bsReady;
            Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.ReadOnlyPPT = isReadOnly;
        }

        /// <summary>
        /// 页是否有图表
        /// </summary>
        /// <param name="sld"></param>
        /// <returns></returns>
        public bool HasChart(PPT.Slide sld)
        {

            bool result = false;

            try
            {
                ResponseType responseType = ResponseType.None;
                if (sld != null) responseType = PPTOper.GetSlideType(sld);
                TagSet tagSet = null;
                switch (responseType)
                {

                    case ResponseType.None:
                    case ResponseType.Slide:
                        result = false; break;
                    case ResponseType.SignIn:
                        tagSet = new TagSet(sld.Tags);
                        string ct = tagSet.GetValue(TagKey.ChartPara_Type).Value;
                        result = ct != "ctText"; break;
                    case ResponseType.Order:
                    case ResponseType.Number:
                    case ResponseType.Text:
                    case ResponseType.Score:
                    case ResponseType.Poll:
                    case ResponseType.ScoreRankGroupMVP:
                    case ResponseType.OperatorSlide:
                        if (responseType == ResponseType.Order)
                        {
                            tagSet = new TagSet(sld.Tags);
                            int ScoreMode = tagSet.GetValue(TagKey.Order_ScoreMode).ToInt;
                            result = ScoreMode == 1;
                        }
                        else
                            result = false; break;

                    default: result = true; break;
                }
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, false, "");
            }

            return result;
        }

        /// <summary>
        /// 页是否有图表
        /// </summary>
        /// <returns>是否要显示的决定属性</returns>
        public bool IsChartShowWindow(PPT.Slide sld)
        {

            bool result = false;
            ResponseType responseType = ResponseType.None;

            if (sld != null) responseType = PPTOper.GetSlideType(sld);
            bool blsHadChart = HasChart(sld);
            if (blsHadChart)
            {
                if (GlobalInfo.sysConfig.ChartAlwaysShowWindow)
                {
                    result = true;
                }
                else
                {
                    result = (new TagSet() { Tags = sld.Tags }.GetValue(TagKey.ChartPara_ShowWindow)).ToInt == 1;
                }
            }

            return result;
        }

        /// <summary>
        /// Shows or hides the correct answer on every slide of the add-in application's active
        /// presentation, then activates the vote bar and the show window. When called from
        /// PPT_SlideShowEnd, FrmVoteBar is already null, so the activation ends in the logging
        /// catch after the slide loop has finished.
        /// </summary>
        public void ShowCorrectAnswerAll(bool isShow)
        {
            try
            {
                if (Globals.TorteNixARSAddIn.Application.ActivePresentation == null) return;
                foreach (PPT.Slide sld in Globals.TorteNixARSAddIn.Application.ActivePresentation.Slides)
                {
                    PPTOper.ShowCorrectAnswer(sld, isShow);
                }

                FrmVoteBar.Activate();
                FrmVoteBar.ActivateSlideShowWindow();
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
        }
    }

    /// <summary>
    /// 放映类型
    /// </summary>
    class ResponseTypeName : EnumName<ResponseType>
    {

    }

    /// <summary>
    /// 标记参数集
    /// </summary>
    public class TagSet : EnumName<TagKey>
    {

        /// <summary>
        /// 标记参数存储集合 
        /// </summary>
        PPT.Tags tags;

        /// <summary>
        /// 获取或设置标记参数存储集合 
        /// </summary>
        public PPT.Tags Tags
        {
            // The collection can be swapped at any time, which lets one TagSet read many slides in
            // turn.
            get { return tags; }
            set { tags = value; }
        }

        /// <summary>
        ///只读模式
        /// </summary>	
        public bool ReadOnlyPPT = false;

        /// <summary>
        /// Assigns the shared EnumName&lt;TagKey&gt; name prefix. The overload that takes Tags does
        /// not assign it.
        /// </summary>
        public TagSet()
        {
            EnumName<TagKey>.NamePrevStr = "ARS_";
        }

        public TagSet(PPT.Tags tags)
        {
            Tags = tags;
        }

        /// <summary>
        /// 读取参数值
        /// </summary>
        /// <param name="name">参数名称</param>
        /// <returns>参数值</returns>
        ConvertOper GetValue(string name)
        {
            // Without a collection, an empty-value ConvertOper is returned, so reads on a detached
            // TagSet give empty values instead of failing.
            if (tags != null)
            {
                return new ConvertOper(tags[name]);
            }
            else
            {
                return new ConvertOper("");
            }
        }

        /// <summary>
        /// 写入参数值
        /// </summary>
        /// <param name="name">参数名称</param>
        /// <param name="value">参数值</param>
        private void WriteValue(string name, object value)
        {
            // Does nothing when there is no collection. A null value is written as an empty
            // string, and failures from Tags.Add are logged and swallowed.
            if (tags != null)
            {
                string v = "";
                if (value != null) v = value.ToString();
                try
                {
                    tags.Add(name, v);
                }
                catch (Exception ex)
                {
                    SystemLog.WriterLog(ex, false, "");
                }
            }
        }

        public ConvertOper GetValue(TagKey key)
        {
            return GetValue(GetName(key));
        }

        private void WriteValue(TagKey key, object value)
        {
            WriteValue(GetName(key), value);
        }

        /// <summary>
        /// Reads the tag and, if it is empty, writes the default and reads it again when the stored
        /// value differs. For example, an empty tag with default 5 writes "5" and returns "5".
        /// WriteValue is called directly, so the default is stored even when ReadOnlyPPT is set.
        /// </summary>
        public ConvertOper LoadValue(TagKey key, object defaultValue)
        {
            ConvertOper co = GetValue(key);
            string ss = co.Value;
            if (ss.Length < 1)
            {
                ss = defaultValue.ToString();
                WriteValue(key, ss);
                if (co.Value != ss) co = GetValue(key);
            }

            return co;
        }

        /// <summary>
        /// The tag name is the key's name followed by the number, for example GetName(keyPrev) +
        /// "3". Otherwise this behaves like LoadValue(TagKey, object).
        /// </summary>
        public ConvertOper LoadValue(TagKey keyPrev, int number, object defaultValue)
        {
            ConvertOper co = GetValue(GetName(keyPrev) + number.ToString());

            string ss = co.Value;
            if (ss.Length < 1)
            {
                ss = defaultValue.ToString();
                string key = GetName(keyPrev) + number.ToString();
                WriteValue(key, ss);
                if (co.Value != ss) co = GetValue(key);
            }
            return co;
        }

        /// <summary>
        /// Like the numbered overload, but the suffix is an arbitrary string appended to the key
        /// name.
        /// </summary>
        public ConvertOper LoadValue(TagKey keyPrev, string key, object defaultValue)
        {
            ConvertOper co = GetValue(GetName(keyPrev) + key);

            string ss = co.Value;
            if (ss.Length < 1)
            {
                ss = defaultValue.ToString();
                string k = GetName(keyPrev) + key;
                WriteValue(k, ss);
                if (co.Value != ss) co = GetValue(k);
            }
            return co;
        }

        /// <summary>
        /// Writes are silently dropped while ReadOnlyPPT is true; the numbered and suffixed
        /// overloads below follow the same rule.
        /// </summary>
        public void SetValue(TagKey key, object value)
        {
            if (ReadOnlyPPT) return;
            WriteValue(key, value);
        }

        public void SetValue(TagKey keyPrev, int number, object value)
        {
            if (ReadOnlyPPT) return;
            WriteValue(GetName(keyPrev) + number.ToString(), value);
        }

        public void SetValue(TagKey keyPrev, string key, object value)
        {
            if (ReadOnlyPPT) return;
            WriteValue(GetName(keyPrev) + key, value);
        }
    }
}
