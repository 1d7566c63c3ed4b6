// 001 end to end: the add-in started as the host starts it, a choice slide from the ribbon, its show,
// voting from the vote bar, keypad presses from the simulated hardware, the answers read back from ST_Response.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using SolveNor;
using TorteNix.Simulation;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

// The add-in, GlobalInfo and the simulated hardware are process-wide: no two test classes run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The add-in starts once per process: every class that drives it shares one Host.</summary>
[CollectionDefinition("Add-in")]
public class AddInCollection : ICollectionFixture<AddInTests.Host> { }

[Collection("Add-in")]
public class AddInTests
{
    /// <summary>PowerPoint's part: the add-in loaded in the loader's order on a UI thread with a message loop.</summary>
    public class Host : IDisposable
    {
        readonly Thread thread;
        Form window;
        internal PowerPoint.Presentation Pres;
        internal RibbonBase[] Ribbons;

        public Host()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            thread = new Thread(delegate ()
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // Mono's WindowsFormsSynchronizationContext posts through one static control, made on the first thread
                // that used WinForms; an earlier test's thread that never pumps may have been first, so it is made here.
                Control marshal = new Control();
                marshal.CreateControl();
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic)?.SetValue(null, marshal);
                PowerPoint.Application app = new PowerPoint.Application();
                Pres = app.Presentations.Add(MsoTriState.msoFalse);
                HostFactory factory = new HostFactory(app);
                IEntryPoint addIn = new TorteNixARSAddIn(factory, factory);
                addIn.Initialize();
                addIn.InitializeDataBindings();
                Ribbons = addIn.CreateRibbonObjects();
                foreach (RibbonBase ribbon in Ribbons) ribbon.PerformLoad();
                addIn.FinishInitialization();
                window = new Form { Text = "PowerPoint" };
                window.Shown += delegate { Pres.Windows[1].Activate(); ready.Set(); };
                Application.Run(window);
                addIn.OnShutdown();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(ready.WaitOne(30000), "the add-in did not load");
        }

        public void Dispose()
        {
            Ui(() => window.Close());
            thread.Join(10000);
        }

        internal T Ui<T>(Func<T> f) { T r = default(T); window.Invoke((MethodInvoker)delegate { r = f(); }); return r; }
        internal void Ui(Action a) { window.Invoke((MethodInvoker)delegate { a(); }); }

        /// <summary>Clicks the ribbon control of that name (on the UI thread).</summary>
        internal void Click(string name) { foreach (RibbonBase r in Ribbons) Find(r.Tabs, name)?.PerformClick(); }

