// Stand-in for the keypad SDK (namespace TorteNix): base and keypad management. Every Get*/Set* call on a
// connected simulated base changes/reads its state and is answered later by exactly one reply event
// (a base that is not connected does not answer; SetCheckCodeFirst has no reply).
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using TorteNix.Simulation;

namespace TorteNix
{
    /// <summary>Reads and writes the settings of the base stations.</summary>
    public class BaseManage
    {
        SynchronizationContext sync;
        public BaseConnection BaseConnection { get; set; }
        public event BaseConfigHandler BaseConfig;
        public event BasicFeatureHandler BasicFeature;
        public event BaseAddConfigHandler BaseAddConfig;
        public event ModelInfoHandler BaseModelInfo;
        public event ModelInfoExHandler BaseModelInfoEx;
        public event BaseTextHandler BaseIPAddress, BaseSubnetMask, BaseGatewayAddress, BaseMACAddress, BaseMatchCode;
        public event RouterNameHandler RouterName;
        public event RouterPwdHandler RouterPwd;
        public event ModelInfoHandler MatchStatus;
        public event ModelInfoExHandler MatchStatusEx;
        public event BaseChannelHandler ChannelAutoChange, ChannelInterference;
        public event BaseSoftDogHandler BaseSoftDog;

        public BaseManage()
        {
            lock (Simulator.Gate) Simulator.Managers.Add(this);
        }

        /// <summary>Runs a request on a connected base and posts the reply it builds.</summary>
        void Ask(int baseID, Func<SimBase, Action> request)
        {
            lock (Simulator.Gate)
            {
                sync = Simulator.Capture(sync);
                SimBase b = Simulator.Online(baseID);
                if (b != null) Simulator.Post(sync, request(b));
            }
        }

        static int Int(string s) { int n; int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out n); return n; }

        Action Config(SimBase b)
        {
            int id = b.ID, ch = b.Channel, min = b.KeyIDMin, max = b.KeyIDMax, rf = b.RFPower;
            return delegate { if (BaseConfig != null) BaseConfig(id, ch, min, max, rf); };
        }

        Action Feature(SimBase b)
        {
            int id = b.ID, rep = b.KeyReportMode, off = b.KeyOffTime, bl = b.BackLightMode, bz = b.BuzzerMode, cm = b.CommitMode;
            return delegate { if (BasicFeature != null) BasicFeature(id, rep, off, bl, bz, cm); };
        }

        Action AddConfig(SimBase b)
        {
            int id = b.ID, mm = b.MatchMode;
            string name = b.Name;
            return delegate { if (BaseAddConfig != null) BaseAddConfig(id, mm, name); };
        }

        Action Text(BaseTextHandler h, int id, string value)
        {
            return delegate { if (h != null) h(id, value); };
        }

        public void GetConfig(int BaseID) { Ask(BaseID, Config); }

        /// <summary>Writes ID, channel, key range and RF power; the reply carries the new ID.</summary>
        public void SetConfig(int BaseID, int NewBaseID, int BaseChannel, int KeyIDMin, int KeyIDMax, int RFPower)
        {
            Ask(BaseID, b =>
            {
                foreach (SimKeypad k in Simulator.Keypads) if (k.BaseID == b.ID) k.BaseID = NewBaseID;
                b.ID = NewBaseID;
                b.Channel = BaseChannel;
                b.KeyIDMin = KeyIDMin;
                b.KeyIDMax = KeyIDMax;
                b.RFPower = RFPower;
                return Config(b);
            });
        }

        public void GetAddConfig(int BaseID) { Ask(BaseID, AddConfig); }

        public void SetAddConfig(int BaseID, int MatchMode, string BaseName)
        {
            Ask(BaseID, b => { b.MatchMode = MatchMode; b.Name = BaseName ?? ""; return AddConfig(b); });
        }

        public void GetBasicFeature(int BaseID) { Ask(BaseID, Feature); }

