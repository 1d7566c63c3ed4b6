// Stand-in for the second keypad connection mode (SDK type 1, namespace PVSServer): the central-service client.
// It drives the same simulated bases and keypads as the TorteNix classes.
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using TorteNix;
using TorteNix.Simulation;

namespace PVSServer
{
    public delegate void PvsConnectHandler(int ID, int iStatus);
    public delegate void PvsInfoHandler(int ID, int iMode, string sInfo);
    public delegate void PvsErrorHandler(string ID, int ErrNo, string ErrInfo);

    /// <summary>Central-service client: base commands, keypad commands and vote rounds.</summary>
    public class MyPVS
    {
        SynchronizationContext sync;
        PvsRound round;
        public bool IsOneBase { get; set; }
        /// <summary>(base ID or 0 for all, status 1 connected / 0 not / -5 receiver busy).</summary>
        public event PvsConnectHandler BaseConnectEvent;
        /// <summary>BaseEvent: (base, 3, channel); KeyEvent: (keypad, 2, "SVer,HModel"); KeyVote: (keypad, 0 answer / 15 pressure, value[,time]).</summary>
        public event PvsInfoHandler BaseEvent, KeyEvent, KeyVote;
        public event PvsErrorHandler CommErrSys, CommErrEx;

        void Post(Action a) { Simulator.Post(sync, a); }

        internal void Report(int id, int state) { Post(delegate { if (BaseConnectEvent != null) BaseConnectEvent(id, state); }); }

        /// <summary>Opens the USB bases (only the first one when IsOneBase) and reports each.</summary>
        public void BaseConnectOpen()
        {
            lock (Simulator.Gate)
            {
                sync = Simulator.Capture(sync);
                Simulator.LastOpen = "pvs";
                if (Simulator.BusyBy != "") { Report(0, -5); return; }
                var found = Simulator.Bases.Where(b => b.Plugged && b.Usb).OrderBy(b => b.ID).Take(IsOneBase ? 1 : 32).ToList();
                if (found.Count == 0) Report(0, 0);
                foreach (SimBase b in found) { b.Owner = this; Report(b.ID, 1); }
            }
        }

        public void BaseConnectClose()
        {
            lock (Simulator.Gate) Simulator.Close(this);
        }

        /// <summary>"1" reads the channel of every base; "2,base,channel,buzzer" sets channel and buzzer (0 = beep).</summary>
        public void BaseCmd(int ID, int iMode, string sInfo)
        {
            lock (Simulator.Gate)
            {
                sync = Simulator.Capture(sync);
                string[] p = (sInfo ?? "").Split(',');
                foreach (SimBase b in Simulator.Bases.Where(x => x.Owner == this).ToList())
                {
                    if (p[0] == "2")
                    {
                        if (p.Length < 4 || b.ID != int.Parse(p[1])) continue;
                        b.Channel = int.Parse(p[2]);
                        b.BuzzerMode = p[3] == "0" ? 1 : 0;
                    }
                    int id = b.ID;
                    string ch = b.Channel.ToString();
                    Post(delegate { if (BaseEvent != null) BaseEvent(id, 3, ch); });
                }
            }
        }

        /// <summary>"1" reads the keypad in configuration mode; iMode 2 "1,1" switches keypads off.</summary>
        public void KeyCmd(int ID, int iMode, string sInfo)
        {
            lock (Simulator.Gate)
            {
                sync = Simulator.Capture(sync);
                if (iMode == 2) { Simulator.PowerOff(); return; }
                SimKeypad k = Simulator.ConfigKeypad();
                if (k == null) return;
                int id = k.ID;
                string info = k.SVer + "," + k.HModel;
                Post(delegate { if (KeyEvent != null) KeyEvent(id, 2, info); });
            }
        }

        /// <summary>Starts a round: 5 "1|2,count,limit" choice / "3|4,count,limit" order, 2 vote keys, 6 "6" buzz-in,
        /// 6 "1,min,max,decimals" number, 1 sign-in, 15 pressure monitor.</summary>
        public void VoteStart(int iMode, string sInfo, int modifyMode)
        {
            string[] p = (sInfo ?? "").Split(',');
            Func<int, int> n = i => p.Length > i ? int.Parse(p[i], CultureInfo.InvariantCulture) : 0;
            KeypadQuestion rule = null;
            if (iMode == 5 && n(0) >= 3) rule = new Sequence { OptionalN = n(1), OptionalCount = n(2) };
            else if (iMode == 5) rule = new Choices { Options = n(1), OptionalN = n(2) };
            else if (iMode == 2) rule = new Vote { Mode = n(0) < 5 ? 1 : 0 };
            else if (iMode == 6 && n(0) == 1) rule = new Number { Min = n(1), Max = n(2) };
            else if (iMode == 15) rule = new Number { Min = 1, Max = 50 };
            else if (iMode == 1) rule = new SignIn();
            else rule = new RushAnswer();
            VoteStop();
            round = new PvsRound { Pvs = this, Rule = rule, VoteMode = iMode, Info = sInfo, ModifyMode = modifyMode, StartMode = 1 };
            round.Start();
        }

        public void VoteStop()
        {
            if (round != null) round.Stop();
        }

        /// <summary>Raises KeyVote; called from the round's already posted answer.</summary>
        internal void Vote(int id, int mode, string info) { if (KeyVote != null) KeyVote(id, mode, info); }
    }

    /// <summary>A central-service round: the rule object checks the press, the answer goes out as KeyVote.</summary>
    sealed class PvsRound : KeypadQuestion
    {
        internal MyPVS Pvs;
        internal KeypadQuestion Rule;
        internal int VoteMode;
        internal string Info;

        internal override string Settings { get { return "pvs mode=" + VoteMode + " info=" + Info + " " + Rule.GetType().Name + " " + Rule.Settings; } }
        internal override string Check(string keys, out string value) { return Rule.Check(keys, out value); }

        internal override void Raise(string tag, int id, string sn, bool useSN, string v, double t)
        {
            bool timed = VoteMode == 5 || VoteMode == 2 || (VoteMode == 6 && !(Rule is Number));
            Pvs.Vote(id, VoteMode == 15 ? 15 : 0, timed ? v + "," + t.ToString(CultureInfo.InvariantCulture) : v);
        }
    }
}
