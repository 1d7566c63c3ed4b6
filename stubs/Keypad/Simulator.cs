// Stand-in for the keypad hardware behind the SDK: simulated base stations and keypads that keep their state.
// Nothing answers by itself: a tester presses keys through the line protocol on 127.0.0.1:$ARS_SIM_PORT
// (default 47651, 0 = off) or in process through Simulator.Execute/Press/PressSN.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TorteNix.Simulation
{
    /// <summary>A simulated base station (receiver).</summary>
    public class SimBase
    {
        public int ID, Channel = 1, KeyIDMin = 1, KeyIDMax = 9999, RFPower, KeyReportMode, KeyOffTime, BackLightMode, BuzzerMode, CommitMode = 1;
        public int MatchMode = 2, HModel = 0xB2, BaseMode, AuthMode, EncryMode, CheckCodeMode;
        public string Name = "", MatchCode = "1234", HVer = "2", SVer = "3", Serial, IP = "127.0.0.1", Mask = "255.255.255.0",
            Gateway = "127.0.0.1", MAC, RouterName = "", RouterPwd = "";
        public bool Usb = true, Tcp = true, Plugged = true;
        /// <summary>The BaseConnection or MyPVS that opened the base; null while offline.</summary>
        public object Owner;
        public string Tag { get { return ID.ToString(); } }
        /// <summary>Match modes 4-6 identify keypads by serial number.</summary>
        public bool SN { get { return MatchMode >= 4; } }
    }

    /// <summary>A simulated keypad, bound to one base.</summary>
    public class SimKeypad
    {
        public int ID, BaseID, HModel = 1, OffTime, Rf = 80;
        public string SN, MatchCode, HVer = "1", SVer = "1", CheckCode = "";
        public bool On = true;
        public double Volt = 2.9;
    }

    /// <summary>The simulated hardware of this process and the tester's command interpreter.</summary>
    public static class Simulator
    {
        public const int DefaultPort = 47651;
        internal static readonly object Gate = new object();
        public static readonly List<SimBase> Bases = new List<SimBase>();
        public static readonly List<SimKeypad> Keypads = new List<SimKeypad>();
        internal static readonly List<KeypadQuestion> Rounds = new List<KeypadQuestion>();
        internal static readonly List<HardwareTest> Tests = new List<HardwareTest>();
        internal static readonly List<HardwareMonitor> Monitors = new List<HardwareMonitor>();
        internal static readonly List<Request> Requests = new List<Request>();
        internal static readonly List<BaseManage> Managers = new List<BaseManage>();
        internal static readonly List<SimKeypad> ConfigQueue = new List<SimKeypad>();
        internal static BaseManage Matcher;
        internal static int MatchBase;
        internal static KeypadQuestion LastRound;
        internal static string LastOpen = "none";
        /// <summary>Name of another application holding the receiver; non-empty makes Open report -5 for the whole connection.</summary>
        public static string BusyBy = "";
        static readonly Queue<Action> queue = new Queue<Action>();
        static bool pumping;

        static Simulator()
        {
            SimBase b = AddBase(1);
            for (int i = 1; i <= 100; i++) AddKeypad(b, i);
            string s = Environment.GetEnvironmentVariable("ARS_SIM_PORT");
            int port;
            if (!int.TryParse(s, out port)) port = DefaultPort;
            if (port > 0) Listen(port);
        }

        static SimBase AddBase(int id)
        {
            SimBase b = new SimBase { ID = id, Serial = "SIMBASE" + id.ToString("D4"), MAC = "02-00-00-00-00-" + id.ToString("X2") };
            Bases.Add(b);
            return b;
        }

        static SimKeypad AddKeypad(SimBase b, int id)
        {
            SimKeypad k = new SimKeypad { ID = id, BaseID = b.ID, MatchCode = b.MatchCode, SN = "SK" + b.ID.ToString("D2") + id.ToString("D4") };
            Keypads.Add(k);
            return k;
        }

        internal static SimBase Base(int id) { return Bases.FirstOrDefault(b => b.ID == id); }

        /// <summary>The base if it is connected, else null (a base that is not connected does not answer).</summary>
        internal static SimBase Online(int id) { SimBase b = Base(id); return b != null && b.Owner != null ? b : null; }

        /// <summary>Keypad by base and ID; a keypad first named for an existing base is created (switched on).</summary>
        static SimKeypad Keypad(int baseId, int id)
        {
            SimKeypad k = Keypads.FirstOrDefault(x => x.BaseID == baseId && x.ID == id);
            SimBase b = Base(baseId);
            if (k == null && b == null) throw new ArgumentException("no base " + baseId);
            return k ?? AddKeypad(b, id);
        }

        // ---- event delivery: asynchronous, on the UI thread when the caller had one, else FIFO on the thread pool ----
        static SynchronizationContext ui;

        /// <summary>The caller's UI context if it has one (also remembered for objects that never saw one), else old.</summary>
        internal static SynchronizationContext Capture(SynchronizationContext old)
        {
            SynchronizationContext c = SynchronizationContext.Current;
            if (c == null || c.GetType() == typeof(SynchronizationContext)) return old;
            ui = c;
            return c;
        }

        internal static void Post(SynchronizationContext ctx, Action a)
        {
            ctx = ctx ?? ui;
            if (ctx != null) { ctx.Post(delegate { a(); }, null); return; }
            lock (queue)
            {
                queue.Enqueue(a);
                if (pumping) return;
                pumping = true;
            }
            ThreadPool.QueueUserWorkItem(delegate { Pump(); });
        }

        static void Pump()
        {
            while (true)
            {
                Action a;
                lock (queue)
                {
                    if (queue.Count == 0) { pumping = false; return; }
                    a = queue.Dequeue();
                }
                try { a(); }
                catch (Exception ex) { Console.Error.WriteLine("keypad simulator: " + ex); }
            }
        }

        /// <summary>Picks the event variant: the SN one for SN bases or when only it is subscribed.</summary>
        internal static bool UseSN(bool sn, Delegate byId, Delegate bySn) { return bySn != null && (sn || byId == null); }

        // ---- connection ----
        /// <summary>Opens one base for a connection; returns the state the SDK reports for it.</summary>
        internal static int Open(object owner, int id, int type, string[] ips)
        {
            SimBase b = Base(id);
            if (b == null || !b.Plugged) return 0;
            if (type == 2 ? !b.Tcp : !b.Usb) return -1;
            if (type == 2 && Array.IndexOf(ips, b.IP) < 0) return 0;
            b.Owner = owner;
            return 1;
        }

        internal static void Close(object owner)
        {
            foreach (SimBase b in Bases) if (b.Owner == owner) b.Owner = null;
        }

        /// <summary>A base went away: its connection reports it as disconnected.</summary>
        static void Lost(SimBase b)
        {
            BaseConnection c = b.Owner as BaseConnection;
            if (c != null) c.Report(b.ID, 0);
            PVSServer.MyPVS p = b.Owner as PVSServer.MyPVS;
            if (p != null) p.Report(b.ID, 0);
            b.Owner = null;
        }

        /// <summary>Why a keypad cannot reach the program, or null.</summary>
        static string Reach(SimKeypad k)
        {
            SimBase b = Base(k.BaseID);
            string who = "keypad " + k.ID + ": ";
            if (!k.On) return who + "switched off";
            if (b == null || b.Owner == null) return who + "base " + k.BaseID + " not connected";
            if ((b.MatchMode == 1 || b.MatchMode == 4) && k.MatchCode != b.MatchCode) return who + "not paired with base " + b.ID;
            if (k.ID < b.KeyIDMin || k.ID > b.KeyIDMax) return who + "outside base key range " + b.KeyIDMin + "-" + b.KeyIDMax;
            return null;
        }

        /// <summary>Reports a keypad's power/battery to the running monitors.</summary>
        internal static void Changed(SimKeypad k)
        {
            SimBase b = Online(k.BaseID);
            if (b == null) return;
            foreach (HardwareTest t in Tests) if (t.Mode == 0) t.Monitor(b, k);
            foreach (HardwareMonitor m in Monitors) m.Report(b, k);
        }

        internal static void PowerOff()
        {
            foreach (SimKeypad k in Keypads)
            {
                SimBase b = Online(k.BaseID);
                if (b == null || b.KeyOffTime == 255 || !k.On) continue;
                k.On = false;
                Changed(k);
            }
        }

        /// <summary>The keypad in configuration mode that the program can reach, or null.</summary>
        internal static SimKeypad ConfigKeypad()
        {
            return ConfigQueue.FirstOrDefault(k => Online(k.BaseID) != null);
        }

        // ---- tester side ----
        public static string Press(int baseId, int keypadId, string keys) { return Execute("press " + baseId + " " + keypadId + " " + keys); }
        public static string PressSN(string serial, string keys) { return Execute("presssn " + serial + " " + keys); }

        static string Press(SimKeypad k, string keys)
        {
            string why = Reach(k);
            if (why != null) return "ERR " + why;
            SimBase b = Base(k.BaseID);
            if (b.CheckCodeMode != 0 && k.CheckCode.Length != (b.CheckCodeMode == 1 ? 4 : 6))
                return "ERR keypad " + k.ID + ": check code of " + (b.CheckCodeMode == 1 ? 4 : 6) + " digits not entered";
            int n = 0;
            List<string> errs = new List<string>();
            foreach (KeypadQuestion q in Rounds)
            {
                string e = q.Press(b, k, keys);
                if (e == null) n++; else errs.Add(e);
            }
            foreach (HardwareTest t in Tests) if (t.Mode == 1) { t.Report(b, k, keys); n++; }
            if (n + errs.Count == 0) return "ERR no question or keypad test running";
            return (n > 0 ? "OK delivered=" + n : "ERR") + (errs.Count > 0 ? " rejected: " + string.Join("; ", errs) : "");
        }

        /// <summary>Runs one tester command and returns its one-line reply ("OK ..." or "ERR ...").</summary>
        public static string Execute(string line)
        {
            string[] w = (line ?? "").Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return "ERR empty command";
            try
            {
                lock (Gate) return Run(w);
            }
            catch (Exception ex)
            {
                return "ERR " + ex.Message;
            }
        }

        static int Int(string s) { return int.Parse(s, CultureInfo.InvariantCulture); }

        static string Run(string[] w)
        {
            string rest = w.Length > 3 ? string.Join(" ", w, 3, w.Length - 3) : "";
            switch (w[0].ToLowerInvariant())
            {
                case "press":
                    return Press(Keypad(Int(w[1]), Int(w[2])), rest);
                case "presssn":
                    SimKeypad ks = Keypads.FirstOrDefault(x => x.SN == w[1]);
                    return ks == null ? "ERR no keypad with serial " + w[1] : Press(ks, string.Join(" ", w, 2, w.Length - 2));
                case "test":
                    return Test(Keypad(Int(w[1]), Int(w[2])), rest);
                case "remote":
                    return Remote(Keypad(Int(w[1]), Int(w[2])), w[3], w.Length > 4 ? Int(w[4]) : 0);
                case "power":
                    SimKeypad kp = Keypad(Int(w[1]), Int(w[2]));
                    kp.On = w[3] == "on";
                    if (w.Length > 4) kp.Volt = double.Parse(w[4], CultureInfo.InvariantCulture);
                    Changed(kp);
                    return "OK keypad " + kp.ID + (kp.On ? " on " : " off ") + kp.Volt.ToString(CultureInfo.InvariantCulture) + "V";
                case "uid":
                    Keypad(Int(w[1]), Int(w[2])).CheckCode = w[3];
                    return "OK";
                case "config":
                    if (w[1] == "off") { ConfigQueue.Clear(); return "OK"; }
                    SimKeypad kc = Keypad(Int(w[1]), Int(w[2]));
                    if (!ConfigQueue.Contains(kc)) ConfigQueue.Add(kc);
                    return "OK keypad " + kc.ID + " in configuration mode, queue=" + ConfigQueue.Count;
                case "pair":
                    return Pair(Keypad(Int(w[1]), Int(w[2])));
                case "base":
                    return SetBase(w);
                case "busy":
                    BusyBy = w.Length > 1 && w[1] != "off" ? string.Join(" ", w, 1, w.Length - 1) : "";
                    return "OK busy=" + BusyBy;
                case "interfere":
                    SimBase bi = Online(Int(w[1]));
                    if (bi == null) return "ERR base " + w[1] + " not connected";
                    foreach (BaseManage m in Managers) m.Interference(bi);
                    return "OK";
                case "status":
                    return Status();
                case "help":
                    return "OK commands: press <base> <keypad> <keys> | presssn <serial> <keys> | test <base> <keypad> [keys] | remote <base> <keypad> <code> [type]"
                        + " | power <base> <keypad> on|off [volts] | uid <base> <keypad> <code> | config <base> <keypad> | config off | pair <base> <keypad>"
                        + " | base <id> [ch=n] [ip=a.b.c.d] [usb=0|1] [tcp=0|1] [plug=0|1] [model=hex] | busy <app>|off | interfere <base> | status";
            }
            return "ERR unknown command " + w[0];
        }

        static string Test(SimKeypad k, string keys)
        {
            SimBase b = Online(k.BaseID);
            if (b == null) return "ERR base " + k.BaseID + " not connected";
            if (Tests.Count == 0) return "ERR no keypad test running";
            k.On = true;
            foreach (HardwareTest t in Tests)
                if (t.Mode == 0) t.Monitor(b, k); else t.Report(b, k, keys == "" ? "1" : keys);
            return "OK delivered=" + Tests.Count;
        }

        static string Remote(SimKeypad k, string code, int type)
        {
            string why = Reach(k);
            if (why != null) return "ERR " + why;
            List<Request> on = Requests.Where(r => r.Enabled).ToList();
            if (on.Count == 0) return "ERR remote control not enabled";
            SimBase b = Base(k.BaseID);
            foreach (Request r in on) r.Raise(b, k, type, code);
            return "OK delivered=" + on.Count;
        }

        static string Pair(SimKeypad k)
        {
            SimBase b = Online(MatchBase);
            if (Matcher == null || b == null) return "ERR no base in pairing mode";
            if (!k.On) return "ERR keypad " + k.ID + ": switched off";
            k.BaseID = b.ID;
            k.MatchCode = b.MatchCode;
            Matcher.Paired(k);
            return "OK keypad " + k.ID + " paired with base " + b.ID;
        }

        static string SetBase(string[] w)
        {
            int id = Int(w[1]);
            SimBase b = Base(id) ?? AddBase(id);
            foreach (string p in w.Skip(2))
            {
                string[] kv = p.Split('=');
                string v = kv.Length > 1 ? kv[1] : "";
                switch (kv[0])
                {
                    case "ch": b.Channel = Int(v); break;
                    case "ip": b.IP = v; break;
                    case "usb": b.Usb = v == "1"; break;
                    case "tcp": b.Tcp = v == "1"; break;
                    case "model": b.HModel = int.Parse(v, NumberStyles.HexNumber); break;
                    case "plug":
                        b.Plugged = v == "1";
                        if (!b.Plugged && b.Owner != null) Lost(b);
                        break;
                    default: return "ERR unknown base setting " + kv[0];
                }
            }
            return "OK " + Describe(b);
        }

        static string Describe(SimBase b)
        {
            return "base " + b.ID + " ch=" + b.Channel + (b.Owner != null ? " connected(" + (b.Owner is PVSServer.MyPVS ? "pvs" : "sdk") + ")" : b.Plugged ? " offline" : " unplugged")
                + " keys=" + b.KeyIDMin + "-" + b.KeyIDMax + " match=" + b.MatchMode + " code=" + b.MatchCode + " offtime=" + b.KeyOffTime
                + " buzzer=" + b.BuzzerMode + " checkcode=" + b.CheckCodeMode + " ip=" + b.IP + " model=" + b.HModel.ToString("X");
        }

        static string Status()
        {
            StringBuilder s = new StringBuilder("OK open=" + LastOpen + " busy=" + BusyBy + " | ");
            s.Append(string.Join(" | ", Bases.Select(Describe)));
            s.Append(" | keypads=" + Keypads.Count + " on=" + Keypads.Count(k => k.On));
            if (Rounds.Count > 0) s.Append(" | running: " + string.Join("; ", Rounds.Select(q => q.Describe())));
            else s.Append(" | running: none" + (LastRound != null ? "; last: " + LastRound.Describe() : ""));
            s.Append(" | test=" + (Tests.Count > 0 ? "mode" + Tests[0].Mode : "off") + " monitor=" + (Monitors.Count > 0 ? "on" : "off")
                + " remote=" + (Requests.Any(r => r.Enabled) ? "on" : "off") + " pairing=" + (Matcher != null ? MatchBase.ToString() : "off")
                + " config=" + string.Join(",", ConfigQueue.Select(k => k.ID)));
            return s.ToString();
        }

        // ---- line protocol on 127.0.0.1 ----
        static void Listen(int port)
        {
            try
            {
                TcpListener l = new TcpListener(IPAddress.Loopback, port);
                l.Start();
                new Thread(delegate () { while (true) { TcpClient c = l.AcceptTcpClient(); new Thread(delegate () { Talk(c); }) { IsBackground = true }.Start(); } }) { IsBackground = true, Name = "keypad simulator" }.Start();
            }
            catch (SocketException ex)
            {
                Console.Error.WriteLine("keypad simulator: port " + port + ": " + ex.Message);
            }
        }

        static void Talk(TcpClient c)
        {
            try
            {
                using (c)
                using (NetworkStream st = c.GetStream())
                using (StreamReader r = new StreamReader(st, new UTF8Encoding(false)))
                using (StreamWriter w = new StreamWriter(st, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" })
                {
                    string line;
                    while ((line = r.ReadLine()) != null) w.WriteLine(Execute(line));
                }
            }
            catch (IOException) { }
        }
    }
}