        /// <summary>KeyOffTime 255 = keypads may not power off; BuzzerMode 1 = beep.</summary>
        public void SetBasicFeature(int BaseID, int KeyReportMode, int KeyOffTime, int BackLightMode, int BuzzerMode, int CommitMode)
        {
            Ask(BaseID, b =>
            {
                b.KeyReportMode = KeyReportMode;
                b.KeyOffTime = KeyOffTime;
                b.BackLightMode = BackLightMode;
                b.BuzzerMode = BuzzerMode;
                b.CommitMode = CommitMode;
                return Feature(b);
            });
        }

        public void GetModelInfo(int BaseID)
        {
            Ask(BaseID, b =>
            {
                int id = b.ID, m = b.HModel;
                string hv = b.HVer, sv = b.SVer, ser = b.Serial;
                return delegate
                {
                    if (BaseModelInfoEx != null) BaseModelInfoEx(id, m, hv, sv, ser);
                    else if (BaseModelInfo != null) BaseModelInfo(id, m, Int(hv), Int(sv), ser);
                };
            });
        }

        public void GetIPAddress(int BaseID) { Ask(BaseID, b => Text(BaseIPAddress, b.ID, b.IP)); }
        public void SetIPAddress(int BaseID, string Address) { Ask(BaseID, b => Text(BaseIPAddress, b.ID, b.IP = Address)); }
        public void GetSubnetMask(int BaseID) { Ask(BaseID, b => Text(BaseSubnetMask, b.ID, b.Mask)); }
        public void SetSubnetMask(int BaseID, string Mask) { Ask(BaseID, b => Text(BaseSubnetMask, b.ID, b.Mask = Mask)); }
        public void GetGatewayAddress(int BaseID) { Ask(BaseID, b => Text(BaseGatewayAddress, b.ID, b.Gateway)); }
        public void SetGatewayAddress(int BaseID, string Address) { Ask(BaseID, b => Text(BaseGatewayAddress, b.ID, b.Gateway = Address)); }
        public void GetMACAddress(int BaseID) { Ask(BaseID, b => Text(BaseMACAddress, b.ID, b.MAC)); }
        public void SetMACAddress(int BaseID, string Address) { Ask(BaseID, b => Text(BaseMACAddress, b.ID, b.MAC = Address)); }
        public void GetBaseMatchCode(int BaseID) { Ask(BaseID, b => Text(BaseMatchCode, b.ID, b.MatchCode)); }
        public void SetBaseMatchCode(int BaseID, string MatchCode) { Ask(BaseID, b => Text(BaseMatchCode, b.ID, b.MatchCode = MatchCode)); }

        public void GetRouterName(int BaseID) { SetRouterName(BaseID, -1, null); }

        public void SetRouterName(int BaseID, int BaseMode, string RouterName)
        {
            Ask(BaseID, b =>
            {
                if (RouterName != null) { b.BaseMode = BaseMode; b.RouterName = RouterName; }
                int id = b.ID, mode = b.BaseMode;
                string name = b.RouterName;
                return delegate { if (this.RouterName != null) this.RouterName(id, mode, name); };
            });
        }

        public void GetRouterPwd(int BaseID) { SetRouterPwd(BaseID, -1, -1, null); }

        public void SetRouterPwd(int BaseID, int AuthMode, int EncryMode, string RouterPwd)
        {
            Ask(BaseID, b =>
            {
                if (RouterPwd != null) { b.AuthMode = AuthMode; b.EncryMode = EncryMode; b.RouterPwd = RouterPwd; }
                int id = b.ID, auth = b.AuthMode, enc = b.EncryMode;
                string pwd = b.RouterPwd;
                return delegate { if (this.RouterPwd != null) this.RouterPwd(id, auth, enc, pwd); };
            });
        }

        /// <summary>Pairing mode: keypads that ask to pair (tester "pair") bind to this base and are reported.</summary>
        public void StartMatch(int BaseID)
        {
            lock (Simulator.Gate)
            {
                sync = Simulator.Capture(sync);
                Simulator.Matcher = this;
                Simulator.MatchBase = BaseID;
            }
        }

        public void StopMatch()
        {
            lock (Simulator.Gate) if (Simulator.Matcher == this) Simulator.Matcher = null;
        }

