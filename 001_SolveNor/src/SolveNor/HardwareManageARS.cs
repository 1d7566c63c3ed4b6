/*
 * Manages base stations and handheld keypads for two back ends, chosen on each call by
 * GlobalInfo.GetSdkType(). The eSdkClassIC path works through the KeypadManage, BaseManage,
 * HardwareMonitor and HardwareTest objects; the eSignHand path sends short text commands through
 * the object returned by FrmPvsServer.GetMyPvs(). Reading a base is a callback chain: config, then
 * basic features, then model info, then the IP address over TCP, ending with a basic-feature
 * write. The shared operationType field decides whether each hardware reply counts as a read or a
 * write, and readBaseInfo is a busy flag that stops the setting properties from starting a new
 * write. Key status reports keep KeyStatus and each base's online and low-voltage counters in
 * step, and raise events for the UI.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using GeneralLib;
using TorteNix;

namespace SolveNor
{
    /// <summary>
    /// 进行遥控器硬件的管理，包括配置基站、读取基站信息，当连接基站成功后自动读取基站信息、
    /// 连接/断开基站。管理机械遥控器相关信息，包括连接状态（连接状态是根据硬件返回的
    /// 信息判断的，当插上电池后，就会有反映，用户不在需要手动连接），当连接成成功后
    /// 自动读取让遥控器信息包括遥控器是否上线、电池电压、RF信号强度。
    /// 配置遥控器ID、设置断电方式、设置蜂鸣器工作、设置遥控器是否允许压感
    /// </summary>
    public class HardwareManageARS
    {
        ////////////////////////设备管理材料//////////////////////////////////////////////
        //键盘管理对象
        private KeypadManage keypadManage;
        //基站管理对象
        public BaseManage baseManage;
        //遥控器监控
        private HardwareMonitor hardwareMonitor;
        //遥控器测试
        private HardwareTest hardwareTest;
        //遥控器类型参数
        private KeyModelInfoParam keyModelInfoParam;
        
        /// <summary>
        /// 当前进行的操作类型
        /// </summary>
        private OperationType operationType;

        ////////////////////////遥控器在线状态材料////////////////////////////////////////////
        public System.Collections.Specialized.OrderedDictionary KeyStatus;
        //总人数
        private int avilableKeyNum;
        //实际显示字段，N+M
        public int KeyNum;
        ///上次联机结果
        public string CheckBase;
        //遥控器数量
		private int personNum;

        /// <summary>
        /// The getter clamps negative values to 0, so -3 reads back as 0. PersonNumEqualKeyNum
        /// compares the raw field, not this clamped value.
        /// </summary>
        public int PersonNum
        {
            get { return personNum > 0 ? personNum : 0; }
            
            set
            {
                if (personNum != value)
                {
                    personNum = value;
                }
            }
        }

        //遥控器范围
        private string rangeOfKey;
		/// <summary>
		/// Worked example: assigning "1-3,5" makes GetKeyNum return 4 (IDs 1, 2 and 3 from the
		/// range, then 5), and iniKeyStatus seeds four offline entries in KeyStatus.
		/// </summary>
		public string RangeOfKey
		{
			get
			{
				return rangeOfKey;
			}
			set
			{
                // Setting the same value does nothing, so existing key statuses are kept. On a
                // change, the count is taken first; unless it reports a format error, the
                // allowed-ID list is built and then KeyStatus is rebuilt with every key offline.
                // avilableKeyNum can become -1 or -2 on bad input.
                if (rangeOfKey != value)
                {
                    rangeOfKey = value;
                    avilableKeyNum = GetKeyNum(value);

                    // A -2 range error still rebuilds; only -1 is skipped. GetKeyNum("") splits
                    // into one empty piece and returns -1, so the empty-string test is what lets
                    // clearing the range reset KeyStatus and the allowed-ID list.
                    if (avilableKeyNum != -1 || rangeOfKey == "")
                    {
                        InitKeypadRangeSet(rangeOfKey);
                        //初始化数据
                        iniKeyStatus();
                    }
                }
			}
		}
        //是否允许硬件监控
		private bool hardwareMonitorEnable;
        /// <summary>
        /// Only a real change is passed on to hardwareMonitor.Enabled, so assigning the same value
        /// twice does not touch the monitor.
        /// </summary>
        public bool HardwareMonitorEnable
        {
            get
            {
                return hardwareMonitorEnable;
            }
            set
            {
                if (hardwareMonitorEnable != value)
                {
                    hardwareMonitorEnable = value;
                    hardwareMonitor.Enabled = value;
                }
            }
        }
        //是否允许遥控器测试
		private bool hardwareTestEnable;
        /// <summary>
        /// On eSdkClassIC this starts or stops the HardwareTest object. On eSignHand it starts or
        /// stops a vote, and the 15 passed to VoteStart is the same iMode that myPVS_KeyVote acts
        /// on.
        /// </summary>
        public bool HardwareTestEnable
        {
            get
            {
                return hardwareTestEnable;
            }
            set
            {
                if (hardwareTestEnable != value)
                {
                    hardwareTestEnable = value;
                    if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
                    {
                        if (hardwareTestEnable)
                        {
                            hardwareTest.Start();
                        }
                        else
                        {
                            hardwareTest.Stop();
                        }
                    }
                    else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
                    {
                        // If the server object is absent, no vote command is sent, but
                        // hardwareTestEnable has already taken the new value.
                        PVSServer.MyPVS myPVS = FrmPvsServer.GetMyPvs();
                        if (myPVS != null)
                        {
                            if (hardwareTestEnable)
                            {
                                //开始按键监控
                                FrmPvsServer.GetFrmPvs().VoteStart(15, "0", 1);
                            }
                            else
                            {
                                FrmPvsServer.GetFrmPvs().VoteStop();
                            }
                        }
                    }
                }
            }
        }
        //测试开始模式
        private int hardwareTestStarMode;
        /// <summary>
        /// Unlike most setters here, this one has no change check; every assignment is forwarded to
        /// hardwareTest.StartMode.
        /// </summary>
        public int HardwareTestStarMode
        {
            get
            {
                return hardwareTestStarMode;
            }
            set
            {
                hardwareTestStarMode = value;
                hardwareTest.StartMode = value;
            }
        } 
		////////////////////////遥控器配置材料/////////////////////////////////////////////
        //是否读取基站基本信息开关
		private bool readBaseInfo;
        //是否需要写入多个基站
        private bool WriteBaseList;
        //当前写入的基站位置
        private int BasePos;
        //已读取信息的基站数
        private int ReadInfoNum;
        /// <summary>
        /// ReadOnlyEvent fires only when the flag actually flips, so subscribers see one notice per
        /// busy period rather than one per assignment.
        /// </summary>
        public bool ReadBaseInfo
        {
            get
            {
                return readBaseInfo;
            }
            set
            {
                if (readBaseInfo != value)
                {
                    readBaseInfo = value;
                    if (ReadOnlyEvent != null)
                        ReadOnlyEvent(value);
                }
            }
        }
        //遥控器电池状态查询方式
		private EKeyPowerOffModel keyPowerOffModel;
        /// <summary>
        /// While readBaseInfo is true the assignment is dropped and the old value stays. Otherwise
        /// a change is written only to the first connected base. When MultiBase is 1,
        /// baseManage_basicFeature carries the write on to the remaining bases, starting from
        /// BasePos.
        /// </summary>
        public EKeyPowerOffModel KeyPowerOffModel
        {
            get
            {
                return keyPowerOffModel;
            }
            set
            {
                   
                         //是否正在读取基站信息，防止重复写研究线程冲突
                        if (readBaseInfo)
                        {
                        }
                        else if (keyPowerOffModel != value)
                        {
                            // kmForbid sends 0xFF as the power-off value and kmAllow sends 0; the
                            // same number is kept in BaseConnect.KeyOffTime.
                            int model=0;
                            BasePos = 0;
                            WriteBaseList = false;
                            keyPowerOffModel = value;
                            if (keyPowerOffModel == EKeyPowerOffModel.kmForbid)
                            {
                                model = 0xFF;
                            }
                            else
                            {
                                model = 0;
                            }
                            //设置连接上的基站
                            for (int i = 0; i < BaseConnect.BaseList.Count; i++)
                            {
                                if (BaseConnect[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess)
                                {
                                    ReadBaseInfo = true;
                                    BasePos = i + 1;
                                    operationType = OperationType.otWrite;
                                    baseManage.SetBasicFeature(BaseConnect[i].BaseID, 0, model, BaseConnect.BackLightMode, BaseConnect.BuzzerMode, 1);
                                    // Storing the off time on BaseConnect lets later buzzer and
                                    // commit-mode writes resend it unchanged.
                                    BaseConnect.KeyOffTime = model;
                                    if (BaseConnect.MultiBase == 1)
                                        WriteBaseList = true;
                                    break;
                                }
                            }
                        }
                
            }
        }
        //蜂鸣器设置状态
        private EBuzzerModel buzzerModel;
        /// <summary>
        /// Same pattern as KeyPowerOffModel: dropped while busy, and on a change written to the
        /// first connected base, with multi-base continuation through baseManage_basicFeature.
        /// </summary>
        public EBuzzerModel BuzzerModel
        {
            get
            {
                return buzzerModel;
            }
            set
            {
                //是否正在读取基站信息，防止重复写研究线程冲突
                if (readBaseInfo)
                {
                }
                else if (buzzerModel != value)
                {
                    // bmAllow maps to 1 and bmForbid to 0. This value goes to SetBasicFeature and
                    // is kept as BaseConnect.BuzzerMode.
                    int model = 0;
                    BasePos = 0;
                    WriteBaseList = false;
                    buzzerModel = value;
                    if (buzzerModel == EBuzzerModel.bmAllow)
                    {
                        model = 1;
                    }
                    else
                    {
                        model = 0;
                    }
                    //设置连接上的基站
                    for (int i = 0; i < BaseConnect.BaseList.Count; i++)
                    {
                        if (BaseConnect[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess)
                        {
                            ReadBaseInfo = true;
                            BasePos=i + 1;
                            operationType = OperationType.otWrite;
                            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
                            {
                                // The off time and backlight mode are resent from BaseConnect, so
                                // only the buzzer field changes on the base.
                                baseManage.SetBasicFeature(BaseConnect[i].BaseID, 0, BaseConnect.KeyOffTime, BaseConnect.BackLightMode, model, 1);
                            }
                            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
                            {
                                // The eSignHand command takes the inverse flag. Allow (model 1)
                                // sends 0, so base 3 on channel 12 gets "2,3,12,0".
                                // ChangeBaseChannel builds the same format.
                                int Buzzer;
                                if (model != 0) Buzzer = 0;
                                else Buzzer = 1;
                                PVSServer.MyPVS myPVS = FrmPvsServer.GetMyPvs();
                                if (myPVS != null)
                                {
                                    myPVS.BaseCmd(0, 1, "2," + BaseConnect[i].BaseID.ToString()  + "," +
                                        BaseConnect[i].BaseChannel.ToString() + "," + Buzzer.ToString());
                                }
                            }
                            // BuzzerMode is stored even on eSignHand, where SetBasicFeature is not
                            // called, so later writes from either path reuse it.
                            BaseConnect.BuzzerMode = model;
                            if (BaseConnect.MultiBase == 1)
                                WriteBaseList = true;
                            break;
                        }
                    }
                }

            }
        }
        //是否允许压感
		private EComitMode comitMode;
        /// <summary>
        /// Same dropped-while-busy and first-connected-base pattern. The commit flag is the last
        /// argument of SetBasicFeature, and the other fields are resent from BaseConnect.
        /// </summary>
        public EComitMode ComitMode
        {
            get
            {
                return comitMode;
            }
            set
            {
                //是否正在读取基站信息，防止重复写研究线程冲突
                if (readBaseInfo)
                {
                }
                else if (comitMode != value)
                {
                    int model = 0;
                    BasePos = 0;
                    WriteBaseList=false;
                    comitMode = value;
                    // cmAllow gives 1 and cmForbid gives 0, which also match the enum's own
                    // values.
                    if (comitMode == EComitMode.cmAllow)
                    {
                        model = 1;
                    }
                    else
                    {
                        model = 0;
                    }
                    //设置连接上的基站
                    for (int i = 0; i < BaseConnect.BaseList.Count; i++)
                    {
                        if (BaseConnect[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess)
                        {
                            ReadBaseInfo = true;
                            BasePos = i + 1;
                            operationType = OperationType.otWrite;
                            baseManage.SetBasicFeature(BaseConnect[i].BaseID, 0, BaseConnect.KeyOffTime, BaseConnect.BackLightMode, BaseConnect.BuzzerMode, model);
                            BaseConnect.CommitMode = model;
                            if (BaseConnect.MultiBase == 1)
                                WriteBaseList = true;
                            break;
                        }
                    }

                }
            }
            
        }
        //遥控器最大ID
        public static int maxKeyID = 9999;
        //遥控器将要分配的ID
        private int newKeyID;
        /// <summary>
        /// KeyChangeEvent is raised on every assignment that differs from originalKeyID, even if
        /// the value equals the previous newKeyID. Set OriginalKeyID first, or the event carries a
        /// stale old ID.
        /// </summary>
        public int NewKeyID
        {
            get
            {
                return newKeyID;
            }
            set
            {
                newKeyID = value;
                if (newKeyID != originalKeyID)
                {
                    if (KeyChangeEvent != null)
                        KeyChangeEvent(originalKeyID, newKeyID);//设置需要改变的ID
                }
            }
        }
        //遥控器原始ID
        private int originalKeyID;
        public int OriginalKeyID
        {
            get
            {
                return originalKeyID;
            }
            set
            {
                originalKeyID = value;
            }
        }
        //遥控器类型，当遥控器调频配置时有用
        private string keyModel;
        public string KeyModel
        {
            get
            {
                return keyModel;
            }
            set
            {
                if(keyModel!=value)
                    keyModel = value;
            }
        }
		////////////////////////丢包测试/////////////////////////////////////////////
        //丢包测试模式
		private int hardwareTestMode;
        /// <summary>
        /// The running test is stopped before the mode changes and is not restarted;
        /// hardwareTestEnable keeps whatever value it had.
        /// </summary>
        public int HardwareTestMode
        {
            get
            {
                return hardwareTestMode;
            }
            set
            {
                //先停止
                hardwareTest.Stop();
                hardwareTestMode = value;
                hardwareTest.Mode = value;
            }
        }

        //////////////////////////////基站连接的状态材料//////////////////////////////////////////////
        private BaseConnect baseConnect;
        /// <summary>
        /// Filled from GlobalInfo.baseConnect in the constructor. Most members here index it
        /// directly, so it must be set before they run.
        /// </summary>
        public BaseConnect BaseConnect
        {
            get { return baseConnect; }
            set { baseConnect = value; }
        }
        //标志是否需要重新配置基站
        private bool reConnect = false;
        //标记是否已经读取基站信息
        public bool ReadKeyModelInfoFlag = false;//标记已经进行一次配置

        ////////////////////////按键监控材料/////////////////////////////////////////////
        //电池电压
        private double voltage;
        /// <summary>
        /// Low-voltage threshold. A key reporting below it is counted in the base's ELVKeyNum while
        /// it is online.
        /// </summary>
        public double Voltage
        {
            get { return voltage; }
            set { voltage = value; }
        }
        

        /////////////////////////////频点冲突自动换页材料///////////////////////////////////
        /// <summary>
        /// 同频点冲突自动换页用的变量，记录自动更换后的频点，当断电重启时的连接不会再提示
        /// </summary>
        private int ChannelAutoChange = -1;
        /// <summary>
        /// Created on first interference. As a WinForms timer, it raises Tick on the UI thread,
        /// where the prompt is shown.
        /// </summary>
        private System.Windows.Forms.Timer TmrChannelSame;
        /// <summary>
        /// Channels already queued for a prompt; only the keys matter, and every value is 0.
        /// </summary>
        private Dictionary<int, int> DicChannelSame;
        /// <summary>
        /// Allowed key IDs as decimal text. An empty list means every ID is accepted by
        /// JudgeKeypadRangeSet.
        /// </summary>
        public List<string> KeypadRangeSet;

        /// <summary>
        /// 创建SDK管理对象并挂接其回调；baseConnect须已创建（GlobalInfo.InitMain先建BaseConnect）
        /// </summary>
        public HardwareManageARS()
        {
            // The collections are built before any callback is hooked, so a handler that fires
            // early finds them ready.
            KeyStatus = new System.Collections.Specialized.OrderedDictionary();
            KeypadRangeSet = new List<string>();
            DicChannelSame = new Dictionary<int, int>();
            keyModelInfoParam = new KeyModelInfoParam();
            rangeOfKey = "";

            keypadManage = new KeypadManage();
            keypadManage.KeyModelInfo += keypadManage_KeyModelInfo;
            keypadManage.KeyModelInfoEx += keypadManage_KeyModelInfoEx;

            baseManage = new BaseManage();
            baseManage.BaseConfig += baseManage_baseConfig;
            baseManage.BasicFeature += baseManage_basicFeature;
            baseManage.BaseAddConfig += baseManage_BaseAddConfig;
            baseManage.BaseModelInfo += baseManage_baseModelInfo;
            baseManage.BaseModelInfoEx += baseManage_BaseModelInfoEx;
            baseManage.BaseIPAddress += baseManage_BaseIPAddress;
            baseManage.BaseSoftDog += baseManage_BaseSoftDog;
            baseManage.ChannelAutoChange += baseManage_ChannelAutoChange;
            baseManage.ChannelInterference += baseManage_ChannelInterference;

            hardwareMonitor = new HardwareMonitor();
            hardwareMonitor.KeyStatus += hardwareMonitor_keyStatus;
            hardwareMonitor.KeyStatusSN += hardwareMonitor_KeyStatusSN;

            hardwareTest = new HardwareTest();
            hardwareTest.KeyTestStatus += hardwareTest_KeyTestStatus;
            hardwareTest.KeyTestStatusSN += hardwareTest_KeyTestStatusSN;
            hardwareTest.KeyMonitorStatus += hardwareTest_KeyMonitorStatus;
            hardwareTest.KeyMonitorStatusSN += hardwareTest_KeyMonitorStatusSN;

            // Hooked only if the server object exists now; one created after construction gets no
            // handlers from this class.
            PVSServer.MyPVS myPVS = FrmPvsServer.GetMyPvs();
            if (myPVS != null)
            {
                myPVS.BaseEvent += myPVS_BaseEvent;
                myPVS.KeyEvent += myPVS_KeyEvent;
                myPVS.KeyVote += myPVS_KeyVote;
            }

            // If GlobalInfo.baseConnect is null, the connect and read-info events are not hooked,
            // so no base read is ever started from here.
            BaseConnect = GlobalInfo.baseConnect;
            if (BaseConnect != null)
            {
                BaseConnect.ConnectEvent += baseConnect_ConnectEvent;
                BaseConnect.ReadBaseInfoEvent += baseConnect_readBaseInfoEvent;
            }
        }
        #region 基站连接事件
        /// <summary>
        /// 更换频点后会自动连接，此事件只是用于判断并提示用户已经更换频道
        /// </summary>
        /// <param name="BaseID"></param>
        /// <param name="ChannelNo"></param>
        private void baseManage_ChannelAutoChange(int BaseID, int ChannelNo)
        {
            // A repeat notice for the same channel is shown once. Clearing DicChannelSame lets
            // interference on any channel prompt again.
            if (ChannelAutoChange != ChannelNo)
            {
                DicChannelSame.Clear();
                ChannelAutoChange = ChannelNo;
                MessageBox.Show("频点" + ChannelNo + "连接成功");
            }
        }
        /// <summary>
        /// 当频点碰撞后询问用户是否自动更换频道，询问一次后，当用户选择否后将不再
        /// 提示换频道，当连接新硬件时将继续提示
        /// </summary>
        /// <param name="BaseID"></param>
        /// <param name="ChannelNo"></param>
        private void baseManage_ChannelInterference(int BaseID, int ChannelNo)
        {
            // The timer is built once and reused for later prompts.
            if (TmrChannelSame == null)
            {
                TmrChannelSame = new Timer();
                TmrChannelSame.Tick += new EventHandler(TmrChannelSame_Tick);
            }
            // Each channel prompts at most once until an auto change clears the dictionary. A
            // second channel arriving while the timer runs is recorded but gets no prompt of its
            // own.
            if (!DicChannelSame.ContainsKey(ChannelNo))
            {
                DicChannelSame.Add(ChannelNo, 0);
                if (!TmrChannelSame.Enabled)
                {
                    // The Tag keeps the BaseID that started the countdown; Tick passes it to
                    // AutoChangeChannel. The 2000 ms interval delays the prompt by two seconds.
                    TmrChannelSame.Tag = BaseID;
                    
                    TmrChannelSame.Interval = 2000;
                    TmrChannelSame.Enabled = true;
                }
            }
        }
        /// <summary>
        /// 当频点碰撞后询问用户是否自动更换频道
        /// </summary>
        private void TmrChannelSame_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the timer fire only once per start, even while the modal
            // message box is open.
            TmrChannelSame.Enabled = false;
            string Msg = GlobalInfo.SysLanguage.LPT.ReadString("Other", "ChannelInterference", "同频点冲突，是否自动换频？选“是”更换频点，点“否”不再提示。");
            string StrCaption = GlobalInfo.SysLanguage.LPT.ReadString("rbTorteNixARS", "prompt", "提示");
            if (MessageBox.Show(Msg, StrCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Resetting to -1 makes the next baseManage_ChannelAutoChange notice show its
                // message. After a No, the dictionary entry stays, so that channel is not asked
                // about again.
                ChannelAutoChange = -1;
                baseManage.AutoChangeChannel((int)TmrChannelSame.Tag);
            }
        }
        #endregion

        #region PVS基站管理事件，用于基站连接

        /// <summary>
        /// PVS基站应答回调事件
        /// </summary>
        /// <param name="iID">取频点：返回频道号， 取版本号：返回固件版本， 连接基站：基站ID号， 修改基站参数返回值： 1 成功，其他失败</param>
        /// <param name="iMode">1:表示连接基站， 2：表示断开， 3 ： 取频点， 4： 取版本号</param>
        /// <param name="sInfo">取频点：返回频道号， 取版本号：返回固件版本， 连接基站：基站类型， 修改基站参数返回值： 1 成功，其他失败</param>
        private void myPVS_BaseEvent(int ID, int iMode, string sInfo)
        {
            // Replies are routed by operationType, not by iMode. During a read, only iMode 3 (the
            // channel reply) is handled; during a write, any reply calls BaseConnect.Connect().
            switch (operationType)
            {
                case OperationType.otRead:
                    if (iMode == 3)
                    {
                        //获取数据
                        string[] channel = sInfo.Split(',');
                        // The first comma field is parsed as the channel and stays 0 if it is not
                        // a number, so a reply of "12,..." stores channel 12.
                        int iChannel = 0;
                        int.TryParse(channel[0], out iChannel);
                        ReadBaseInfo = false;
                        ReadInfoNum = 0;
                        //连接基站
                        if (!BaseConnect.BaseList.Contains(ID.ToString()))
                        {
                            // An unknown base ID is added to BaseList under its decimal text
                            // before the channel is stored, so the indexer on the next line finds
                            // it.
                            BaseConnect.BaseList.Add(ID.ToString(), new BasePara());
                        }
                        BaseConnect[ID.ToString()].BaseChannel = iChannel;
                        if (BaseConfigEvent != null)
                            BaseConfigEvent(ID);
                    }
                    break;
                case OperationType.otWrite:
                    if (reConnect)
                    {
                        reConnect = false;
                        BaseConnect.ReConnect = true;
                    }
                    BaseConnect.Connect();
                    break;
            }

        }


        /// <summary>
        /// PVS遥控器信息应答回调函数
        /// </summary>
        /// <param name="ID">硬件类型， 0 ： 遥控器， 1 ： 控器， 2： 接收板， 信息</param>
        /// <param name="iMode">1： 查询硬件， 2： 取类型版本， 3： 设置频道， 4： 蜂鸣器</param>
        /// <param name="sInfo">返回信息：farmword:版本 hardwareword ： 硬件编号 MaxFarmword最大版本号 MaxHardwareword 最大编号</param>
        private void myPVS_KeyEvent(int ID, int iMode, string sInfo)
        {
            // keyModelInfoParam is one shared instance. Here only KeyID is updated, so subscribers
            // see model and version fields left over from the last eSdkClassIC reply.
            if (!this.ReadKeyModelInfoFlag)
            {
                return;
            }
            keyModelInfoParam.KeyID = ID;
            if (KeyModelInfoEvent != null)
                KeyModelInfoEvent(keyModelInfoParam);
        }


        
        /// <summary>
        /// 触发压感应答事件
        /// </summary>
        /// <param name="obj">ID = 遥控器ID, iMode = 15, 压感， sInfo = 压力数值1~50</param>
        private void myPVS_KeyVote(int ID, int iMode, string sInfo)
        {
            // The pressure value 1–50 is scaled by 0.02, so 50 becomes 1.0 and 25 becomes 0.5;
            // unparsable text becomes 0. The base tag is passed as 0.
            if (iMode == 15)
            {
                double vote = 0;
                double.TryParse(sInfo, out vote);
                vote*=0.02;//修改成实际电压值
                if (KeyMonitorStatusEvent != null)
                    KeyMonitorStatusEvent( 0,ID.ToString(), vote);
            }
        }

        /// <summary>
        /// 响应硬件对遥控器类型的查询,自动识别遥控器类型和固件
        /// </summary>
        /// <param name="KeyID">遥控器ID</param>
        /// <param name="HModel">遥控器类型</param>
        /// <param name="HVer">遥控器固件版本</param>
        /// <param name="SVer">遥控器支持的最大固件版本</param>
        /// <param name="HSerial">遥控器序列号</param>
        private void keypadManage_KeyModelInfoEx(int KeyID, int HModel, string HVer, string SVer, string HSerial)
        {
            // Ignored on eSignHand, where key info arrives through myPVS_KeyEvent instead.
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand) return;
            if (!this.ReadKeyModelInfoFlag)
            {
                return;
            }
            keyModelInfoParam.KeyID = KeyID;
            keyModelInfoParam.HModel = HModel;
            keyModelInfoParam.HSerial = HSerial;
            // Versions arrive here as text and are converted to int through ConvertOper before
            // being stored on the shared parameter object.
            keyModelInfoParam.HVer = ConvertOper.Convert(HVer).ToInt;
            keyModelInfoParam.SVer = ConvertOper.Convert(SVer).ToInt;
            if (KeyModelInfoEvent != null)
                KeyModelInfoEvent(keyModelInfoParam);
        }
        /// <summary>
        /// 响应硬件对遥控器类型的查询,手动识别遥控器类型和固件
        /// </summary>
        /// <param name="KeyID">遥控器ID</param>
        /// <param name="HModel">遥控器类型</param>
        /// <param name="HVer">遥控器固件版本</param>
        /// <param name="SVer">遥控器支持的最大固件版本</param>
        /// <param name="HSerial">遥控器序列号</param>
        private void keypadManage_KeyModelInfo(int KeyID, int HModel, int HVer, int SVer, string HSerial)
        {
            // Same handling as the text-version overload, except the versions already arrive as
            // int and are stored as they are.
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand) return;
            if (!this.ReadKeyModelInfoFlag)
            {
                return;
            }
            keyModelInfoParam.KeyID = KeyID;
            keyModelInfoParam.HModel = HModel;
            keyModelInfoParam.HSerial = HSerial;
            keyModelInfoParam.HVer = HVer;
            keyModelInfoParam.SVer = SVer;
            if (KeyModelInfoEvent != null)
                KeyModelInfoEvent(keyModelInfoParam);
        }

        
        /// <summary>
        /// statusStr is not read. With at least one connected base and a response flag set, any
        /// pending read is cleared. Otherwise eSdkClassIC marks a read as needed and sets the busy
        /// flag, while eSignHand clears both.
        /// </summary>
        private void baseConnect_ConnectEvent(string statusStr)
        {
            if (GetConnectBaseNum() > 0 && GlobalInfo.baseConnect.IsResponse == true)
            {
                ReadBaseInfo = false;
                BaseConnect.NeedReadBaseInfo = false;
            }
            else
            {
                if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
                {
                    ReadBaseInfo = false;
                    BaseConnect.NeedReadBaseInfo = false;
                }
                else
                {
                    ReadBaseInfo = true;
                    BaseConnect.NeedReadBaseInfo = true;
                }
            }
        }
        /// <summary>
        /// 读取基站信息
        /// </summary>
        /// <param name="BaseID"></param>
        private void baseConnect_readBaseInfoEvent(int BaseID)
        {
            // operationType is set before the requests go out, so the replies take the read
            // branches of the handlers. eSdkClassIC asks for the config and the additional config;
            // eSignHand's reply comes back in myPVS_BaseEvent as iMode 3.
            operationType = OperationType.otRead;
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                baseManage.GetConfig(BaseID);
                baseManage.GetAddConfig(BaseID);
            }
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                PVSServer.MyPVS myPVS = FrmPvsServer.GetMyPvs();
                if (myPVS != null)
                {
                    //发送读取基站信息
                    myPVS.BaseCmd(0, 1, "1");
                }
            }
        }

        #endregion

        #region 发射器电波遥控器(遥控器开机后一直进行宣遥控器发射测试信号)的状态的监控事件
        /// <summary>
        /// KeyTime is dropped; subscribers get only the base tag, serial and key value.
        /// </summary>
        private void hardwareTest_KeyTestStatusSN(string BaseTag, string KeySN, string KeyValue, double KeyTime)
        {
            if (KeyTestStatusEvent != null)
                KeyTestStatusEvent(BaseTag, KeySN, KeyValue);
        }


        /// <summary>
        /// BaseTag is passed through Convert.ToInt32, so it must be numeric text here.
        /// </summary>
        private void hardwareTest_KeyMonitorStatusSN(string BaseTag, string KeySN, int InputStatus, int ChargeStatus, double BatteryVoltage, int RfIntensity, double KeyTime)
        {
            if(KeyMonitorStatusEvent!=null)
                KeyMonitorStatusEvent(Convert.ToInt32(BaseTag),KeySN,BatteryVoltage);
        }
        /// <summary>
        /// 遥控器监控状态响应函数
        /// </summary>
        /// <param name="BaseTag">基站标志0表示未知或者非常遥控器</param>
        /// <param name="KeyID">遥控器ID</param>
        /// <param name="InputStatus">一致性按键状态,-1离线、0在线、1无按键按下、2按下"A"键、3同时按下多键，还有其他按键状态数为4+2保留</param>
        /// <param name="ChargeStatus">充电状态</param>
        /// <param name="BatteryVoltage">电池电压</param>
        /// <param name="RfIntensity">RF收到信号</param>
        private void hardwareMonitor_KeyStatusSN(string BaseTag, string KeySN, int InputStatus, int ChargeStatus, double BatteryVoltage, int RfIntensity, double KeyTime)
        {
            // A key seen for the first time is added even if it is outside the configured range.
            // It is counted only when its first report is not offline (-1).
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand) return;
            if (!KeyStatus.Contains(KeySN))
            {
                KeyStatus.Add(KeySN, new KeyResponsStatus());
                this[KeySN].BaseTag = BaseTag;
                if (InputStatus != -1)
                {
                    // Example: a key first reported at 3.4 V, with Voltage at 3.6, raises both the
                    // low-voltage and the online count of its base.
                    if (BatteryVoltage < Voltage)
                        BaseConnect[BaseTag].ELVKeyNum++;
                    BaseConnect[BaseTag].OnLineKeyNum++;
                    if (HardwareMonitorEvent != null)
                    {
                        HardwareMonitorEvent(Convert.ToInt32(this[KeySN].BaseTag), KeySN, BaseConnect[this[KeySN].BaseTag].OnLineKeyNum);
                    }
                }
            }
            else
            {
                // Counters move only when the key goes offline or comes online. Going offline
                // (-1) decrements the online count, and the low-voltage count when the last
                // reported voltage was under Voltage. Coming online increments the online count,
                // and also the low-voltage count when BatteryVoltage is under Voltage.
                if (InputStatus != this[KeySN].InputStatus)
                {
                    // A tag of "0" means the base is unknown, so the key keeps the base it was
                    // last assigned; the counters below move on that base.
                    if (BaseTag != "0")
                    {
                        this[KeySN].BaseTag = BaseTag;
                    }
                    // Going offline (-1) undoes the counts using the stored voltage. Example:
                    // stored 3.4 V under a 3.6 V threshold decrements both counts. A change
                    // between two online states, such as 1 to 2, leaves the counters alone but
                    // still raises HardwareMonitorEvent.
                    if (InputStatus == -1)
                    {
                        BaseConnect[this[KeySN].BaseTag].OnLineKeyNum--;
                        if (this[KeySN].BatteryVoltage < Voltage)
                            BaseConnect[this[KeySN].BaseTag].ELVKeyNum--;
                    }
                    else if (this[KeySN].InputStatus == -1)
                    {
                        if (BatteryVoltage < Voltage)
                        {
                            BaseConnect[this[KeySN].BaseTag].ELVKeyNum++;
                        }
                        BaseConnect[this[KeySN].BaseTag].OnLineKeyNum++;
                    }
                    if (HardwareMonitorEvent != null)
                    {
                        HardwareMonitorEvent(Convert.ToInt32(this[KeySN].BaseTag), KeySN, BaseConnect[this[KeySN].BaseTag].OnLineKeyNum);
                    }
                }

            }
            // The record is updated only after the comparisons above, which need the previous
            // InputStatus and BatteryVoltage.
            this[KeySN].InputStatus = InputStatus;
            this[KeySN].KeyID = KeySN;
            this[KeySN].ChargeStatus = ChargeStatus;
            this[KeySN].BatteryVoltage = BatteryVoltage;
            this[KeySN].RfIntensity = RfIntensity;
        }

        /// <summary>
        /// 遥控器监控状态响应函数
        /// </summary>
        /// <param name="BaseTag">基站标志0表示未知或者非常遥控器</param>
        /// <param name="KeyID">遥控器ID</param>
        /// <param name="InputStatus">一致性按键状态,-1离线、0在线、1无按键按下、2按下"A"键、3同时按下多键，还有其他按键状态数为4+2保留</param>
        /// <param name="ChargeStatus">充电状态</param>
        /// <param name="BatteryVoltage">电池电压</param>
        /// <param name="RfIntensity">RF收到信号</param>
        private void hardwareMonitor_keyStatus(string BaseTag, int KeyID, int InputStatus, int ChargeStatus, double BatteryVoltage, int RfIntensity)
        {
            // Converts the numeric key ID to text and passes 0 as KeyTime, so both monitor
            // callbacks share one KeyStatus map keyed by text.
            hardwareMonitor_KeyStatusSN(BaseTag, KeyID.ToString(), InputStatus, ChargeStatus, BatteryVoltage, RfIntensity,0);

        }

        /// <summary>
        /// 遥控器测试响应函数
        /// </summary>
        /// <param name="BaseTag">基站标志0表示未知或者非常遥控器</param>
        /// <param name="KeyID">遥控器ID</param>
        /// <param name="KeyValue">按键值</param>
        private void hardwareTest_KeyTestStatus(string BaseTag, int KeyID, string KeyValue)
        {
            // Same adapter for test results: the numeric ID becomes text and KeyTime is 0.
            hardwareTest_KeyTestStatusSN(BaseTag, KeyID.ToString(), KeyValue,0);
        }

        /// <summary>
        /// 遥控器测试响应函数
        /// </summary>
        /// <param name="BaseTag">基站标志0表示未知或者非常遥控器</param>
        /// <param name="KeyID">遥控器ID</param>
        /// <param name="InputStatus">一致性按键状态,-1离线、0在线、1无按键按下、2按下"A"键、3同时按下多键，还有其他按键状态数为4+2保留</param>
        /// <param name="ChargeStatus">充电状态</param>
        /// <param name="BatteryVoltage">电池电压</param>
        /// <param name="RfIntensity">RF收到信号</param>
        private void hardwareTest_KeyMonitorStatus(string BaseTag, int KeyID, int InputStatus, int ChargeStatus, double BatteryVoltage, int RfIntensity)
        {
            // Adapter into the serial-number form; only the battery voltage reaches
            // KeyMonitorStatusEvent.
            hardwareTest_KeyMonitorStatusSN(BaseTag, KeyID.ToString(), InputStatus, ChargeStatus, BatteryVoltage, RfIntensity, 0);
        }
        #endregion

        #region 基站硬件设置事件
        /// <summary>
        /// 基站读取配置信息
        /// </summary>
        /// <param name="BaseID"></param>
        private void baseManage_baseConfig(int BaseID, int BaseChannel, int KeyIDMin, int KeyIDMax, int RFPower)
        {
            // eSdkClassIC only. On a read, the busy flag is cleared at this first reply and
            // ReadInfoNum restarts at 0 for the model-info count that follows. The next step is
            // then requested with GetBasicFeature.
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand) return;
            switch (operationType)
            {
                case OperationType.otRead:
                    ReadBaseInfo = false;
                    ReadInfoNum = 0;
                    BaseConnect[BaseID.ToString()].BaseChannel = BaseChannel;
                    // The key ID limits and RF power are held once on BaseConnect rather than per
                    // base, so with several bases the last reply wins. ChangeBaseChannel resends
                    // these values.
                    BaseConnect.KeyIDMin = KeyIDMin;
                    BaseConnect.KeyIDMax = KeyIDMax;
                    BaseConnect.KeyIDMin = KeyIDMin;
                    BaseConnect.RFPower = RFPower;
                    baseManage.GetBasicFeature(BaseID);
                    if (BaseConfigEvent != null)
                        BaseConfigEvent(BaseID);
                    break;
                case OperationType.otWrite:
                    if (reConnect)
                    {
                        reConnect = false;
                        BaseConnect.ReConnect = true;
                    }
                    break;
            }
        }
        /// <summary>
        /// 读取基站基本功能
        /// </summary>
        /// <param name="BaseID"></param>
        /// <param name="KeyReportMode"></param>
        /// <param name="KeyOffTime"></param>
        /// <param name="BackLightMode"></param>
        /// <param name="BuzzerMode"></param>
        /// <param name="CommitMode"></param>
        private void baseManage_basicFeature(int BaseID, int KeyReportMode,int KeyOffTime, int BackLightMode, int BuzzerMode, int CommitMode)
        {
            // During a read, stores the report and backlight modes and requests model info as the
            // next step of the chain. During a write, it either ends the busy period or moves on
            // to the next base.
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand) return;
            switch (operationType)
            {
                case OperationType.otRead:
                    this.BaseConnect.KeyReportMode = KeyReportMode;
                    this.BaseConnect.BackLightMode = BackLightMode;
                    baseManage.GetModelInfo(BaseID);//读取基站硬件类型和版本
                    if (BasicFeatureEvent != null)
                        BasicFeatureEvent(BaseID);
                    break;
                case OperationType.otWrite:
                    //设置多基站基本信息
                    if(BaseConnect.MultiBase==1)
                    {
                        // Multi-base continuation: the scan starts at BasePos and writes to the
                        // next connected base. Example: with bases 0, 1 and 2 connected, the first
                        // reply writes base 1 (BasePos 2) and the next writes base 2 (BasePos 3).
                        for (int i = BasePos; i < BaseConnect.BaseList.Count;i++ )
                        {
                            BasePos = i + 1;
                            if (BaseConnect[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess)
                            {
                                // The off time and buzzer mode come from the reply just received,
                                // and 1 is passed as the last argument.
                                baseManage.SetBasicFeature(BaseConnect[i].BaseID, 0, KeyOffTime, BaseConnect.BackLightMode, BuzzerMode, 1);
                                break;
                            }
                        }
                        // In multi-base mode the busy flag is cleared only once BasePos reaches 8;
                        // in single-base mode it is cleared on the first write reply.
                        if (BasePos >= 8)
                        {
                            ReadBaseInfo = false;
                        }
                    }
                    else ReadBaseInfo = false;
                    break;
            }
        }
        /// <summary>
        /// 读取基站附加配置信息
        /// </summary>
        /// <param name="BaseID"></param>
        /// <param name="MatchMode"></param>
        private void baseManage_BaseAddConfig(int BaseID, int MatchMode, string BaseName)
        {
            // Stores the match mode and base name, then raises BaseModelInfoEvent, the same event
            // model info uses.
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand) return;
            string BaseIDstr = BaseID.ToString();
            BaseConnect[BaseIDstr].BaseMatchMode = MatchMode;
            BaseConnect[BaseIDstr].BaseName = BaseName;
            if (BaseModelInfoEvent != null)
                BaseModelInfoEvent(BaseID);
        }
        /// <summary>
        /// 获取基站硬件类型和版本
        /// </summary>
        /// <param name="BaseID">基站ID</param>
        /// <param name="HModel">基站类型</param>
        /// <param name="HVer">基站硬件版本</param>
        /// <param name="SVer">基站支持最大固件版本</param>
        /// <param name="HSerial">基站序列号</param>
        private void baseManage_BaseModelInfoEx(int BaseID, int HModel, string HVer,string SVer, string HSerial)
        {
            // During a read, each reply bumps ReadInfoNum. Over TCP, the chain continues with the
            // IP address request. Otherwise the write starts once the count equals the
            // connected-base count; example: with two connected bases, it starts on the second
            // reply.
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand) return;
            switch (operationType)
            {
                case OperationType.otRead:
                    ReadInfoNum++;
                    BaseConnect[BaseID.ToString()].BaseModel = HModel;
                    BaseConnect[BaseID.ToString()].BaseSerialNumber = HSerial;
                    if (BaseModelInfoEvent != null)
                        BaseModelInfoEvent(BaseID);
                    if (BaseConnect.ConnectType == (int)BasePara.ConnectType.tcp)
                    {
                        //读取基站IP地址
                        baseManage.GetIPAddress(BaseID);
                    }
                    else
                    {
                        if (ReadInfoNum == GetConnectBaseNum())
                        {
                            //写基站基本信息
                            operationType = OperationType.otWrite;
                            BasePos = 0;
                            WriteBaseList = true;
                            // The basic-feature write is sent only when the busy flag is already
                            // clear. Either way the state moves to write and the soft-dog check
                            // runs.
                            if (!readBaseInfo)
                                baseManage.SetBasicFeature(BaseID, 0, BaseConnect.KeyOffTime, BaseConnect.BackLightMode, BaseConnect.BuzzerMode, 1);
                            InitSoftDog();
                        }
                    }
                    break;
                case OperationType.otWrite:
                    break;
            }
        }
        /// <summary>
        /// 获取基站硬件类型和版本
        /// </summary>
        /// <param name="BaseID">基站ID</param>
        /// <param name="HModel">基站类型</param>
        /// <param name="HVer">基站硬件版本</param>
        /// <param name="SVer">基站支持最大固件版本</param>
        /// <param name="HSerial">基站序列号</param>
        private void baseManage_baseModelInfo(int BaseID, int HModel, int HVer, int SVer, string HSerial)
        {
            // Turns the int versions into text so that both model-info callbacks share one
            // handler.
            baseManage_BaseModelInfoEx(BaseID, HModel, HVer.ToString(), SVer.ToString(), HSerial);
            
        }

        /// <summary>
        /// For OEM logos other than the one checked here, SoftDogOK is set at once. For that logo,
        /// it is set false and the base at index 0 is queried, with any exception written to the
        /// system log.
        /// </summary>
        private void InitSoftDog()
        {
            // 判断是否使用加密狗
            if (GlobalInfo.OEMLogo != OEMLogos.oemJalbeVia)
            {
                GlobalInfo.SoftDogOK = true;
            }
            else
            {
                try
                {
                    //进行初始判断未使用
                    GlobalInfo.SoftDogOK = false;
                    baseManage.GetSoftDog(BaseConnect[0].BaseID, "@VENDORKEY");
                    FrmDebugMsg.ShowMsg("InitSoftDog Called");
                }
                catch (Exception ex)
                {
                    SystemLog.WriterLog(ex, "");
                }
            }
        }

        /// <summary>
        /// Only for the matching OEM logo. The reply is written to the debug window; SoftDogOK is
        /// not changed in this handler.
        /// </summary>
        private void baseManage_BaseSoftDog(int BaseID, string UserPart1, string UserPart2)
        {
            // 判断是否使用加密狗
            if (GlobalInfo.OEMLogo == OEMLogos.oemJalbeVia)
            {
                try
                {
                    FrmDebugMsg.ShowMsg("baseManage_BaseSoftDog  BaseID=" + BaseID.ToString()+ "  UserPart1=" + UserPart1 + "  UserPart2=" + UserPart2);
                    if (BaseID > 0)
                    {
                        FrmDebugMsg.ShowMsg("Call JalbeViaSoftDog.LogOn ...");
                        FrmDebugMsg.ShowMsg("SoftDogOK=" + GlobalInfo.SoftDogOK.ToString());
                    }
                }
                catch (System.Exception ex)
                {
                    SystemLog.WriterLog(ex, "");
                }
            }
        }

        /// <summary>
        /// 获取连接成功的基站数
        /// </summary>
        /// <returns></returns>
        public int GetConnectBaseNum()
        {
            // Counts the bases whose status is csSuccess; an empty BaseList gives 0, which the
            // read chain compares against ReadInfoNum.
            int connectNum = 0;
            for (int i = 0; i < BaseConnect.BaseList.Count; i++)
            {
                if (BaseConnect[i].BaseConnectStatus == BasePara.ConnectStatus.csSuccess)
                    connectNum++;
            }
            return connectNum;
        }

        /// <summary>
        /// 读取基站IP地址
        /// </summary>
        /// <param name="BaseID"></param>
        /// <param name="Address"></param>
        private void baseManage_BaseIPAddress(int BaseID, string Address)
        {
            // During a read, stores the address and, once every connected base has reported,
            // starts the basic-feature write as the serial path does, but without the soft-dog
            // check. During a write, any IP reply sets BaseConnect.ReConnect.
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand) return;
            switch (operationType)
            {
                case OperationType.otRead:
                    BaseConnect[BaseID.ToString()].BaseIPAddress = Address;
                    if (BaseIPAddressEvent != null)
                        BaseIPAddressEvent(BaseID);
                    if (ReadInfoNum == GetConnectBaseNum())
                    {
                        //写基站基本信息
                        operationType = OperationType.otWrite;
                        BasePos = 0;
                        WriteBaseList = true;
                        if (!readBaseInfo)
                            baseManage.SetBasicFeature(BaseID, 0, BaseConnect.KeyOffTime, BaseConnect.BackLightMode, BaseConnect.BuzzerMode, 1);
                    }
                    break;
                case OperationType.otWrite:
                    BaseConnect.ReConnect = true;
                    break;
            }
        }
        #endregion

        #region 在线遥控器状态信息管理材料

        //初始化遥控器状态
        public void iniKeyStatus()
        {
            // Clears every key and zeroes each base's online and low-voltage counts before
            // reseeding, so counts and map start in step. An empty range leaves the map empty.
            KeyStatus.Clear();
            int i = 0;
            for (; i < BaseConnect.BaseList.Count;i++ )
            {
                BaseConnect[i].OnLineKeyNum = 0;
                BaseConnect[i].ELVKeyNum = 0;
            }
            if (rangeOfKey == "")
            {
                return;
            }
            // Each comma piece is either a range or a single ID. New keys start offline (-1), so a
            // first online report counts them. Example: "3,1-2,3" inserts 3, 1, 2 in that order,
            // and the second 3 is skipped.
            string[] rangeStr = rangeOfKey.Split(',');
            for (i = 0; i < rangeStr.Length; i++)
            {
                int index = rangeStr[i].IndexOf('-');
                if (index != -1)
                {    
                    // The split is at the last dash, so "10-20" gives head 10 and tail 20.
                    // Reversed bounds such as "8-5" are swapped to cover 5 through 8.
                    int subindex = rangeStr[i].LastIndexOf('-') + 1;
                    int head = Convert.ToInt32(rangeStr[i].Substring(0, subindex - 1));
                    int tail = Convert.ToInt32(rangeStr[i].Substring(subindex, rangeStr[i].Length - subindex));
                    if (head > tail)
                    {
                        int temp = head;
                        head = tail;
                        tail = temp;
                    }
                    for (int j = head; j <= tail; j++)
                    {
                        if (!KeyStatus.Contains(j.ToString()))
                        {
                            //加入遥控器
                            KeyStatus.Add(j.ToString(), new KeyResponsStatus());
                            this[j.ToString()].InputStatus = -1;
                            this[j.ToString()].KeyID = j.ToString();
                        }
                    }
                }
                else
                {
                    if (!KeyStatus.Contains(rangeStr[i]))
                    {
                        //加入遥控器
                        KeyStatus.Add(rangeStr[i], new KeyResponsStatus());
                        this[rangeStr[i]].InputStatus = -1;
                        this[rangeStr[i]].KeyID = rangeStr[i];
                    }
                }
            }
        }
        #endregion

        #region 硬件管理的接口

        /// <summary>
        /// 读取遥控器信息，获取当前遥控器-接收器之间的类型、固件版本、软件编号
        /// 读到的直接写到KeyModelInfoParam，数据格式为：KeyID;HModel;HVer;SVer;HSerial 
        /// KeyID 硬件连接端口号；HModel 遥控器类型；HVer 遥控器固件版本；SVer 遥控器支持最大固件版本；
        /// HSerial遥控器硬件编号
        /// </summary>
        public void ReadKeyModelInfo()
        {
            // Does nothing unless ReadKeyModelInfoFlag is set. eSdkClassIC replies arrive in the
            // keypadManage callbacks, and eSignHand replies in myPVS_KeyEvent.
            if (!ReadKeyModelInfoFlag) return;
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                //读取遥控器类型
                keypadManage.GetModelInfo();
            }
            else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                PVSServer.MyPVS myPVS = FrmPvsServer.GetMyPvs();
                if (myPVS != null)
                {
                    myPVS.KeyCmd(0, 1, "1");//读取遥控器信息
                }
            }
            
        }


        /// <summary>
        /// 断开遥控器电源
        /// </summary>
        public void RemoteOff()
        {
            // eSdkClassIC sends one power-off call. eSignHand repeats its command 20 times and
            // pumps the message loop 1000 times after each send, so the window keeps handling
            // events between sends.
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                keypadManage.RemoteOff(0);
            }
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                PVSServer.MyPVS myPVS = FrmPvsServer.GetMyPvs();
                if (myPVS != null)
                {
                    //断开遥控器电源
                    for (int i = 1; i <= 20; i++)
                    {
                        myPVS.KeyCmd(0,2,"1,1");
                        for (int j = 1; j <= 1000; j++) Application.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// 更换基站频道
        /// </summary>
        /// <param name="baseID"></param>
        /// <param name="newChannel"></param>
        public void ChangeBaseChannel(int iBaseID, int newChannel)
        {
            // A base ID that is not in BaseList is ignored. Otherwise the stored channel is
            // updated at once, whether or not a command was sent or answered.
            if (!BaseConnect.BaseList.Contains(iBaseID.ToString()))
            {
                return;
            }
            operationType = OperationType.otWrite;
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                // The stored key ID limits and RF power are resent, so only the channel changes on
                // the base.
                baseManage.SetConfig(iBaseID, iBaseID, newChannel, BaseConnect.KeyIDMin, BaseConnect.KeyIDMax, BaseConnect.RFPower);
            }
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                int Buzzer;
                // Same inversion as the BuzzerModel setter: a stored BuzzerMode of 1 sends 0 in
                // the command.
                if (BaseConnect.BuzzerMode != 0) Buzzer = 0;
                else Buzzer = 1;
                PVSServer.MyPVS myPVS = FrmPvsServer.GetMyPvs();
                if (myPVS != null)
                {
                    myPVS.BaseCmd(0, 1, "2," + iBaseID + "," + newChannel + "," + Buzzer);
                }
            }
            BaseConnect[iBaseID.ToString()].BaseChannel = newChannel;
        }

        /// <summary>
        /// 更换基站IP地址
        /// </summary>
        /// <param name="baseID"></param>
        /// <param name="newChannel"></param>
        public void ChangeBaseIPAddress(int iBaseID, string IPAddress)
        {
            // No hardware command is issued here. The base is marked csDisconnect and the address
            // is stored both on the base and as BaseConnect.SingleBaseIP.
            if (!BaseConnect.BaseList.Contains(iBaseID.ToString()))
            {
                return;
            }
            operationType = OperationType.otWrite;
            BaseConnect[iBaseID.ToString()].BaseConnectStatus = BasePara.ConnectStatus.csDisconnect;
            BaseConnect[iBaseID.ToString()].BaseIPAddress = IPAddress;
            BaseConnect.SingleBaseIP = IPAddress;
        }

        /// <summary>
        /// 设置是否启用该基站
        /// </summary>
        /// <param name="baseID"></param>
        /// <param name="iStatus"></param>
        public void ChangeEnableStatus(int iBaseID, bool Status)
        {
            // ID 0 and IDs not in BaseList are ignored; otherwise the ID and the enable flag are
            // written on the base entry.
            if (iBaseID != 0)
            {
                
                if (!BaseConnect.BaseList.Contains(iBaseID.ToString()))
                {
                    return;
                }
                BaseConnect[iBaseID.ToString()].BaseID = iBaseID;
                BaseConnect[iBaseID.ToString()].EnableStatus = Status;
            }
        }
        
        #endregion

        #region 遥控器范围
        /// <summary>
        /// 判断输入的薙控器ID号是否在遥控器设置的范围内
        /// </summary>
        /// <param name="KeyID">1,2,5-100,102,105-108</param>
        /// <returns></returns>
        public bool JudgeKeypadRangeSet(string KeyID)
        {
            // Matching is on exact text against the decimal strings in the list, so "7" matches
            // but "007" does not. An empty list accepts every ID.
            bool range = false;
            if (KeypadRangeSet.Count > 0)
                range = KeypadRangeSet.Contains(KeyID);
            else
                range = true;
            return range;
        }
        /// <summary>
        /// 根据输入的范围，返回范围内的所有遥控器ID
        /// </summary>
        /// <param name="range"></param>
        public void InitKeypadRangeSet(string range)
        {
            // The list is rebuilt from scratch on each call, and duplicates from overlapping
            // ranges are added only once.
            KeypadRangeSet.Clear();
            List<int> keypads=FrmImportSlideSelect.GetNumRange(range);
            string strKeypad;
            foreach (int i in keypads)
            {
                strKeypad = i.ToString();
                if (!KeypadRangeSet.Contains(strKeypad))
                    KeypadRangeSet.Add(strKeypad);
            }
        }
        #endregion

        #region 是否有新加入的遥控器的材料
        /// <summary>
        /// 判断输入的薙控器ID号是否在遥控器设置的范围内
        /// </summary>
        /// <param name="KeyID">1,2,5-100,102,105-108</param>
        /// <returns></returns>
        public bool JudgeKeyStatus(string KeyID)
        {
            // Parses the range string again on each call instead of using KeypadRangeSet. An empty
            // range accepts every ID. Example: with "5-3" and KeyID "4", the bounds are swapped to
            // 3..5 and the result is true.
            bool range = false;
            if (rangeOfKey == "")
            {
                return true;
            }
            string[] rangeStr = rangeOfKey.Split(',');
            for (int i = 0; i < rangeStr.Length; i++)
            {
                int index = rangeStr[i].IndexOf('-');
                if (index != -1)
                {
                    int subindex = rangeStr[i].LastIndexOf('-') + 1;
                    int head = Convert.ToInt32(rangeStr[i].Substring(0, subindex - 1));
                    int tail = Convert.ToInt32(rangeStr[i].Substring(subindex, rangeStr[i].Length - subindex));
                    if (head > tail)
                    {
                        int temp = head;
                        head = tail;
                        tail = temp;
                    }
                    for (int j = head; j <= tail; j++)
                    {
                        // The comparison is against j.ToString(), so "04" is not found in "1-5".
                        if (KeyID == j.ToString())
                        {
                            range = true;
                            break;
                        }
                    }
                }
                else
                {
                    if (KeyID.ToString() == rangeStr[i])
                    {
                        range = true;
                        break;
                    }
                }
            }
            return range;
        }

        /// <summary>
        /// 判断最大人数是否等于遥控器用户设置的范围大小
        /// </summary>
        /// <returns></returns>
        public bool PersonNumEqualKeyNum()
        {
            // Example: a range of "1-40" gives avilableKeyNum 40, so this returns true only when
            // personNum is also 40.
            return avilableKeyNum == personNum ? true:false;
        }

        /// <summary>
        /// 获取遥控器范围内的人数
        /// </summary>
        /// <param name="KeyZoon"></param>
        /// <returns>没有错误为遥控器数目, 返回-1 为输入格式错误, 还可能返回-2,为数值范围错误</returns>
        public int GetKeyNum(string KeyZoon)
        {
            // Counts distinct IDs across the comma pieces and stops at the first error, returning
            // -1 or -2 instead of a count. Example: "1-5,3-7" returns 7, since 3 to 5 are counted
            // once; "1-3,abc" returns -1.
            int keyNum = 0;
            List<string> keyList = new List<string>();
            string[] allKey = KeyZoon.Split(',');
            for (int i = 0; i < allKey.Length; i++)
            {
                int index = allKey[i].IndexOf('-');
                if (index != -1)//示例100-200
                {
                    // Two dashes, as in "1-2-3", are a format error.
                    if (index != allKey[i].LastIndexOf('-'))//表示有两个"-"
                    {
                        keyNum = -1;
                        break;
                    }
                    else
                    {
                        // A leading dash, as in "-5", is a format error, so negative IDs never get
                        // through.
                        if (index == 0)
                        {
                            keyNum = -1;//表示开始不能为"-"
                            break;
                        }
                        // A trailing dash, as in "5-", is a format error.
                        if (allKey[i].Length - (index+1) == 0)
                        {
                            keyNum = -1;//表示"-"后没有数值
                            break;
                        }
                        int subindex = index + 1;
                        int head, tail;
                        if (!int.TryParse(allKey[i].Substring(0, subindex - 1), out head)
                            || !int.TryParse(allKey[i].Substring(subindex, allKey[i].Length - subindex), out tail))
                        {
                            keyNum = -1;
                            break;
                        }
                        if (head > tail)
                        {
                            int temp = head;
                            head = tail;
                            tail = temp;
                        }
                        // This check runs after the swap. "5-0" becomes 0..5 and returns -2
                        // because head is 0; "1-10000" returns -2 because the tail exceeds
                        // maxKeyID.
                        if(tail>maxKeyID || head==0)
                        {
                            keyNum=-2;
                            break;
                        }
                        for (int j = head; j <= tail; j++)
                        {
                            if (!keyList.Contains(j.ToString()))
                            {
                                keyList.Add(j.ToString());
                                keyNum++;
                            }

                        }
                    }
                }
                else//示例200
                {
                    // Duplicates are checked by text before validation, so a repeated single entry
                    // is skipped without being parsed again.
                    if (!keyList.Contains(allKey[i]))
                    {
                        if (allKey[i] == "")
                        {
                            keyNum = -1;
                            break;
                        }
                        // Non-numeric text returns -1.
                        int keyValue;
                        if (!int.TryParse(allKey[i], out keyValue))
                        {
                            keyNum = -1;
                            break;
                        }
                        // An ID above maxKeyID, or the literal text "0", is a range error (-2).
                        if (keyValue > maxKeyID || allKey[i] == "0")
                        {
                            keyNum = -2;
                            break;
                        }
                        keyList.Add(allKey[i]);
                        keyNum++;
                    }
                }
            }
            return keyNum;
        }
        #endregion

        #region 事件定义

        /// <summary>
        /// 读取基站配置信息完成
        /// </summary>
        /// <param name="BaseConfig"></param>
        public event BaseConfigEvent BaseConfigEvent;
        /// <summary>
        /// 读取基站基本配置信息
        /// </summary>
        /// <param name="BasicFeature"></param>
        public event BasicFeatureEvent BasicFeatureEvent;
        /// <summary>
        /// 读取基站模型信息
        /// </summary>
        /// <param name="BaseModelInfo"></param>
        public event BaseModelInfoEvent BaseModelInfoEvent;
        /// <summary>
        /// 读取基站IP地址
        /// </summary>
        /// <param name="BaseIPAddress"></param>
        public event BaseIPAddressEvent BaseIPAddressEvent;
        /// <summary>
        /// 遥控器ID更换
        /// </summary>
        /// <param name="OldKeyID"></param>
        /// <param name="NewKeyID"></param>
        public event KeyChangeEvent KeyChangeEvent;
        /// <summary>
        /// 遥控器类型信息
        /// </summary>
        /// <param name="keyModelInfoParam"></param>
        public event KeyModelInfoEvent KeyModelInfoEvent;
        /// <summary>
        /// 遥控器硬件监控
        /// </summary>
        /// <param name="KeyID"></param>
        /// <param name="InputStatus"></param>
        /// <param name="ChargeStatus"></param>
        /// <param name="BatteryVoltage"></param>
        /// <param name="RfIntensity"></param>
        public event HardwareMonitorEvent HardwareMonitorEvent;
        /// <summary>
        /// 丢包测试命令接口
        /// </summary>
        /// <param name="KeyID"></param>
        /// <param name="KeyValue"></param>
        public event KeyTestStatusEvent KeyTestStatusEvent;
        /// <summary>
        /// 丢包测试命令接口
        /// </summary>
        /// <param name="KeyID"></param>
        /// <param name="InputStatus"></param>
        /// <param name="ChargeStatus"></param>
        /// <param name="BatteryVoltage"></param>
        /// <param name="RfIntensity"></param>
        public event KeyMonitorStatusEvent KeyMonitorStatusEvent;
        /// <summary>
        /// 读取基站信息时系统需要设置为只读
        /// </summary>
        /// <param name="IsReadOnly"></param>
        public event ReadOnlyEvent ReadOnlyEvent;

        #endregion

        /// <summary>
        /// 遥控器电池状态查询方式
        /// </summary>
        public enum EKeyPowerOffModel
        {
            /// <summary>
            /// The KeyPowerOffModel setter sends kmForbid as 0xFF and kmAllow as 0.
            /// </summary>
            kmForbid = 1,
            kmAllow = 2
        }
        /// <summary>
        /// 蜂鸣器设置状态
        /// </summary>
        public enum EBuzzerModel
        {
            /// <summary>
            /// The BuzzerModel setter sends bmAllow as 1 and bmForbid as 0; the eSignHand command
            /// takes the inverse.
            /// </summary>
            bmForbid = 1,
            bmAllow = 2
        }
        /// <summary>
        /// 是否允许压感
        /// </summary>
        public enum EComitMode
        {
            /// <summary>
            /// These values match the 1 and 0 that the ComitMode setter sends as the commit flag.
            /// </summary>
            cmForbid = 0,
            cmAllow = 1
        }
        /// <summary>
        /// 当前进行的操作类型
        /// </summary>
        private enum OperationType
        {
            /// <summary>
            /// Set before each request so the shared callbacks know which branch to take; a reply
            /// that arrives after the state has changed is handled under the new state.
            /// </summary>
            otRead = 1,
            otWrite = 2,
        }

        /// <summary>
        /// Looks up a key by its text. A missing key yields null, so callers add the key to
        /// KeyStatus before reading fields; assigning with a new key adds it.
        /// </summary>
        public KeyResponsStatus this[string key]
        {
            get { return (KeyResponsStatus)this.KeyStatus[key]; }
            set { this.KeyStatus[key] = value; }

        }
        /// <summary>
        /// Position in insertion order, as iniKeyStatus and the first monitor reports added the
        /// keys; an index outside the map throws ArgumentOutOfRangeException.
        /// </summary>
        public KeyResponsStatus this[int index]
        {
            get { return (KeyResponsStatus)this.KeyStatus[index]; }
            set { this.KeyStatus[index] = value; }
        }//按key值索引,

    }

}
