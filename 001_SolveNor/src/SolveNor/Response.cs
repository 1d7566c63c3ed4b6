/*
 * Collects keypad answers for the slide being run and turns them into counts, scores and on-slide
 * labels for the PowerPoint add-in. Setting BusinessStatus drives the cycle: bsStart arms the
 * countdown and refresh timers, builds the business object in InitBusines and starts background
 * sound, while bsStop halts the business object, computes final scores and redraws labels and
 * chart. Each press reaches Busines_ResponseEventHander, which filters it (rush mode, range
 * checks, authorization, candidates), scores it with IsCorrect, merges it into ResponseDataList by
 * keypad ID, appends it to LstResponseData and recounts options in UpdateResponseCount. The
 * refresh timer then re-renders labels, chart and scoreboards from that shared state, and
 * RefreshLable can stop voting and advance once everyone has answered. CurrentSlide, TagSet and
 * the roster-derived tables (VoterRate, SignInCode, DicJudgeRage, AuthorKeypadList) must be loaded
 * before these paths read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Office.Interop.PowerPoint;
using TorteNix;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GeneralLib;
using SolveNor.Properties;
using System.Diagnostics;

namespace SolveNor
{ 

    /// <summary>
    /// 投票数据类
    /// </summary>
    public class Response
    {
        /// <summary>
        /// Presentation tag names for ShowMapColList: the first tag holds the item count, and the
        /// second is a prefix to which a 1-based index is appended, giving one tag per list item.
        /// </summary>
        private static string ShowMapColListCount = "ShowMapColListCount";
        private static string ShowMapColListKey = "ShowMapColListKey";

        /// <summary>
        /// Raised by the EnableList setter with the new on/off value, before the roster setting is
        /// stored.
        /// </summary>
        public event VoteListEnabledEventHander VoteListEnabledEvent;

        /// <summary>
        /// Raised at the end of each accepted press in Busines_ResponseEventHander, after the slide
        /// is tagged as responded and the vote bar panel is disabled.
        /// </summary>
        public event IsResponsedEventHander IsResponsedEvent;

        public event NextSlideEventHander NextSlideEvent;

        /// <summary>
        /// 投票结果
        /// </summary>
        private TDictionary<string, ResponsePar> responseDataList = null;
        /// <summary>
        /// Latest answer per keypad, keyed by keypad ID. A repeat press from the same keypad
        /// overwrites its entry instead of adding one, so Count is the number of distinct keypads
        /// that answered. Loops in this class also read it by position.
        /// </summary>
        public TDictionary<string, ResponsePar> ResponseDataList
        { 
            get { return responseDataList; }
            set { responseDataList = value; }
        }

        /// <summary>
        /// 选项统计列表
        /// </summary>
        private Dictionary<string, double> responseOptionList = null;
        /// <summary>
        /// Per-option totals keyed "0", "1", ..., where key i counts stored answers containing
        /// option i+1. Values are doubles because they carry VoterRate weights when weighting
        /// applies. UpdateResponseCount rebuilds the table on every accepted press.
        /// </summary>
        public Dictionary<string, double> ResponseOptionList
        {
            get { return responseOptionList; }
            set { responseOptionList = value; }
        }

        /// <summary>
        /// 选项统计列表
        /// </summary>
        private Dictionary<string, double> responseOptionListCount = null;
        /// <summary>
        /// Same keys as ResponseOptionList, but counts every submission in LstResponseData without
        /// weights. A keypad that pressed the same option twice therefore counts twice here and
        /// once in ResponseOptionList.
        /// </summary>
        public Dictionary<string, double> ResponseOptionListCount
        {
            get { return responseOptionListCount; }
            set { responseOptionListCount = value; }
        }

        /// <summary>
        /// 手上键值列表 key=id, value
        /// </summary>
        private TDictionary<string, ResponsePar> responseKeypadList = null;
        /// <summary>
        /// Emptied together with the other result collections in ClearResponse.
        /// </summary>
        public TDictionary<string, ResponsePar> ResponseKeypadList
        {
            get { return responseKeypadList; }
            set { responseKeypadList = value; }
        }

        /// <summary>
        /// 授信器列表 key=kpID
        /// </summary>
        private Dictionary<string, string> authorKeypadList = null;
        /// <summary>
        /// Keypad IDs allowed to answer the current slide. IsAuthorize checks its keys,
        /// GetParticipateNum uses its Count as the expected number of voters, and the demo source
        /// uses its values as simulated keypads. LoadPersonList replaces the whole dictionary
        /// object, so references taken earlier keep the old contents.
        /// </summary>
        public Dictionary<string, string> AuthorKeypadList
        {
            get { return authorKeypadList; }
            set { authorKeypadList = value; }
        }

        /// <summary>
        /// 候选人列表
        /// </summary>
        private Dictionary<string, CandidateInfo> candidateInfoList = null;
        /// <summary>
        /// Poll candidates keyed by the candidate ID as normalized in LoadCandidateList. While it
        /// is non-empty, poll presses naming an ID that is not a key are dropped.
        /// </summary>
        public Dictionary<string, CandidateInfo> CandidateInfoList
        {
            get { return candidateInfoList; }
            set { candidateInfoList = value; }
        }

        /// <summary>
        /// 签到码列表
        /// </summary>
        private Dictionary<string, string> signInCode = null;
        /// <summary>
        /// Sign-in code per keypad. Keys are the first roster cell, and values come from the roster
        /// column named by the slide's SignIn_CodeField tag. Filled by InitRosterSignInCode and
        /// reloaded by InitRosterInfo only while it is empty.
        /// </summary>
        public Dictionary<string, string> SignInCode
        {
            get { return signInCode; }
            set { signInCode = value; }
        }

        /// <summary>
        /// 当前的幻灯片
        /// </summary>
        private Microsoft.Office.Interop.PowerPoint.Slide currentSlide = null;
        /// <summary>
        /// Slide whose shapes and tags most methods here read and write. It must be set before
        /// status changes, label updates or score updates, since those paths read its Shapes, Tags
        /// and SlideID directly.
        /// </summary>
        public Microsoft.Office.Interop.PowerPoint.Slide CurrentSlide
        {
            get { return currentSlide; }
            set { currentSlide = value; }
        }

        /// <summary>
        /// M31Plus授信器的屏蔽码
        /// </summary>
        public string KeyIDQDOK = "";

        /// <summary>
        /// 当前幻灯片的标记集
        /// </summary>
        public TagSet TagSet = new TagSet();

        /// <summary>
        /// Active source of keypad presses. InitBusines replaces it on each start and
        /// RushAnswerStart on a rush round, and both wire its ResponseEventHander to
        /// Busines_ResponseEventHander. Setting BusinessStatus to bsStop calls Stop on it when it
        /// exists.
        /// </summary>
        public IResponse Busines = null;
        /// <summary>
        /// Request object created in the constructor and bound to the shared base connection held
        /// in GlobalInfo.
        /// </summary>
        public Request ARSRequest = null;

        /// <summary>
        /// 是否已经下一页
        /// </summary>
        public bool NextSlide = false;

        /// <summary>
        /// 自动显示图表
        /// </summary>
        public Dictionary<int, bool> DicSlideShowChart = new Dictionary<int, bool>();

        /// <summary>
        /// 是否允许下一页题目自动启动答题
        /// </summary>
        public bool NextSlideAutoStart = false;

        /// <summary>
        /// 幻灯片放映时实时刷新图表
        /// </summary>
        public bool AllowRefreshChart = false;

        /// <summary>
        /// 其它操作正在进行
        /// </summary>
        public bool IsAnOtherOper = false;

        private string oldTimerValue = "00:30";
        /// <summary>
        /// Backing flag for ShowPicture. While it is true, tmrRefresh_Tick redraws the chart on
        /// every tick and HidePicture leaves the "pic" shapes alone.
        /// </summary>
        private bool showPicture = false;
        /// <summary>
        /// Reads the roster-enabled checkbox on the ribbon. The setter does not change the
        /// checkbox. It notifies listeners, stores the flag through RosterList and, when switching
        /// on, loads roster weights and sign-in codes through InitRosterInfo.
        /// </summary>
        public bool EnableList
        {
            get { return Globals.Ribbons.rbTorteNixARS.chkVoterEnabled.Checked; }
            set 
            {
                //允许设置签到授课的途经名单库
                VoteListEnabledEvent(value);
                // Each access creates its own RosterList, so a value written here is read back
                // from whatever storage RosterList uses, not from a field of this class.
                // SignInCodeIndex and VoteRateIndex follow the same pattern.
                RosterList rl = new RosterList();
                rl.RosterEnabled = value;
                if (value)
                {
                    InitRosterInfo();
                }
            }
        }
        /// <summary>
        /// Index of the sign-in code column. It is read from and written to fresh RosterList
        /// instances, like RosterEnabled above.
        /// </summary>
        public int SignInCodeIndex
        {
            get { return new RosterList().SignInCodeIndex; }
            set
            {
                RosterList rl = new RosterList();
                rl.SignInCodeIndex = value;
            }
        }
        /// <summary>
        /// Name column kept in the active presentation's "ShowNameField" tag, so the choice travels
        /// with the file. Any interop failure, such as having no active presentation, yields "" on
        /// read and silently drops a write.
        /// </summary>
        public string ShowNameCol
        {
            get
            {
                string rv = "";
                try
                {
                    rv = Globals.TorteNixARSAddIn.Application.ActivePresentation.Tags["ShowNameField"];
                }
                catch
                {
                }

                return rv;
            }
            set
            {
                try
                {
                    Globals.TorteNixARSAddIn.Application.ActivePresentation.Tags.Add("ShowNameField", value);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Same tag-backed pattern as ShowNameCol, stored under the presentation tag
        /// "ShowReportCol".
        /// </summary>
        public string ShowReportCol
        {
            get
            {
                string rv = "";
                try
                {
                    rv = Globals.TorteNixARSAddIn.Application.ActivePresentation.Tags["ShowReportCol"];
                }
                catch
                {
                }

                return rv;
            }
            set
            {
                try
                {
                    Globals.TorteNixARSAddIn.Application.ActivePresentation.Tags.Add("ShowReportCol", value);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Unlike the tag-backed columns, this value lives in the ST_TopicPar table in the row
        /// whose TP_Name is 'UIDCol'. The getter returns "" when no table or row comes back or the
        /// query throws, and the exception is logged.
        /// </summary>
        public string UIDCol
        {
            get
            {
                string rv = "";
                try
                {
                    string select = "Select * From ST_TopicPar Where TP_Name='UIDCol'";
                    DataSet ds = GlobalInfo.DBOperation.GetDataSet(select);
                    if (ds.Tables.Count > 0)
                    {
                        DataTable dt = ds.Tables[0];
                        if(dt.Rows.Count > 0)
                        rv = dt.Rows[0]["TP_Value"].ToString();
                    }
                }
                catch(Exception ex)
                {
                    SystemLog.WriterLog(ex);
                }

                return rv;
            }
            set
            {
                try
                {
                    // Opens an updatable dataset on the UIDCol row. An existing row is edited and
                    // written back with UpdateDataSet. Otherwise a new row is inserted.
                    string select = "Select * From ST_TopicPar Where TP_Name='UIDCol'";
                    GlobalInfo.DBOperation.OpenDataSet(select);
                    if (GlobalInfo.DBOperation.DataSet.Tables.Count > 0)
                    {
                        DataTable dt = GlobalInfo.DBOperation.DataSet.Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            dt.Rows[0]["TP_Value"] = value;
                            GlobalInfo.DBOperation.UpdateDataSet();                           
                        }
                        else
                        {
                            // The open dataset is closed before the INSERT runs. Single quotes in
                            // the value are doubled so the SQL literal stays well formed, and a
                            // null value is stored as an empty string.
                            GlobalInfo.DBOperation.CloseDataSet();
                            select = "INSERT INTO ST_TopicPar (TP_Name, TP_Value) VALUES ('UIDCol', '"+ (value ?? "").Replace("'", "''") + "')";
                            GlobalInfo.DBOperation.ExecuteNonQuery(select);
                           
                        }
                    }
                    // Closes the dataset on the update path. On the insert path it was already
                    // closed before the INSERT.
                    GlobalInfo.DBOperation.CloseDataSet();
                }
                catch (Exception ex)
                {
                    SystemLog.WriterLog(ex);
                }
            }
        }
        /// <summary>
        /// Ordered column list stored as tags. For ["Name","Dept"] the setter writes count "2" and
        /// then item tags suffixed 1 and 2. The getter reads only as many items as the count tag
        /// gives, so a shorter list written later hides older extra tags without deleting them.
        /// </summary>
        public List<string> ShowMapColList
        {
            get
            {
                List<string> lstRtn = new List<string>();
                try
                {
                    Microsoft.Office.Interop.PowerPoint.Tags tags = Globals.TorteNixARSAddIn.Application.ActivePresentation.Tags;
                    int count = tags[ShowMapColListCount].Convert().ToInt;
                    for(int i = 1;i<=count;i++)
                    {
                        string item = tags[ShowMapColListKey + i];
                        lstRtn.Add(item);
                    }
                }
                catch
                {
                }

                // If reading fails partway, the items read so far are returned instead of an empty
                // list.
                return lstRtn;
            }
            set
            {
                try
                {
                    Microsoft.Office.Interop.PowerPoint.Tags tags = Globals.TorteNixARSAddIn.Application.ActivePresentation.Tags;
                    tags.Add(ShowMapColListCount, value.Count.ToString());
                    for (int i = 0; i < value.Count; i++)
                    {                        
                        tags.Add(ShowMapColListKey + (i + 1), value[i]);
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// When the "ShowMapCol" tag is empty, ShowNameCol is used instead, so the map shows names
        /// until a separate column is chosen.
        /// </summary>
        public string ShowMapCol
        {
            get
            {
                string rv = "";
                try
                {
                    rv = Globals.TorteNixARSAddIn.Application.ActivePresentation.Tags["ShowMapCol"];
                    if (rv == "") rv = ShowNameCol;
                }
                catch
                {
                }

                return rv;
            }
            set
            {
                try
                {
                    Globals.TorteNixARSAddIn.Application.ActivePresentation.Tags.Add("ShowMapCol", value);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Index of the weight column, kept through fresh RosterList instances in the same way as
        /// SignInCodeIndex.
        /// </summary>
        public int VoteRateIndex
        {
            get
            {
                RosterList rl = new RosterList();
                return rl.VoteRateIndex;
            }
            set
            {
                RosterList rl = new RosterList();
                rl.VoteRateIndex = value;
            }
        }
        /// <summary>
        /// 是否显示图表
        /// </summary>
        public bool ShowPicture
        {
            // Turning the chart on redraws it. During a slide show that uses a separate chart
            // window, that window is shown centered if hidden. Turning the chart off hides every
            // shape named "pic" on CurrentSlide and hides the window if visible.
            set
            {
                showPicture = value;
                if (value)
                {
                    RefreshChart();
                    if (Globals.TorteNixARSAddIn.PPTShow.SlideShow != null)
                    {
                        if (Globals.TorteNixARSAddIn.PPTShow.IsChartShowWindow(Globals.TorteNixARSAddIn.PPTShow.SlideShow))
                        {
                            if (Globals.TorteNixARSAddIn.PPTShow.FrmChart != null && !Globals.TorteNixARSAddIn.PPTShow.FrmChart.Visible) Globals.TorteNixARSAddIn.PPTShow.FrmChart.ShowCenter();
                        }
                    }
                }
                else
                {
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in CurrentSlide.Shapes)
                    {
                        if (shp.Name == "pic") shp.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;                       
                    }

                    if (Globals.TorteNixARSAddIn.PPTShow.SlideShow != null)
                    {
                        if (Globals.TorteNixARSAddIn.PPTShow.IsChartShowWindow(Globals.TorteNixARSAddIn.PPTShow.SlideShow))
                        {
                            if (Globals.TorteNixARSAddIn.PPTShow.FrmChart != null && Globals.TorteNixARSAddIn.PPTShow.FrmChart.Visible) Globals.TorteNixARSAddIn.PPTShow.FrmChart.Hide();
                        }
                    }                        
                }

                // The mean, median and range data labels follow the chart's visibility in both
                // directions.
                PPTOper.ShowDataLabel(CurrentSlide, DataLabelType.VOTEMEAN, value);
                PPTOper.ShowDataLabel(CurrentSlide, DataLabelType.VoteMedian, value);
                PPTOper.ShowDataLabel(CurrentSlide, DataLabelType.VoteRange, value);
            }
            get { return showPicture; }
        }
        /// <summary>
        /// Chart timing, read from the slide's ChartPara_ShowTime tag in InitBusines. csStart makes
        /// the refresh timer redraw the chart on every tick and keeps HidePicture from hiding it.
        /// </summary>
        private ChartViewType chartViewType = ChartViewType.csStop;
        public ChartViewType ChartViewType
        {
            set { chartViewType = value; }
            get { return chartViewType; }
        }

        /// <summary>
        /// True when keypads are not limited to a roster list. The demo source then makes up keypad
        /// IDs "1" to PersonNum instead of using AuthorKeypadList. LoadAuthorKeypadList sets it for
        /// each slide.
        /// </summary>
        public bool IsAllPerson = true;
        /// <summary>
        /// Background music file name taken from the slide tag, relative to GlobalInfo.SOUND_DIR.
        /// When it is empty, the general "Back" loop plays instead, if background sound is enabled
        /// in settings.
        /// </summary>
        public string SlideBackMusic = "";
        /// <summary>
        /// Set once RefreshLable has run the all-answered auto-advance, so that step fires once per
        /// voting run. Every status change to a value other than bsStop clears it.
        /// </summary>
        public bool IsNextSlide = false;
        /// <summary>
        /// Starts at bsReady; only the BusinessStatus setter changes it.
        /// </summary>
        private ResponseStatus businessStatus = ResponseStatus.bsReady;
        public ResponseStatus BusinessStatus
        {
            set
            {
                // Timer, scoreboard and label work runs only when the status actually changes. The
                // business-stop and sound steps further down run on every assignment.
                if (businessStatus != value)
                {
                    businessStatus = value;
                    if (value == ResponseStatus.bsStart)
                    {
                        // A countdown that reads zero is rewritten from the slide's ResponseTimer
                        // tag before the timer starts. Restarting after time ran out therefore
                        // begins from the full time again.
                        if (GetTimerCount() <= 0)
                        {
                            List<Microsoft.Office.Interop.PowerPoint.Shape> shapes = PPTOper.GetDataLabelShape(CurrentSlide, DataLabelType.TIMER);
                            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in shapes)
                            {
                                shp.TextFrame.TextRange.Text = TagSet.GetValue(TagKey.ResponseTimer).Value;
                            }
                        }
                        tmrTimer.Enabled = true;

                    }
                    else
                    {
                        tmrTimer.Enabled = false;
                    }

                    if (value == ResponseStatus.bsStart)
                    {
                        // The refresh interval in milliseconds equals the expected participant
                        // count, with a floor of one second. For example, 300 voters give 1000 ms
                        // and 2500 voters give 2500 ms, so larger rooms redraw less often.
                        int particNum = GetParticipateNum();
                        int interval = particNum;
                        if (interval < 1000) interval = 1000;
                        tmrRefresh.Interval = interval;
                        tmrRefresh.Enabled = true;
                    }
                    else
                    {
                        tmrRefresh.Enabled = false;
                    }

                    // For any status except bsStop, including a return to bsReady, scoreboard
                    // shapes are reconciled and the chart is redrawn. The visibility changes
                    // themselves apply only on bsStart.
                    if (value != ResponseStatus.bsStop)
                    {
                        TagSet tgsSlide = new TagSet(CurrentSlide.Tags);
                        // A Score_RunTimeShowScore value of 1 keeps the total and average boards
                        // visible while voting. Any other value hides them until stop-time scoring
                        // shows them.
                        int showScore = tgsSlide.GetValue(TagKey.Score_RunTimeShowScore).ToInt;
                        IsNextSlide = false;
                        foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in CurrentSlide.Shapes)
                        {
                            switch (shp.Name)
                            {
                                case "TIMER":
                                    break;
                                case "SUMSCORE":
                                case "AVGSCORE":
                                    if (value == ResponseStatus.bsStart)
                                    {
                                        if (showScore == 1)
                                        {
                                            shp.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                                        }
                                        else
                                        {
                                            shp.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                                        }
                                    }
                                    break;
                                // Group scoreboards are hidden at start and made visible again by
                                // CaculateScore after scoring.
                                case "AVGScoreGroup":
                                case "AVGScoreTableGroup":
                                case "AVGScoreTableGroupDetail":
                                    if (value == ResponseStatus.bsStart) shp.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                                    break;
                            }
                        }
                        RefreshChart();
                    }
                    else
                    {
                        if (value == ResponseStatus.bsStop)
                        {
                            // On stop, score slides get a final calculation with isVoteStop set.
                            // This makes the score boards visible regardless of the run-time
                            // setting, and labels and chart are redrawn afterwards.
                            if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Score) CaculateScore(Globals.TorteNixARSAddIn.PPTShow.SlideShow, true);
                            RefreshLable();
                            RefreshChart();
                        }
                    }
                }

                //抢答
                if (value == ResponseStatus.bsStop)
                {
                    // Input from the business object is stopped on every assignment of bsStop,
                    // even when the status was already bsStop.
                    if (Busines != null)
                        Busines.Stop();
                }
  
                // Checked against the stored status after the change block. Each assignment of
                // bsStart therefore builds a fresh business object through InitBusines and
                // restarts the music loop.
                if (businessStatus == ResponseStatus.bsStart)
                {
                    InitBusines();
                    // A slide-specific track, which InitBusines loads under "BackSlide", takes
                    // priority over the general "Back" loop.
                    if (string.IsNullOrEmpty(SlideBackMusic))
                    {
                        if (GlobalInfo.sysConfig.BackgSoundEnabled) GlobalInfo.DXSoundPlay.PlayLoop("Back");
                    }
                    else 
                    {
                        GlobalInfo.DXSoundPlay.PlayLoop("BackSlide");
                    }
                }
                // Both loops are stopped, since either one may be playing.
                if (businessStatus == ResponseStatus.bsStop)
                {
                    GlobalInfo.DXSoundPlay.Stop("Back");
                    GlobalInfo.DXSoundPlay.Stop("BackSlide");
                }
            }
            get { return businessStatus; }
        }
        /// <summary>
        /// Expected number of answerers computed in RefreshLable, either a weighted total or a
        /// headcount. It is compared with ResponseDataList.Count to detect that everyone has
        /// answered.
        /// </summary>
        private double ParticipateNum = 0;
        /// <summary>
        /// One-second countdown that rewrites the TIMER shape text on each tick.
        /// </summary>
        System.Windows.Forms.Timer tmrTimer = null;
        /// <summary>
        /// Periodic redraw timer. BusinessStatus sets its interval and enables it at start.
        /// </summary>
        public System.Windows.Forms.Timer tmrRefresh = null;
        /// <summary>
        /// Instance access to ResponseDB. The fully qualified SolveNor.ResponseDB calls elsewhere
        /// in this class reach static members of that type instead.
        /// </summary>
        private ResponseDB ResponseDB = new ResponseDB();

        /// <summary>
        /// Every collection is created here, so later code can clear and fill them without null
        /// checks. Both timers start disabled at one-second intervals and are first enabled by
        /// setting BusinessStatus to bsStart.
        /// </summary>
        public Response()
        {
            ResponseDataList = new TDictionary<string, ResponsePar>();
            ResponseOptionList = new Dictionary<string, double>();
            ResponseOptionListCount = new Dictionary<string, double>();
            ResponseKeypadList = new TDictionary<string, ResponsePar>();
            AuthorKeypadList = new Dictionary<string, string>();
            CandidateInfoList = new Dictionary<string, CandidateInfo>();
            SignInCode = new Dictionary<string, string>();

            tmrTimer = new System.Windows.Forms.Timer();
            tmrTimer.Interval = 1000;
            tmrTimer.Tick += new EventHandler(tmrTimer_Tick);
            tmrTimer.Enabled = false;

            tmrRefresh = new System.Windows.Forms.Timer();
            tmrRefresh.Interval = 1000;
            tmrRefresh.Tick += new EventHandler(tmrRefresh_Tick);
            tmrRefresh.Enabled = false;

            
            ARSRequest = new Request();
            ARSRequest.BaseConnection = GlobalInfo.baseConnect.baseConnection;
        }
        /// <summary>
        /// 按幻灯片初始名单签到码
        /// </summary>
        /// <param name="sld"></param>
        public void InitRosterSignInCode(Microsoft.Office.Interop.PowerPoint.Slide sld)
        {
            try
            {
                // Codes are cleared and the detail form's index reset before any early return. A
                // slide without a code column, or a disabled roster, therefore leaves no stale
                // codes from the previous slide.
                SignInCode.Clear();
                FrmVoteDetail tmpfrm = Globals.TorteNixARSAddIn.frmVoteBar.frmVoteDetail;
                if (tmpfrm != null) tmpfrm.SignInCodeIndex = 0;
                TagSet tagSet = new TagSet(sld.Tags);

                string col = tagSet.GetValue(TagKey.SignIn_CodeField).Value;
                if (col.Length < 1) return;

                RosterList ros = new RosterList();
                int findIndex = -1;
                if (!ros.RosterEnabled) return;
                ros.LoadRoster();                

                for (int i = 0; i < ros.Columns.Count; i++)
                {
                    if (ros.Columns[i].ColumnName == col)
                    {
                        findIndex = i;
                        break;
                    }
                }
                // The detail form receives the matched column index, or -1 when the named column
                // is absent.
                if (tmpfrm != null) tmpfrm.SignInCodeIndex = findIndex;
                if (findIndex == -1) return;

                // Keys are the first roster cell. Blank keys are skipped, and for a repeated key
                // the first row wins: rows ("101","A1"), ("101","B2") and ("","C3") give only 101
                // → A1.
                for (int i = 0; i < ros.Rows.Count; i++)
                {
                    string key = ros.Rows[i].Cells[0].ToString();
                    if (key != "")
                    {
                        if (!SignInCode.Keys.Contains<string>(key))
                        {
                            string vdt = ros.Rows[i].Cells[findIndex].ToString();
                            SignInCode.Add(key, vdt);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false);
            }
        }

        /// <summary>
        /// 按幻灯片初始权值表
        /// </summary>
        /// <param name="sld"></param>
        public void InitRosterVoteRate(Microsoft.Office.Interop.PowerPoint.Slide sld)
        {
            try
            {
                // All weight totals are reset first, so a slide without a weight column reports
                // zero totals and an empty weight table.
                VoterRate.Clear(); VoteRateSum = 0;
                totalWeight = 0;
                TagSet tagSet = new TagSet(sld.Tags);

                string col = tagSet.GetValue(TagKey.ResponsePara_VoteRateField).Value;
                if (col.Length < 1) return;

                RosterList ros = new RosterList();
                int findIndex = -1;
                if (!ros.RosterEnabled) return;
                ros.LoadRoster();

                // RousterCount is the raw row count, including blank or repeated keys. It is set
                // before the column lookup, so it holds even when the column is missing.
                RousterCount = ros.Rows.Count;
                for (int i = 0; i < ros.Columns.Count; i++)
                {
                    if (ros.Columns[i].ColumnName == col)
                    {
                        findIndex = i;
                        break;
                    }
                }
                if (findIndex == -1) return;

                for (int i = 0; i < ros.Rows.Count; i++)
                {
                    string key = ros.Rows[i].Cells[0].ToString();
                    // VoteRateSum adds the raw weight of every roster row whose key has an answer.
                    // totalWeight adds the raw weight of each key's first row. The table stores
                    // weights with zero or negative values replaced by 1. For example, rows 101
                    // (2), 102 (0) and 103 (3), with 101 and 102 answered, give VoteRateSum 2,
                    // totalWeight 5 and table {101:2, 102:1, 103:3}.
                    if (GlobalInfo.response.ResponseDataList.Contains(key)) VoteRateSum += ros.Rows[i].Cells[findIndex].ToString().Convert().ToDouble;
                    if (key != "")
                    {
                        if (!VoterRate.Contains(key))
                        {
                            double vdt = ros.Rows[i].Cells[findIndex].ToString().Convert().ToDouble;
                            totalWeight += vdt;
                            if (vdt <= 0) vdt = 1;
                            VoterRate.Add(key, vdt);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false);
            }
        }
        /// <summary>
        /// Weighted number of answers, rebuilt by InitRosterVoteRate. GetResponseNum returns it
        /// when weighting applies.
        /// </summary>
        public double VoteRateSum = 0;
        /// <summary>
        /// Roster row count. GetParticipantNumNoRate uses it when the roster is enabled.
        /// </summary>
        public double RousterCount = 0;
        /// <summary>
        /// Sum of raw weights over distinct roster keys. GetParticipantNum returns it as the
        /// weighted participant total.
        /// </summary>
        public double totalWeight=0;
        /// <summary>
        /// 签到方式 0:规则签到  1:签到授课
        /// </summary>
        public int SignInMode = 0;
        /// <summary>
        /// 设置权值表  for 设备管理
        /// </summary>
        public TDictionary<string, double> VoterRate = new TDictionary<string, double>();
        /// <summary>
        /// Roster snapshot read by LoadJudgeRage and CaculateScoreAvgGroup. InitRosterInfo replaces
        /// it and InitResponse reloads it.
        /// </summary>
        RosterList RosterNow = new RosterList();
        /// <summary>
        /// 按幻灯片统计，UpdateBox时调用
        /// </summary>
        public void InitRosterInfo()
        {
            try
            {
                // Loads the roster and caches it in RosterNow and RousterCount. Nothing happens
                // when the roster is disabled.
                RosterList ros = new RosterList();                
                int findIndex = -1;
                if (!ros.RosterEnabled) return;
                ros.LoadRoster();
                RosterNow = ros;
                RousterCount= ros.Rows.Count;

                // The weight column comes from this object's TagSet, and the keys come from the
                // roster's keypad-ID column, not from its first cell.
                string col = this.TagSet.GetValue(TagKey.ResponsePara_VoteRateField).Value;
                if (col.Length > 0)
                {
                    for (int i = 0; i < ros.Columns.Count; i++)
                    {
                        if (ros.Columns[i].ColumnName == col)
                        {
                            findIndex = i;
                            break;
                        }
                    }

                    for (int i = 0; i < ros.Rows.Count; i++)
                    {
                        string key = ros.Rows[i].Cells[ros.KeypadIdColumnIndex].ToString();
                        if (key != "")
                        {
                            if (findIndex != -1)
                            {
                                // Existing VoterRate entries are neither cleared nor overwritten,
                                // so weights already loaded for a keypad keep their value. Only
                                // missing keypads are added, with non-positive weights stored as
                                // 1.
                                if (!VoterRate.Contains(key))
                                {
                                    double vdt = ros.Rows[i].Cells[findIndex].ToString().Convert().ToDouble;
                                    if (vdt <= 0) vdt = 1;
                                    VoterRate.Add(key, vdt);
                                }
                            }
                        }
                    }
                }
                

                //签到码
                try
                {
                    // Sign-in codes are loaded only when none are present. They come from the
                    // slide being edited when the editor has one, otherwise from ResponseDB's
                    // current slide. A failure here is logged without undoing the weights loaded
                    // above.
                    if (SignInCode == null || SignInCode.Count == 0)
                    {
                        if (Globals.TorteNixARSAddIn.PPTEdit.SlideEdit == null)
                        {
                            this.InitRosterSignInCode(SolveNor.ResponseDB.CurrentSlide);
                        }
                        else
                        {
                            this.InitRosterSignInCode(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                        }
                    }
                }
                catch (Exception ex)
                {
                    SystemLog.WriterLog(ex, false);
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex);
            }
        }
        public void tmrRefresh_Tick(object sender, EventArgs e)
        {
            // Disabling the timer during the tick keeps a slow redraw, made of many interop calls,
            // from overlapping the next tick. The timer is re-enabled at the end.
            tmrRefresh.Enabled = false;
            // Once voting is no longer running, the timer stays off until the next bsStart enables
            // it.
            if (businessStatus != ResponseStatus.bsStart) return;

            // Labels are redrawn on every tick. The chart is redrawn only when the slide shows it
            // live (csStart) or ShowPicture is on.
            RefreshLable();
         
            switch (chartViewType)
            {
                case ChartViewType.csStart:
                    RefreshChart();
                    break;
            }
            if (showPicture)
            {
                RefreshChart();
            }
            // Score slides are rescored on every tick so the running totals stay current. The
            // detail form's map is rebuilt when a vote bar exists.
            if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Score)
            {
                CaculateScore(Globals.TorteNixARSAddIn.PPTShow.SlideShow);
            }
            if (Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar != null)
            {
                Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.frmVoteDetail.ChangeDataInitMap();
                Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.frmVoteDetail.ReDrawMap();
            }
            tmrRefresh.Enabled = true;
        }
        /// <summary>
        /// 获取当前页的计时器倒计时
        /// </summary>
        /// <returns></returns>
        public int GetTimerCount()
        {
            // Only the first TIMER shape is read. With no such shape, or on any conversion error,
            // the result is 0, which BusinessStatus treats as a countdown that needs resetting.
            int rv = 0;
            try
            {

                string strTime = "";

                List<Microsoft.Office.Interop.PowerPoint.Shape> shapes = PPTOper.GetDataLabelShape(CurrentSlide, DataLabelType.TIMER);
                foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in shapes)
                {

                    strTime = shp.TextFrame.TextRange.Text.Trim();
                    rv = GeneralLib.ConvertOper.TimeToSecond(strTime);
                    break;
                }
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex, false);
            }

            return rv;
        }
        /// <summary>
        /// 获取时间字符串的正确格式
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private string GetTimerValue(string strValue)
        {
            // Text without a colon is taken as whole seconds and rewritten as two-digit minutes
            // and seconds: "75" becomes "01:15" and "5" becomes "00:05". Text that already has a
            // colon passes through unchanged.
            if (strValue.IndexOf(":") == -1)
            {
                int v = GeneralLib.ConvertOper.Convert(strValue).ToInt;
                string strMin = (v / 60).ToString().PadLeft(2, '0');
                string strsec = (v % 60).ToString().PadLeft(2, '0');
                strValue = strMin + ":" + strsec;
            }
            return strValue;
        }
        /// <summary>
        /// 更新计时器的值
        /// </summary>
        private void tmrTimer_Tick(object sender, EventArgs e)
        {
            //求时间， 先转成string， 然后插入到文本框中
            string strValue = "";
            string[] arrValue;
           
            // Only the first TIMER shape is decremented, after which the loop breaks. With no such
            // shape the tick does nothing.
            List<Microsoft.Office.Interop.PowerPoint.Shape> shapes = PPTOper.GetDataLabelShape(CurrentSlide, DataLabelType.TIMER);
            int iSec;//秒
            int iMin;//分
            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in shapes)
            {
                strValue = shp.TextFrame.TextRange.Text.Trim();
                // Bare seconds are normalized to mm:ss first, so the split always yields a seconds
                // part at index 1.
                strValue = GetTimerValue(strValue);
                arrValue = strValue.Split(':');
                //减1
                iSec = ConvertOper.Convert(arrValue[1]).ToInt;
                iMin = ConvertOper.Convert(arrValue[0]).ToInt;
                // At 00:00 voting is stopped through the vote bar. When auto-advance on timeout is
                // enabled and no delayed start or next-slide step is already pending, the vote bar
                // is also told to move on after the configured wait. The text stays at 00:00.
                if (iSec == 0 && iMin == 0)
                {
                    //停止投票
                    if (Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.IsVoteStart) Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.VoteStart(false);
                    //下页
                    if (GlobalInfo.sysConfig.IsAutoPageTimeOut)
                    {
                        if (!Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.tmrDelayVoteStart.Enabled && !Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.IsRunNextSlideEvent)
                        {
                            Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.IsAutoPageTimeOut = true;
                            Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.DelayVoteStart = GlobalInfo.sysConfig.AutoPageWaitTime;
                            NextSlide = true;
                            Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.response_NextSlideEvent();
                        }
                    }
                    return;
                }
                // Borrows a minute when the seconds reach zero: "01:00" becomes "00:59", while
                // "00:10" simply becomes "00:09".
                if (iSec == 0)
                {                   
                    iMin--;
                    iSec = 59;
                }
                else
                {
                    iSec--;
                }

                arrValue[1] = iSec.ToString().PadLeft(2, '0');
                arrValue[0] = iMin.ToString().PadLeft(2, '0');
                shp.TextFrame.TextRange.Text = arrValue[0] + ":" + arrValue[1];
                    
                break;
            }
        }
        public void ClearResponse()
        {
            try
            {
                // The timer shape is reset before the data, so a cleared slide also restarts its
                // countdown.
                InitLable();

                ResponseDataList.Clear();
                LstResponseData.Clear();
                ResponseOptionList.Clear();
                ResponseOptionListCount.Clear();
                ResponseKeypadList.Clear();
                // Option counts are seeded "0" to "9" at zero, so chart code finds ten keys even
                // before any answer arrives.
                for (int i = 0; i <= 9; i++)
                {
                    ResponseOptionList.Add(i.ToString(), 0);
                    ResponseOptionListCount.Add(i.ToString(), 0);
                }
                ClearScoreLable();
                RefreshLable();
                // Setting ShowPicture true redraws the chart and turns on the data labels, and the
                // chart is then redrawn from the empty data. The rush-answer map is cleared last.
                // Any exception silently ends the sequence and leaves the later steps undone.
                GlobalInfo.response.ShowPicture = true;
                RefreshChart();

                //抢答
                Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.frmVoteDetail.ClearMapData();
            }
            catch (Exception)
            {
            }

            
        }
        /// <summary>
        /// 按排序结果写入选项内容
        /// </summary>
        public void SetOrderOptionText(Microsoft.Office.Interop.PowerPoint.Slide slide,bool isSort)
        {
            try
            {
                // Only Order slides in ranking mode (Order_ScoreMode 1) are changed. Every other
                // slide returns at once.
                if (slide == null) return;
                TagSet tagSetSlide = new TagSet(slide.Tags);
                ResponseType responseType = EnumName<ResponseType>.GetEnum(tagSetSlide.GetValue(TagKey.ResponseType).Value.ToString());
                if (responseType != ResponseType.Order) return;
                int scoreMode = tagSetSlide.GetValue(TagKey.Order_ScoreMode).ToInt;
                if (scoreMode != 1) return;

                // Sorting writes the option texts in the order of ListOrderScore, each prefixed
                // with its original number, and records that order in Order_SortResult. For
                // example, with ranking 3,1,2 and options Red, Blue, Green, the tag becomes
                // "3,1,2" and the lines read "3. Green", "1. Red", "2. Blue".
                if (isSort)
                {
                    Microsoft.Office.Interop.PowerPoint.Shape shp = PPTOper.GetOptionTextLinkShape(slide);
                    if (shp != null)
                    {
                        string[] optTextList = PPTOper.GetShapeOptionText(shp);
                        List<string> newOptTextList = new List<string>();

                        string rsltNo = "";
                        for (int i = 0; i < GlobalInfo.response.ListOrderScore.Count; i++)
                        {
                            OrderItem item = GlobalInfo.response.ListOrderScore[i];
                            if (i > 0) rsltNo += ",";
                            rsltNo += item.No;
                            if (optTextList.Length >= item.No) newOptTextList.Add(item.No + ". " + optTextList[item.No - 1].ToString());
                        }

                        tagSetSlide.SetValue(TagKey.Order_SortResult, rsltNo);

                        // Bullets are switched off for the whole text, since the numbers are now
                        // part of the text itself.
                        shp.TextFrame.TextRange.Paragraphs(-1, -1).ParagraphFormat.Bullet.Type = Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletNone;
                        shp.TextFrame.TextRange.Text = PPTOper.FormatShapeOptionText(newOptTextList.ToArray());
                    }
                }
                else
                {
                    // Unsorting uses the saved tag to put each displayed line back at its original
                    // position and strips its "n." prefix. With tag "3,1,2" and the lines above,
                    // the result is Red, Blue, Green, and the tag is then cleared.
                    Microsoft.Office.Interop.PowerPoint.Shape shp = PPTOper.GetOptionTextLinkShape(slide);
                    if (shp != null)
                    {
                        string sr = tagSetSlide.GetValue(TagKey.Order_SortResult).Value;
                        if (sr.Length > 0)
                        {
                            string[] arrSrlt = sr.Split(',');
                            if (arrSrlt.Length > 0)
                            {
                                string[] optTextList = PPTOper.GetShapeOptionText(shp);
                                
                                // The list starts as a copy of the number strings, so any position
                                // without a matching displayed line keeps its bare number.
                                List<string> newOptTextList = arrSrlt.ToList();
                              
                                for (int i = 0; i < arrSrlt.Length; i++)
                                {
                                    int curNo = ConvertOper.Convert(arrSrlt[i]).ToInt - 1;
                                    if (optTextList.Length > i)
                                    {
                                        string T01 = (curNo + 1) + ".";
                                        int p01 = optTextList[i].IndexOf(T01);
                                        if (p01 >= 0)
                                        {
                                            newOptTextList[curNo] = optTextList[i].Substring(T01.Length).TrimStart(' ');
                                        }
                                        else
                                        {
                                            newOptTextList[curNo] = optTextList[i];
                                        }
                                    }

                                }
                                tagSetSlide.SetValue(TagKey.Order_SortResult, "");
                                PPTOper.SetShapeOptionText(shp, PPTOper.FormatShapeOptionText(newOptTextList.ToArray()),false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex);
            }
        }
        /// <summary>
        /// 清除分数标签
        /// </summary>
        public void ClearScoreLable()
        {
            // Score labels keep the caption before the first colon and reset the number:
            // "Total:85" becomes "Total:0", and text without a colon becomes "0".
            foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in CurrentSlide.Shapes)
            {
                if (shp.Name == "SUMSCORE" || shp.Name == "AVGSCORE" || shp.Name == "AVGScoreGroup")
                {
                    string  txt = shp.TextFrame.TextRange.Text.Trim();
                    string[] arr = txt.Split(':');
                    
                    
                    if (arr.Length >= 2)
                    {
                        txt = arr[0] + ":0";
                    }
                    else
                    {
                        txt = "0";
                    }
                    

                    shp.TextFrame.TextRange.Text = txt;
                    continue;
                }

                if (shp.Name == "AVGScoreTableGroup")
                {
                    try
                    {
                        if (shp.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            int j;
                            // Row 1 is the table header, so resetting starts at row 2. Columns 3
                            // and 4, which CaculateScore fills with the voted count and the group
                            // score, are zeroed only if the table has them.
                            for (j = 2; j <= shp.Table.Rows.Count; j++)
                            {
                                if (shp.Table.Columns.Count >= 3) shp.Table.Cell(j, 3).Shape.TextFrame.TextRange.Text = "0";
                                if (shp.Table.Columns.Count >= 4) shp.Table.Cell(j, 4).Shape.TextFrame.TextRange.Text = "0";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemLog.WriterLog(ex);
                    }
                }

                if (shp.Name == "AVGScoreTableGroupDetail")
                {
                    try
                    {
                        if (shp.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            int j;
                            for (j = 2; j <= shp.Table.Rows.Count; j++)
                            {
                                // In the detail table, the answer column is cleared and every
                                // cell's fill is hidden. This undoes the trimmed-score
                                // highlighting that CaculateScore applies.
                                if(shp.Table.Columns.Count>=3) shp.Table.Cell(j, 3).Shape.TextFrame.TextRange.Text = "0";
                                 
                                for (int k = 1; k <= shp.Table.Columns.Count; k++) shp.Table.Rows[j].Cells[k].Shape.Fill.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;                                
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemLog.WriterLog(ex);
                    }
                }
            }

        }
        /// <summary>
        /// 抢答器
        /// </summary>
        public void RushAnswerStart()
        {
            // Builds a rush-answer source wired like a normal business object. Its presses reach
            // Busines_ResponseEventHander, which passes them to the rush-answer window while the
            // vote bar is in rush mode.
            ResponseType responseType = Globals.TorteNixARSAddIn.PPTShow.ResponseType;

            Busines = new ARSRushAnswer();
            Busines.TagSet = TagSet;
            Busines.BaseConnection = GlobalInfo.baseConnect.baseConnection;
            Busines.ResponseType = responseType;
            Busines.ResponseEventHander += new ResponseEventHander(Busines_ResponseEventHander);
            Busines.Start();
        }
        public void RushAnswerStop()
        {
            // Stops and drops the source, so a later bsStop finds no business object to stop.
            if (Busines != null)
                Busines.Stop();
            Busines = null;
        }
        /// <summary>
        /// 初始化业务
        /// </summary>
        private void InitBusines()
        {
            ResponseType responseType = Globals.TorteNixARSAddIn.PPTShow.ResponseType;
            // Busines is cleared first, so None and Slide slides return with no business object.
            // That early return also skips the handler wiring, chart timing and music loading
            // below.
            Busines = null;
            // Real keypads are used only when GetConnectBaseNum reports a connection and demo mode
            // is off. Otherwise the Demo source simulates presses.
            if (GlobalInfo.hardwareManage.GetConnectBaseNum() > 0 && !GlobalInfo.sysConfig.DemoEnable)
            {
                switch (responseType)
                {
                    case ResponseType.None:
                    case ResponseType.Slide:
                        return;
                    case ResponseType.Choice://选择题
                        Busines = new ARSChoise();
                        break;
                    case ResponseType.SignIn://签到题
                        // Sign-in mode 1 collects entries through ARSScore; any other sign-in mode
                        // uses ARSSignIn.
                        SignInMode = TagSet.GetValue(TagKey.SignIn_Mode).ToInt;
                        if (SignInMode != 1) Busines = new ARSSignIn(false);
                        else
                        {
                            Busines = new ARSScore();///签到题非规则签到一
                        }
                        break;
                    case ResponseType.Group:
                        Busines = new ARSChoise();
                        break;
                    case ResponseType.Judge://判断题
                        Busines = new ARSChoise();
                        break;
                    case ResponseType.Vote://投票题
                        Busines = new ARSChoise();
                        break;
                    case ResponseType.Grade://评价题
                        Busines = new ARSChoise();
                        break;
                    case ResponseType.DynamicCurve://动感曲线
                        Busines = new ARSChoise();
                        break;
                    case ResponseType.Score:
                        Busines = new ARSScore();
                        break;

                    case ResponseType.Number:
                        Busines = new ARSScore();
                        break;
                    case ResponseType.Text:
                        Busines = new ARSText();
                        break;
                    case ResponseType.Order:
                        Busines = new ARSSequence();                        
                        break;

                    case ResponseType.Poll:

                        // Candidates are loaded before the source is built, so the handler can
                        // check poll presses against them.
                        LoadCandidateList();
                        //候选人M52有自己的编码方式,有候选人的时仍用原逻辑计数
                        if (GlobalInfo.OEMLogo2 == OEMLogos2.oemTorteNixMultiPoll && SystemConfig.KeypadType == "M52Plus") Busines = new ARSElection(); 
                        else Busines = new ARSScore();
                        break;
                }
            }
            else
            {
                //demo
                Busines = new Demo();
                // Demo keypads are numbered "1" to PersonNum when anyone may answer. Otherwise
                // they are the values of AuthorKeypadList.
                if (IsAllPerson)
                {
                    Demo.Keypads = new string[GlobalInfo.hardwareManage.PersonNum];
                    for (int i = 0; i < GlobalInfo.hardwareManage.PersonNum; i++)
                    {
                        Demo.Keypads[i] = (i + 1).ToString();
                    }
                }
                else
                {
                    Demo.Keypads = AuthorKeypadList.Values.ToArray();
                }

                // Demo poll choices map "0", "1", ... to candidate IDs in the candidate
                // dictionary's enumeration order.
                if (responseType == ResponseType.Poll)
                {
                    string[] cdts = CandidateInfoList.Keys.ToArray();
                    Demo.PollList = new Dictionary<string, string>(cdts.Length);
                    for (int i = 0; i < cdts.Length; i++)
                    {
                        Demo.PollList.Add(i.ToString(), cdts[i]);
                    }
                }
            }

            // Real and demo sources are wired the same way after the switch: they share the slide
            // TagSet, the base connection, the response type and the answer handler.
            Busines.TagSet = TagSet;
            Busines.BaseConnection = GlobalInfo.baseConnect.baseConnection;
            Busines.ResponseType = responseType;
            Busines.ResponseEventHander += new ResponseEventHander(Busines_ResponseEventHander);

            

            // Chart timing and the slide's music are read from the same TagSet at every start.
            chartViewType = GeneralLib.EnumName<ChartViewType>.GetEnum(TagSet.GetValue(TagKey.ChartPara_ShowTime).Value);
            SlideBackMusic = TagSet.GetValue(TagKey.ResponsePara_SlideBackMusic).Value;
            // The previous slide's track is removed before loading, so a slide without its own
            // music does not inherit it. With an empty name the path is just the sound directory,
            // for which File.Exists is false, so nothing loads.
            GlobalInfo.DXSoundPlay.RemoveSound("BackSlide");
            string slideBackM = GlobalInfo.SOUND_DIR + SlideBackMusic;
            if (File.Exists(slideBackM)) GlobalInfo.DXSoundPlay.LoadSound("BackSlide", slideBackM);
        }
        /// <summary>
        /// 初始化设置，子投票者列表，授权器列表
        /// </summary>
        public void InitResponse()
        {
            // Order matters: the roster is reloaded first because LoadJudgeRage reads RosterNow,
            // and stored answers are loaded and counted last.
            RosterNow.LoadRoster();
            LoadJudgeRage();
            LoadAuthorKeypadList();
            LoadResponseData();
        }
       
        /// <summary>
        /// Maps keypad ID to judge weight. CaculateScore reads it when averaging, and a keypad
        /// missing from it weighs 1.
        /// </summary>
        Dictionary<string, double> DicJudgeRage = new Dictionary<string, double>();
        /// <summary>
        /// When 1, a keypad whose stored answer is non-empty cannot change it. Any other value
        /// allows changes.
        /// </summary>
        public int ModifyMode = 0;
        private List<string> LstResponseCheck = new List<string>();
        /// <summary>
        /// Every accepted press in arrival order, including repeats from one keypad. It feeds
        /// ResponseOptionListCount.
        /// </summary>
        public List<ResponsePar> LstResponseData = new List<ResponsePar>();
        /// <summary>
        /// 加载评分权值表
        /// </summary>
        private void LoadJudgeRage()
        {
            try
            {
                // When the slide names no Score_JudgeRage column, the table stays empty and every
                // keypad weighs 1 in CaculateScore.
                DicJudgeRage.Clear();
                TagSet tagSetSlide = new TagSet(CurrentSlide.Tags);
                string col = tagSetSlide.LoadValue(TagKey.Score_JudgeRage, "").Value;
                int findIndex = -1;
                if (col.Length > 0)
                {
                    for (int i = 0; i < RosterNow.Columns.Count; i++)
                    {
                        if (RosterNow.Columns[i].ColumnName == col)
                        {
                            findIndex = i;
                            break;
                        }
                    }

                    // Weights come from the named column, with zero or negative values replaced by
                    // 1. If the roster is disabled or the column is missing, each keypad is listed
                    // with weight 1. The first row for a keypad ID wins.
                    for (int i = 0; i < RosterNow.Rows.Count; i++)
                    {
                        string key = RosterNow.Rows[i].Cells[RosterNow.KeypadIdColumnIndex].ToString();
                        double vdt = 1;
                        if (RosterNow.RosterEnabled && findIndex != -1)
                        {
                            vdt = RosterNow.Rows[i].Cells[findIndex].ToString().Convert().ToDouble;
                            if (vdt <= 0) vdt = 1;
                            if (!DicJudgeRage.ContainsKey(key)) DicJudgeRage.Add(key, vdt);
                        }
                        else
                        {
                            if (!DicJudgeRage.ContainsKey(key)) DicJudgeRage.Add(key, 1);
                        }
                        

                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex);
            }
        }

        /// <summary>
        /// 隐藏图表
        /// </summary>
        public void HidePicture()
        {
            // Hides chart shapes named "pic" only when the chart is neither shown live (csStart)
            // nor switched on through ShowPicture. When there is no slide, nothing is done.
            if (CurrentSlide == null) return;
            if (chartViewType != ChartViewType.csStart)
            {
                if (!showPicture)
                {
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shp in CurrentSlide.Shapes)
                    {
                        if (shp.Name == "pic") shp.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                    }
                }
            }
        }
        /// <summary>
        /// 转换ABCD=》123
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public string FormatABCTo123(string result)
        {
            // Each character becomes a comma-separated item. Characters with a code above 64,
            // which includes capital letters, become code minus 64. Lower codes, such as digits,
            // are kept as they are. So "AC" gives "1,3" and "13" gives "1,3". A failure outside
            // the per-character step returns the input unchanged.
            string rszt = "";
            try
            {
                for (int i = 0; i < result.Length; i++)
                {
                    char ch = result[i];
                    try
                    {
                        int itmp = System.Convert.ToInt32(ch) - 64;
                        if (itmp > 0)
                        {
                            if (rszt.Length > 0) rszt += ",";
                            rszt += itmp;
                        }
                        else
                        {
                            if (rszt.Length > 0) rszt += ",";
                            rszt += ch;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                rszt = result;
            }
            return rszt;
        }
        /// <summary>
        /// 命令回调接口
        /// </summary>
        /// <param name="ObjResponsePar"></param>
        public void Busines_ResponseEventHander(ResponsePar ObjResponsePar)
        {
            // The elapsed milliseconds of each stage are appended to rslt and shown through
            // ShowDebug at the end, giving a space-separated timing trace for each press.
            Stopwatch sw = Stopwatch.StartNew();
            string rslt = "";
            if (GlobalInfo.LIMITED_EDITION > 0)
            {
                // With a capped edition, once the number of distinct answering keypads reaches the
                // cap, every further press is ignored, including changes from keypads already
                // counted.
                if (ResponseDataList.Count >= GlobalInfo.LIMITED_EDITION) return;
            }
            // Presses are dropped while IsAnOtherOper is set.
            if (IsAnOtherOper) return;

            ResponseType responseType = Globals.TorteNixARSAddIn.PPTShow.ResponseType;
            string keyValue = ObjResponsePar.KeyValue;
            
            double dScore = 0;

            //抢答
            FrmRushAnswer frmRushAnswer = Globals.TorteNixARSAddIn.frmVoteBar.frmRushAnswer;
            FrmVoteBar vbar = Globals.TorteNixARSAddIn.frmVoteBar;
            // In rush mode the press goes only to the rush-answer window and is neither stored nor
            // counted.
            if (vbar.isRushAnswer)
            {
                if (frmRushAnswer != null)
                {
                    frmRushAnswer.ShowRushAnswer(ObjResponsePar);
                }
                return;
            }
            else
            {

                if (frmRushAnswer != null)
                {
                    // While a rush-answer window is running, normal answers are also blocked.
                    if (frmRushAnswer.IsRun) return;
                }
                // In modify mode 1, a keypad that already has a non-empty stored answer is
                // ignored, which locks in its first answer.
                if (ModifyMode == 1)
                {
                    string kpid = ObjResponsePar.KeyID;
                    if (GlobalInfo.response.ResponseDataList.Contains(kpid))
                    {
                        if (!string.IsNullOrEmpty( GlobalInfo.response.ResponseDataList[kpid].KeyValue)) return;
                    }
                }

                rslt += sw.ElapsedMilliseconds + " ";sw.Restart();

                // Score and Number answers are range-checked and replaced by their rounded form
                // before anything else uses them. Out-of-range presses are discarded.
                if (responseType == ResponseType.Score)
                {
                    //判断是否满足评分题的范围
                    if (!JudgeScoreValue(ref keyValue))
                    {
                        return;
                    }
                    ObjResponsePar.KeyValue = keyValue;
                }

                rslt += sw.ElapsedMilliseconds + " "; sw.Restart();

                if (responseType == ResponseType.Number)
                {
                    //判断是否满足数值题的范围 数值要求
                    if (!JudgeNumberValue(ref keyValue))
                    {
                        return;
                    }
                    ObjResponsePar.KeyValue = keyValue;
                }

                rslt += sw.ElapsedMilliseconds + " "; sw.Restart();

                //判断是否有权限回答问题
                bool jg = true;
                // In sign-in mode 1 with the roster enabled, authorization is skipped, so any
                // keypad may sign in.
                if (responseType == ResponseType.SignIn && EnableList)
                {
                    int signInMode = 0;
                    signInMode = TagSet.GetValue(TagKey.SignIn_Mode).ToInt;
                    if (signInMode == 1)
                    {
                        jg = false;
                    }
                }
                if (jg)
                {                    
                    if (!IsAuthorize(ObjResponsePar.KeyID))
                    {
                        return;
                    }
                }

                rslt += sw.ElapsedMilliseconds + " "; sw.Restart();

                string kpKey = ObjResponsePar.KeyID.ToString();

                if (GlobalInfo.sysConfig.PressSoundEnabled)
                {
                    //按键音
                    GlobalInfo.DXSoundPlay.Play("Vote");
                }

                // The time is stamped here and the correctness fields reset, so a keypad's earlier
                // result never carries over into this press.
                ObjResponsePar.Time = DateTime.Now;
                ObjResponsePar.Correct = 0;
                ObjResponsePar.Score = 0;
                string kval = ObjResponsePar.KeyValue;
                string strCandidateid = "";
                string strPollValue = "";
                int ctdslcount = 0;
                switch (responseType)
                {
                    case ResponseType.Group:
                    case ResponseType.Choice:
                    case ResponseType.Judge:
                    case ResponseType.Order:
                    case ResponseType.Vote:
                    case ResponseType.Grade:
                        // Letters are converted to option numbers and scored, and a trailing comma
                        // is appended so counting can search for "n,". For example, "AC" is scored
                        // as "1,3" and stored as "1,3,".
                        kval = FormatABCTo123(kval);
                        if (IsCorrect(Globals.TorteNixARSAddIn.PPTShow.ResponseType, kval, out dScore))
                        {
                            ObjResponsePar.Correct = 1;
                        }
                        ObjResponsePar.Score = dScore;
                        ObjResponsePar.KeyValue = kval + ",";

                        break;
                    case ResponseType.Number:
                    case ResponseType.Text:
                        if (IsCorrect(Globals.TorteNixARSAddIn.PPTShow.ResponseType, kval, out dScore))
                        {
                            ObjResponsePar.Correct = 1;
                        }
                        ObjResponsePar.Score = dScore;
                        ObjResponsePar.KeyValue = kval;
                        break;
                    case ResponseType.Poll:
                        // Under this OEM and keypad-type pairing a poll press arrives as
                        // "slot=candidate": "2=15" puts candidate 15 in the second selection slot.
                        // Presses without "=", or naming an unknown candidate, are dropped.
                        if (GlobalInfo.OEMLogo2 == OEMLogos2.oemTorteNixMultiPoll && SystemConfig.KeypadType == "M52Plus")
                        {
                            //M52和其它设备的候选人编码方式不一样  1= / 2=
                            if (string.IsNullOrEmpty(kval))
                            {
                                return;
                            }
                            string[] del = kval.Split('=');
                            if (del.Length < 2)
                            {
                                return;
                            }
                            strCandidateid = del[0];
                            strPollValue = del[1];
                            ctdslcount = ConvertOper.Convert(strCandidateid).ToInt;
                            //判断用户授权是否被取消
                            if (CandidateInfoList.Count > 0)
                                if (!CandidateInfoList.Keys.Contains(strPollValue))//候选人ID已不存在
                                {
                                    return;
                                }
                        }
                        else
                        {
                            //判断用户授权是否被取消
                            if (CandidateInfoList.Count > 0)
                                if (!CandidateInfoList.Keys.Contains(keyValue))
                                {
                                    return;
                                }
                        }
                        break;
                }

                rslt += sw.ElapsedMilliseconds + " "; sw.Restart();

                //响应命令
                if (ResponseDataList.Contains(kpKey))
                {
                    // A keypad that answered before keeps its entry, and its fields are
                    // overwritten in place. In slot mode only the pressed slot changes: stored
                    // "15,," with press "3=22" becomes "15,,22".
                    ResponseDataList[kpKey].BaseTag = ObjResponsePar.BaseTag;
                    ResponseDataList[kpKey].Time = ObjResponsePar.Time;
                    ResponseDataList[kpKey].Score = ObjResponsePar.Score;
                    ResponseDataList[kpKey].Correct = ObjResponsePar.Correct;
                    ResponseDataList[kpKey].Speed = ObjResponsePar.Speed;
                    if (responseType == ResponseType.Poll && GlobalInfo.OEMLogo2 == OEMLogos2.oemTorteNixMultiPoll && SystemConfig.KeypadType == "M52Plus")
                    {
                        string[] sarr = ResponseDataList[kpKey].KeyValue.Split(',');
                        if(ctdslcount >=1 && ctdslcount <= sarr.Length ) sarr[ctdslcount - 1] = strPollValue;
                        ResponseDataList[kpKey].KeyValue = string.Join(",", sarr);
                    }
                    else
                    {
                        ResponseDataList[kpKey].KeyValue = ObjResponsePar.KeyValue;
                    }
                }
                else
                {
                    ResponsePar newPar = new ResponsePar();
                    newPar.BaseTag = ObjResponsePar.BaseTag;
                    newPar.KeyID = ObjResponsePar.KeyID;
                    newPar.Score = ObjResponsePar.Score;
                    newPar.Correct = ObjResponsePar.Correct;
                    newPar.Time = ObjResponsePar.Time;
                    newPar.Speed = ObjResponsePar.Speed;

                    if (responseType == ResponseType.Poll && GlobalInfo.OEMLogo2 == OEMLogos2.oemTorteNixMultiPoll && SystemConfig.KeypadType == "M52Plus")
                    {
                        // A keypad's first slot-mode press creates maxNumberPollSelect empty slots
                        // and fills one of them. With three slots, "2=15" is stored as ",15,".
                        string[] sarr = new string[GlobalInfo.maxNumberPollSelect];
                        for (int j = 0; j < sarr.Length; j++) sarr[j] = "";
                        if (ctdslcount >= 1 && ctdslcount <= sarr.Length) sarr[ctdslcount - 1] = strPollValue;
                        
                        newPar.KeyValue = string.Join(",", sarr);
                    }
                    else
                    {
                        newPar.KeyValue = ObjResponsePar.KeyValue;
                    }
                 
                    ResponseDataList.Add(kpKey, newPar);
                }

                // The log keeps the incoming object itself, so in slot mode it holds the raw
                // "slot=candidate" value rather than the merged list.
                LstResponseData.Add(ObjResponsePar);

                rslt += sw.ElapsedMilliseconds + " "; sw.Restart();

                // Option counts are rebuilt after every accepted press.
                UpdateResponseCount(Globals.TorteNixARSAddIn.PPTShow.ResponseType);

                rslt += sw.ElapsedMilliseconds + " "; sw.Restart();

                if (Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar != null) Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.frmVoteDetail.ChangeData(ObjResponsePar);

                rslt += sw.ElapsedMilliseconds + " "; sw.Restart();

                // The slide is tagged as responded and FrmVoteBar.PanelEnabled is set false before
                // listeners are notified.
                TagSet.SetValue(TagKey.Responsed, 1);
                FrmVoteBar.PanelEnabled = false;
                if (IsResponsedEvent != null)
                    IsResponsedEvent();


                rslt += sw.ElapsedMilliseconds + " "; sw.Restart();

                FrmVoteBar.ShowDebug(rslt);
            }
        }
        /// <summary>
        /// 判断是否满足评分题的范围
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public bool JudgeScoreValue(ref string keyValue)
        {
            // Out-of-range answers are rejected; the bounds are inclusive, so with bounds 1 and 10
            // an answer of 10 passes and 10.1 fails.
            bool rt = true;
            double lowRange = TagSet.GetValue(TagKey.Score_LowRange).ToDouble;
            double heigtRange = 0;
            // An empty Score_HighRange tag means no practical upper limit.
            string val = TagSet.GetValue(TagKey.Score_HighRange).Value;
            if (val == "") heigtRange = 9999999999d; else heigtRange = ConvertOper.Convert(val).ToDouble;
            double d1 = ConvertOper.Convert(keyValue).ToDouble;

            //判断是否所填数字需要四舍五入
            string df = TagSet.GetValue(TagKey.Score_DecimalFormat).Value;
            // With a decimal count set, the value is rounded by formatting. A count of 1 builds
            // format "0.0", so "7.46" becomes 7.5.
            if (df != "")
            {
                int sc =ConvertOper.Convert(df).ToInt;
                string fmt = "0.";
                for (int i = 0; i < sc; i++) fmt += "0";
                d1 = System.Convert.ToDouble(d1.ToString(fmt));
            }

            // An out-of-range value still replaces keyValue with its rounded form, but the false
            // result makes the caller drop the press.
            if (d1 > heigtRange ||d1 < lowRange)
            {
                rt = false;
            }
            keyValue = d1.ToString();
            return rt;
        }
        /// <summary>
        /// 判断是否满足数值题的范围
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public bool JudgeNumberValue(ref string keyValue)
        {
            // Works like JudgeScoreValue, except that an empty low bound also means no practical
            // lower limit, so negative answers can pass.
            bool rt = true;
            double lowRange = 0;
            string val = TagSet.GetValue(TagKey.Number_LowRange).Value;
            if (val == "") lowRange = -999999999d; else lowRange = ConvertOper.Convert(val).ToDouble;
            double heigtRange = 0;
            val = TagSet.GetValue(TagKey.Number_HighRange).Value;
            if (val == "") heigtRange = 9999999999d; else heigtRange = ConvertOper.Convert(val).ToDouble;
            double d1 = ConvertOper.Convert(keyValue).ToDouble;

            //判断是否所填数字需要四舍五入
            string df = TagSet.GetValue(TagKey.Number_DecimalFormat).Value;
            if (df != "")
            {
                int sc = ConvertOper.Convert(df).ToInt;
                string fmt = "0.";
                for (int i = 0; i < sc; i++) fmt += "0";
                d1 = System.Convert.ToDouble(d1.ToString(fmt));
            }

            if (d1 > heigtRange|| d1 < lowRange)
            {
                rt = false;
            }
            // Rewriting the answer as d1.ToString() normalizes it, e.g. "05" becomes "5".
            // IsCorrect compares this form with the stored correct answer.
            keyValue = d1.ToString();
            return rt;
        }
        /// <summary>
        /// 更新选项统计
        /// </summary>
        private void UpdateResponseCount(ResponseType responseType)
        {
            
            // Both tables are emptied first. Types without an option count here (Number, Text,
            // Order, Poll, Score) end with empty tables, and sign-in slides skip counting
            // altogether.
            ResponseOptionList.Clear();
            ResponseOptionListCount.Clear();
            try
            {
                int opcount = 0;
                switch (responseType)
                {
                    case ResponseType.SignIn:
                        opcount = 2;
                        break;
                    case ResponseType.Group:
                        opcount = TagSet.GetValue(TagKey.Group_OptionCount).ToInt;
                        break;
                    case ResponseType.Choice:
                        opcount = TagSet.GetValue(TagKey.Choice_OptionCount).ToInt;
                        break;
                    case ResponseType.Judge:
                        opcount = 2;
                        break;
                    case ResponseType.Vote:
                        opcount = TagSet.GetValue(TagKey.Vote_OptionCount).ToInt;
                        break;
                    case ResponseType.Grade:
                        opcount = TagSet.GetValue(TagKey.Grade_OptionCount).ToInt;
                        break;
                }


                if (responseType == ResponseType.SignIn)
                {
                }
                else
                {
                    //权值统计
                    bool itmp = isVoteRate();

                    // isVoteRate also reloads the weight table from the slide. Option k matches
                    // any stored answer containing "k,". Each match adds the keypad's VoterRate
                    // weight, or 1 for keypads not in the table. For example, option 2 chosen by a
                    // keypad weighted 2 and an unlisted one totals 3.
                    if (itmp)
                    {
                        for (int i = 0; i < opcount; i++)
                        {
                            double oriCount = 0;
                            string strDiJi = (i + 1).ToString();
                            for (int j = 0; j < ResponseDataList.Count; j++)
                            {
                                if (ResponseDataList[j].KeyValue.IndexOf(strDiJi + ",") != -1)
                                {
                                    string kpID = ResponseDataList[j].KeyID.ToString();
                                    if (VoterRate.Contains(kpID)) oriCount += 1 * VoterRate[kpID];
                                    else oriCount++;
                                }

                            }
                            ResponseOptionList[i.ToString()] = oriCount;

                            /////抢答最快回答统计
                            double oriCountpers = 0;
                            // The second count scans every press in LstResponseData, without
                            // weights.
                            for (int j = 0; j < LstResponseData.Count; j++)
                            {
                                if (LstResponseData[j].KeyValue.IndexOf(strDiJi + ",") != -1)
                                {
                                    string kpID = LstResponseData[j].KeyID.ToString();
                                    oriCountpers ++;
                                }
                            }
                            ResponseOptionListCount[i.ToString()] = oriCountpers;

                        }
                    }
                    else
                    {
                        // Without weighting, each matching keypad counts once per option.
                        for (int i = 0; i < opcount; i++)
                        {
                            int oriCount = 0;
                            string strDiJi = (i + 1).ToString();
                            for (int j = 0; j < ResponseDataList.Count; j++)
                            {
                              
                                if (ResponseDataList[j].KeyValue.IndexOf(strDiJi + ",") != -1)
                                {
                                    oriCount++;
                                }
                            }
                            ResponseOptionList[i.ToString()] = oriCount;

                            /////抢答最快回答统计
                            double oriCount1 = 0;
                            for (int j = 0; j < LstResponseData.Count; j++)
                            {
                                if (LstResponseData[j].KeyValue.IndexOf(strDiJi + ",") != -1)
                                {
                                    string kpID = LstResponseData[j].KeyID.ToString();
                                    oriCount1 ++;
                                }
                            }
                            ResponseOptionListCount[i.ToString()] = oriCount1;


                        }

                        
                    }

                    
                    
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// 是否能执行权值统计
        /// </summary>
        /// <returns></returns>
        public bool isVoteRate()
        {
            // When weighting applies, the weights are reloaded from the slide being shown, or from
            // the one being edited outside a show. VoterRate, VoteRateSum and totalWeight are
            // therefore refreshed every time this check runs.
            bool lg = isVoteRateA();
            if (lg)
            {
                Microsoft.Office.Interop.PowerPoint.Slide slide = null;
                if (Globals.TorteNixARSAddIn.PPTShow.IsShowSlide)
                {
                    slide = Globals.TorteNixARSAddIn.PPTShow.SlideShow;
                }
                else
                {
                    slide = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit;
                }

                GlobalInfo.response.InitRosterVoteRate(slide);
            }
            return lg;
        }
        /// <summary>
        /// 本题是否能执行权值统计
        /// </summary>
        /// <returns></returns>
        public bool isVoteRateA()
        {
            // Weighting applies only to Choice, Judge, Vote and Grade slides whose
            // ResponsePara_VoteRateField tag names a column. Type and tags come from the running
            // show when one is active, otherwise from the editor.
            ResponseType responseType = ResponseType.Slide;
            Microsoft.Office.Interop.PowerPoint.Slide slide = null;
            if (Globals.TorteNixARSAddIn.PPTShow.IsShowSlide)
            {
                responseType = Globals.TorteNixARSAddIn.PPTShow.ResponseType;
                slide = Globals.TorteNixARSAddIn.PPTShow.SlideShow;
            }
            else
            {
                responseType = Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit;
                slide = Globals.TorteNixARSAddIn.PPTEdit.SlideEdit;
            }

            TagSet tgsSlide = new TagSet(slide.Tags);
            bool rt = false;
            switch (responseType)
            {
                case ResponseType.Choice:
                case ResponseType.Judge:
                case ResponseType.Vote:
                case ResponseType.Grade:
                    string col = tgsSlide.GetValue(TagKey.ResponsePara_VoteRateField).Value;
                    rt = col.Length > 0;
                    break;
            }
            return rt;
        }

        /// <summary>
        /// 当前题目是否可以进行权值统计
        /// </summary>
        /// <returns></returns>
        public bool CanVoteRate()
        {
            // Same type test as isVoteRateA, without requiring a weight column: it tells whether
            // the slide type supports weighting at all.
            ResponseType responseType = ResponseType.Slide;
            if (Globals.TorteNixARSAddIn.PPTShow.IsShowSlide) responseType = Globals.TorteNixARSAddIn.PPTShow.ResponseType; else responseType = Globals.TorteNixARSAddIn.PPTEdit.ResponseTypeSlideEdit;
            bool rt = false;
            switch (responseType)
            {
                 case ResponseType.Choice:
                case ResponseType.Judge:
                case ResponseType.Vote:
                case ResponseType.Grade: 
                    rt = true;
                    break;
            }
            return rt;
        }

        /// <summary>
        /// 判断用户是否有权限回答问题
        /// </summary>
        /// <param name="keyID"></param>
        /// <returns></returns>
        public bool IsAuthorize(string KeyID)
        {
            try
            {
                bool rt = true;
                // A non-empty KeyIDQDOK overrides every other rule: only that exact keypad ID may
                // answer.
                if (KeyIDQDOK.Length > 0)
                {
                    rt = KeyID == KeyIDQDOK;
                }
                else
                {
                    
                    // Without a roster, the keypad must lie in the configured keypad range. Once
                    // answers from PersonNum distinct keypads exist, only those keypads may answer
                    // again.
                    bool rt1 = EnableList;
                    if (!rt1)
                    {
                        //判断该设备号是否已认领
                        if (!GlobalInfo.hardwareManage.JudgeKeypadRangeSet(KeyID))
                        {
                            return false;
                        }
                        if (ResponseDataList.Count >= GlobalInfo.hardwareManage.PersonNum && !ResponseDataList.Contains(KeyID.ToString()))
                        {
                            return false;
                        }
                    }

                    string itmp = TagSet.GetValue(TagKey.ResponsePara_CanVote).Value;
                    string gtmp = TagSet.GetValue(TagKey.ResponsePara_CanVoteGroup).Value;
                    string quizid = CurrentSlide.SlideID.ToString();
                    // With a roster, the cvAll, cvPerson and unrecognised modes require the keypad
                    // to be in AuthorKeypadList. Without a roster those modes accept it. cvTopic
                    // requires membership in AuthorKeypadList in both cases.
                    switch (itmp)
                    {
                        case "cvAll":
                            if (rt1) rt = authorKeypadList.Keys.Contains(KeyID.ToString());
                            break;
                        case "cvPerson":
                            if (rt1) rt = authorKeypadList.Keys.Contains(KeyID.ToString());
                            break;
                        case "cvTopic":
                            if (rt1) rt = IsExistKeypad(KeyID.ToString());
                            rt = authorKeypadList.Keys.Contains(KeyID.ToString());
                            break;
                        default:
                            if (rt1) rt = authorKeypadList.Keys.Contains(KeyID.ToString());
                            break;
                    }
                }
                return rt;
            }
            catch (Exception)
            {
                
                // Any exception, for instance with no current slide, denies the press.
                return false;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public void LoadCandidateList()
        {
            CandidateInfoList.Clear();
            // IDs pass through an integer conversion, so "007" is stored as "7". A repeated ID
            // keeps one entry, named by the last candidate read with that ID.
            int ctdsl = this.TagSet.GetValue(TagKey.Poll_CandidatesCount).ToInt;
            for (int i = 0; i < ctdsl; i++)
            {
                string strID = this.TagSet.LoadValue(TagKey.Poll_CandidatesID_, i, "").ToInt.ToString();
                string strName = this.TagSet.LoadValue(TagKey.Poll_CandidatesName_, i, "").Value.ToString();
                CandidateInfo ctdInfo = new CandidateInfo();
                ctdInfo.CandidateID = strID;
                ctdInfo.CandidateName = strName;
                if (!CandidateInfoList.Keys.Contains(strID))
                {
                    CandidateInfoList.Add(strID, ctdInfo);
                }
                else
                {
                    CandidateInfoList[strID].CandidateID = strID;
                    CandidateInfoList[strID].CandidateName = strName;
                }
            }
        }       
        /// <summary>
        /// 
        /// </summary>
        public void LoadResponseData()
        {
            // After the stored answers load, poll slides rebuild their candidate list and all
            // other slides recount options.
            ResponseDB.LoadResponseData();
            if (Globals.TorteNixARSAddIn.PPTShow.ResponseType == ResponseType.Poll)
                LoadCandidateList();
            else
                UpdateResponseCount(Globals.TorteNixARSAddIn.PPTShow.ResponseType);
        }
        /// <summary>
        /// 保存投票信息
        /// </summary>
        public void SaveResponseInfo()
        {
            ResponseDB.SaveResponseInfo();
        }
        /// <summary>
        /// 
        /// </summary>
        public void SaveResponseData()
        {
            ResponseDB.SaveResponseData();
        }
        /// <summary>
        /// 更新图表内容
        /// </summary>
        public void RefreshChart()
        {
            // Marks the shown slide as responded once any answer exists, then rebuilds the chart
            // on CurrentSlide through the editor.
            if (ResponseDataList.Count > 0)
                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Slide_IsResponsed, 1);
            Globals.TorteNixARSAddIn.PPTEdit.InitChart(false, CurrentSlide, false);
        }
        /// <summary>
        /// 获取正确人数
        /// </summary>
        public int GetCorrectCount()
        {
            // Counts keypads whose latest answer is correct, not presses. Errors are logged and
            // the count reached so far is returned.
            int correct = 0;
            try
            {
                for (int i = 0; i < ResponseDataList.Count; i++)
                {
                    if (ResponseDataList[i].Correct > 0)
                    {
                        correct++;
                    }
                }
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex);
            }
            return correct;
        }
        /// <summary>
        /// 更新标签内容
        /// </summary>
        public void RefreshLable()
        {
            try
            {
                if (CurrentSlide == null) return;
                int  dueno = 0;
                double submitCount = 0;

                
                // When the slide names a weight column, the submitted count is the weighted
                // VoteRateSum instead of the number of answering keypads.
                string itmp = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.GetValue(TagKey.ResponsePara_VoteRateField).Value;
                bool isr = itmp.Length > 0;
                if (isr)
                {
                    submitCount = GlobalInfo.response.GetResponseNum();
                }
                else
                {
                    submitCount = ResponseDataList.Count;

                }

                // With a roster, the due count is the size of the roster's person list. In code
                // sign-in it becomes the detail form's voter count, and the submitted count
                // becomes its successful sign-ins. Without a roster, PersonNum is due.
                if (EnableList)
                {
                    dueno = ResponseDB.LoadPersonList().Count;
                    if (Globals.TorteNixARSAddIn.frmVoteBar != null)
                    {
                        FrmVoteDetail voteDetail = Globals.TorteNixARSAddIn.frmVoteBar.frmVoteDetail;
                        if(voteDetail!=null)
                        {
                            if (voteDetail.IsCodeSignIn())
                            {
                                dueno = voteDetail.VoterCount;
                                submitCount = voteDetail.SignInOkCount;
                            }
                        }
                    }
                }
                else
                    dueno = GlobalInfo.hardwareManage.PersonNum;
                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Slide_Dueno, dueno);

                // ParticipateNum is the weighted participant total under weighting, otherwise the
                // headcount from GetParticipateNum. It is stored in the slide tags alongside the
                // submitted and correct counts.
                if (isr)
                {
                    if (Globals.TorteNixARSAddIn.PPTShow.SlideShow != null) ParticipateNum = GlobalInfo.response.GetParticipantNum(Globals.TorteNixARSAddIn.PPTShow.ResponseType, Globals.TorteNixARSAddIn.PPTShow.SlideShow);
                }
                else
                    ParticipateNum = GetParticipateNum();
                
                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Slide_ParticipantNum, ParticipateNum);
                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Slide_SubmitNum, submitCount);
                string percent = "";
                int correct = GetCorrectCount();
                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Slide_CorrectNum, correct);
                int sumNum = 0;
                // The mean adds every comma-separated number in each stored answer, so "1,3," adds
                // 4. Answers "1,", "3," and "2," sum to 6 and give a mean of 2.
                for (int i = 0; i < ResponseDataList.Count; i++)
                {
                    string[] option = ResponseDataList[i].KeyValue.Split(',');
                    for (int j = 0; j < option.Length; j++) sumNum += ConvertOper.Convert(option[j]).ToInt;
                }

                string strAvgScore = "0";

            
                // When answers exist, the mean is the sum divided by the number of answering
                // keypads, rounded to two decimals. The submitCount division stays only when
                // ResponseDataList is empty but submitCount is not, as in code sign-in. With no
                // answers the mean stays "0".
                if (submitCount > 0)
                {
                    strAvgScore = ConvertOper.Round45(sumNum / submitCount, 2).ToString();
                }
                    
                //使用人数算，还是分数不为空的人数算，目前是前者
                if (ResponseDataList.Count > 0) strAvgScore = ConvertOper.Round45((double)sumNum / ResponseDataList.Count, 2).ToString();

              
                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Slide_VoteMean, strAvgScore);

                //投票中位数，合法范围（投票百分比，参选百分比）
                string strChartDataRange = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.GetValue(TagKey.ChartPara_DataPercentBase).Value;
                double dParticipateNum = ParticipateNum;

                switch (strChartDataRange)
                {
                    case "crResponse":
                        dParticipateNum = ResponseDataList.Count;
                        break;
                    default:
                        break;
                }
                // dParticipateNum is the base for the correct-answer percentages. It is the roster
                // row count (or PersonNum) under weighting, and ParticipateNum otherwise.
                if (isr)
                {
                    if (Globals.TorteNixARSAddIn.PPTShow.SlideShow != null) dParticipateNum = GlobalInfo.response.GetParticipantNumNoRate(Globals.TorteNixARSAddIn.PPTShow.ResponseType, Globals.TorteNixARSAddIn.PPTShow.SlideShow);
                }
                else
                    dParticipateNum = ParticipateNum;


                // Non-voters are the expected count minus the submitted count: 40 expected and 25
                // submitted show 15.
                double dNoParticipateNum = ParticipateNum - submitCount;

                //抢答窗口的当前已投票人数
                if (Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar != null) Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.ShowVotedCount(submitCount);
                // Each label shape is recognised by its name. The "PV" variants show the number
                // followed by its percentage in parentheses.
                foreach (Microsoft.Office.Interop.PowerPoint.Shape shpTmp in CurrentSlide.Shapes)
                {
                    switch (shpTmp.Name)
                    {
                        case "DUENO":
                            PPTOper.ShowLabelData(shpTmp, dueno.ToString());
                            break;
                        case "VOTENO":
                            PPTOper.ShowLabelData(shpTmp, submitCount.ToString());
                            break;
                        case "VOTENOP":
                            percent = ConvertOper.GetPercent(submitCount, ParticipateNum, PPTEdit.DefPercentDecCount);
                            PPTOper.ShowLabelData(shpTmp, percent);
                            break;
                        case "VOTENOPV":
                            percent = ConvertOper.GetPercent(submitCount, ParticipateNum, PPTEdit.DefPercentDecCount);
                            PPTOper.ShowLabelData(shpTmp, submitCount.ToString() + " (" + percent + ")");
                            break;
                        case "VOTEMiss":
                            PPTOper.ShowLabelData(shpTmp, dNoParticipateNum.ToString());
                            break;
                        case "VOTEMissP":
                            percent = ConvertOper.GetPercent(dNoParticipateNum, ParticipateNum, PPTEdit.DefPercentDecCount);
                            PPTOper.ShowLabelData(shpTmp, percent);
                            break;
                        case "VOTEMissPV":
                            percent = ConvertOper.GetPercent(dNoParticipateNum, ParticipateNum, PPTEdit.DefPercentDecCount);
                            PPTOper.ShowLabelData(shpTmp, dNoParticipateNum.ToString() + " (" + percent + ")");
                            break;
                        case "VOTEMEAN":
                            PPTOper.ShowLabelData(shpTmp, strAvgScore);
                            break;
                        case "ANSWER":
                            // The correct answer is shown as letters when the slide's
                            // KeypadPara_OptionMode is 1.
                            string itxt = Globals.TorteNixARSAddIn.PPTEdit.GetSlideCorrectAnswer(CurrentSlide, Globals.TorteNixARSAddIn.PPTShow.ResponseType);
                            bool ismd = Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.GetValue(TagKey.KeypadPara_OptionMode).ToInt == 1;
                            if (ismd) itxt = PPTOper.FormatNumABC(itxt);
                            PPTOper.ShowLabelData(shpTmp,itxt);
                            break;
                        case "CorrectShape":
                            break;
                        case "CRRECTNO":
                            PPTOper.ShowLabelData(shpTmp, correct.ToString());
                            break;
                        case "CRRECTNOP":
                            percent = ConvertOper.GetPercent(correct, dParticipateNum, PPTEdit.DefPercentDecCount);
                            PPTOper.ShowLabelData(shpTmp, percent);
                            break;
                        case "CRRECTNOPV":
                            percent = ConvertOper.GetPercent(correct, dParticipateNum, PPTEdit.DefPercentDecCount);
                            PPTOper.ShowLabelData(shpTmp, correct.ToString() + " (" + percent + ")");
                            break;
                        case "PARTICIPATE":
                            PPTOper.ShowLabelData(shpTmp, ParticipateNum.ToString());
                            break;
                        case "VoteMedian":
                            // The median maps each single-option answer to the numeric text of
                            // that option. Options "1" to "5" with answers 2, 5 and 4 give [2,4,5]
                            // and a median of 4. An even count averages the middle two, so 2 and 4
                            // give 3. Multi-option answers and non-numeric option texts are
                            // skipped.
                            List<double> ItemsMiddle = new List<double>();
                            double middle = 0;
                            //获取所有选项
                            string[] opts = PPTOper.GetOptionTextBySlide(Globals.TorteNixARSAddIn.PPTShow.SlideShow);
                            if (opts != null)
                            {
                                for (int j = 0; j < ResponseDataList.Count; j++)
                                {
                                    int itmpV = 0;
                                    string tmpVal = ResponseDataList[j].KeyValue;
                                    if (tmpVal.Substring(tmpVal.Length - 1) == ",") tmpVal = tmpVal.Substring(0, tmpVal.Length - 1);
                                    if (Int32.TryParse(tmpVal, out itmpV))
                                    {
                                        if (itmpV >= 1 && itmpV <= opts.Length)
                                        {
                                            double dvalue = 0;
                                            if (double.TryParse(opts[itmpV - 1], out dvalue))
                                            {
                                                ItemsMiddle.Add(dvalue);
                                            }
                                        }
                                    }
                                }

                                if (ItemsMiddle.Count > 0)
                                {
                                    ItemsMiddle = ItemsMiddle.OrderBy(o => o).ToList();
                                    //计算中位数
                                    if (ItemsMiddle.Count % 2 == 1)
                                    {
                                        middle = ItemsMiddle[ItemsMiddle.Count / 2];
                                    }
                                    else
                                    {
                                        middle = ConvertOper.Round45((ItemsMiddle[ItemsMiddle.Count / 2 - 1] + ItemsMiddle[ItemsMiddle.Count / 2]) / 2, 2);
                                    }
                                }
                                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Slide_VoteMedian, middle);
                            }
                            PPTOper.ShowLabelData(shpTmp, middle.ToString());
                            break;
                        case "VoteRange":
                            // The range collects distinct numeric option values and shows
                            // lowest-highest, such as "2-5", or "-" when nothing qualifies.
                            List<double> ItemsRange = new List<double>();
                            string itemRang = "-";
                            //获取所有选项
                            string[] optsRange = PPTOper.GetOptionTextBySlide(Globals.TorteNixARSAddIn.PPTShow.SlideShow);
                            if (optsRange != null)
                            {
                                for (int j = 0; j < ResponseDataList.Count; j++)
                                {
                                    int itmpV = 0;
                                    string tmpVal = ResponseDataList[j].KeyValue;
                                    if (tmpVal.Substring(tmpVal.Length - 1) == ",") tmpVal = tmpVal.Substring(0, tmpVal.Length - 1);
                                    if (Int32.TryParse(tmpVal, out itmpV))
                                    {
                                        if (itmpV >= 1 && itmpV <= optsRange.Length)
                                        {
                                            double dvalue = 0;
                                            if (double.TryParse(optsRange[itmpV - 1], out dvalue))
                                            {
                                                if (!ItemsRange.Contains(dvalue))
                                                    ItemsRange.Add(dvalue);
                                            }
                                        }
                                    }
                                }

                                if (ItemsRange.Count > 0)
                                {
                                    ItemsRange = ItemsRange.OrderBy(o => o).ToList();
                                    //取最大和最小
                                    itemRang = ItemsRange[0] + "-" + ItemsRange[ItemsRange.Count - 1];

                                }
                                Globals.TorteNixARSAddIn.PPTShow.TagSetSlide.SetValue(TagKey.Slide_VoteRange, itemRang);
                            }
                            PPTOper.ShowLabelData(shpTmp, itemRang);
                            break;
                    }
                }

                // When every expected participant has answered during voting and auto-advance on
                // completion is set, voting stops and the vote bar moves on. IsNextSlide stops
                // this from repeating on later ticks.
                if (ParticipateNum == ResponseDataList.Count && ParticipateNum != 0 && businessStatus == ResponseStatus.bsStart)
                {
                    //答遍后，停止计时 , 下一页 ,自动启动下一题 
                    if (GlobalInfo.sysConfig.IsAutoPageAllVoted)
                    {
                        if (!IsNextSlide)
                        {
                            if (Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.IsVoteStart) Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.VoteStart(false);
                            if (!Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.tmrDelayVoteStart.Enabled && !Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.IsRunNextSlideEvent)
                            {
                                Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.IsAutoPageAllVoted = true;
                                Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.DelayVoteStart = GlobalInfo.sysConfig.AutoPageWaitTime;
                                NextSlide = true;
                                Globals.TorteNixARSAddIn.PPTShow.FrmVoteBar.response_NextSlideEvent();
                            }
                        }
                        IsNextSlide = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex);
            }
        }
        /// <summary>
        /// 初始化标签内容
        /// </summary>
        public void InitLable()
        {
            // Only TIMER shapes trigger any work: they reset the countdown on the editor's slide.
            // The other named labels are left as they are.
            foreach (Microsoft.Office.Interop.PowerPoint.Shape shpTmp in CurrentSlide.Shapes)
            {
                switch (shpTmp.Name)
                {
                    case "CRRECTNO":
                        break;
                    case "VOTENO":
                        break;
                    case "VOTENOP":
                        break;
                    case "VOTENOPV":
                        break;
                    case "CRRECTNOP":
                        break;
                    case "CRRECTNOPV":
                        break;
                    case "TIMER":
                        PPTOper.ReSetTimer(Globals.TorteNixARSAddIn.PPTEdit.SlideEdit);
                        break;
                }
            }
        }
        /// <summary>
        /// 加载授权给当前幻灯片进行应答的用户列表
        /// </summary>
        private void LoadAuthorKeypadList()
        {
            try
            {
                // The list is cleared first. cvAll and unrecognised modes load the whole roster
                // when it is enabled, otherwise anyone may answer. cvPerson loads the people
                // authorised for this slide's ID. cvTopic loads by slide position and does not
                // fall back to everyone. An exception leaves whatever was loaded before it.
                AuthorKeypadList.Clear();
                string quizid = CurrentSlide.SlideID.ToString();
                int pos = CurrentSlide.SlideIndex;

                string itmp = TagSet.GetValue(TagKey.ResponsePara_CanVote).Value;
                switch (itmp)
                {
                    case "cvAll":
                        if (EnableList)
                        {
                            IsAllPerson = false;
                            LoadPersonList();
                        }
                        else
                        {
                            IsAllPerson = true;
                        }
                        break;
                    case "cvPerson":
                        IsAllPerson = true;

                        if (EnableList)
                        {
                            IsAllPerson = false;
                            ResponseDB.LoadAuthorKeypadPerson(quizid, TagSet);
                        }
                        break;
                    case "cvTopic":
                        IsAllPerson = false;
                        ResponseDB.LoadAuthorKeypadTopic(TagSet, pos);
                        break;
                    default :
                        if (EnableList)
                        {
                            IsAllPerson = false;
                            LoadPersonList();
                        }
                        else
                        {
                            IsAllPerson = true;
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
            
        }
        /// <summary>
        /// 加载全部花名册
        /// </summary>
        private void LoadPersonList()
        {
            // Replaces the dictionary object with the one returned, instead of filling the
            // existing one.
            AuthorKeypadList = SolveNor.ResponseDB.LoadPersonList();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="topicID"></param>
        /// <param name="quizType"></param>
        public void LoadTopicResult(string topicID, ResponseType responseType)
        {
            // Replaces ResponseDataList with the stored answers for the topic, handing
            // LstResponseData to the loader, then recounts options for the given type.
            ResponseDataList.Clear();
            ResponseOptionList.Clear();
            ResponseDataList = ResponseDB.GetResponseData(topicID, responseType,LstResponseData);
            UpdateResponseCount(responseType);
        }    
        /// <summary>
        /// 
        /// </summary>
        /// <param name="topicID"></param>
        /// <param name="quizType"></param>
        public void RefreshResult(string topicID, ResponseType responseType)
        {
            // Deletes the stored result, reloads the answers and saves a new result for the slide
            // whose ID is topicID, so topicID must parse as an integer.
            ResponseDB.DeleteTopicResult();
            LoadTopicResult(topicID, responseType);
            ResponseDB.SaveResponseResult(Globals.TorteNixARSAddIn.PPTEdit.PPT.ActivePresentation.Slides.FindBySlideID(System.Convert.ToInt32(topicID)));
           
        }
        /// <summary>
        /// 获取参选人数
        /// </summary>
        /// <returns></returns>
        public int GetParticipateNum()
        {
            try
            {
                // Expected headcount: the authorised keypads when the roster is on, PersonNum when
                // it is off. cvTopic always uses the authorised list. Any error returns 0, which
                // keeps the refresh interval at its one-second floor.
                int partipateNum = 0;
                string quizid = CurrentSlide.SlideID.ToString();
                string itmp = TagSet.GetValue(TagKey.ResponsePara_CanVote).Value;
                switch (itmp)
                {
                    case "cvAll":
                        if (EnableList)
                        {
                            partipateNum = AuthorKeypadList.Count;
                        }
                        else
                        {
                            partipateNum = GlobalInfo.hardwareManage.PersonNum;
                        }
                        break;
                    case "cvPerson":
                        if (EnableList)
                        {
                            partipateNum = AuthorKeypadList.Count;
                        }
                        else
                        {
                            partipateNum = GlobalInfo.hardwareManage.PersonNum;
                        }
                        break;
                    case "cvTopic":
                        partipateNum = AuthorKeypadList.Count;
                        break;
                    default:
                        if (EnableList)
                        {
                            partipateNum = AuthorKeypadList.Count;
                        }
                        else
                        {
                            partipateNum = GlobalInfo.hardwareManage.PersonNum;
                        }
                        break;
                }

                return partipateNum;
            }
            catch
            {
                return 0;
            }
            
        }

        /// <summary>
        /// 是否存在该用户
        /// </summary>
        /// <param name="keyID"></param>
        /// <returns></returns>
        public bool IsExistKeypad(string keyID)
        {
            //判断该设备号是否已认领
            bool rt = false;
            System.Data.DataSet rosterRow = null;
            // Looks for a roster value equal to keyID in the roster column whose RC_Index is 1,
            // with quotes doubled. Finding any row means the keypad is registered.
            string sql = "select a.* from ST_RosterValue a,ST_RosterColumn b where a.RC_ID=b.RC_ID and b.RC_Index=1 and a.RV_Text='" + (keyID ?? "").Replace("'", "''") + "'";
            rosterRow = GlobalInfo.DBOperation.OpenDataSet(sql);
            if (rosterRow.Tables[0].Rows.Count != 0) rt = true;
            return rt;
        }
        /// <summary>
        /// 判断选项是否匹配
        /// </summary>
        /// <param name="responseType"></param>
        /// <returns></returns>
        private bool IsCorrect(ResponseType responseType, string keyValue, out double dScore)
        {
            string originCorrect = "";
            string origincorrect2 = "";
            bool rt = false;
            dScore = 0;

            int ScoreMode = 0;
            string[] arrCorrect = null;
            string[] arrKeyValue = null;

            switch (responseType)
            {
                case ResponseType.Choice:
                    originCorrect = TagSet.GetValue(TagKey.Choice_CorrectAnswer).Value;
                    origincorrect2 = TagSet.GetValue(TagKey.Choice_CorrectAnswer2).Value;
                    ScoreMode = TagSet.GetValue(TagKey.Choice_ScoreMode).ToInt;

                    // In fixed scoring (mode 0), a slide without a correct answer can never be
                    // correct and scores 0.
                    if (ScoreMode == 0)
                    {
                        if (originCorrect.Length < 1)
                            return false;
                    }

                    arrCorrect = originCorrect.Split(',');
                    arrKeyValue = keyValue.Split(',');

                    //判定是否符合 方式一
                    if (PublicFunction.AryIsEqual(arrCorrect, arrKeyValue)) rt = true;
                    
                    //按选项设置分数  主要考虑多选
                    if (ScoreMode == 1)
                    {
                        // Per-option scoring adds the score of each chosen option from
                        // Choice_ScoreOption. With option scores 1→2 and 3→−1, the answer "1,3"
                        // scores 1. A Choice_ScoreOptionZero of 1 turns a negative total into 0.
                        string sc1 = TagSet.GetValue(TagKey.Choice_ScoreOption).Value;
                        Dictionary<int, double> dicc = PublicFunction.GetItemScore(sc1);

                        double itmpm1 = 0;
                        for (int i = 0; i < arrKeyValue.Length; i++)
                        {
                            int ikv = ConvertOper.Convert(arrKeyValue[i]).ToInt;
                            if (dicc.Keys.Contains(ikv)) itmpm1 += dicc[ikv];
                        }

                        dScore = itmpm1;
                        int ismw = TagSet.GetValue(TagKey.Choice_ScoreOptionZero).ToInt;
                        if (ismw == 1) if (dScore < 0) dScore = 0;

                        //判定是否符合 方式2
                        rt = false;
                        // In this mode correctness is judged only against the second correct
                        // answer, converted from letters to numbers. The match against the first
                        // answer above is discarded.
                        string orco21 = FormatABCTo123(origincorrect2);
                        orco21 = orco21.Replace("10", "0"); //ABCD转数字时把I转成10
                        arrCorrect = orco21.Split(',');
                        if (PublicFunction.AryIsEqual(arrCorrect, arrKeyValue)) rt = true;

                        //之前经常设置 规则二的同时 选项一为空，按二运行线上出现事故
                        if (GlobalInfo.OEMLogo == OEMLogos.oem3eAnalyzer)
                        {
                            // Under one OEM setting, a wrong answer scores 0 whenever a second
                            // correct answer is configured, replacing the per-option total.
                            if (!rt)
                            {
                                if (origincorrect2 != "")
                                    dScore = 0;
                            }
                        }
                    }
                    else
                    {
                        // In fixed scoring, the whole answer earns the right or wrong score from
                        // the tags, read as whole numbers.
                        if (originCorrect.Length > 0)
                        {
                            if (rt)
                            {
                                dScore = TagSet.GetValue(TagKey.Choice_ScoreRight).ToInt;
                            }
                            else
                            {
                                dScore = TagSet.GetValue(TagKey.Choice_ScoreWrong).ToInt;
                            }
                        }
                    }
                    break;
                case ResponseType.Judge:
                    // Judge slides follow the same rules as Choice slides, using their own tags.
                    originCorrect = TagSet.GetValue(TagKey.Judge_CorrectAnswer).Value;
                    origincorrect2 = TagSet.GetValue(TagKey.Judge_CorrectAnswer2).Value;
                    ScoreMode = TagSet.GetValue(TagKey.Judge_ScoreMode).ToInt;

                    if (ScoreMode == 0)
                    {
                        if (originCorrect.Length < 1)
                            return false;
                    }

                    arrCorrect = originCorrect.Split(',');
                    arrKeyValue = keyValue.Split(',');

                    //判定是否符合 方式一
                    if (PublicFunction.AryIsEqual(arrCorrect, arrKeyValue)) rt = true;

                    if (ScoreMode == 1)
                    {
                        string sc1 = TagSet.GetValue(TagKey.Judge_ScoreOption).Value;
                        Dictionary<int, double> dicc = PublicFunction.GetItemScore(sc1);

                        double itmpm1 = 0;
                        for (int i = 0; i < arrKeyValue.Length; i++)
                        {
                            int ikv = ConvertOper.Convert(arrKeyValue[i]).ToInt;
                            if (dicc.Keys.Contains(ikv)) itmpm1 += dicc[ikv];
                        }

                        dScore = itmpm1;
                        int ismw = TagSet.GetValue(TagKey.Judge_ScoreOptionZero).ToInt;
                        if (ismw == 1) if (dScore < 0) dScore = 0;

                        //判定是否符合 方式2
                        rt = false;
                        string orco21 = FormatABCTo123(origincorrect2);
                        orco21 = orco21.Replace("10", "0"); //ABCD转数字时把I转成10
                        arrCorrect = orco21.Split(',');
                        if (PublicFunction.AryIsEqual(arrCorrect, arrKeyValue)) rt = true;

                        //之前经常设置 规则二的同时 选项一为空，按二运行线上出现事故
                        if (GlobalInfo.OEMLogo == OEMLogos.oem3eAnalyzer)
                        {
                            if (!rt)
                            {
                                if (origincorrect2 != "")
                                    dScore = 0;
                            }
                        }
                    }
                    else
                    {
                        if (originCorrect.Length > 0)
                        {
                            if (rt)
                            {
                                dScore = TagSet.GetValue(TagKey.Judge_ScoreRight).ToInt;
                            }
                            else
                            {
                                dScore = TagSet.GetValue(TagKey.Judge_ScoreWrong).ToInt;
                            }
                        }
                    }
                    break;
                case ResponseType.Order:
                    originCorrect = TagSet.GetValue(TagKey.Order_CorrectAnswer).Value;
                    ScoreMode = TagSet.GetValue(TagKey.Order_ScoreMode).ToInt;
                    // Mode 0 compares the full answer string with the correct order exactly and
                    // gives the right or wrong score. Mode 1 scores nothing here, since its
                    // ranking is built in GetOrderResult.
                    if (ScoreMode == 0)
                    {
                        if (originCorrect.Length > 0)
                        {
                            if (keyValue == originCorrect)
                            {
                                rt = true;
                            }

                            if (rt)
                            {
                                dScore = TagSet.GetValue(TagKey.Order_ScoreRight).ToInt;
                            }
                            else
                            {
                                dScore = TagSet.GetValue(TagKey.Order_ScoreWrong).ToInt;
                            }
                        }
                        break;
                    }
                    else if (ScoreMode == 2)
                    {
                        // Mode 2 gives credit by position: each position that matches the correct
                        // order earns that position's score from Order_ScoreOption. The answer
                        // counts as correct only when every position matches. For example, correct
                        // "2,1,3", answer "2,3,1" and scores 1=5,2=3,3=1 give 5 points but not
                        // correct.
                        if (originCorrect.Length > 0 && keyValue.Length > 0)
                        {
                            string[] arrOriginCorrect = originCorrect.Split(',');
                            string[] arrKeyValue1 = keyValue.Split(',');

                            Dictionary<int, double> dicc = new Dictionary<int, double>();
                            string sc1 = TagSet.GetValue(TagKey.Order_ScoreOption).Value;
                            string[] strArray = sc1.Split(',');
                            for (int j = 0; j < strArray.Length; j++)
                            {
                                string[] itmd1 = strArray[j].Split('=');
                                if (itmd1.Length < 2) continue;
                                int idx1 = ConvertOper.Convert(itmd1[0]).ToInt;
                                double idx1v = ConvertOper.Convert(itmd1[1]).ToDouble;
                                if (!dicc.ContainsKey(idx1)) dicc.Add(idx1, idx1v);
                            }
                            int iOptCount = 0;
                            for (int i = 0; i < arrKeyValue1.Length; i++)
                            {
                                if (i < arrOriginCorrect.Length)
                                {
                                    if (arrKeyValue1[i] == arrOriginCorrect[i])
                                    {
                                        int idx = i + 1;
                                        iOptCount++;
                                        if (dicc.ContainsKey(idx)) dScore += dicc[idx];
                                    }
                                }
                            }
                            if (iOptCount >= arrOriginCorrect.Length) rt = true;
                        }
                    }
                    break;
                case ResponseType.Number:
                    originCorrect = TagSet.GetValue(TagKey.Number_CorrectAnswer).Value;
                    // Exact string comparison with the answer already normalized by
                    // JudgeNumberValue.
                    if (originCorrect.Length > 0)
                    {
                        if (keyValue == originCorrect)
                        {
                            rt = true;
                        }

                        if (rt)
                        {
                            dScore = TagSet.GetValue(TagKey.Number_ScoreRight).ToInt;
                        }
                        else
                        {
                            dScore = TagSet.GetValue(TagKey.Number_ScoreWrong).ToInt;
                        }
                    }
                    break;

                case ResponseType.Text:
                    // Text slides read the Number_* tags for their correct answer and their
                    // scores.
                    originCorrect = TagSet.GetValue(TagKey.Number_CorrectAnswer).Value;
                    if (originCorrect.Length > 0)
                    {
                        if (keyValue == originCorrect)
                        {
                            rt = true;
                        }

                        if (rt)
                        {
                            dScore = TagSet.GetValue(TagKey.Number_ScoreRight).ToInt;
                        }
                        else
                        {
                            dScore = TagSet.GetValue(TagKey.Number_ScoreWrong).ToInt;
                        }
                    }
                    break;
                // Score slides are never marked correct here.
                case ResponseType.Score:

                    break;
            }
            return rt;
        }
        /// <summary>
        /// 计算分数组成绩
        /// </summary>
        /// <param name="slide"></param>
        /// <returns></returns>
        public Dictionary<string,double> CaculateScoreAvgGroup(Microsoft.Office.Interop.PowerPoint.Slide slide)
        {
            Dictionary<string, double> rt = new Dictionary<string, double>();
            try
            {
                // Computes trimmed per-group averages and a weighted overall score. Group weights
                // and the roster column naming each keypad's group come from FrmScoreGroupRate.
                // Without a column the result is empty.
                TagSet tagset = new TagSet(slide.Tags);
                string colName = "";
                Dictionary<string, double> dic = FrmScoreGroupRate.GetDicScoreGroupRate(slide, out colName);
                if (colName.Length < 1) return rt;

                Dictionary<string, List<double>> dicvalue = new Dictionary<string, List<double>>();
                foreach (KeyValuePair<string, double> kvp in dic)
                {
                    dicvalue.Add(kvp.Key,new List<double>());
                }

                int colIndex = 0;
                // The search starts at column 1, so the first roster column is never taken as the
                // group column. If nothing matches, column 0 is used.
                for (int i = 1; i < RosterNow.Columns.Count; i++)
                {
                    if (RosterNow.Columns[i].ColumnName == colName)
                    {
                        colIndex = i;
                        break;
                    }
                }
                // Each answer is filed under its keypad's group value from RosterNow. Answers from
                // keypads whose group has no weight entry are ignored.
                for(int i=0;i<ResponseDataList.Count;i++)
                {
                    string kpid = ResponseDataList[i].KeyID;
                    RosterRow rr = RosterNow.GetRowByKeyId(kpid);
                    string key = rr.Cells[colIndex];
                    if (dicvalue.ContainsKey(key))
                    {
                        double d1 = ResponseDataList[i].KeyValue.Convert().ToDouble;
                        dicvalue[key].Add(d1);
                    }
                }

                // The overall total is added first under the empty key, so the group entries
                // follow it. CaculateScore's table reads the group for row j as the value at
                // position j-1 in that order.
                rt.Add("", 0);
                int icc = 0;
                int icm = 0;
                // Each group drops its lowest and highest scores, as given by its
                // "<column>_<group>_RemoveMin" and "RemoveMax" tags, before averaging. [6,8,9,10]
                // with one of each removed averages 8.5. A group left empty averages 0.
                foreach (KeyValuePair<string, List<double>> kvp in dicvalue)
                {
                    icc = ConvertOper.Convert(slide.Tags[colName + "_" + kvp.Key + "_RemoveMax"].ToString()).ToInt;
                    icm = ConvertOper.Convert(slide.Tags[colName + "_" + kvp.Key + "_RemoveMin"].ToString()).ToInt;
                    List<double> dirr = kvp.Value.ToList(); 
                    dirr = dirr.OrderBy(o => o).ToList();
                    for (int j = 0; j < icm; j++)
                    {
                        if (dirr.Count > 0) dirr.RemoveAt(0);
                    }
                    for (int j = 0; j < icc; j++)
                    {
                        if(dirr.Count>0) dirr.RemoveAt(dirr.Count-1);
                    }
                    if(dirr.Count>0) rt.Add(kvp.Key, dirr.Average()); else rt.Add(kvp.Key, 0);
                }
               
                // The total is the sum of each group average times its weight, using 1 when the
                // weight is missing. Averages 8.5 at weight 0.6 and 7 at weight 0.4 give 7.9.
                double itmp = 0;
                foreach(KeyValuePair<string,double> kvp in rt)
                {
                    if (kvp.Key.Length > 0)
                    {
                        double itmd = 1;
                        if (dic.ContainsKey(kvp.Key))
                        {
                            itmd = dic[kvp.Key];
                        }
                        itmp += kvp.Value * itmd;
                    }
                }
                rt[""] = itmp;

              
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex);
            }
            return rt;
        }
        /// <summary>
        /// 计算分数
        /// </summary>
        /// <param name="slide"></param>
        /// <returns></returns>
        public void CaculateScore(Microsoft.Office.Interop.PowerPoint.Slide slide, out double totalScore, out double avgScore)
        {
            totalScore = 0;
            avgScore = 0;
            try
            {
                if (slide == null)
                {
                    return;
                }
                TagSet tagSet = new TagSet();
                tagSet.Tags = slide.Tags;
                // Scores come from each stored answer, with judge weights from DicJudgeRage
                // (default 1). They are sorted ascending and the lowest and highest counts are
                // trimmed. Nothing is summed unless more answers remain than are trimmed.
                int removeLowCount = tagSet.GetValue(TagKey.Score_RemoveLowCount).ToInt;
                int removeHighCount = tagSet.GetValue(TagKey.Score_RemoveHighCount).ToInt;
                int DecimalFormat = tagSet.GetValue(TagKey.Score_ResultFormat).ToInt;
                string fmtstr = "0.";
                for (int i = 0; i < DecimalFormat; i++) fmtstr += "0";

                List<double[]> LstDatas = new List<double[]>();
                for (int i = 0; i < ResponseDataList.Count; i++)
                {
                    double[] daryA = new double[2];

                    daryA[0] = GeneralLib.ConvertOper.Convert(ResponseDataList[i].KeyValue).ToDouble;
                    daryA[1] = 1;
                    string kpId = ResponseDataList[i].KeyID.ToString();
                    if (DicJudgeRage.ContainsKey(kpId))
                    {
                        daryA[1] = DicJudgeRage[kpId];
                    }
                    LstDatas.Add(daryA);

                }
                LstDatas = LstDatas.OrderBy(o => o[0]).ToList();

                //s计算总分
                double dTotalRate = 0;
                double dWeight = 0;
                if (removeLowCount + removeHighCount < ResponseDataList.Count)
                {
                    // For example, sorted [7,8,9,10] trimmed by one at each end leaves 8 and 9:
                    // raw sum 17, weighted sum 17, weight total 2, average 8.5. Giving 9 a weight
                    // of 2 makes the weighted sum 26, the weight total 3 and the average 8.67.
                    for (int i = removeLowCount; i < LstDatas.Count - removeHighCount; i++)
                    {
                        totalScore += LstDatas[i][0];

                        dWeight += LstDatas[i][0] * LstDatas[i][1];
                        dTotalRate += LstDatas[i][1];
                    }
                }
                //计算平均分
                if (dTotalRate != 0)
                    avgScore = dWeight / dTotalRate;

                // Whenever the weighted sum is non-zero it replaces the raw sum as the reported
                // total. Both figures are rounded by formatting to Score_ResultFormat decimals.
                totalScore  = System.Convert.ToDouble(totalScore.ToString(fmtstr));
                if (dWeight != 0) totalScore = System.Convert.ToDouble(dWeight.ToString(fmtstr));
                avgScore  = System.Convert.ToDouble(avgScore.ToString(fmtstr));
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="isVoteStop"></param>
        public void CaculateScore(Microsoft.Office.Interop.PowerPoint.Slide slide,bool isVoteStop=false)
        {
            if (slide == null)
            {
                return;
            }
            double sumscore  = 0;
            double avgscore  = 0;

            TagSet tagSet = new TagSet();
            tagSet.Tags = slide.Tags;
            int isShowGroup = tagSet.GetValue(TagKey.Score_ShowAvgGroup).ToInt;
            int isShowGroup2= tagSet.GetValue(TagKey.Score_ShowAvgTableGroup).ToInt;
            int DecimalFormat = tagSet.GetValue(TagKey.Score_ResultFormat).ToInt;
            //判断是否运行时显示计分板
            int runTimeShow = tagSet.GetValue(TagKey.Score_RunTimeShowScore).ToInt;
            // At vote stop, the run-time display setting is treated as on, so the total and
            // average boards become visible if their own show flags are set.
            if (isVoteStop) runTimeShow = 1;

            CaculateScore(slide, out sumscore, out avgscore);
            int ibs = tagSet.GetValue(TagKey.Score_ResultFormat).ToInt;
            string strSumScore = ConvertOper.Round45String(sumscore, ibs); 
            string strAvgScore = ConvertOper.Round45String(avgscore, ibs);
           

            Dictionary<string, double> dicAvgGroup = CaculateScoreAvgGroup(slide);

            int iformat = DecimalFormat;

            
            // The rounded total and average are stored in the slide tags before the shapes are
            // updated.
            tagSet.SetValue(TagKey.Slide_ScoreSUM, strSumScore);
            tagSet.SetValue(TagKey.Slide_ScoreAVG, strAvgScore);
            string strValue = "";
            string[] arr = null;
            // This method only makes shapes visible; hiding them at start is done by
            // BusinessStatus.
            foreach (Microsoft.Office.Interop.PowerPoint.Shape s in slide.Shapes)
            {
                switch (s.Name)
                {
                    case "SUMSCORE":
                        strValue = s.TextFrame.TextRange.Text.Trim();
                
                        // The caption before the colon is kept: "Total:0" becomes "Total:17".
                        arr = strValue.Split(':');
                        if (arr.Length >= 2)
                        {
                            strValue = arr[0] + ":" + strSumScore;
                        }
                        else
                        {
                            strValue = strSumScore;
                        }
               
                        s.TextFrame.TextRange.Text = strValue;

                        int ishow1 = tagSet.GetValue(TagKey.Score_ShowTotal).ToInt;
                        if (ishow1 == 1 && runTimeShow == 1) s.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;

                        break;
                    case "AVGSCORE":
                        strValue = s.TextFrame.TextRange.Text.Trim();
                      
                        arr = strValue.Split(':');
                        if (arr.Length >= 2)
                        {
                            strValue = arr[0] + ":" + strAvgScore;
                        }
                        else
                        {
                            strValue = strAvgScore;
                        }
                      
                        s.TextFrame.TextRange.Text = strValue;

                        int ishow2 = tagSet.GetValue(TagKey.Score_ShowAvg).ToInt;
                        if (ishow2 == 1 && runTimeShow == 1) s.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;    
                        break;
                    case "AVGScoreGroup":
                        // The group board shows the overall weighted total stored under the empty
                        // key, or "0" when that total is zero.
                        double d1 = 0;
                        if (dicAvgGroup.ContainsKey("")) d1 = dicAvgGroup[""];
                        strValue = s.TextFrame.TextRange.Text.Trim();
                        arr = strValue.Split(':');
                        string s1 = "0";
                        if(d1!=0) s1 = ConvertOper.Round45String(d1, iformat);
                        if (arr.Length >= 2) strValue = arr[0] + ":" + s1;
                        else strValue = s1;
                        s.TextFrame.TextRange.Text = strValue;

                        if(isShowGroup==1) s.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;    
                        break;
                    case "AVGScoreTableGroup":
                        if (s.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            string tggroupName = tagSet.GetValue(TagKey.Score_JudgeGroupDetail_GroupName).Value;
                            // Column 3 receives the voted count for the group named in column 1,
                            // looked up through PanelScore. Column 4 receives the group average at
                            // the row's position.
                            Dictionary<string, int> dicCount = PanelScore.GetScoreGroupVotedCount(tggroupName);
                            //打分统计
                            for (int j = 2; j <= s.Table.Rows.Count; j++)
                            {
                                //赋值
                                double dscore = 0;
                                if (dicAvgGroup.Count > j - 1) dscore = dicAvgGroup.Values.ToList()[j - 1];
                                string tgss = "0";
                                if (dscore != 0) tgss = ConvertOper.Round45String(dscore, iformat);
                                
                                string tgkey = s.Table.Cell(j, 1).Shape.TextFrame.TextRange.Text;
                                if(dicCount.ContainsKey(tgkey)) s.Table.Cell(j, 3).Shape.TextFrame.TextRange.Text = dicCount[tgkey].ToString();                               
                                s.Table.Cell(j, 4).Shape.TextFrame.TextRange.Text = tgss;
                            }
                        }
                        if (isShowGroup2 == 1) s.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                        break;
                    case "AVGScoreTableGroupDetail":
                        //小组打分明细表
                        if (s.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            // In the detail table, column 1 holds a keypad ID and column 3
                            // receives its answer. Rows with answers are ranked by score so the
                            // trimmed ones can be highlighted.
                            Dictionary<int, double> dicIndex = new Dictionary<int, double>();
                            for (int j = 2; j <= s.Table.Rows.Count; j++)
                            {
                                //赋值
                                string tgss = s.Table.Cell(j, 1).Shape.TextFrame.TextRange.Text;
                                string tgvl = "";
                                double tgdb = 0;
                                if (GlobalInfo.response.ResponseDataList.Contains(tgss)) tgvl = GlobalInfo.response.ResponseDataList[tgss].KeyValue;
                                tgdb= ConvertOper.Convert(tgvl).ToDouble;
                                s.Table.Cell(j, 3).Shape.TextFrame.TextRange.Text = tgvl;
                                if (tgvl.Length > 0) dicIndex.Add(j, tgdb);
                            }

                            List<int> lst1 = dicIndex.OrderBy(o => o.Value).ToDictionary(
                           o => o.Key, o => o.Value).Keys.ToList();

                            string tggroupName = tagSet.GetValue(TagKey.Score_JudgeGroupDetail_GroupName).Value;
                            string tggroupValue = tagSet.GetValue(TagKey.Score_JudgeGroupDetail_GroupValue).Value;
                            int iremovemax = ConvertOper.Convert(slide.Tags[tggroupName + "_" + tggroupValue + "_RemoveMax"].ToString()).ToInt;
                            int iremovemin = ConvertOper.Convert(slide.Tags[tggroupName + "_" + tggroupValue + "_RemoveMin"].ToString()).ToInt;
                            // Rows among the lowest RemoveMin get one fill colour, rows among the
                            // highest RemoveMax get another, and the rest lose their fill. With
                            // five ranked rows and one trimmed at each end, the first and last
                            // ranked rows are coloured.
                            for (int j=0;j< lst1.Count;j++)
                            {
                                int col = lst1[j];
                                for (int k = 1; k <= s.Table.Columns.Count; k++)
                                {
                                    if (j < iremovemin)
                                    {
                                        s.Table.Rows[col].Cells[k].Shape.Fill.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                                        s.Table.Rows[col].Cells[k].Shape.Fill.BackColor.RGB = System.Convert.ToInt32("0000FF", 16);
                                        s.Table.Rows[col].Cells[k].Shape.Fill.ForeColor.RGB = System.Convert.ToInt32("0000FF", 16);
                                    }
                                    else if (j >= lst1.Count - iremovemax)
                                    {
                                        s.Table.Rows[col].Cells[k].Shape.Fill.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                                        s.Table.Rows[col].Cells[k].Shape.Fill.BackColor.RGB = System.Convert.ToInt32("00FF00", 16);
                                        s.Table.Rows[col].Cells[k].Shape.Fill.ForeColor.RGB = System.Convert.ToInt32("00FF00", 16);
                                    }
                                    else s.Table.Rows[col].Cells[k].Shape.Fill.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                                }
                            }
                        }

                        if (isShowGroup2 == 1) s.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                        break;
                }

            }
        }
        /// <summary>
        /// 
        /// </summary>
        public void ClearResponseDB(string topicID)
        {
            // Deletes the stored answers for the topic, with quotes doubled, then clears the
            // in-memory state and labels through ClearResponse.
            string delSql = "delete from ST_Response where T_ID='" + (topicID ?? "").Replace("'", "''") + "'";
            GlobalInfo.DBOperation.ExecuteNonQuery(delSql);
            ClearResponse();
        }
        /// <summary>
        /// 获取题目响应人数
        /// </summary>
        /// <returns></returns>
        public double GetResponseNum()
        {
            double itmp = 0;
            // Returns the weighted answer total under weighting (isVoteRate reloads the weights
            // first), otherwise the number of answering keypads.
            if(isVoteRate())
            {
                itmp = VoteRateSum;
            }
            else
            {
                return ResponseDataList.Count;
            }
            return itmp;
        }
        /// <summary>
        /// 获取当前题目参与人数（开启权值与非开启权值进行区分）
        /// </summary>
        /// <param name="slide"></param>
        /// <returns></returns>
        public double GetParticipantNum(ResponseType responseType, Microsoft.Office.Interop.PowerPoint.Slide slide)
        {
            TagSet tagSet = new TagSet();
            tagSet.Tags = slide.Tags;
            double itmp = 0;
            // Returns the weighted participant total under weighting. Otherwise it reads slide
            // tags written by RefreshLable: the due count for sign-in, the participant number for
            // other types.
            if (GlobalInfo.response.isVoteRate())
            {
                itmp = GlobalInfo.response.totalWeight;
            }
            else
            {
                if (responseType == ResponseType.SignIn) itmp = tagSet.GetValue(TagKey.Slide_Dueno).ToDouble;
                else
                {
                    itmp = tagSet.GetValue(TagKey.Slide_ParticipantNum).ToDouble;
                }
            }
            return itmp;
        }
        /// <summary>
        /// 强制按名单数计算参与人数
        /// </summary>
        /// <param name="slide"></param>
        /// <returns></returns>
        public double GetParticipantNumNoRate(ResponseType responseType, Microsoft.Office.Interop.PowerPoint.Slide slide)
        {
            TagSet tagSet = new TagSet(slide.Tags);
            double itmp = 0;
            // Ignores weights: returns the due count for sign-in, otherwise the roster row count
            // when the roster is on, or PersonNum when it is off.
            if (responseType == ResponseType.SignIn) itmp = tagSet.GetValue(TagKey.Slide_Dueno).ToDouble;
            else
            {
                itmp =EnableList? RousterCount : GlobalInfo.hardwareManage.PersonNum;
            }
            return itmp;
        }

        /// <summary>
        /// 
        /// </summary>
        public List<OrderItem> ListOrderScore = new List<OrderItem>();

        private int CompareOrderItem(OrderItem x, OrderItem y)
        {
            // Each check overwrites the previous result, so later criteria take precedence. A
            // higher Score sorts first. On equal scores, the earliest position where the counts
            // differ decides, with the higher count first. Only when both tie does the lower
            // option number come first. For example, items scoring 10 with counts [2,1] and [1,3]
            // put the first item ahead.
            int rt = 0;
            if (x.No > y.No) rt = 1;
            else if (x.No < y.No) rt = -1;

            for (int i = y.Count.Length - 1; i >= 0; i--)
            {
                if (x.Count[i] > y.Count[i]) rt = -1;
                else if (x.Count[i] < y.Count[i]) rt = 1;
            }

            if (x.Score > y.Score) rt = -1;
            else if (x.Score < y.Score) rt = 1;

            return rt;
        }
        public void GetOrderResult(Microsoft.Office.Interop.PowerPoint.Slide slide)
        {
            try
            {
                // Ranking applies only to Order slides in mode 1 with at least one option.
                // Otherwise ListOrderScore stays empty.
                ListOrderScore.Clear();
                TagSet tagSetSlide = new TagSet(slide.Tags);
                ResponseType responseType = EnumName<ResponseType>.GetEnum(tagSetSlide.GetValue(TagKey.ResponseType).Value.ToString());
                if (responseType != ResponseType.Order) return;
                int scoreMode = tagSetSlide.GetValue(TagKey.Order_ScoreMode).ToInt;
                if (scoreMode != 1) return;
                int listCount = tagSetSlide.GetValue(TagKey.Order_OptionCount).ToInt;
                if (listCount < 1) return;
                List<OrderItem> lstOrdItem = new List<OrderItem>();
                double[] arrScore = new double[listCount];
                for (int i = 0; i < listCount; i++) lstOrdItem.Add(new OrderItem(i + 1, 0, new int[listCount]));

                string scoreOption = tagSetSlide.GetValue(TagKey.Order_ScoreOption).Value;

                // Order_ScoreOption holds "position=score" pairs giving the points for the option
                // placed at each position. Positions outside 1 to the option count are ignored.
                string[] arrScoreItem = scoreOption.Split(',');
                for (int i = 0; i < arrScoreItem.Length; i++)
                {
                    string[] strArray02 = arrScoreItem[i].Split('=');
                    if (strArray02.Length < 2) continue;
                    int j = ConvertOper.Convert(strArray02[0]).ToInt;
                    double score = ConvertOper.Convert(strArray02[1]).ToDouble;
                    if (j >= 1 && j <= listCount) arrScore[j - 1] = score;                    
                }

                // Each answer awards the option at position j the points for j and counts that
                // placement. With points 1=3,2=2,3=1, answers "2,1,3" and "2,3,1" give option 2
                // six points and options 1 and 3 three each with equal counts, so the order is
                // 2,1,3. Empty trailing items are skipped.
                for (int i = 0; i < ResponseDataList.Count; i++)
                {
                    string[] result = (ResponseDataList[i].KeyValue).Split(',');
                    for (int j = 0; j < result.Length; j++)
                    {
                        int index = ConvertOper.Convert(result[j]).ToInt;
                        if (index >= 1 && index <= listCount && j < listCount)
                        {
                            int itmp = index - 1;
                            lstOrdItem[itmp].Score += arrScore[j];                          
                            lstOrdItem[itmp].Count[j]++;
                        }
                    }
                }
                // The sorted list replaces ListOrderScore, which SetOrderOptionText reads when
                // writing sorted option text.
                lstOrdItem.Sort(CompareOrderItem); //排序                    
                ListOrderScore = lstOrdItem;
            }
            catch (Exception ex)
            {
                GeneralLib.SystemLog.WriterLog(ex);
            }
        }       
    }
}
