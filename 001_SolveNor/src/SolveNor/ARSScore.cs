/*
 * Adapts a numeric-entry keypad session to the IResponse event, so that score, poll, number and
 * sign-in answers reach callers as ResponsePar values. Start reads ranges and modes from TagSet.
 * Then, depending on the SDK type from GlobalInfo, it either sets bounds on Number and starts it
 * over BaseConnection, or encodes them into a comma-separated sInfo for the FrmPvsServer vote
 * source. Answers from either path are normalised with ConvertOper.DoNumberString before
 * HandlerEvent is raised. Stop has to follow each Start, because Stop is what detaches the KeyVote
 * handler.
 */
using System;
using GeneralLib;


namespace SolveNor
{
    /// <summary>
    /// 无纸评分
    /// </summary>
    public class ARSScore : IResponse
    {
        /// <summary>
        /// Created with both key events subscribed; Start sets its mode, range and connection on
        /// each run.
        /// </summary>
        public TorteNix.Number Number;

        public ARSScore()
        {
            Number = new TorteNix.Number();
            Number.KeyStatus += Number_KeyStatus;
            Number.KeyStatusSN += Number_KeyStatusSN;
        }

        /// <summary>
        /// Stays null until a subscriber is added, so every raise below tests it first.
        /// </summary>
        private ResponseEventHander HandlerEvent;
        public event ResponseEventHander ResponseEventHander
        {
            add { HandlerEvent += value; }
            remove { HandlerEvent -= value; }
        }

        /// <summary>
        /// Normalises the reported text with DoNumberString and passes KeyTime through as Speed,
        /// unlike the FrmPvsServer path, which always reports 0.
        /// </summary>
        private void Number_KeyStatusSN(string BaseTag, string KeySN,
            string KeyValue, double KeyTime)
        {
            KeyValue = ConvertOper.DoNumberString(KeyValue);
            ResponsePar params1 = new ResponsePar();
            params1.BaseTag = BaseTag;
            params1.KeyID = KeySN;
            params1.KeyValue = KeyValue;
            params1.Speed = KeyTime;
            if (HandlerEvent != null) HandlerEvent(params1);
        }

        /// <summary>
        /// Handles a vote from the FrmPvsServer source: the text is normalised, KeyID is the
        /// numeric ID as a string, and no BaseTag is available.
        /// </summary>
        private void myPVS_KeyVote(int ID, int iMode, string sInfo)
        {
            string str = ConvertOper.DoNumberString(sInfo); 
            ResponsePar params1 = new ResponsePar();
            params1.KeyID = ID.ToString();
            params1.KeyValue = str;
            params1.Speed = 0;
            if (HandlerEvent != null) HandlerEvent(params1);
        }

        private void Number_KeyStatus(string BaseTag, int KeyID,
            string KeyValue, double KeyTime)
        {
            // Forwards the numeric-ID event form to the serial-number handler, so subscribers only
            // ever see string key IDs.
            Number_KeyStatusSN(BaseTag, KeyID.ToString(), KeyValue, KeyTime);
        }

