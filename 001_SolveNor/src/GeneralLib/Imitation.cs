/*
 * Produces simulated keypad answers for a demonstration. Start builds one DemoResult per key ID,
 * in random order, each with a value from DemoType.CreateValue. A background thread then waits
 * Interval milliseconds before each result, stamps the elapsed time in Speed and raises DemoCreat.
 * When the calling thread has a SynchronizationContext, the event is posted through that context.
 * Each run owns its own stop event, which Stop sets; both the thread and every raised callback
 * check it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;

namespace GeneralLib
{
    /// <summary>
    /// 演示结果：一个键盘的一次作答
    /// </summary>
    public class DemoResult
    {
        public string KeyID { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// 作答用时（秒，从 Start 起）
        /// </summary>
        public double Speed { get; set; }
    }

    /// <summary>
    /// 演示类型：每个键盘都回答 ResultValue（签到为 "1"）
    /// </summary>
    public class BaseDemo
    {
        /// <summary>
        /// The base type returns this value unchanged for every key.
        /// </summary>
        public string ResultValue = "";

        internal virtual string CreateValue(Random rnd)
        {
            return ResultValue;
        }
    }

    /// <summary>
    /// 选择类演示：从 OptionCount 个选项中选 1 到 LimitCount 个（IsForced 时正好 LimitCount 个）；
    /// IsABC 时选项为 A,B,C…，否则为 1,2,3…；IsOrderly 时按选项顺序，否则按随机顺序；用逗号分隔。
    /// </summary>
    public class ChoiceDemo : BaseDemo
    {
        public bool IsForced = false;
        public bool IsABC = false;
        public bool IsOrderly = true;
        public int OptionCount = 4;
        /// <summary>
        /// 最多选项数，0 为不限
        /// </summary>
        public int LimitCount = 1;

        internal override string CreateValue(Random rnd)
        {
            // Example: OptionCount 4 with LimitCount 0 or 6 gives a limit of 4; LimitCount 2
            // without IsForced picks 1 or 2 options.
            int options = Math.Max(1, OptionCount);
            int limit = (LimitCount < 1 || LimitCount > options) ? options : LimitCount;
            int count = IsForced ? limit : rnd.Next(1, limit + 1);
            List<int> all = new List<int>();
            for (int i = 1; i <= options; i++) all.Add(i);
            List<int> pick = new List<int>();
            for (int i = 0; i < count; i++)
            {
                // Removing each drawn option from the pool means no option is picked twice.
                int k = rnd.Next(all.Count);
                pick.Add(all[k]);
                all.RemoveAt(k);
            }
            if (IsOrderly) pick.Sort();
            List<string> values = new List<string>();
            // With IsABC, option 3 becomes 'C', so a pick of 1 and 3 yields "A,C".
            foreach (int p in pick) values.Add(IsABC ? ((char)('A' + p - 1)).ToString() : p.ToString());
            return string.Join(",", values.ToArray());
        }
    }

    /// <summary>
    /// 数值类演示：MinVal 到 MaxVal 之间（含两端）、Decimal 位小数的数，小数点为 "."
    /// </summary>
    public class NumberDemo : BaseDemo
    {
        public int Decimal = 0;
        public int MinVal = 0;
        public int MaxVal = 100;

        internal override string CreateValue(Random rnd)
        {
            double min = Math.Min(MinVal, MaxVal), max = Math.Max(MinVal, MaxVal);
            int digits = Math.Max(0, Decimal);
            // Example: MinVal 0, MaxVal 10 and Decimal 1 give 100 steps. The draw floors
            // NextDouble*101 to 0..100 and divides by 10, so values run from 0.0 to 10.0, with
            // each tenth equally likely.
            double steps = Math.Floor((max - min) * Math.Pow(10, digits));
            double v = min + Math.Floor(rnd.NextDouble() * (steps + 1)) / Math.Pow(10, digits);
            // Math.Min caps any floating-point overshoot at max before formatting.
            return Math.Min(v, max).ToString("F" + digits, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// 演示模拟器：Start 时为 KeyIDList 中每个键盘（随机顺序）按 DemoType 产生一个结果加入 ResultList，
    /// 然后每隔 Interval 毫秒通过 DemoCreat 送出 ResultList 中的一个结果，送完为止或到 Stop。
    /// 事件在调用 Start 的线程的同步上下文（界面线程）中触发，没有同步上下文时在后台线程中触发。
    /// </summary>
    public class Imitation
    {
        public event DemoCreatEvt DemoCreat;

        public List<string> KeyIDList = new List<string>();
        public List<DemoResult> ResultList = new List<DemoResult>();
        /// <summary>
        /// 两次作答间隔（毫秒）
        /// </summary>
        public int Interval = 500;
        public BaseDemo DemoType = null;

        private readonly Random rnd = new Random();
        private ManualResetEvent stopEvent = null;

        public void Start()
        {
            // Stopping first means an earlier run stops sending results before the new one begins.
            Stop();
            if (DemoType == null) return;
            List<string> keys = new List<string>(KeyIDList);
            while (keys.Count > 0)
            {
                int k = rnd.Next(keys.Count);
                DemoResult r = new DemoResult();
                r.KeyID = keys[k];
                r.Value = DemoType.CreateValue(rnd);
                // ResultList is not cleared here, so results added by earlier Start calls are also
                // copied below and sent again.
                ResultList.Add(r);
                keys.RemoveAt(k);
            }
            // The thread iterates this copy, so later changes to ResultList do not affect the
            // running thread.
            List<DemoResult> results = new List<DemoResult>(ResultList);
            ManualResetEvent stop = new ManualResetEvent(false);
            stopEvent = stop;
            // This is captured on the calling thread: on a UI thread, handlers run there;
            // otherwise they run on the background thread.
            SynchronizationContext context = SynchronizationContext.Current;
            int interval = Math.Max(1, Interval);
            Thread t = new Thread(delegate ()
            {
                Stopwatch sw = Stopwatch.StartNew();
                foreach (DemoResult r in results)
                {
                    // WaitOne returns true once Stop sets this run's event, and the thread then
                    // ends without sending the remaining results.
                    if (stop.WaitOne(interval)) return;
                    // Seconds since the thread started, rounded to two decimals; with Interval 500
                    // the first result shows about 0.5.
                    r.Speed = Math.Round(sw.Elapsed.TotalSeconds, 2);
                    if (context != null)
                        context.Post(delegate { Raise(r, stop); }, null);
                    else
                        Raise(r, stop);
                }
            });
            t.IsBackground = true;
            t.Start();
        }

        private void Raise(DemoResult r, ManualResetEvent stop)
        {
            // The event is checked again because a posted callback can run after Stop. Handler
            // exceptions are logged, so they do not reach the UI loop or end the thread.
            if (stop.WaitOne(0) || DemoCreat == null) return;
            try
            {
                DemoCreat(r);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
        }

        public void Stop()
        {
            if (stopEvent != null)
            {
                stopEvent.Set();
                // Clearing the field makes repeated Stop calls harmless; the thread keeps its own
                // reference to the event that was set.
                stopEvent = null;
            }
        }
    }
}
