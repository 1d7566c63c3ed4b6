// Stand-in for the keypad SDK (namespace TorteNix): keypad test and keypad monitor, fed by the simulated keypads
// (the tester's "test" and "power" commands, presses during a Mode 1 test, remote power-off).
using System;
using System.Threading;
using TorteNix.Simulation;

namespace TorteNix
{
    /// <summary>Keypad test: Mode 0 reports online/battery state, Mode 1 reports the raw keys pressed.</summary>
    public class HardwareTest
    {
        SynchronizationContext sync;
        DateTime started;
        public BaseConnection BaseConnection { get; set; }
        public int Mode { get; set; }
        public int StartMode { get; set; }
        public event KeyTestStatusHandler KeyTestStatus;
        public event KeyTestStatusSNHandler KeyTestStatusSN;
        public event KeyMonitorStatusHandler KeyMonitorStatus;
        public event KeyMonitorStatusSNHandler KeyMonitorStatusSN;

        public void Start()
        {
            lock (Simulator.Gate)
            {
                sync = Simulator.Capture(sync);
                started = DateTime.Now;
                Simulator.Tests.Remove(this);
                Simulator.Tests.Add(this);
            }
        }

        public void Stop()
        {
            lock (Simulator.Gate) Simulator.Tests.Remove(this);
        }

        double Elapsed { get { return Math.Round((DateTime.Now - started).TotalSeconds, 2); } }

        internal void Report(SimBase b, SimKeypad k, string keys)
        {
            string tag = b.Tag, sn = k.SN;
            int id = k.ID;
            bool useSN = b.SN;
            double t = Elapsed;
            Simulator.Post(sync, delegate
            {
                if (Simulator.UseSN(useSN, KeyTestStatus, KeyTestStatusSN)) KeyTestStatusSN(tag, sn, keys, t);
                else if (KeyTestStatus != null) KeyTestStatus(tag, id, keys);
            });
        }

        internal void Monitor(SimBase b, SimKeypad k)
        {
            string tag = b.Tag, sn = k.SN;
            int id = k.ID, input = k.On ? 0 : -1, rf = k.Rf;
            double v = k.Volt, t = Elapsed;
            bool useSN = b.SN;
            Simulator.Post(sync, delegate
            {
                if (Simulator.UseSN(useSN, KeyMonitorStatus, KeyMonitorStatusSN)) KeyMonitorStatusSN(tag, sn, input, 0, v, rf, t);
                else if (KeyMonitorStatus != null) KeyMonitorStatus(tag, id, input, 0, v, rf);
            });
        }
    }

    /// <summary>Keypad monitor: while enabled, reports every keypad's online/battery change.</summary>
    public class HardwareMonitor
    {
        SynchronizationContext sync;
        DateTime started;
        bool enabled;
        public BaseConnection BaseConnection { get; set; }
        public event KeyMonitorStatusHandler KeyStatus;
        public event KeyMonitorStatusSNHandler KeyStatusSN;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                lock (Simulator.Gate)
                {
                    sync = Simulator.Capture(sync);
                    if (value && !enabled) started = DateTime.Now;
                    enabled = value;
                    Simulator.Monitors.Remove(this);
                    if (value) Simulator.Monitors.Add(this);
                }
            }
        }

        internal void Report(SimBase b, SimKeypad k)
        {
            string tag = b.Tag, sn = k.SN;
            int id = k.ID, input = k.On ? 0 : -1, rf = k.Rf;
            double v = k.Volt, t = Math.Round((DateTime.Now - started).TotalSeconds, 2);
            bool useSN = b.SN;
            Simulator.Post(sync, delegate
            {
                if (Simulator.UseSN(useSN, KeyStatus, KeyStatusSN)) KeyStatusSN(tag, sn, input, 0, v, rf, t);
                else if (KeyStatus != null) KeyStatus(tag, id, input, 0, v, rf);
            });
        }
    }
}