        public void Start()
        {
            int iModifyMode;
            // A nonzero ModifyMode tag becomes 0 and zero becomes 1; both SDK branches send this
            // inverted value.
            if (TagSet.GetValue(TagKey.KeypadPara_ModifyMode).ToInt != 0)
                iModifyMode = 0; else iModifyMode = 1;

            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                Number.BaseConnection = this.BaseConnection;
                Number.ModifyMode = iModifyMode;
                Number.SecrecyMode = TagSet.GetValue(TagKey.KeypadPara_SecrecyMode).ToInt; 
                Number.Default = 0;
                Number.Mode = 0;

                int iDecimal = 0;
                if (ResponseType == ResponseType.Score)
                {
                    String LowRange = TagSet.GetValue(TagKey.Score_LowRange).Value;
                    String HighRange = TagSet.GetValue(TagKey.Score_HighRange).Value; 

                    // A blank low bound falls back to 0 and a blank high bound to 99999; nonblank
                    // non-numeric text makes Convert.ToInt32 throw.
                    Number.Min = LowRange.Trim() == "" ? 0 : Convert.ToInt32(LowRange);
                    Number.Max = HighRange.Trim() == "" ? 99999 : Convert.ToInt32(HighRange);
 
                    iDecimal = TagSet.GetValue(TagKey.Score_DecimalFormat).ToInt;
   
                }
                // A poll is fixed to 0..999999, with no tags read.
                if (ResponseType == ResponseType.Poll)
                {
                    Number.Min = 0;
                    Number.Max = 999999;
                }
                if (ResponseType == ResponseType.Number)
                {
                    String LowRange = TagSet.GetValue(TagKey.Number_LowRange).Value;
                    String HighRange = TagSet.GetValue(TagKey.Number_HighRange).Value; 
                    Number.Min = LowRange.Trim() == "" ? 0 : Convert.ToInt32(LowRange);
                    // Number mode uses a wider blank-high default of 99999999 than Score's 99999.
                    Number.Max = HighRange.Trim() == "" ? 99999999 : Convert.ToInt32(HighRange);

                    iDecimal = TagSet.GetValue(TagKey.Number_DecimalFormat).ToInt;
                }
                // SignIn is fixed to 0..999999999.
                if (ResponseType == ResponseType.SignIn)
                {
                    Number.Min = 0;
                    Number.Max = 999999999;
                }
                
                // Runs after the range blocks, so Min and Max are already set when Number.Start is
                // called; a type that matches none of the blocks keeps the previous Min and Max.
                Number.StartMode = 1;
                Number.Start();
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

                if (ResponseType == ResponseType.Score)
                {
                    LowRange = TagSet.GetValue(TagKey.Score_LowRange).Value;
                    HighRange = TagSet.GetValue(TagKey.Score_HighRange).Value;
                    // In this branch a blank high bound becomes 0, not the 99999 used above, so
                    // blank Score tags with zero decimals send "1,0,0,0".
                    min = LowRange.Trim() == "" ? 0 : Convert.ToInt32(LowRange);
                    max = HighRange.Trim() == "" ? 0 : Convert.ToInt32(HighRange);
                    IntDecimal = TagSet.GetValue(TagKey.Score_DecimalFormat).ToInt;
                    int iMax = 255;
                    // Caps both bounds at 255 and decimals at 9; for example, 0, 500 and 3 produce
                    // sInfo "1,0,255,3".
                    if (min > iMax) min = iMax;
                    if (max > iMax) max = iMax;
                    if (IntDecimal > 9) IntDecimal = 9;
                    VoteType = 6;
                    sInfo = 1 + "," + min + "," + max + "," + IntDecimal;
                }
                // Poll and SignIn both send the all-zero string "1,0,0,0".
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
                // Runs after the KeyVote subscription above; calling Start twice without Stop
                // attaches the handler twice and duplicates every reported vote.
                FrmPvsServer.GetFrmPvs().VoteStart(VoteType, sInfo, iModifyMode);
            }
        
        }

        public void Stop()
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                Number.Stop();
            } else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                //实时投票
                FrmPvsServer.GetFrmPvs().VoteStop();
                // Removes the handler after VoteStop, so later votes from the shared FrmPvsServer
                // source no longer reach this object.
                FrmPvsServer.GetMyPvs().KeyVote -= myPVS_KeyVote;
            }
        }

        private TorteNix.BaseConnection _BaseConnection;
        /// <summary>
        /// Only the eSdkClassIC branch reads this, assigning it to Number before Start.
        /// </summary>
        public TorteNix.BaseConnection BaseConnection
        {
            get { return _BaseConnection; }
            set { _BaseConnection = value; }
        }

        private TagSet _TagSet;
        /// <summary>
        /// Must be set before Start; every range, mode and decimal setting is read through it.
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