        internal void Paired(SimKeypad k)
        {
            int id = k.ID, m = k.HModel;
            string hv = k.HVer, sv = k.SVer, sn = k.SN;
            Simulator.Post(sync, delegate
            {
                if (MatchStatusEx != null) MatchStatusEx(id, m, hv, sv, sn);
                else if (MatchStatus != null) MatchStatus(id, m, Int(hv), Int(sv), sn);
            });
        }

        /// <summary>Moves the base to the next channel no other base uses; the base reconnects.</summary>
        public void AutoChangeChannel(int BaseID)
        {
            Ask(BaseID, b =>
            {
                int ch = b.Channel;
                do ch = ch % 80 + 1; while (Simulator.Bases.Any(x => x != b && x.Channel == ch) && ch != b.Channel);
                b.Channel = ch;
                int id = b.ID;
                BaseConnection c = b.Owner as BaseConnection;
                if (c != null) { c.Report(id, 0); c.Report(id, 1); }
                return delegate { if (ChannelAutoChange != null) ChannelAutoChange(id, ch); };
            });
        }

        internal void Interference(SimBase b)
        {
            int id = b.ID, ch = b.Channel;
            Simulator.Post(sync, delegate { if (ChannelInterference != null) ChannelInterference(id, ch); });
        }

        /// <summary>0 off, 1 = a 4-digit, 2 = a 6-digit check code must be entered before answering. No reply.</summary>
        public void SetCheckCodeFirst(int BaseID, int CheckCodeMode)
        {
            lock (Simulator.Gate)
            {
                SimBase b = Simulator.Online(BaseID);
                if (b != null) b.CheckCodeMode = CheckCodeMode;
            }
        }

        /// <summary>The simulated bases store no user data: both parts come back empty.</summary>
        public void GetSoftDog(int BaseID, string Key)
        {
            Ask(BaseID, b => { int id = b.ID; return delegate { if (BaseSoftDog != null) BaseSoftDog(id, "", ""); }; });
        }
    }

    /// <summary>Talks to the keypad that is in configuration mode (tester "config").</summary>
    public class KeypadManage
    {
        SynchronizationContext sync;
        public BaseConnection BaseConnection { get; set; }
        public event ModelInfoHandler KeyModelInfo;
        public event ModelInfoExHandler KeyModelInfoEx;
        public event KeyConfigHandler KeyConfig;
        public event KeyConfigMatchModeHandler KeyConfigMatchMode;

        /// <summary>Runs a request on the keypad in configuration mode; with none, there is no reply.</summary>
        void Ask(Func<SimKeypad, Action> request)
        {
            lock (Simulator.Gate)
            {
                sync = Simulator.Capture(sync);
                SimKeypad k = Simulator.ConfigKeypad();
                if (k != null) Simulator.Post(sync, request(k));
            }
        }

        Action Config(SimKeypad k)
        {
            int id = k.ID, off = k.OffTime, mm = Simulator.Base(k.BaseID).MatchMode;
            return delegate
            {
                if (KeyConfigMatchMode != null) KeyConfigMatchMode(id, off, mm);
                else if (KeyConfig != null) KeyConfig(id, off);
            };
        }

        public void GetModelInfo()
        {
            Ask(k =>
            {
                int id = k.ID, m = k.HModel;
                string hv = k.HVer, sv = k.SVer, sn = k.SN;
                return delegate
                {
                    if (KeyModelInfoEx != null) KeyModelInfoEx(id, m, hv, sv, sn);
                    else if (KeyModelInfo != null) KeyModelInfo(id, m, int.Parse(hv), int.Parse(sv), sn);
                };
            });
        }

        public void GetConfig() { Ask(Config); }

        /// <summary>Writes ID and power-off time into the keypad, which then leaves configuration mode.</summary>
        public void SetConfig(int KeyID, int OffTime)
        {
            Ask(k =>
            {
                k.ID = KeyID;
                k.OffTime = OffTime;
                Simulator.ConfigQueue.Remove(k);
                return Config(k);
            });
        }

        /// <summary>Switches off the keypads of connected bases that allow powering off (KeyOffTime != 255).</summary>
        public void RemoteOff(int Mode)
        {
            lock (Simulator.Gate)
            {
                sync = Simulator.Capture(sync);
                Simulator.PowerOff();
            }
        }
    }
}
