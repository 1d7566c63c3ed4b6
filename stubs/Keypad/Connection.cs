// Stand-in for the keypad SDK (namespace TorteNix): the link to the receivers and the remote-control channel,
// both served by the simulated hardware in Simulator.cs.
using System.Linq;
using System.Threading;
using TorteNix.Simulation;

namespace TorteNix
{
    /// <summary>Link to the base station(s).</summary>
    public class BaseConnection
    {
        SynchronizationContext sync;
        public string BaseIP { get; set; }
        /// <summary>Application holding the receiver when state -5 was reported.</summary>
        public string BaseUsedByApp { get; private set; }
        public event BaseOnLineHandler BaseOnLine;

        /// <summary>Opens the listed bases (connectType 1 USB, 2 TCP, 0 serial = USB) and reports a state for every listed ID;
        /// a receiver held by another application is the whole connection's state (ID 0, -5), reported once.</summary>
        public void Open(int connectType, string baseIDs)
        {
            lock (Simulator.Gate)
            {
                sync = Simulator.Capture(sync);
                string[] ips = (BaseIP ?? "").Split(',').Select(s => s.Trim()).ToArray();
                Simulator.LastOpen = (connectType == 2 ? "tcp:" : "usb:") + baseIDs;
                if (Simulator.BusyBy != "") { BaseUsedByApp = Simulator.BusyBy; Report(0, -5); return; }
                // The IDs found come last: a single-base program locks in on the first success and drops the lock on any later failure.
                var found = new System.Collections.Generic.List<int>();
                foreach (string s in (baseIDs ?? "").Split(','))
                {
                    int id;
                    if (!int.TryParse(s.Trim(), out id)) continue;
                    int state = Simulator.Open(this, id, connectType, ips);
                    if (state == 1) found.Add(id); else Report(id, state);
                }
                foreach (int id in found) Report(id, 1);
            }
        }

        /// <summary>Closes every base of this connection; the program resets its statuses itself.</summary>
        public void Close()
        {
            lock (Simulator.Gate) Simulator.Close(this);
        }

        internal void Report(int id, int state)
        {
            Simulator.Post(sync, delegate { if (BaseOnLine != null) BaseOnLine(id, state); });
        }
    }

    /// <summary>Remote-control ("chair") requests from a presenter's keypad.</summary>
    public class Request
    {
        SynchronizationContext sync;
        bool enabled;
        public BaseConnection BaseConnection { get; set; }
        public event ChairControlHandler ChairControl;
        public event ChairControlSNHandler ChairControlSN;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                lock (Simulator.Gate)
                {
                    sync = Simulator.Capture(sync);
                    enabled = value;
                    Simulator.Requests.Remove(this);
                    if (value) Simulator.Requests.Add(this);
                }
            }
        }

        internal void Raise(SimBase b, SimKeypad k, int type, string info)
        {
            string tag = b.Tag, sn = k.SN;
            int id = k.ID;
            bool useSN = b.SN;
            Simulator.Post(sync, delegate
            {
                if (Simulator.UseSN(useSN, ChairControl, ChairControlSN)) ChairControlSN(tag, sn, type, info);
                else if (ChairControl != null) ChairControl(tag, id, type, info);
            });
        }
    }
}
