/*
 * Runs a free-text answer (Cloze) keypad session and reports answers through the IResponse event
 * after ConvertOper.DoNumberString normalises the text. Start and Stop act only when GlobalInfo
 * reports the eSdkClassIC SDK type; under any other type both calls do nothing, and no answers are
 * reported.
 */
using TorteNix;
using GeneralLib;


namespace SolveNor
{
    /// <summary>
    /// 无纸问答
    /// </summary>
    public class ARSText : IResponse
    {
        /// <summary>
        /// Created with both key events wired, so answers flow to HandlerEvent once Start runs.
        /// </summary>
        public Cloze Text;

        public ARSText()
        {
            Text = new Cloze();
            Text.KeyStatus += Text_KeyStatus;
            Text.KeyStatusSN += Text_KeyStatusSN;
        }

        private ResponseEventHander HandlerEvent;
        public event ResponseEventHander ResponseEventHander
        {
            add { HandlerEvent += value; }
            remove { HandlerEvent -= value; }
        }
        private void myPVS_KeyVote(int ID, int iMode, string sInfo)
        {
            string str = ConvertOper.DoNumberString(sInfo);
            ResponsePar params1 = new ResponsePar();
            params1.KeyID = ID.ToString();
            params1.KeyValue = str;
            params1.Speed = 0;
            if (HandlerEvent != null) HandlerEvent(params1);
        }

        /// <summary>
        /// Normalises KeyValue and passes KeyTime through as Speed, with BaseTag and KeySN copied
        /// unchanged.
        /// </summary>
        private void Text_KeyStatusSN(string BaseTag, string KeySN,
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

        private void Text_KeyStatus(string BaseTag, int KeyID,
            string KeyValue, double KeyTime)
        {
            // Converts the numeric ID to a string and reuses the serial-number handler.
            Text_KeyStatusSN(BaseTag, KeyID.ToString(), KeyValue, KeyTime);
        }

        public void Start()
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                Text.BaseConnection = this.BaseConnection;
                // Inverts the ModifyMode tag: 0 becomes 1, and any other value becomes 0.
                Text.ModifyMode = TagSet.GetValue(TagKey.KeypadPara_ModifyMode).ToInt == 0?1:0;
                Text.SecrecyMode = 0;
                Text.ClozeType = 0;
                // Caps input at 16 characters; CorrectAnswer is left empty, so no answer is
                // supplied here for comparison.
                Text.MaxLength = 16;
                Text.PromptMode = 0;
                Text.CorrectAnswer = "";

                // StartMode and the fields above must be set before Text.Start reads them.
                Text.StartMode = 1;
                Text.Start();
            }
        }

        public void Stop()
        {
            if (GlobalInfo.GetSdkType() == (int)GlobalInfo.ESdkType.eSdkClassIC)
            {
                Text.Stop();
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