        /// <summary>Lets the UI thread run its events until the condition (read on it) holds, or 10 s pass.</summary>
        internal bool Until(Func<bool> cond)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!Ui(cond) && sw.ElapsedMilliseconds < 10000) Thread.Sleep(20);
            return Ui(cond);
        }
    }

    readonly Host host;

    public AddInTests(Host host)
    {
        this.host = host;
        // Keypad presses reach the program only with demo mode off (the settings dialog's way) and a connected base.
        host.Ui(() =>
        {
            GlobalInfo.sysConfig.WriteSysConfig("System", "DemoEnable", false);
            GlobalInfo.sysConfig.DemoEnable = false;
        });
        Assert.True(host.Until(() => GlobalInfo.hardwareManage.GetConnectBaseNum() > 0), "no base connected: " + Simulator.Execute("status"));
    }

    static RibbonControl Find(IEnumerable<RibbonControl> items, string name)
    {
        foreach (RibbonControl c in items)
        {
            if (c.Name == name) return c;
            IEnumerable<RibbonControl> sub = (IEnumerable<RibbonControl>)(c as RibbonTab)?.Groups ?? (c as RibbonGroup)?.Items ?? (c as RibbonMenu)?.Items ?? (c as RibbonSplitButton)?.Items;
            RibbonControl found = sub == null ? null : Find(sub, name);
            if (found != null) return found;
        }
        return null;
    }

    /// <summary>Adds a slide after the last one with that ribbon button and returns it.</summary>
    internal static PowerPoint.Slide NewSlide(Host host, string button)
    {
        return host.Ui(() =>
        {
            int n = host.Pres.Slides.Count;
            if (n > 0) host.Pres.Slides[n].Select();
            host.Click(button);
            Assert.Equal(n + 1, host.Pres.Slides.Count);
            return host.Pres.Slides[n + 1];
        });
    }

    /// <summary>Adds a 4-option single-choice slide with the ribbon button, shows it, votes with the given presses
    /// and returns the stored answers of that slide (keypad ID to R_Result).</summary>
    internal static Dictionary<string, string> VoteOnNewChoiceSlide(Host host, params string[] presses)
    {
        PowerPoint.Slide slide = NewSlide(host, "btnChoiceS4");
        Assert.Equal("Choice", host.Ui(() => new TagSet(slide.Tags).GetValue(TagKey.ResponseType).Value));

        PPTShow show = GlobalInfo.TorteNixARSAddIn.PPTShow;
        host.Ui(() => { host.Pres.SlideShowSettings.StartingSlide = slide.SlideIndex; host.Pres.SlideShowSettings.Run(); });
        Assert.True(host.Until(() => show.SlideShow == slide && show.FrmVoteBar != null));
        // The vote bar's start/stop button (code 4 of its external buttons).
        host.Ui(() => { if (!show.FrmVoteBar.IsVoteStart) show.FrmVoteBar.VoteBarChange(4); });
        Assert.True(host.Ui(() => show.FrmVoteBar.IsVoteStart));

        int expected = host.Ui(() => GlobalInfo.response.LstResponseData.Count);
        foreach (string p in presses)
            if (Simulator.Execute(p).StartsWith("OK")) expected++;
        Assert.True(host.Until(() => GlobalInfo.response.LstResponseData.Count >= expected));

        host.Ui(() => show.FrmVoteBar.VoteBarChange(4));
        Assert.False(host.Ui(() => show.FrmVoteBar.IsVoteStart));
        host.Ui(() => host.Pres.SlideShowWindow.View.Exit());

        return host.Ui(() =>
        {
            Dictionary<string, string> answers = new Dictionary<string, string>();
            using (DataSet ds = GlobalInfo.DBOperation.GetDataSet("Select * From ST_Response"))
                foreach (DataRow dr in ds.Tables[0].Rows)
                    if (dr["T_ID"].ToString() == slide.SlideID.ToString()) answers[dr["R_KeypadID"].ToString()] = dr["R_Result"].ToString();
            return answers;
        });
    }

    [Fact]
    public void KeypadAnswerOnChoiceSlideIsStored()
    {
        Dictionary<string, string> answers = VoteOnNewChoiceSlide(host, "press 1 5 A");
        Assert.Single(answers);
        Assert.Equal("1,", answers["5"]);
    }

    [Fact]
    public void SingleChoiceSlideTakesNoSecondOption()
    {
        Dictionary<string, string> answers = VoteOnNewChoiceSlide(host, "press 1 5 AB", "press 1 6 B");
        Assert.False(answers.ContainsKey("5"));
        Assert.Equal("2,", answers["6"]);
    }

    [Fact]
    public void ElectionRankingItemKeepsOneTableOnSlideBeingEdited()
    {
        PowerPoint.Slide slide = NewSlide(host, "btnPoll");
        Func<int> tables = () => { int n = 0; foreach (PowerPoint.Shape s in slide.Shapes) if (s.Name == "ARS_TablePollRank") n++; return n; };
        Assert.True(host.Until(() => GlobalInfo.TorteNixARSAddIn.PPTEdit.SlideEdit == slide));
        host.Ui(() => host.Click("btnPollRank"));
        Assert.Equal(1, host.Ui(tables));
        host.Ui(() => slide.Shapes["ARS_TablePollRank"].Delete());
        host.Ui(() => host.Click("btnPollRank"));
        Assert.Equal(1, host.Ui(tables));
    }
    [Fact]
    public void DroppedDialogsLeaveTheProcessRunning()
    {
        // A message box shown from a dialog (a badly formed keypad range, a changed channel) is owned by that dialog;
        // Mono's finalizer lays the dropped dialog out again when it lets go of the box, with its own font already freed.
        host.Ui(() =>
        {
            foreach (Form f in new Form[] { new FrmKeypadCountSet(), new FrmChannelReplace(), new FrmKeypadCountSet(), new FrmKeypadCountSet(), new FrmKeypadCountSet() })
            {
                f.Font = new System.Drawing.Font(f.Font.FontFamily, 9f);
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name == "MessageBoxForm");
                    if (box != null) box.Close(); else { closer.Stop(); f.Close(); }
                };
                f.Shown += delegate
                {
                    closer.Start();
                    Control[] zone = f.Controls.Find("txtKeypadZone", true);
                    if (zone.Length > 0) zone[0].Text = "1--2";
                    ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                };
                f.ShowDialog();
            }
        });
        for (int i = 0; i < 3; i++) { GC.Collect(); GC.WaitForPendingFinalizers(); }
        Assert.True(host.Ui(() => GlobalInfo.TorteNixARSAddIn != null));
    }

    [Fact]
    public void KeypadCountWithBadRangeKeepsTheRoster()
    {
        host.Ui(() =>
        {
            GlobalInfo.response.EnableList = true;
            FrmKeypadCountSet f = new FrmKeypadCountSet();
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += delegate
            {
                // Yes to turning the roster off, then the bad range's message.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name == "MessageBoxForm");
                if (box != null) box.DialogResult = DialogResult.Yes; else { closer.Stop(); f.Close(); }
            };
            f.Shown += delegate
            {
                closer.Start();
                f.Controls.Find("txtKeypadZone", true)[0].Text = "1--2";
                ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
            };
            f.ShowDialog();
        });
        bool kept = host.Ui(() => GlobalInfo.response.EnableList);
        host.Ui(() => GlobalInfo.response.EnableList = false);
        Assert.True(kept);
    }

    [Fact]
    public void SlideSelectionWithNoEditPanelIsHandled()
    {
        PowerPoint.Slide slide = NewSlide(host, "btnChoiceS4");
        // A window without its task pane yet leaves PPTEdit.Panel null.
        host.Ui(() =>
        {
            PPTEdit edit = GlobalInfo.TorteNixARSAddIn.PPTEdit;
            APanel panel = edit.Panel;
            edit.Panel = null;
            // The handler's own try reports the panel's calls in the error window.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(o => o.GetType().Name == "FrmErrorMsg").ToList()) f.Close(); };
            closer.Start();
            try { slide.Select(); }
            finally { closer.Stop(); edit.Panel = panel; }
        });
    }

    [Fact]
    public void BusyReceiverPromptsOnceAndRetryConnects()
    {
        Simulator.Execute("busy OtherApp");
        // A new scan of all base IDs; the prompt is modal, so the test answers it from inside its loop.
        host.Ui(() => { GlobalInfo.baseConnect.DisConnect(); GlobalInfo.baseConnect.Connect(); });
        HashSet<Form> prompts = new HashSet<Form>();
        Assert.True(host.Until(() =>
        {
            List<Form> shown = new List<Form>();
            foreach (Form f in Application.OpenForms) if (f.GetType().Name == "MessageBoxForm" && prompts.Add(f)) shown.Add(f);
            if (shown.Count > 0) Simulator.Execute("busy off");
            foreach (Form f in shown) f.DialogResult = DialogResult.Retry;
            return prompts.Count > 0 && GlobalInfo.hardwareManage.GetConnectBaseNum() > 0;
        }));
        Assert.Single(prompts);
    }

    [Fact]
    public void CanVoteBySlideResultWithNoSourceRowKeepsTheAnswers()
    {
        Assert.Single(VoteOnNewChoiceSlide(host, "press 1 27 B"));
        PowerPoint.Slide slide = host.Ui(() => host.Pres.Slides[host.Pres.Slides.Count]);
        host.Ui(() => slide.Select());
        Assert.True(host.Until(() => GlobalInfo.TorteNixARSAddIn.PPTEdit.SlideEdit == slide));
        DialogResult result = host.Ui(() =>
        {
            FrmCanVoteSlideResult f = new FrmCanVoteSlideResult();
            // A prompt to clear the slide's answers is answered Yes, as a user going on with OK would.
            System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 100 };
            yes.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name == "MessageBoxForm");
                if (box != null) box.DialogResult = DialogResult.Yes;
            };
            f.Shown += delegate
            {
                yes.Start();
                foreach (ListViewItem item in ((ListView)f.Controls.Find("lvwSlide", true)[0]).Items) item.Selected = false;
                ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
            };
            f.ShowDialog();
            yes.Stop();
            return f.DialogResult;
        });
        Assert.NotEqual(DialogResult.OK, result);
        Assert.Equal(1, host.Ui(() => GlobalInfo.DBOperation.GetDataSet("Select * From ST_Response Where T_ID='" + slide.SlideID + "'").Tables[0].Rows.Count));
    }

    [Fact]
    public void OrderAnswerSurvivesChangingTheTypeAndBack()
    {
        PowerPoint.Slide six = NewSlide(host, "btnOrder6");
        APanel pane = host.Ui(() => GlobalInfo.TorteNixARSAddIn.PPTEdit.Panel);
        Assert.True(host.Until(() => GlobalInfo.TorteNixARSAddIn.PPTEdit.SlideEdit == six));
        // The user types a custom order, turns the slide into a choice slide with the pane's type list, edits a
        // 4-option order slide, comes back and turns the first slide into an order slide again.
        host.Ui(() => ((PanelOrder)pane.PanelShow).txtCorrectAnswer.Text = "654321");
        BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        Action<string> setType = index => host.Ui(() =>
            ((ComboBox)typeof(APanel).GetField("cboVoteType", any).GetValue(pane)).SelectedIndex = (int)typeof(APanel).GetField(index, any).GetValue(pane));
        setType("IndexChoiseSingle");
        PowerPoint.Slide four = NewSlide(host, "btnOrder4");
        Assert.True(host.Until(() => GlobalInfo.TorteNixARSAddIn.PPTEdit.SlideEdit == four));
        host.Ui(() => six.Select());
        Assert.True(host.Until(() => GlobalInfo.TorteNixARSAddIn.PPTEdit.SlideEdit == six));
        setType("IndexOrder");
        Assert.Equal("6,5,4,3,2,1", host.Ui(() => new TagSet(six.Tags).GetValue(TagKey.Order_CorrectAnswer).Value));
    }

    [Fact]
    public void KeypadRangeWithLettersOrReversedBounds()
    {
        Assert.Equal(-1, host.Ui(() => GlobalInfo.hardwareManage.GetKeyNum("1,abc")));
        Assert.Equal(-1, host.Ui(() => GlobalInfo.hardwareManage.GetKeyNum("a-5")));
        string old = host.Ui(() => GlobalInfo.hardwareManage.RangeOfKey);
        try
        {
            host.Ui(() => GlobalInfo.hardwareManage.RangeOfKey = "10-5");
            Assert.True(host.Ui(() => GlobalInfo.hardwareManage.JudgeKeyStatus("7")));
        }
        finally { host.Ui(() => GlobalInfo.hardwareManage.RangeOfKey = old); }
    }

    [Fact]
    public void ChartsAfterARankingSlideAreHiddenDuringTheShow()
    {
        PowerPoint.Slide rank = NewSlide(host, "btnRankChartVoter");
        PowerPoint.Slide choice = NewSlide(host, "btnChoiceS4");
        PowerPoint.Shape pic = host.Ui(() => choice.Shapes.Cast<PowerPoint.Shape>().Single(p => p.Name == "pic"));
        PPTShow show = GlobalInfo.TorteNixARSAddIn.PPTShow;
        host.Ui(() => { host.Pres.SlideShowSettings.StartingSlide = rank.SlideIndex; host.Pres.SlideShowSettings.Run(); });
        try
        {
            Assert.True(host.Until(() => show.FrmVoteBar != null));
            Assert.Equal(MsoTriState.msoFalse, host.Ui(() => pic.Visible));
        }
        finally { host.Ui(() => host.Pres.SlideShowWindow.View.Exit()); }
        Assert.True(host.Until(() => show.FrmVoteBar == null));
    }
}
