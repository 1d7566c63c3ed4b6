/*
 * Runs an attendance (sign-in) keypad session and reports each sign-in through the IResponse
 * event. The constructor fixes whether sign-in uses a code, and this flag becomes SignIn.Mode when
 * Start runs for the eSdkClassIC SDK type. For the eSignHand type, Start instead starts a type-1
 * vote on the FrmPvsServer source and subscribes to KeyVote, which Stop later removes. Every
 * result is raised with Speed 0.
 */
using System;
using GeneralLib;


namespace SolveNor
{
    /// <summary>
    /// 无纸考勤
    /// </summary>
    public class ARSSignIn : IResponse
    {
        public TorteNix.SignIn SignIn;

        /// <summary>
        /// Fixed at construction: true gives SignIn.Mode 1 and false gives 0.
        /// </summary>
        private bool IsSignInCode = false;

        /// <summary>
        /// isSignInCode：是否按签到码签到
        /// </summary>
        public ARSSignIn(bool isSignInCode)
        {
            IsSignInCode = isSignInCode;
            SignIn = new TorteNix.SignIn();
            SignIn.KeyStatus += SignIn_KeyStatus;
            SignIn.KeyStatusSN += SignIn_KeyStatusSN;
        }

        private ResponseEventHander HandlerEvent;
        public event ResponseEventHander ResponseEventHander
        {
            add { HandlerEvent += value; }
            remove { HandlerEvent -= value; }
        }

        /// <summary>
        /// ValueType and KeyTime are not carried into the ResponsePar; Speed is always 0.
        /// </summary>
        private void SignIn_KeyStatusSN(string BaseTag, string KeySN,
            int ValueType, string KeyValue, double KeyTime)
        {
            ResponsePar params1 = new ResponsePar();
            params1.BaseTag = BaseTag;
            params1.KeyID = KeySN;
            params1.KeyValue = KeyValue;
            params1.Speed = 0;
            if (HandlerEvent != null) HandlerEvent(params1);
        }

        /// <summary>
        /// Reports sInfo as given, without the DoNumberString normalisation that the scoring and
        /// election classes apply.
        /// </summary>
        private void myPVS_KeyVote(int ID, int iMode, string sInfo)
        {
            ResponsePar params1 = new ResponsePar();
            params1.KeyID = ID.ToString();
            params1.KeyValue = sInfo;
            params1.Speed = 0;
            if (HandlerEvent != null) HandlerEvent(params1);
        }

        private void SignIn_KeyStatus(string BaseTag, int KeyID,
            int ValueType, string KeyValue)
        {
            // Forwards the numeric-ID form with KeyTime 0, converting the ID to a string.
            SignIn_KeyStatusSN(BaseTag, KeyID.ToString(), ValueType, KeyValue, 0);
        }

        public void Start()
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                SignIn.BaseConnection = this.BaseConnection;
                SignIn.Mode = (IsSignInCode ? 1 : 0);
                SignIn.StartMode = 1;
                // Background sign-in is switched off on every Start, whatever value it held
                // before.
                SignIn.BackgroundSignIn = false;
                SignIn.Start();
            }
            else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                //实时投票
                int VoteType = 1;
                string sInfo = "1";
                FrmPvsServer.GetMyPvs().KeyVote += myPVS_KeyVote;
                // Attaches the handler before starting the vote; a repeated Start without Stop
                // would attach it twice and report each sign-in twice.
                FrmPvsServer.GetFrmPvs().VoteStart(VoteType, sInfo,1);
            }
        }

        public void Stop()
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC) SignIn.Stop();
            else if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSignHand)
            {
                //实时投票
                FrmPvsServer.GetFrmPvs().VoteStop();
                // Removes the handler that Start attached, once VoteStop has run.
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
