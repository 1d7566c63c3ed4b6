// Stand-in for the keypad SDK (namespace TorteNix): the event delegate types of the SDK classes.
// The project never names these types, only the handler signatures matter.
namespace TorteNix
{
    public delegate void BaseOnLineHandler(int BaseID, int BaseState);
    public delegate void KeyStatusHandler(string BaseTag, int KeyID, string KeyValue, double KeyTime);
    public delegate void KeyStatusSNHandler(string BaseTag, string KeySN, string KeyValue, double KeyTime);
    public delegate void VoteKeyStatusHandler(string BaseTag, int KeyID, string KeyValue);
    public delegate void ElectionKeyStatusHandler(string BaseTag, int KeyID, int CommitOK, string KeyValue);
    public delegate void ElectionKeyStatusSNHandler(string BaseTag, string KeySN, int CommitOK, string KeyValue);
    public delegate void SignInKeyStatusHandler(string BaseTag, int KeyID, int ValueType, string KeyValue);
    public delegate void SignInKeyStatusSNHandler(string BaseTag, string KeySN, int ValueType, string KeyValue, double KeyTime);
    public delegate void KeyTestStatusHandler(string BaseTag, int KeyID, string KeyValue);
    public delegate void KeyTestStatusSNHandler(string BaseTag, string KeySN, string KeyValue, double KeyTime);
    public delegate void KeyMonitorStatusHandler(string BaseTag, int KeyID, int InputStatus, int ChargeStatus, double BatteryVoltage, int RfIntensity);
    public delegate void KeyMonitorStatusSNHandler(string BaseTag, string KeySN, int InputStatus, int ChargeStatus, double BatteryVoltage, int RfIntensity, double KeyTime);
    public delegate void ChairControlHandler(string BaseTag, int KeyID, int ReqType, string ReqInfo);
    public delegate void ChairControlSNHandler(string BaseTag, string KeySN, int ReqType, string ReqInfo);
    public delegate void BaseConfigHandler(int BaseID, int BaseChannel, int KeyIDMin, int KeyIDMax, int RFPower);
    public delegate void BasicFeatureHandler(int BaseID, int KeyReportMode, int KeyOffTime, int BackLightMode, int BuzzerMode, int CommitMode);
    public delegate void BaseAddConfigHandler(int BaseID, int MatchMode, string BaseName);
    public delegate void ModelInfoHandler(int ID, int HModel, int HVer, int SVer, string HSerial);
    public delegate void ModelInfoExHandler(int ID, int HModel, string HVer, string SVer, string HSerial);
    public delegate void BaseTextHandler(int BaseID, string Value);
    public delegate void BaseChannelHandler(int BaseID, int ChannelNo);
    public delegate void BaseSoftDogHandler(int BaseID, string UserPart1, string UserPart2);
    public delegate void RouterNameHandler(int BaseID, int BaseMode, string RouterName);
    public delegate void RouterPwdHandler(int BaseID, int AuthMode, int EncryMode, string RouterPwd);
    public delegate void KeyConfigHandler(int KeyID, int OffTime);
    public delegate void KeyConfigMatchModeHandler(int KeyID, int OffTime, int MatchMode);
}
