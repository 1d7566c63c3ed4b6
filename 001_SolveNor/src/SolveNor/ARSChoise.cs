/*
 * Adapts keypad answer hardware to the IResponse interface for choice-style questions, turning
 * each key press into a ResponsePar raised through ResponseEventHander. Start reads option
 * settings from TagSet and branches on GlobalInfo.GetSdkType. On one branch it configures and
 * starts one of the TorteNix question objects. On the other it asks the PVS server form to begin a
 * vote and subscribes to its KeyVote event. TorteNix callbacks funnel into Choise_KeyStatusSN,
 * while PVS results pass through the static JudgePVSSelectResult filter, whose limits Start sets.
 * Stop stops whatever the IsStart flags record, or detaches from the PVS server, then clears the
 * flags.
 */
using System;
using TorteNix;
using GeneralLib;


namespace SolveNor
{
    /// <summary>
    /// 手持器应答投票器
    /// </summary>
    public class ARSChoise : IResponse
    {
        /// <summary>
        /// 选择题对象
        /// </summary>
        public TorteNix.Choices Choise;
        /// <summary>
        /// 排序题对象
        /// </summary>
        public TorteNix.Sequence Sequence;
        /// <summary>
        /// 评分题对象
        /// </summary>
        public TorteNix.Vote Vote;
        /// <summary>
        /// 判断题对象
        /// </summary>
        public TorteNix.TrueFalse TrueFalse;
        /// <summary>
        /// 硬件测试对象
        /// </summary>
        private TorteNix.HardwareTest hardwareTest;
        /// <summary>
        /// 是否启动选择题
        /// </summary>
        private bool IsStartChoise;
        /// <summary>
        /// 是否启动排序题
        /// </summary>
        private bool IsStartSequence;
        /// <summary>
        /// 是否启动评分题
        /// </summary>
        private bool IsStartVote;
        /// <summary>
        /// 是否启动是非题
        /// </summary>
        private bool IsStartTF;
        /// <summary>
        /// 是否启动
        /// </summary>
        private bool IsStartTest;

        /// <summary>
        /// 创建SDK题目对象并挂接按键回调
        /// </summary>
        public ARSChoise()
        {
            // Every TorteNix question object is created and wired once here, so Start only has to
            // configure and start one of them. The KeyStatus overloads pass an int ID and the
            // KeyStatusSN overloads a string serial; both end up as the same ResponsePar.
            Choise = new TorteNix.Choices();
            Choise.KeyStatus += Choise_KeyStatus;
            Choise.KeyStatusSN += Choise_KeyStatusSN;
            Sequence = new TorteNix.Sequence();
            Sequence.KeyStatusSN += Sequence_KeyStatusSN;
            Vote = new TorteNix.Vote();
            Vote.KeyStatus += Vote_KeyStatus;
            Vote.KeyStatusSN += Vote_KeyStatusSN;
            TrueFalse = new TorteNix.TrueFalse();
            TrueFalse.KeyStatus += TrueFalse_KeyStatus;
            TrueFalse.KeyStatusSN += TrueFalse_KeyStatusSN;
            hardwareTest = new TorteNix.HardwareTest();
            hardwareTest.KeyMonitorStatus += hardwareTest_KeyMonitorStatus;
        }

        /// <summary>
        /// 应答器
        /// </summary>        
        public event ResponseEventHander ResponseEventHander;

        /// <summary>
        /// 通道数据认证接口 20110819
        /// </summary>
        public BaseConnection BaseConnection { get; set; }

        /// <summary>
        /// 标签集合
        /// </summary>
        public TagSet TagSet { get; set; }
        /// <summary>
        /// 应答类型
        /// </summary>
        public ResponseType ResponseType { get; set; }

