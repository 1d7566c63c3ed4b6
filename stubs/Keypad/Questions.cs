// Stand-in for the keypad SDK (namespace TorteNix): the question ("round") objects. A started round takes the
// presses of the simulated keypads that pass its rules and raises exactly one answer event per accepted press.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using TorteNix.Simulation;

namespace TorteNix
{
    /// <summary>Common part of the question objects: settings, start/stop, press checking.</summary>
    public abstract class KeypadQuestion
    {
        internal SynchronizationContext Sync;
        DateTime started;
        readonly HashSet<string> answered = new HashSet<string>();
        public BaseConnection BaseConnection { get; set; }
        public int StartMode { get; set; }
        /// <summary>1 = a keypad may change its answer, 0 = the first answer is final.</summary>
        public int ModifyMode { get; set; }
        public int SecrecyMode { get; set; }

        public void Start()
        {
            lock (Simulator.Gate)
            {
                Sync = Simulator.Capture(Sync);
                started = DateTime.Now;
                answered.Clear();
                Simulator.Rounds.Remove(this);
                Simulator.Rounds.Add(this);
                Simulator.LastRound = this;
            }
        }

        public void Stop()
        {
            lock (Simulator.Gate) Simulator.Rounds.Remove(this);
        }

        /// <summary>Checks a press against the round's rules; posts the answer event and returns null, or returns why not.</summary>
        internal string Press(SimBase b, SimKeypad k, string keys)
        {
            string who = GetType().Name + " keypad " + k.ID + ": ", value;
            string e = Check(keys.Trim(), out value);
            if (e != null) return who + e;
            string key = k.SN + "|" + Slot(value);
            if (ModifyMode == 0 && answered.Contains(key)) return who + "already answered and ModifyMode is 0";
            answered.Add(key);
            string tag = b.Tag, sn = k.SN;
            int id = k.ID;
            bool useSN = b.SN;
            double t = Math.Round((DateTime.Now - started).TotalSeconds, 2);
            Simulator.Post(Sync, delegate { Raise(tag, id, sn, useSN, value, t); });
            return null;
        }

        internal string Describe()
        {
            bool on = Simulator.Rounds.Contains(this);
            return GetType().Name + " " + Settings + " ModifyMode=" + ModifyMode + " SecrecyMode=" + SecrecyMode + " StartMode=" + StartMode
                + (on ? " running t=" + (DateTime.Now - started).TotalSeconds.ToString("0.0", CultureInfo.InvariantCulture) + "s" : " stopped")
                + " answered=" + answered.Count;
        }

        internal virtual string Slot(string value) { return ""; }
        internal abstract string Settings { get; }
        internal abstract string Check(string keys, out string value);
        internal abstract void Raise(string tag, int id, string sn, bool useSN, string value, double t);

        /// <summary>Reads option keys (letters A.. or digits 1..9) as option numbers 1..count.</summary>
        internal static string Picks(string keys, int count, bool repeat, out List<int> picks)
        {
            picks = new List<int>();
            foreach (char c in keys.ToUpperInvariant())
            {
                int n = c >= 'A' && c <= 'Z' ? c - 'A' + 1 : c >= '1' && c <= '9' ? c - '0' : 0;
                if (n == 0) return "key '" + c + "' is no option key";
                if (n > count) return "option " + c + " > option count " + count;
                if (!repeat && picks.Contains(n)) return "option " + c + " given twice";
                picks.Add(n);
            }
            return picks.Count == 0 ? "no option pressed" : null;
        }

        internal static string Letters(IEnumerable<int> picks) { return new string(picks.Select(n => (char)('A' + n - 1)).ToArray()); }

        /// <summary>One option of count (T/Y = A, F/N = B), as a letter.</summary>
        internal static string One(string keys, int count, out string value)
        {
            List<int> p;
            value = null;
            string k = keys.ToUpperInvariant().Replace('T', 'A').Replace('Y', 'A').Replace('F', 'B').Replace('N', 'B');
            string e = Picks(k, count, false, out p);
            if (e == null && p.Count > 1) e = "only one option allowed";
            if (e == null) value = Letters(p);
            return e;
        }
    }

    /// <summary>Single/multiple choice: Options options, at most (LessEnabled 1: exactly) OptionalN chosen; reports sorted letters.</summary>
    public class Choices : KeypadQuestion
    {
        public int OptionsMode { get; set; }
        public int LessEnabled { get; set; }
        public int Options { get; set; }
        public int OptionalN { get; set; }
        public event KeyStatusHandler KeyStatus;
        public event KeyStatusSNHandler KeyStatusSN;

