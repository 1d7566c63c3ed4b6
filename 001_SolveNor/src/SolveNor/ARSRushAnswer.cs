/*
 * Adapts rush answering to IResponse. On the ClassIC SDK type, Start configures and starts the
 * TorteNix RushAnswer object. On the PVS SDK type, it starts a mode 6 server vote and subscribes
 * to its KeyVote event. Both routes build a ResponsePar with key ID, value and speed and raise
 * ResponseEventHander, and Stop undoes whichever route Start took.
 */
using System;
using TorteNix;
using GeneralLib;


namespace SolveNor
{
    /// <summary>
    /// 手持器抢答投票器
    /// </summary>
    public class ARSRushAnswer : IResponse
    {
        /// <summary>
        /// 抢答对象
        /// </summary>
        public TorteNix.RushAnswer RushAnswer;

        public ARSRushAnswer()
        {
            // Both callbacks are wired once; the ID variant converts its ID to text and reuses the
            // SN handler.
            RushAnswer = new TorteNix.RushAnswer();
            RushAnswer.KeyStatus += RushAnswer_KeyStatus;
            RushAnswer.KeyStatusSN += RushAnswer_KeyStatusSN;
        }
        /// <summary>
        /// 应答器
        /// </summary>       
        public event ResponseEventHander ResponseEventHander;
        /// <summary>
        /// 标签集合
        /// </summary>
        public TagSet TagSet { get; set; }
        /// <summary>
        /// 应答类型
        /// </summary>
        public ResponseType ResponseType { get; set; }
        /// <summary>
        /// 通道数据认证接口 20110819
        /// </summary>
        public BaseConnection BaseConnection { get; set; }
        /// <summary>
        /// PVS服务器按键输出事件
        /// </summary>
        /// <param name="ID">按键ID</param>
        /// <param name="iMode">输出类型 0 = 结果 1 = 关机状态1 2 = 进入服务 3 = 按键状态 4 = 心跳状态 5 = 资源请求 7 = 信号强度 10 = 原始数据</param>
        /// <param name="sInfo">结果值</param>
        void myPVS_KeyVote(int ID, int iMode, string sInfo)
        {
            // Unlike ARSChoise, no JudgePVSSelectResult filter is applied, so every PVS result is
            // forwarded. The text is split as value,time, and an unparsable time leaves Speed at
            // 0.
            string KeyValue = "";
            double KeyTime = 0;
            ResponsePar par = new ResponsePar();
            par.KeyID = ID.ToString();
            string[] values = sInfo.Split(',');
            KeyValue = values[0];
            if (values.Length > 1) double.TryParse(values[1], out KeyTime);
            par.KeyValue = KeyValue;
            par.Speed = KeyTime;
            if (ResponseEventHander != null) ResponseEventHander(par);
        }
        void RushAnswer_KeyStatusSN(string BaseTag, string KeySN, string KeyValue, double KeyTime)
        {
            ResponsePar par = new ResponsePar();
            par.BaseTag = BaseTag;
            par.KeyID = KeySN;
            par.KeyValue = KeyValue;
            par.Speed = KeyTime;
            if (ResponseEventHander != null) ResponseEventHander(par);
        }

        /// <summary>
        /// 按键状态
        /// </summary>
        /// <param name="KeyID">按键ID</param>
        /// <param name="KeyValue">按键值</param>
        /// <param name="KeyTime">中断时间</param>
        /// <param name="BaseTag">基站标识 0000</param>
        void RushAnswer_KeyStatus(string BaseTag, int KeyID, string KeyValue, double KeyTime)
        {
            RushAnswer_KeyStatusSN(BaseTag, KeyID.ToString(), KeyValue, KeyTime);
        }


        /// <summary>
        /// 开始
        /// </summary>
        public void Start()
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                //SD20 用选择题替代所有游戏
                RushAnswer.BaseConnection = BaseConnection;
                // Mode 0 and StartMode 1 are fixed; no TagSet settings are read for rush
                // answering.
                RushAnswer.Mode = 0;
                RushAnswer.StartMode = 1;
                RushAnswer.Start();
            }
            else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                // The PVS rush question is fixed: mode 6, broadcast message "6" and ModifyMode 1.
                int ModifyMode = 1;
                int Mode = 6;
                string BroadCastMsg = "";
                BroadCastMsg = "6";
                // The handler is added on each Start and removed in Stop, so repeated Starts
                // without Stop would deliver each result more than once.
                FrmPvsServer.GetMyPvs().KeyVote += myPVS_KeyVote;
                FrmPvsServer.GetFrmPvs().VoteStart(Mode, BroadCastMsg, ModifyMode);
            }
        }
        /// <summary>
        /// 手持器停止
        /// </summary>
        public void Stop()
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
                RushAnswer.Stop();
            else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                FrmPvsServer.GetFrmPvs().VoteStop();
                FrmPvsServer.GetMyPvs().KeyVote -= myPVS_KeyVote;
            }
        }
    }
}