        /// <summary>
        /// 硬件测试回调
        /// </summary>
        /// <param name="BaseTag">基站标识</param>
        /// <param name="KeyID">按键SN</param>
        /// <param name="InputStatus">按键状态</param>
        /// <param name="ChargeStatus">是否充电</param>
        /// <param name="BatteryVoltage">电池电压</param>
        /// <param name="RfIntensity">信号强度</param>
        void hardwareTest_KeyMonitorStatus(string BaseTag, int KeyID, int InputStatus, int ChargeStatus, double BatteryVoltage, int RfIntensity)
        {
            // Reports a hardware monitor reading as a response: the battery voltage text becomes
            // KeyValue and Speed is always 0. The input, charge and RF intensity arguments are not
            // forwarded.
            string BtteryVoltage = BatteryVoltage.ToString();
            double KeyTime = 0;
            // With a Choice response type, the fixed letter string is reported in place of the
            // voltage.
            if (ResponseType == ResponseType.Choice)
            {
                BtteryVoltage = "ABCDEFGHIJ";
            }      
            ResponsePar par = new ResponsePar();
            par.BaseTag = BaseTag;
            par.KeyID = KeyID.ToString();
            par.KeyValue = BtteryVoltage;
            par.Speed = KeyTime;
            if (ResponseEventHander != null) ResponseEventHander(par);
        }
        /// <summary>
        /// PVS服务器按键输出事件
        /// </summary>
        /// <param name="ID">按键ID</param>
        /// <param name="iMode">输出类型 0 = 结果 1 = 关机状态1 2 = 进入服务 3 = 按键状态 4 = 心跳状态 5 = 资源请求 7 = 信号强度 10 = 原始数据</param>
        /// <param name="sInfo">结果值</param>
        void myPVS_KeyVote(int ID, int iMode, string sInfo)
        {          
            // On this path BaseTag is never set; the PVS server supplies an int ID and a
            // comma-separated result, and the iMode argument is not read.
            ResponsePar par = new ResponsePar();
            par.KeyID=ID.ToString();
            string KeyValue = "";
            double KeyTime = 0;
            switch (ResponseType)
            {
                case ResponseType.Group:
                case ResponseType.Choice:
                case ResponseType.Judge:
                case ResponseType.Vote:
                case ResponseType.Grade:
                case ResponseType.DynamicCurve:
                    // sInfo is split as value,time, so "AC,2.5" gives KeyValue "AC" and Speed 2.5.
                    // A missing or unparsable time leaves Speed at 0, because TryParse writes 0 on
                    // failure.
                    string[] values = sInfo.Split(',');
                    KeyValue = values[0];
                    if (values.Length > 1) double.TryParse(values[1], out KeyTime);
                    par.KeyValue = KeyValue;
                    par.Speed = KeyTime;
                    break;
            }
            // Results outside the limits Start set for the current question are dropped without
            // raising the event.
            if (!JudgePVSSelectResult(par.KeyValue)) return;
            if (ResponseEventHander != null) ResponseEventHander(par);
        }

        /// <summary>
        /// 按键状态
        /// </summary>
        /// <param name="KeyID">按键ID</param>
        /// <param name="KeyValue">按键值</param>
        /// <param name="KeyTime">中断时间</param>
        /// <param name="BaseTag">基站标识 0000</param>
        void Choise_KeyStatus(string BaseTag, int KeyID, string KeyValue, double KeyTime)
        {
            // Converting the numeric ID to text makes ID-based and serial-based callbacks produce
            // identical responses.
            Choise_KeyStatusSN(BaseTag, KeyID.ToString(), KeyValue, KeyTime);      
        }

        /// <summary>
        /// Common sink for all TorteNix answer callbacks; the event is raised only when it has a
        /// subscriber, so callbacks before anyone listens are simply discarded.
        /// </summary>
        void Choise_KeyStatusSN(string BaseTag, string KeySN, string KeyValue, double KeyTime)
        {
            ResponsePar par = new ResponsePar();
            par.BaseTag = BaseTag;
            par.KeyID = KeySN;
            par.KeyValue = KeyValue;
            par.Speed = KeyTime;
            if (ResponseEventHander != null) ResponseEventHander(par);
        }

        void Sequence_KeyStatusSN(string BaseTag, string KeySN, string KeyValue, double KeyTime)
        {
            Choise_KeyStatusSN(BaseTag, KeySN, KeyValue, KeyTime);
        }

        void TrueFalse_KeyStatus(string BaseTag, int KeyID, string KeyValue, double KeyTime)
        {
            Choise_KeyStatus(BaseTag, KeyID, KeyValue, KeyTime);
        }

        void TrueFalse_KeyStatusSN(string BaseTag, string KeySN, string KeyValue, double KeyTime)
        {
            Choise_KeyStatusSN(BaseTag, KeySN, KeyValue, KeyTime);
        }

        void Vote_KeyStatus(string BaseTag, int KeyID, string KeyValue)
        {
            // The Vote ID callback carries no time, so Speed is reported as 0.
            Choise_KeyStatus(BaseTag, KeyID, KeyValue, 0);
        }

