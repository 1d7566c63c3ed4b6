/*
 * Simulates keypad answers without hardware. Start loads an Imitation simulator with the key IDs
 * from the static Keypads list and sets its interval from their count. It then picks a ChoiceDemo,
 * NumberDemo or BaseDemo generator from ResponseType and the TagSet limits and starts it. Each
 * simulated result arrives in DemoMode_DemoCreat, which normalises the value, maps Poll results
 * through PollList, sorts choice characters, and raises ResponseEventHander. Keypads and PollList
 * are static, so they are shared by every instance and must be set before Start.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Text;
using GeneralLib;
using TorteNix;
using System.Windows.Forms;


namespace SolveNor
{
    /// <summary>
    /// "演示模式"应答器类
    /// </summary>
    public class Demo : IResponse
    {

        /// <summary>
        /// 应答器事件【添加应答数据】
        /// </summary>
        public event ResponseEventHander ResponseEventHander;        
        /// <summary>
        /// 所有按键
        /// </summary>
        public static string[] Keypads { get; set; }
        /// <summary>
        /// PVS没答案时默认输出的短语列表
        /// </summary>
        public static Dictionary<string, string> PollList { get; set; }
        /// <summary>
        /// 签到码映射列表
        /// </summary>
        public static Dictionary<string, string> SignCodeList { get; set; }

        /// <summary>
        /// 演示模拟器
        /// </summary>
        public Imitation DemoMode = null;

        public Demo()
        {
            // The simulator is created once with an empty key list; Start refills the list on each
            // run.
            DemoMode = new Imitation();
            DemoMode.KeyIDList = new List<string>();
            DemoMode.Interval = 500;
            DemoMode.DemoCreat += new DemoCreatEvt(DemoMode_DemoCreat);
        }

        /// <summary>
        /// 演示结果
        /// </summary>
        /// <param name="Result">结果集</param>
        void DemoMode_DemoCreat(DemoResult Result)
        {
            // Choice results arrive comma-separated. "10" is first shortened to "0" and the commas
            // removed, so "1,3,10" becomes "130".
            if (DemoMode.DemoType.GetType().Name == "ChoiceDemo")
            {
                Result.Value = Result.Value.Replace("10", "0");
                Result.Value = Result.Value.Replace(",", "");
            }
            Result.Value = ConvertOper.DoNumberString(Result.Value);
            ResponsePar par = new ResponsePar();
            par.BaseTag = "1";
            par.KeyID = Result.KeyID.ToString();
            par.KeyValue = Result.Value;
            if (ResponseType == ResponseType.Poll)
            {
                // A Poll value matching a PollList key is replaced by its phrase, or by
                // "value=phrase" under the multi-poll OEM logo. Unmatched values pass through
                // unchanged.
                if (PollList.ContainsKey(Result.Value))
                {
                    if (GlobalInfo.OEMLogo2 == OEMLogos2.oemTorteNixMultiPoll)
                        par.KeyValue = Result.Value + "=" + PollList[Result.Value];
                    else
                        par.KeyValue = PollList[Result.Value];
                }
            }
            if (ResponseType == ResponseType.SignIn
                && TagSet.GetValue(TagKey.SignIn_Mode).ToInt == 1)
            {
                
            }
            par.Speed = Result.Speed;
            // zeroIndex is taken once, before sorting, and only records whether a '0' is present.
            int zeroIndex = par.KeyValue.IndexOf('0');
            switch (ResponseType)
            {
                case ResponseType.Choice:
                    // '0' is swapped for 'J' during the ordinal sort so it lands after the digits
                    // 1 to 9, like a tenth option: "301" becomes "3J1", sorts to "13J" and is
                    // restored to "130".
                    if (zeroIndex >= 0)
                    {
                        par.KeyValue = par.KeyValue.Replace('0', 'J');
                    }                    
                    char[] list = par.KeyValue.ToCharArray();
                    Array.Sort(list);
                    par.KeyValue = new string(list);
                    if (zeroIndex >= 0)
                    {
                        par.KeyValue = par.KeyValue.Replace('J', '0');
                    }
                    break;
            }            
            ResponseEventHander(par);
        }

        /// <summary>
        /// 初始化按键区域
        /// </summary>
        /// <returns></returns>
        private bool IniKeypadArea()
        {
            // Both lists are cleared so keys and results from an earlier run do not carry over.
            DemoMode.KeyIDList.Clear();
            DemoMode.ResultList.Clear();
            for (int i = 0; i < Keypads.Length; i++)
            {
                DemoMode.KeyIDList.Add(Keypads[i]);
            }
            int Interval = 500;
            if (DemoMode.KeyIDList.Count != 0)
            {
                // The interval spreads the keys over 10000 but never exceeds 200. For example, 20
                // keys give 500, which is capped to 200, and 80 keys give 125. With no keys the
                // interval stays 500.
                Interval = 10000 / DemoMode.KeyIDList.Count;
                int maxInterval = 200;
                if (Interval > maxInterval) Interval = maxInterval;
            }
            DemoMode.Interval = Interval;
            return true;
        }

        /// <summary>
        /// 开始
        /// </summary>
        public void Start()
        {
            IniKeypadArea();          
            // Response types without a case here keep whatever DemoType the simulator already
            // holds.
            switch (ResponseType)
            {
                case ResponseType.Choice:
                    IniChoice();
                    break;
                case ResponseType.Grade:
                    IniGrade();
                    break;
                case ResponseType.Group:
                    IniGroup();
                    break;
                case ResponseType.Vote:
                    IniVote();
                    break;
                case ResponseType.Judge:
                    IniJudge();
                    break;
                case ResponseType.Number:
                    IniNumber();
                    break;
                case ResponseType.Order:
                    IniOrder();
                    break;
                case ResponseType.Poll:
                    IniPoll();
                    break;
                case ResponseType.Score:
                    IniScore();
                    break;
                case ResponseType.SignIn:
                    IniSigIn();
                    break;
            }
            DemoMode.Start();
        }

        /// <summary>
        /// 选择题演示模式
        /// </summary>
        private void IniChoice()
        {
            ChoiceDemo demo = new ChoiceDemo();
            demo.IsForced = TagSet.GetValue(TagKey.Choice_IisN).ToBoolean;
            demo.IsABC = true;
            demo.OptionCount = TagSet.GetValue(TagKey.Choice_OptionCount).ToInt;
            demo.LimitCount = TagSet.GetValue(TagKey.Choice_OptionLimit).ToInt;
            // Choice demos set IsOrderly to true, whereas order demos set it to false.
            demo.IsOrderly = true;
            DemoMode.DemoType = demo;
        }
        /// <summary>
        /// 抢答题演示模式
        /// </summary>
        private void IniGrade()
        {
            ChoiceDemo demo = new ChoiceDemo();
            demo.IsForced = false;
            demo.IsABC = true;
            demo.LimitCount = 1;
            demo.OptionCount = TagSet.GetValue(TagKey.Grade_OptionCount).ToInt;
            DemoMode.DemoType = demo;
        }
        /// <summary>
        /// 分组抢答题演示模式
        /// </summary>
        private void IniGroup()
        {
            ChoiceDemo demo = new ChoiceDemo();
            demo.IsForced = false;
            demo.IsABC = true;
            demo.LimitCount = 1;
            demo.OptionCount = TagSet.GetValue(TagKey.Group_OptionCount).ToInt;
            DemoMode.DemoType = demo;
        }
        /// <summary>
        /// 判断题演示模式
        /// </summary>
        private void IniJudge()
        {
            ChoiceDemo demo = new ChoiceDemo();
            demo.IsForced = false;
            demo.IsABC = true;
            demo.LimitCount = 1;
            demo.OptionCount = 2;
            DemoMode.DemoType = demo;
        }

        /// <summary>
        /// 评分题演示模式
        /// </summary>
        private void IniVote()
        {
            ChoiceDemo demo = new ChoiceDemo();
            demo.IsForced = false;
            demo.IsABC = true;
            demo.LimitCount = 1;
            demo.OptionCount = TagSet.GetValue(TagKey.Vote_OptionCount).ToInt;
            DemoMode.DemoType = demo;
        }
        /// <summary>
        /// 数字题演示模式
        /// </summary>
        private void IniNumber()
        {
            NumberDemo demo = new NumberDemo();
            string LowRange = TagSet.GetValue(TagKey.Number_LowRange).Value;
            string HighRange = TagSet.GetValue(TagKey.Number_HighRange).Value;
            string DecimalFormat = TagSet.GetValue(TagKey.Number_DecimalFormat).Value;
            // Blank tags fall back to 0 decimals and a range of -9999999 to 9999999.
            demo.Decimal = DecimalFormat.Trim() == "" ? 0 : ConvertOper.Convert(DecimalFormat).ToInt;
            demo.MinVal = LowRange.Trim() == "" ? -9999999 : ConvertOper.Convert(LowRange).ToInt;
            demo.MaxVal = HighRange.Trim() == "" ? 9999999 : ConvertOper.Convert(HighRange).ToInt;
            DemoMode.DemoType = demo;
        }
        /// <summary>
        /// 选择排序题演示模式
        /// </summary>
        private void IniOrder()
        {
            ChoiceDemo demo = new ChoiceDemo();
            demo.IsForced = TagSet.GetValue(TagKey.Order_IisN).ToBoolean;
            demo.IsABC = true;
            demo.OptionCount = TagSet.GetValue(TagKey.Order_OptionCount).ToInt;
            demo.LimitCount = TagSet.GetValue(TagKey.Order_OptionLimit).ToInt;
            demo.IsOrderly = false;
            DemoMode.DemoType = demo;
        }
        /// <summary>
        /// 抢拍模式 ，测试搜拍
        /// </summary>
        private void IniPoll()
        {
            GeneralLib.NumberDemo demo = new GeneralLib.NumberDemo();
            demo.Decimal = 0;
            // With phrases available, the range is 0 to Count-1, one value per phrase; otherwise
            // the fixed range 8801 to 8820 is used.
            if (PollList.Count > 0)
            {
                demo.MinVal = 0;
                demo.MaxVal = PollList.Count - 1;
            }
            else
            {
                demo.MinVal = 8801;
                demo.MaxVal = 8820;
            }
            DemoMode.DemoType = demo;
        }
        /// <summary>
        /// 打分题演示模式
        /// </summary>
        private void IniScore()
        {
            NumberDemo demo = new NumberDemo();
            string LowRange = TagSet.GetValue(TagKey.Score_LowRange).Value;
            string HighRange = TagSet.GetValue(TagKey.Score_HighRange).Value;
            string DecimalFormat = TagSet.GetValue(TagKey.Score_DecimalFormat).Value;
            // Blank tags give 0 decimals and a range of 0 to 99999.
            demo.Decimal = DecimalFormat.Trim() == "" ? 0 : ConvertOper.Convert(DecimalFormat).ToInt;
            demo.MinVal = LowRange.Trim() == "" ? 0 : ConvertOper.Convert(LowRange).ToInt;
            demo.MaxVal = HighRange.Trim() == "" ? 99999 : ConvertOper.Convert(HighRange).ToInt;
            DemoMode.DemoType = demo;
        }

        /// <summary>
        /// 签到演示模式
        /// </summary>
        private void IniSigIn()
        {
            GeneralLib.BaseDemo demo = new GeneralLib.BaseDemo();
            // Every simulated sign-in reports the value "1".
            demo.ResultValue = "1";
            DemoMode.DemoType = demo;
        }

        /// <summary>
        /// 设备测试开始
        /// </summary>
        public void KeyTestStart()
        {
            // Unlike Start, this does not rebuild the key list or interval. It reuses those from
            // the last Start, or the constructor's empty list and 500 interval.
            ChoiceDemo demo = new ChoiceDemo();
            demo.OptionCount = 3;
            demo.LimitCount = 1;
            DemoMode.DemoType = demo;
            DemoMode.Start();
        }
        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            // Only the simulator is stopped; the generator and key list remain until the next
            // Start replaces them.
            DemoMode.Stop();
        }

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
    }

}