        internal override string Settings { get { return "Options=" + Options + " OptionalN=" + OptionalN + " LessEnabled=" + LessEnabled + " OptionsMode=" + OptionsMode; } }

        internal override string Check(string keys, out string value)
        {
            List<int> p;
            value = null;
            int max = OptionalN > 0 ? OptionalN : Options;
            string e = Picks(keys, Options, false, out p);
            if (e != null) return e;
            if (p.Count > max) return p.Count + " selections > OptionalN " + max;
            if (LessEnabled == 1 && p.Count != max) return "exactly " + max + " selections required";
            p.Sort();
            value = Letters(p);
            return null;
        }

        internal override void Raise(string tag, int id, string sn, bool useSN, string v, double t)
        {
            if (Simulator.UseSN(useSN, KeyStatus, KeyStatusSN)) KeyStatusSN(tag, sn, v, t);
            else if (KeyStatus != null) KeyStatus(tag, id, v, t);
        }
    }

    /// <summary>Ordering: letters of OptionalN options in ranked order, at most (LessEnabled 1: exactly) OptionalCount; LessEnabled 2 allows repeats.</summary>
    public class Sequence : KeypadQuestion
    {
        public int OptionsMode { get; set; }
        public int LessEnabled { get; set; }
        public int OptionalN { get; set; }
        public int OptionalCount { get; set; }
        public event KeyStatusHandler KeyStatus;
        public event KeyStatusSNHandler KeyStatusSN;

        internal override string Settings { get { return "OptionalN=" + OptionalN + " OptionalCount=" + OptionalCount + " LessEnabled=" + LessEnabled + " OptionsMode=" + OptionsMode; } }

        internal override string Check(string keys, out string value)
        {
            List<int> p;
            value = null;
            int max = OptionalCount > 0 ? OptionalCount : OptionalN;
            string e = Picks(keys, OptionalN, LessEnabled == 2, out p);
            if (e != null) return e;
            if (p.Count > max) return p.Count + " options > OptionalCount " + max;
            if (LessEnabled == 1 && p.Count != max) return "exactly " + max + " options required";
            value = Letters(p);
            return null;
        }

        internal override void Raise(string tag, int id, string sn, bool useSN, string v, double t)
        {
            if (Simulator.UseSN(useSN, KeyStatus, KeyStatusSN)) KeyStatusSN(tag, sn, v, t);
            else if (KeyStatus != null) KeyStatus(tag, id, v, t);
        }
    }

    /// <summary>Vote keys: one of 2 (Mode 1) or 3 (Mode 0) options.</summary>
    public class Vote : KeypadQuestion
    {
        public int Mode { get; set; }
        public event VoteKeyStatusHandler KeyStatus;
        public event KeyStatusSNHandler KeyStatusSN;

        internal override string Settings { get { return "Mode=" + Mode; } }
        internal override string Check(string keys, out string value) { return One(keys, Mode == 1 ? 2 : 3, out value); }

        internal override void Raise(string tag, int id, string sn, bool useSN, string v, double t)
        {
            if (Simulator.UseSN(useSN, KeyStatus, KeyStatusSN)) KeyStatusSN(tag, sn, v, t);
            else if (KeyStatus != null) KeyStatus(tag, id, v);
        }
    }

    /// <summary>True/false: A (true) or B (false).</summary>
    public class TrueFalse : KeypadQuestion
    {
        public int Mode { get; set; }
        public event KeyStatusHandler KeyStatus;
        public event KeyStatusSNHandler KeyStatusSN;

        internal override string Settings { get { return "Mode=" + Mode; } }
        internal override string Check(string keys, out string value) { return One(keys, 2, out value); }

        internal override void Raise(string tag, int id, string sn, bool useSN, string v, double t)
        {
            if (Simulator.UseSN(useSN, KeyStatus, KeyStatusSN)) KeyStatusSN(tag, sn, v, t);
            else if (KeyStatus != null) KeyStatus(tag, id, v, t);
        }
    }

    /// <summary>Buzz-in: any single key, reported with its time.</summary>
    public class RushAnswer : KeypadQuestion
    {
        public int Mode { get; set; }
        public event KeyStatusHandler KeyStatus;
        public event KeyStatusSNHandler KeyStatusSN;

        internal override string Settings { get { return "Mode=" + Mode; } }

        internal override string Check(string keys, out string value)
        {
            value = keys;
            return keys.Length == 0 || keys.Contains(" ") ? "one key expected" : null;
        }

        internal override void Raise(string tag, int id, string sn, bool useSN, string v, double t)
        {
            if (Simulator.UseSN(useSN, KeyStatus, KeyStatusSN)) KeyStatusSN(tag, sn, v, t);
            else if (KeyStatus != null) KeyStatus(tag, id, v, t);
        }
    }