        void Vote_KeyStatusSN(string BaseTag, string KeySN, string KeyValue, double KeyTime)
        {
            Choise_KeyStatusSN(BaseTag, KeySN, KeyValue, KeyTime);
        }

        /// <summary>
        /// 开始
        /// </summary>
        public void Start()
        {
            // Resetting the static limits first makes JudgePVSSelectResult accept every result
            // until a PVS branch below sets them. The ClassIC path and the W00 Judge and Vote
            // branches never set them.
            JudgePVSSelectMax = 0;
            JudgePVSSelectMin = 0;
            //SD20 用选择题替代所有游戏
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                Choise.BaseConnection = this.BaseConnection;

                // Tag values are inverted into SDK codes. An OptionMode tag of 1 gives OptionsMode
                // 0 and any other value gives 1. A ModifyMode tag of 0 gives ModifyMode 1 and any
                // other value gives 0.
                Choise.OptionsMode = TagSet.GetValue(TagKey.KeypadPara_OptionMode).ToInt == 1 ? 0 : 1;
                Choise.ModifyMode = TagSet.GetValue(TagKey.KeypadPara_ModifyMode).ToInt == 0 ? 1 : 0;
                Choise.SecrecyMode = TagSet.GetValue(TagKey.KeypadPara_SecrecyMode).ToInt;

                bool IsSequence = false;
                // Sequence and TrueFalse receive the same connection and modes as Choise, so
                // whichever object is started behaves alike.
                Sequence.BaseConnection = Choise.BaseConnection;
                Sequence.OptionsMode = Choise.OptionsMode;
                Sequence.ModifyMode = Choise.ModifyMode;
                Sequence.SecrecyMode = Choise.SecrecyMode;

                Vote.BaseConnection = this.BaseConnection;
                TrueFalse.BaseConnection = BaseConnection;
                TrueFalse.ModifyMode = Choise.ModifyMode;
                TrueFalse.SecrecyMode = Choise.SecrecyMode;
                // Only Choice reads an answer limit from the tags; every other type allows one
                // answer. Judge fixes two options, and Vote uses Mode 1 for exactly two options
                // and Mode 0 otherwise.
                switch (ResponseType)
                {
                    case ResponseType.Choice:
                        Choise.LessEnabled = TagSet.GetValue(TagKey.Choice_IisN).ToInt;
                        Choise.Options = TagSet.GetValue(TagKey.Choice_OptionCount).ToInt;
                        Choise.OptionalN = TagSet.GetValue(TagKey.Choice_OptionLimit).ToInt;
                        
                        if (IsSequence && Choise.OptionalN > 1)
                        {
                            Sequence.LessEnabled = Choise.LessEnabled;
                            Sequence.OptionalN = Choise.Options;
                            Sequence.OptionalCount = Choise.OptionalN;
                        }
                        break;
                    case ResponseType.Group:
                        Choise.LessEnabled = 0;
                        Choise.Options = TagSet.GetValue(TagKey.Group_OptionCount).ToInt;
                        Choise.OptionalN = 1;
                        break;
                    case ResponseType.Judge:
                        TrueFalse.Mode = 1;
                        Choise.LessEnabled = 0;
                        Choise.Options = 2;
                        Choise.OptionalN = 1;
                        break;
                    case ResponseType.Vote:
                        Choise.LessEnabled = 0;
                        Choise.Options = TagSet.GetValue(TagKey.Vote_OptionCount).ToInt;
                        Choise.OptionalN = 1;
                        if (Choise.Options == 2) Vote.Mode = 1; else Vote.Mode = 0;
                        Vote.ModifyMode = Choise.ModifyMode;
                        Vote.SecrecyMode = Choise.SecrecyMode;
                        break;
                    case ResponseType.Grade:
                        Choise.LessEnabled = 0;
                        Choise.Options = TagSet.GetValue(TagKey.Grade_OptionCount).ToInt;
                        Choise.OptionalN = 1;
                        break;
                    case ResponseType.DynamicCurve:
                        Choise.LessEnabled = 0;
                        Choise.Options = TagSet.GetValue(TagKey.DynamicCurve_OptionCount).ToInt;
                        Choise.OptionalN = 1;
                        break;
                } 

                // One object is started. Vote questions start Vote, and Judge questions on an S50
                // key model start TrueFalse. Anything else starts Choise, since IsSequence is
                // false. The matching IsStart flag tells Stop what to stop.
                if (ResponseType == ResponseType.Vote)
                {
                    Vote.StartMode = 1;
                    Vote.Start();
                    IsStartVote = true;
                }
                else if (GlobalInfo.hardwareManage.KeyModel == "S50" && ResponseType == ResponseType.Judge)
                {
                    TrueFalse.StartMode = 1;
                    TrueFalse.Start();
                    IsStartTF = true;
                }
                else
                {
                    IsStartTest = false;
                    if (IsStartTest)
                    {
                        IsStartSequence = false;
                        IsStartChoise = false;
                        hardwareTest.BaseConnection = BaseConnection;
                        hardwareTest.Start();
                    }
                    else
                    {
                        if (IsSequence && Choise.OptionalN > 1)
                        {
                            Sequence.StartMode = 1;
                            Sequence.Start();
                            IsStartSequence = true;
                        }
                        else
                        {
                            Choise.StartMode = 1;
                            Choise.Start();
                            IsStartChoise = true;
                        }
                    }
                }
            }
            else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                // The PVS path describes the question to the server as a mode plus a broadcast
                // string. Most types use Mode 5 with "flag,count,limit", where flag is 1 when
                // OptionsMode is 0 and 2 otherwise.
                int OptionCount = 0;
                int OptionLimit = 0;
                int OptionsMode = TagSet.GetValue(TagKey.KeypadPara_OptionMode).ToInt == 1 ? 0 : 1;
                int ModifyMode = TagSet.GetValue(TagKey.KeypadPara_ModifyMode).ToInt == 0 ? 1 : 0;
                int Mode = 0;
                string BroadCastMsg = "";
                switch (ResponseType)
                {
                    case ResponseType.Choice: //选择题
                        OptionCount = TagSet.GetValue(TagKey.Choice_OptionCount).ToInt;
                        OptionLimit = TagSet.GetValue(TagKey.Choice_OptionLimit).ToInt;
                        Mode = 5;
                        // Example: an OptionMode tag of 1, four options and a limit of 2 give
                        // OptionsMode 0 and the message "1,4,2"; the filter then accepts results
                        // of at most two characters within A to D.
                        BroadCastMsg = (OptionsMode == 0 ? 1 : 2) + "," + OptionCount + "," + OptionLimit;

                        // JudgePVSSelectMin holds the answer limit, which JudgePVSSelectResult
                        // treats as the maximum result length.
                        JudgePVSSelectMax = OptionCount;
                        JudgePVSSelectMin = OptionLimit;
                        // On W00 and W40 key models, a multi-answer choice forces ModifyMode to 1
                        // regardless of the tag.
                        if (OptionLimit > 1)
                        {
                            switch (GlobalInfo.hardwareManage.KeyModel)
                            {
                                case "W00":
                                case "W40":
                                    ModifyMode = 1;
                                    break;
                            }
                        }                      
                        break;
                    case ResponseType.Group: //抢答
                        OptionCount = TagSet.GetValue(TagKey.Group_OptionCount).ToInt;
                        OptionLimit = 1;
                        Mode = 5;                   
                        BroadCastMsg =(OptionsMode == 0 ? 1 : 2) + "," + OptionCount + "," + OptionLimit;
                        JudgePVSSelectMax = OptionCount;
                        JudgePVSSelectMin = OptionLimit;
                        break;
                    case ResponseType.Judge://判断题
                        OptionCount = 2;
                        OptionLimit = 1;
                        // W00 keypads use Mode 2 with a single code: 1 when ModifyMode is 0 and 3
                        // otherwise. This branch leaves the filter limits at 0, so every result
                        // passes.
                        if (SystemConfig.KeypadType == "W00")
                        {
                            Mode = 2;
                            BroadCastMsg = (ModifyMode == 0 ? 1 : 3) + "";
                        }
                        else
                        {
                            Mode = 5;                      
                            BroadCastMsg = (OptionsMode == 0 ? 1 : 2) + "," + OptionCount + "," + OptionLimit;
                            JudgePVSSelectMax = OptionCount;
                            JudgePVSSelectMin = OptionLimit;
                        }
                        break;
                    case ResponseType.Vote://评分题
                        /// 特别处理
                        if (SystemConfig.KeypadType == "W00")
                        {
                            OptionCount = TagSet.GetValue(TagKey.Vote_OptionCount).ToInt;                          
                            Mode = 2;
                            // For W00 votes, fewer than three options gives code 1 or 3, and three
                            // or more gives 5 or 7, each pair chosen by ModifyMode.
                            if (OptionCount < 3) BroadCastMsg = (ModifyMode == 0 ? 1 : 3) + ""; else BroadCastMsg = (ModifyMode == 0 ? 5 : 7) + "";
                        }
                        else
                        {
                            OptionCount = TagSet.GetValue(TagKey.Vote_OptionCount).ToInt;
                            OptionLimit = 1;
                            Mode = 5;                        
                            BroadCastMsg = (OptionsMode == 0 ? 1 : 2) + "," + OptionCount + "," + OptionLimit;
                            JudgePVSSelectMax = OptionCount;
                            JudgePVSSelectMin = OptionLimit;
                        }
                        break;
                    case ResponseType.Grade://打分题
                        OptionCount = TagSet.GetValue(TagKey.Grade_OptionCount).ToInt;
                        OptionLimit = 1;                     
                        Mode = 5;                      
                        BroadCastMsg = (OptionsMode == 0 ? 1 : 2) + "," + OptionCount + "," + OptionLimit;
                        JudgePVSSelectMax = OptionCount;
                        JudgePVSSelectMin = OptionLimit;
                        break;
                    case ResponseType.DynamicCurve:
                        OptionCount = TagSet.GetValue(TagKey.DynamicCurve_OptionCount).ToInt;
                        OptionLimit = 1;                    
                        Mode = 5;                      
                        BroadCastMsg = (OptionsMode == 0 ? 1 : 2) + "," + OptionCount + "," + OptionLimit;
                        JudgePVSSelectMax = OptionCount;
                        JudgePVSSelectMin = OptionLimit;
                        break;
                    default:
                        // Unsupported response types return before subscribing, so no PVS vote is
                        // started.
                        return;
                }               
                // The handler is added on every Start and removed in Stop, so two Starts without a
                // Stop would subscribe it twice and raise each result twice.
                FrmPvsServer.GetMyPvs().KeyVote += myPVS_KeyVote;
                FrmPvsServer.GetFrmPvs().VoteStart(Mode, BroadCastMsg, ModifyMode);
            }
        }

        /// <summary>
        /// These limits are static, so the values from the latest Start apply to every ARSChoise
        /// instance and to any caller of JudgePVSSelectResult.
        /// </summary>
        static int JudgePVSSelectMax = 0;
        static int JudgePVSSelectMin = 0;

        /// <summary>
        /// A result is accepted when no limit is set (Max 0). Otherwise it must be no longer than
        /// Min, and at least one upper-cased character must fall between A and the Max-th letter.
        /// With Max 4 and Min 1: "b" maps to 2 and passes, "E" maps to 5 and fails, and "AB" is too
        /// long. An empty string fails because the loop never sets r.
        /// </summary>
        public static bool JudgePVSSelectResult(string result)
        {
            bool r = false;
            try
            {
                if (JudgePVSSelectMax > 0)
                {
                    if (result.Length <= JudgePVSSelectMin)
                    {
                        for (int i = 0; i < result.Length; i++)
                        {
                            string c_char = result.Substring(i, 1).ToUpper();
                            // Subtracting 64 maps 'A' to 1, 'B' to 2 and so on; digits and other
                            // characters fall outside 1..Max.
                            int c_int = Convert.ToInt32(c_char[0]) - 64;
                            if (c_int >= 1 && c_int <= JudgePVSSelectMax) r = true;
                        }
                    }
                }
                else r = true;
            }
            catch (Exception e)
            {
                // Any exception, such as a null result, is logged and the result is accepted
                // rather than dropped.
                r = true;
                GeneralLib.SystemLog.WriterLog(e, false, "");
            }
            return r;
        }

        /// <summary>
        /// 手持器停止
        /// </summary>
        public void Stop()
        {
            //SD20 用选择题替代所有游戏
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                // Only objects whose flag Start set are stopped.
                if (IsStartChoise) Choise.Stop();
                if (IsStartSequence) Sequence.Stop();
                if (IsStartVote) Vote.Stop();
                if (IsStartTF) TrueFalse.Stop();
                if (IsStartTest) hardwareTest.Stop();
            }
            else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                FrmPvsServer.GetFrmPvs().VoteStop();
                FrmPvsServer.GetMyPvs().KeyVote -= myPVS_KeyVote;
            }
            // Flags are cleared for both SDK types, so a repeated Stop on the ClassIC path stops
            // nothing until Start runs again.
            IsStartChoise = false;
            IsStartSequence = false;
            IsStartVote = false;
            IsStartTF = false;
            IsStartTest = false;           
        }

    }
}
