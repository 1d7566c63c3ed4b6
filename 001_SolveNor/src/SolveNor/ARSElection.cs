/*
 * Turns an election-style keypad session into the shared IResponse event, so callers get each
 * submitted vote as a ResponsePar. Start reads its settings from TagSet and checks the SDK type
 * that GlobalInfo reports. For one type it configures Elec over the assigned BaseConnection and
 * starts it; for the other it attaches to the FrmPvsServer vote source and starts a vote there.
 * Both sources feed HandlerEvent. Assign BaseConnection, TagSet and ResponseType before Start, and
 * pair each Start with one Stop, because only Stop removes the KeyVote subscription that Start
 * adds.
 */
using System;
using GeneralLib;


namespace SolveNor
{
    /// <summary>
    /// 无纸投票
    /// </summary>
    public class ARSElection : IResponse
    {
        /// <summary>
        /// Created in the constructor with both key events already wired, so Start only has to
        /// configure and start it.
        /// </summary>
        public TorteNix.Election Elec;

        public ARSElection()
        {
            Elec = new TorteNix.Election();
            Elec.KeyStatus += Elec_KeyStatus;
            Elec.KeyStatusSN += Elec_KeyStatusSN;
        }

        /// <summary>
        /// Backing delegate for the custom event accessors; it stays null until a handler is added,
        /// which is why every raise checks it first.
        /// </summary>
        private ResponseEventHander HandlerEvent;
        public event ResponseEventHander ResponseEventHander
        {
            add { HandlerEvent += value; }
            remove { HandlerEvent -= value; }
        }

        /// <summary>
        /// Builds a ResponsePar from the serial-number form of a key event; CommitOK is not copied,
        /// and Speed is fixed at 0 because this event carries no timing.
        /// </summary>
        private void Elec_KeyStatusSN(string BaseTag, string KeySN,
            int CommitOK, string KeyValue)
        {
            ResponsePar params1 = new ResponsePar();
            params1.BaseTag = BaseTag;
            params1.KeyID = KeySN;
            params1.KeyValue = KeyValue;
            params1.Speed = 0;
            if (HandlerEvent != null) HandlerEvent(params1);
        }

        private void Elec_KeyStatus(string BaseTag, int KeyID, int CommitOK,
            string KeyValue)
        {
            // Converts the numeric key ID to a string so that both event forms reach subscribers
            // through one path; KeyID 12 becomes "12".
            Elec_KeyStatusSN(BaseTag, KeyID.ToString(), CommitOK, KeyValue);
        }
        /// <summary>
        /// Handles votes from the FrmPvsServer source; sInfo passes through
        /// ConvertOper.DoNumberString before it is reported, and BaseTag is left unset.
        /// </summary>
        private void myPVS_KeyVote(int ID, int iMode, string sInfo)
        {
            string str = ConvertOper.DoNumberString(sInfo);
            ResponsePar params1 = new ResponsePar();
            params1.KeyID = ID.ToString();
            params1.KeyValue = str;
            params1.Speed =0;
            if (HandlerEvent != null) HandlerEvent(params1);
        }

        public void Start()
        {
            int iModifyMode;
            // Inverts the stored flag: a nonzero ModifyMode tag gives 0 and a zero tag gives 1,
            // and both SDK branches use the result.
            if (TagSet.GetValue(TagKey.KeypadPara_ModifyMode).ToInt != 0)
                iModifyMode = 0; else iModifyMode = 1;

            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                Elec.BaseConnection = this.BaseConnection;
                Elec.ModifyMode = iModifyMode;
                Elec.SecrecyMode = TagSet.GetValue(TagKey.KeypadPara_SecrecyMode).ToInt;
                Elec.UIMode = 4;
                // Only a poll sets NumberOptions and Selects; other response types leave whatever
                // values Elec already holds.
                if (ResponseType == ResponseType.Poll)
                {
                    Elec.NumberOptions = 200;
                    Elec.Selects = TagSet.GetValue(TagKey.Poll_EffectiveVotes).ToInt;  //最多能出结果的选项数
                }
                Elec.StartMode = 1;
                Elec.Start();
            }
            else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                string LowRange = "";
                string HighRange = "";
                double min = 0;
                double max = 0;
                int IntDecimal = 0;
                int VoteType = 0;
                string sInfo = "";

