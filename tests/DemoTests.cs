/*
 * Runs Demo with five keypads and a slide's tags, collecting each response event it raises. Each
 * run waits up to 100 × 100 ms for one answer per keypad, then stops the demo. The facts check
 * that choice and number answers fit the tag limits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using GeneralLib;
using SolveNor;
using Xunit;
using PPT = Microsoft.Office.Interop.PowerPoint;

namespace Tests
{
    /// <summary>Demo mode: the simulator answers the running question for every keypad, through Demo's event like real presses.</summary>
    public class DemoTests
    {
        static readonly string[] Keypads = { "1", "2", "3", "4", "5" };

        static List<ResponsePar> Run(ResponseType type, params object[] tags)
        {
            Demo demo = new Demo();
            // Keypads is static on Demo, so it is set again before every run.
            Demo.Keypads = Keypads;
            // The tags arrive as key/value pairs on a fresh TagSet, for example
            // (Choice_OptionCount, 4).
            demo.TagSet = new TagSet(new PPT.Tags());
            for (int i = 0; i < tags.Length; i += 2)
                demo.TagSet.SetValue((TagKey)tags[i], tags[i + 1]);
            demo.ResponseType = type;
            List<ResponsePar> got = new List<ResponsePar>();
            demo.ResponseEventHander += p => { lock (got) got.Add(p); };
            demo.Start();
            for (int t = 0; t < 100 && got.Count < Keypads.Length; t++) Thread.Sleep(100);
            demo.Stop();
            // The sorted IDs must equal Keypads exactly, so a missing or repeated keypad fails the
            // run.
            Assert.Equal(Keypads, got.Select(p => p.KeyID).OrderBy(k => k));
            return got;
        }

        [Fact]
        public void ChoiceAnswersAreValidPresses()
        {
            // Four options with a limit of two allow answers such as "A" or "BD", but not "DB" or
            // "AA".
            foreach (ResponsePar p in Run(ResponseType.Choice, TagKey.Choice_OptionCount, 4, TagKey.Choice_OptionLimit, 2, TagKey.Choice_IisN, false))
            {
                // 1 or 2 distinct letters of A-D, in order, as a keypad sends them
                Assert.Matches("^[A-D]{1,2}$", p.KeyValue);
                Assert.Equal(new string(p.KeyValue.Distinct().OrderBy(c => c).ToArray()), p.KeyValue);
                Assert.True(p.Speed > 0);
            }
        }

        [Fact]
        public void NumberAnswersAreInRange()
        {
            foreach (ResponsePar p in Run(ResponseType.Number, TagKey.Number_LowRange, "10", TagKey.Number_HighRange, "20", TagKey.Number_DecimalFormat, "1"))
            {
                // The answer is parsed with the current culture, must lie within 10–20, and must
                // have at most one decimal place, as the "1" format asks.
                double v = double.Parse(p.KeyValue, CultureInfo.CurrentCulture);
                Assert.InRange(v, 10, 20);
                Assert.Equal(Math.Round(v, 1), v);
            }
        }
    }
}