    /// <summary>Election: "slot=candidate" with slot 1..Selects and candidate 1..NumberOptions.</summary>
    public class Election : KeypadQuestion
    {
        public int UIMode { get; set; }
        public int NumberOptions { get; set; }
        public int Selects { get; set; }
        public event ElectionKeyStatusHandler KeyStatus;
        public event ElectionKeyStatusSNHandler KeyStatusSN;

        internal override string Settings { get { return "UIMode=" + UIMode + " NumberOptions=" + NumberOptions + " Selects=" + Selects; } }
        internal override string Slot(string value) { return value.Split('=')[0]; }

        internal override string Check(string keys, out string value)
        {
            value = null;
            string[] p = keys.Split('=');
            int slot, cand;
            if (p.Length != 2 || !int.TryParse(p[0], out slot) || !int.TryParse(p[1], out cand)) return "slot=candidate expected";
            if (slot < 1 || slot > Selects) return "slot " + slot + " outside 1.." + Selects;
            if (cand < 1 || cand > NumberOptions) return "candidate " + cand + " outside 1.." + NumberOptions;
            value = slot + "=" + cand;
            return null;
        }

        internal override void Raise(string tag, int id, string sn, bool useSN, string v, double t)
        {
            if (Simulator.UseSN(useSN, KeyStatus, KeyStatusSN)) KeyStatusSN(tag, sn, 1, v);
            else if (KeyStatus != null) KeyStatus(tag, id, 1, v);
        }
    }

    /// <summary>Number entry: a decimal (with '.') within Min..Max.</summary>
    public class Number : KeypadQuestion
    {
        public int Default { get; set; }
        public int Mode { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
        public event KeyStatusHandler KeyStatus;
        public event KeyStatusSNHandler KeyStatusSN;

        internal override string Settings { get { return "Min=" + Min + " Max=" + Max + " Default=" + Default + " Mode=" + Mode; } }

        internal override string Check(string keys, out string value)
        {
            decimal d;
            value = null;
            if (!decimal.TryParse(keys, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d)) return "'" + keys + "' is no number";
            if (d < Min || d > Max) return d + " outside " + Min + ".." + Max;
            value = d.ToString(CultureInfo.InvariantCulture);
            return null;
        }

        internal override void Raise(string tag, int id, string sn, bool useSN, string v, double t)
        {
            if (Simulator.UseSN(useSN, KeyStatus, KeyStatusSN)) KeyStatusSN(tag, sn, v, t);
            else if (KeyStatus != null) KeyStatus(tag, id, v, t);
        }
    }

    /// <summary>Sign-in: the keys given (the sign-in key alone gives "1").</summary>
    public class SignIn : KeypadQuestion
    {
        public int Mode { get; set; }
        public bool BackgroundSignIn { get; set; }
        public event SignInKeyStatusHandler KeyStatus;
        public event SignInKeyStatusSNHandler KeyStatusSN;

        internal override string Settings { get { return "Mode=" + Mode + " BackgroundSignIn=" + BackgroundSignIn; } }

        internal override string Check(string keys, out string value)
        {
            value = keys.Length > 0 ? keys : "1";
            return null;
        }

        internal override void Raise(string tag, int id, string sn, bool useSN, string v, double t)
        {
            if (Simulator.UseSN(useSN, KeyStatus, KeyStatusSN)) KeyStatusSN(tag, sn, 0, v, t);
            else if (KeyStatus != null) KeyStatus(tag, id, 0, v);
        }
    }

    /// <summary>Text entry: 1..MaxLength characters.</summary>
    public class Cloze : KeypadQuestion
    {
        public int ClozeType { get; set; }
        public int MaxLength { get; set; }
        public int PromptMode { get; set; }
        public string CorrectAnswer { get; set; }
        public event KeyStatusHandler KeyStatus;
        public event KeyStatusSNHandler KeyStatusSN;

        internal override string Settings { get { return "ClozeType=" + ClozeType + " MaxLength=" + MaxLength + " PromptMode=" + PromptMode; } }

        internal override string Check(string keys, out string value)
        {
            value = keys;
            if (keys.Length == 0) return "no text";
            return MaxLength > 0 && keys.Length > MaxLength ? keys.Length + " characters > MaxLength " + MaxLength : null;
        }

        internal override void Raise(string tag, int id, string sn, bool useSN, string v, double t)
        {
            if (Simulator.UseSN(useSN, KeyStatus, KeyStatusSN)) KeyStatusSN(tag, sn, v, t);
            else if (KeyStatus != null) KeyStatus(tag, id, v, t);
        }
    }
}