                // At most one of these blocks matches a ResponseType; any other type reaches
                // VoteStart with VoteType 0 and an empty sInfo.
                if (ResponseType == ResponseType.Score)
                {
                    LowRange = TagSet.GetValue(TagKey.Score_LowRange).Value;
                    HighRange = TagSet.GetValue(TagKey.Score_HighRange).Value;
                    // A blank tag falls back to 0, while nonblank text that is not an integer
                    // makes Convert.ToInt32 throw a FormatException.
                    min = LowRange.Trim() == "" ? 0 : Convert.ToInt32(LowRange);
                    max = HighRange.Trim() == "" ? 0 : Convert.ToInt32(HighRange);
                    IntDecimal = TagSet.GetValue(TagKey.Score_DecimalFormat).ToInt;
                    int iMax = 255;
                    // Clamps the bounds to 255 and the decimals to 9; low 10, high 300 and
                    // decimals 12 yield sInfo "1,10,255,9".
                    if (min > iMax) min = iMax;
                    if (max > iMax) max = iMax;
                    if (IntDecimal > 9) IntDecimal = 9;
                    VoteType = 6;
                    sInfo = 1 + "," + min + "," + max + "," + IntDecimal;
                }
                if (ResponseType == ResponseType.Poll)
                {
                    min = 0;
                    max = 0;
                    IntDecimal = 0;
                    VoteType = 6;
                    sInfo = 1 + "," + min + "," + max + "," + IntDecimal;
                }
                if (ResponseType == ResponseType.Number)
                {
                    LowRange = TagSet.GetValue(TagKey.Number_LowRange).Value;
                    HighRange = TagSet.GetValue(TagKey.Number_HighRange).Value;
                    min = LowRange.Trim() == "" ? 0 : Convert.ToInt32(LowRange);
                    max = HighRange.Trim() == "" ? 0 : Convert.ToInt32(HighRange);
                    min = 0;
                    max = 0;
                    IntDecimal = TagSet.GetValue(TagKey.Number_DecimalFormat).ToInt;
                    VoteType = 6;
                    sInfo = 1 + "," + min + "," + max + "," + IntDecimal;
                }
                if (ResponseType == ResponseType.SignIn)
                {
                    min = 0;
                    max = 0;
                    IntDecimal = 0;
                    VoteType = 6;
                    sInfo = 1 + "," + min + "," + max + "," + IntDecimal;
                }
                //实时投票
                FrmPvsServer.GetMyPvs().KeyVote += myPVS_KeyVote;
                // Runs after the KeyVote subscription above; a second Start without a Stop in
                // between attaches the handler again, so each vote would be reported twice.
                FrmPvsServer.GetFrmPvs().VoteStart(VoteType, sInfo, iModifyMode);
            }
        }

        public void Stop()
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                Elec.Stop();
            } else if(GlobalInfo.GetSdkType()==(int)GlobalInfo.ESdkType.eSignHand){
                //实时投票
                FrmPvsServer.GetFrmPvs().VoteStop();
                // Detaches the handler that Start attached, after the vote has been stopped.
                FrmPvsServer.GetMyPvs().KeyVote -= myPVS_KeyVote;
            }
        }

        /// <summary>
        /// Only the eSdkClassIC branch of Start reads this, passing it to Elec.
        /// </summary>
        private TorteNix.BaseConnection _BaseConnection;
        public TorteNix.BaseConnection BaseConnection
        {
            get { return _BaseConnection; }
            set { _BaseConnection = value; }
        }  

        private TagSet _TagSet; 
        /// <summary>
        /// Must be assigned before Start, which reads every setting through it and would fail on
        /// null.
        /// </summary>
        public TagSet TagSet
        {
            get { return _TagSet; }
            set { _TagSet = value; }
        }

        private ResponseType _ResponseType;
        /// <summary>
        /// Selects which parameter block Start uses: Poll, Score, Number or SignIn.
        /// </summary>
        public ResponseType ResponseType
        {
            get { return _ResponseType; }
            set { _ResponseType = value; }
        }

    }
}
