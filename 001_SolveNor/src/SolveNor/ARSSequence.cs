/*
 * Runs an ordering (ranking) keypad session and reports each submission through the IResponse
 * event. Start reads option mode, modify mode, option counts and the AABB and IisN rules from
 * TagSet. It then either configures Sequence over BaseConnection or sends a type-5 vote string to
 * the FrmPvsServer source. Answers from both sources become ResponsePar values raised on
 * HandlerEvent; the FrmPvsServer path also parses a speed out of the text. Start and Stop must be
 * paired so that the KeyVote handler is attached only once.
 */
using System;
using GeneralLib;


namespace SolveNor
{
    /// <summary>
    /// 无纸排序
    /// </summary>
    public class ARSSequence : IResponse
    {
        /// <summary>
        /// Created with both key events wired, and configured afresh on each Start.
        /// </summary>
        public TorteNix.Sequence Sequence;

        public ARSSequence()
        {
            Sequence = new TorteNix.Sequence();
            Sequence.KeyStatus += Sequence_KeyStatus;
            Sequence.KeyStatusSN += Sequence_KeyStatusSN;
        }

        private ResponseEventHander HandlerEvent;
        public event ResponseEventHander ResponseEventHander
        {
            add { HandlerEvent += value; }
            remove { HandlerEvent -= value; }
        }
        /// <summary>
        /// Passes KeyValue through unchanged, with no DoNumberString, so the ordering text reaches
        /// subscribers as the keypad sent it.
        /// </summary>
        private void Sequence_KeyStatusSN(string BaseTag, string KeySN,
            string KeyValue, double KeyTime)
        {
            ResponsePar params1 = new ResponsePar();
            params1.BaseTag = BaseTag;
            params1.KeyID = KeySN;
            params1.KeyValue = KeyValue;
            params1.Speed = KeyTime; 
            if (HandlerEvent != null) HandlerEvent(params1);
        }

        private void myPVS_KeyVote(int ID, int iMode, string sInfo)
        {
            ResponsePar params1 = new ResponsePar();
            params1.KeyID = ID.ToString();
            string sValue = "";
            double dSpeed = 0;
            // Splits sInfo on commas: the first field is the answer and the second, if present and
            // numeric, is the speed. "3,1.5" gives value "3" and speed 1.5, while "3" alone gives
            // speed 0.
            string[] str = sInfo.Split(',');
            sValue = str[0];
            if (str.Length >= 2) double.TryParse(str[1], out dSpeed);
            params1.KeyValue = sValue;
            params1.Speed = dSpeed;
            if (HandlerEvent != null) HandlerEvent(params1);
        }

        private void Sequence_KeyStatus(string BaseTag, int KeyID,
            string KeyValue, double KeyTime)
        {
            Sequence_KeyStatusSN(BaseTag, KeyID.ToString(), KeyValue, KeyTime);
        }

        public void Start()
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                Sequence.BaseConnection = this.BaseConnection;
                // An OptionMode tag of 1 maps to 0, and any other value maps to 1.
                Sequence.OptionsMode = TagSet.GetValue(TagKey.KeypadPara_OptionMode).ToInt==1?0:1;
                Sequence.ModifyMode = TagSet.GetValue(TagKey.KeypadPara_ModifyMode).ToInt == 0 ? 1 : 0; ;   //这个值为Order时传入计票方式
                Sequence.SecrecyMode = 0;

                int IsN = TagSet.GetValue(TagKey.Order_IisN).ToInt;
                int AABB = TagSet.GetValue(TagKey.Order_AABB).ToInt;
                // AABB takes precedence over IisN: AABB 1 gives LessEnabled 2 whatever IisN holds;
                // otherwise IisN 1 gives 1, and anything else gives 0.
                if (AABB == 1) //只管前两位
                {
                    Sequence.LessEnabled = 2;
                }
                else
                {
                    if (IsN == 1) Sequence.LessEnabled = 1;
                    else Sequence.LessEnabled = 0;
                }
                 
                Sequence.OptionalN = TagSet.GetValue(TagKey.Order_OptionCount).ToInt;
                Sequence.OptionalCount = TagSet.GetValue(TagKey.Order_OptionLimit).ToInt;   //总人数
                Sequence.StartMode = 1;
                Sequence.Start();
            }
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                int iOptionMode =TagSet.GetValue(TagKey.KeypadPara_OptionMode).ToInt==1?0:1;
                int iModifyMode;
                if (TagSet.GetValue(TagKey.KeypadPara_ModifyMode).ToInt != 0)
                    iModifyMode = 0; else iModifyMode = 1;
                // An Order response always forces option mode 1, so its sInfo begins with 4.
                if (ResponseType == ResponseType.Order) iOptionMode = 1;
                int NOptionalN = TagSet.GetValue(TagKey.Order_OptionCount).ToInt;
                int NOptionalCount = TagSet.GetValue(TagKey.Order_OptionLimit).ToInt;

                int VoteType = 0;
                string sInfo = "";
                VoteType = 5;
                // Encodes mode, count and limit; option mode 0 with count 5 and limit 3 gives
                // "3,5,3".
                sInfo = ((iOptionMode == 0) ? 3 : 4) + ","  + NOptionalN + "," + NOptionalCount;
                //实时投票
                FrmPvsServer.GetMyPvs().KeyVote += myPVS_KeyVote;
                FrmPvsServer.GetFrmPvs().VoteStart(VoteType, sInfo,1 );// inBaseMode是遥控器激活时，固定设为1.因为正序时传入 0总会让遥控器不入
            }
        }

        public void Stop()
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                Sequence.Stop();
            }
            else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                //实时投票
                FrmPvsServer.GetFrmPvs().VoteStop();
                // Detaches the handler added in Start, after VoteStop.
                FrmPvsServer.GetMyPvs().KeyVote -= myPVS_KeyVote;
            }
        }

        private TorteNix.BaseConnection _BaseConnection;
        public TorteNix.BaseConnection BaseConnection
        {
            get { return _BaseConnection; }
            set { _BaseConnection = value; }
        }

        private TagSet _TagSet;
        /// <summary>
        /// Must be assigned before Start, which reads every ordering setting through it.
        /// </summary>
        public TagSet TagSet
        {
            get { return _TagSet; }
            set { _TagSet = value; }
        }

        private ResponseType _ResponseType;
        public ResponseType ResponseType
        {
            get { return _ResponseType; }
            set { _ResponseType = value; }
        }


    }
}
