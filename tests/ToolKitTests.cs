// ToolKit (002): each job of the main window, driven through FrmMain's own handlers against the keypad simulator.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TorteNix.Simulation;
using ToolKit;
using Xunit;

/// <summary>
/// Drives FrmMain's private event handlers by reflection against the keypad simulator, checking
/// both the form's controls and the simulated bases and keypads. The Window fixture starts one
/// FrmMain on its own STA thread and sets the static frm before any test runs. Each test marshals
/// its whole body onto that thread with Ui. It sets private controls through Get, fires handlers
/// with Call, and waits for replies with Until, which pumps the form's messages. Tests change
/// shared simulator state, so most restore it at the end. ChangesBaseIdAndChannel puts base 1 back,
/// because Base1 looks up ID 1.
/// </summary>
[Collection("Keypad simulator")]
public class ToolKitTests : IClassFixture<ToolKitTests.Window>
{
    /// <summary>One window on its own UI thread for all tests: the simulator answers on the thread that opened the link.</summary>
    public class Window : IDisposable
    {
        /// <summary>
        /// Runs Application.Run for the form until Dispose closes it and joins the thread.
        /// </summary>
        readonly Thread thread;

        public Window()
        {
            // Set by the form's Shown event, so the constructor returns only once frm exists and
            // has a window handle for Invoke.
            ManualResetEvent ready = new ManualResetEvent(false);
            thread = new Thread(delegate ()
            {
                frm = new FrmMain();
                frm.Shown += delegate { ready.Set(); };
                Application.Run(frm);
            });
            // Windows Forms and its dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
        }

        public void Dispose()
        {
            // Closing the main form ends Application.Run, which lets the thread finish, so Join
            // does not hang.
            frm.Invoke((MethodInvoker)delegate { frm.Close(); });
            thread.Join();
        }
    }

    /// <summary>
    /// Static, so the fixture can assign it and the static test helpers can read it.
    /// </summary>
    static FrmMain frm;

    /// <summary>
    /// Invoke blocks until the delegate finishes and rethrows its exceptions on the test thread, so
    /// failed asserts inside reach xUnit.
    /// </summary>
    static void Ui(Action a) { frm.Invoke((MethodInvoker)delegate { a(); }); }

    /// <summary>
    /// Reads a private instance field of FrmMain by exact name. A misspelled name makes GetField
    /// return null, which then throws NullReferenceException.
    /// </summary>
    static T Get<T>(string name) { return (T)typeof(FrmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm); }
    static string Text(string name) { return Get<Control>(name).Text; }
    static void Call(string name, params object[] args)
    {
        MethodInfo m = typeof(FrmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
        // Handlers with a (sender, EventArgs) signature called without arguments get null and
        // EventArgs.Empty.
        if (args.Length == 0 && m.GetParameters().Length == 2) args = new object[] { null, EventArgs.Empty };
        m.Invoke(frm, args);
    }

    /// <summary>Pumps the UI thread's messages until the condition holds (or 5 s pass).</summary>
    static bool Until(Func<bool> cond)
    {
        Stopwatch sw = Stopwatch.StartNew();
        // Polls every 5 ms. DoEvents lets the form handle replies and timers, because callers run
        // on the form's own thread.
        while (!cond() && sw.ElapsedMilliseconds < 5000) { Application.DoEvents(); Thread.Sleep(5); }
        // Checks once more after the loop, so a condition that turns true right at the timeout
        // still counts.
        return cond();
    }

    /// <summary>
    /// First throws if no simulated base currently has ID 1.
    /// </summary>
    static SimBase Base1 { get { return Simulator.Bases.First(b => b.ID == 1); } }

    /// <summary>USB link to base 1 with its info read.</summary>
    static void ConnectUsb()
    {
        Get<RadioButton>("rbtConnectUSB").Checked = true;
        Call("btnConnect_Click");
        // The ID and serial labels filled, with grpTCPSet enabled, mark a link whose base info has
        // been read.
        Assert.True(Until(() => Text("lblBaseID") == "1" && Text("lblBaseSN") == Base1.Serial && Get<Control>("grpTCPSet").Enabled));
    }

    /// <summary>Answers the next file dialog with the given path.</summary>
    static void AnswerFileDialog(string path)
    {
        // Armed before the handler opens its modal dialog. The dialog's own message loop still
        // dispatches this timer's ticks on the same thread.
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 300 };
        t.Tick += delegate
        {
            Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.AcceptButton != null);
            // No modal form with an accept button yet: retry on the next tick.
            if (dlg == null) return;
            t.Stop();
            // Types the path into the first editable combo box in the dialog, then confirms it.
            All(dlg).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)dlg.AcceptButton).PerformClick();
        };
        t.Start();
    }

    static System.Collections.Generic.IEnumerable<Control> All(Control p)
    {
        // Yields controls depth-first, each parent before its children.
        foreach (Control c in p.Controls) { yield return c; foreach (Control d in All(c)) yield return d; }
    }

    [Fact]
    public void ConnectsByUsbAndShowsBaseInfo()
    {
        Ui(delegate
        {
            ConnectUsb();
            Assert.Equal(Base1.Channel.ToString(), Text("lblBaseChannel"));
            Assert.Equal(Base1.IP, Text("lblTcpIPAddress"));
            Assert.Equal("EA2000T", Get<StatusStrip>("statusStripMain").Items["tssBaseType"].Text);
            // The status text ends with two spaces after the link type.
            Assert.EndsWith("(USB)  ", Get<StatusStrip>("statusStripMain").Items["tssBaseConnect"].Text);
        });
    }

    [Fact]
    public void ConnectsByTcpOnlyToTheAddressGiven()
    {
        Ui(delegate
        {
            // No simulated base answers at this address, so the attempt should fail and leave
            // ConnectState at -1.
            Get<TextBox>("txtIPAddress").Text = "127.0.0.9";
            Get<RadioButton>("rbtConnectTCP").Checked = true;
            Call("btnConnect_Click");
            Until(() => Get<int>("ConnectState") == -1);
            Assert.False(Get<Control>("grpBaseID").Enabled);
            Get<TextBox>("txtIPAddress").Text = Base1.IP;
            Call("btnConnect_Click");
            Assert.True(Until(() => Text("lblBaseID") == "1" && Get<Control>("grpBaseSN").Enabled));
            Assert.EndsWith("(TCP/IP)  ", Get<StatusStrip>("statusStripMain").Items["tssBaseConnect"].Text);
            // Reconnects by USB so later tests start on the same link.
            ConnectUsb();
        });
    }

    /// <summary>Double-clicks the label, types the value and presses Enter; then the user clicks elsewhere.</summary>
    static void EditNumber(string label, int value)
    {
        Call(label + "_DoubleClick");
        Get<NumericUpDown>("numEdit").Value = value;
        Call("numEdit_KeyDown", null, new KeyEventArgs(Keys.Return));
        // Moving focus away imitates the user leaving the editor.
        frm.ActiveControl = Get<Control>("btnConnect");
    }

    [Fact]
    public void ChangesBaseIdAndChannel()
    {
        Ui(delegate
        {
            ConnectUsb();
            EditNumber("lblBaseChannel", 7);
            Assert.True(Until(() => Text("lblBaseChannel") == "7"));
            Assert.Equal(7, Base1.Channel);
            // The base keeps channel 7 under its new ID 5, as the next assert checks.
            EditNumber("lblBaseID", 5);
            Assert.True(Until(() => Text("lblBaseID") == "5" && Get<Control>("grpBaseSN").Enabled));
            Assert.Equal(7, Simulator.Bases.First(b => b.ID == 5).Channel);
            // Switch back to ID 1 so Base1 keeps working in later tests.
            EditNumber("lblBaseID", 1);
            Assert.True(Until(() => Text("lblBaseID") == "1" && Get<Control>("grpBaseSN").Enabled));
        });
    }

    [Fact]
    public void WritesAndReadsKeypadIds()
    {
        Ui(delegate
        {
            ConnectUsb();
            Simulator.Execute("config 1 30");
            Get<NumericUpDown>("numKeypadIDSet").Value = 130;
            Call("btnKeypadWriteStart_Click");
            Assert.True(Until(() => Text("lblKeypadIDRead") == "130"));
            // After one keypad takes ID 130, the field steps on to the next ID, 131.
            Assert.Equal(131, Get<NumericUpDown>("numKeypadIDSet").Value);
            Call("btnKeypadWriteStop_Click");
            SimKeypad k = Simulator.Keypads.First(x => x.ID == 130);
            Simulator.Execute("config 1 130");
            Call("btnKeypadReadStart_Click");
            DataGridView dgv = Get<DataGridView>("dgvKeypadInfo");
            // The info grid holds the keypad ID in row 0 and its serial in row 1, both in column
            // 1.
            Assert.True(Until(() => k.SN.Equals(dgv.Rows[1].Cells[1].Value)));
            Assert.Equal("130", dgv.Rows[0].Cells[1].Value.ToString());
            Call("btnKeypadReadStop_Click");
            // Switches the simulator's config mode off so it does not affect other tests.
            Simulator.Execute("config off");
        });
    }

    [Fact]
    public void PairsKeypads()
    {
        Ui(delegate
        {
            ConnectUsb();
            // Cleared first so the pairing count starts from zero.
            Call("btnClearMatch_Click");
            Call("btnStartMatch_Click");
            for (int i = 41; i <= 43; i++) Assert.StartsWith("OK", Simulator.Execute("pair 1 " + i));
            Assert.True(Until(() => Text("lblMatchCount") == "3"));
            Call("btnStopMatch_Click");
            // Once matching stops, the simulator rejects a new pairing.
            Assert.StartsWith("ERR", Simulator.Execute("pair 1 44"));
        });
    }

    [Fact]
    public void PowersKeypadsOff()
    {
        Ui(delegate
        {
            ConnectUsb();
            Simulator.Execute("power 1 50 on");
            Call("btnKeypadPowerOff_Click");
            Assert.True(Until(() => !Simulator.Keypads.First(k => k.ID == 50).On));
            // Turns every keypad back on for later tests.
            foreach (SimKeypad k in Simulator.Keypads) k.On = true;
        });
    }

    [Fact]
    public void BacksUpAndRestoresBaseSettings()
    {
        Ui(delegate
        {
            ConnectUsb();
            // A GUID name keeps runs from sharing a backup file.
            string file = Path.Combine(Path.GetTempPath(), "toolkit-backup-" + Guid.NewGuid().ToString("N") + ".xml");
            int channel = Base1.Channel;
            AnswerFileDialog(file);
            Call("btnExportBase_Click");
            Assert.Contains(file, Text("txtBackupMsg"));
            BaseParBackup p = MySerializer.DisSerializerFromFile<BaseParBackup>(file);
            Assert.Equal(Base1.Serial, p.HSerial);
            Assert.Equal(channel, p.BaseChannel);
            Assert.Equal(Base1.CommitMode, p.CommitMode);
            // channel % 80 + 1 always differs from any nonnegative channel: 7 becomes 8 and 80
            // becomes 1.
            Simulator.Execute("base 1 ch=" + (channel % 80 + 1));
            Base1.MatchMode = 3;
            AnswerFileDialog(file);
            Call("btnImportBase_Click");
            // Import must restore both the simulated base and the form's label.
            Assert.True(Until(() => Base1.Channel == channel && Base1.MatchMode == p.MatchMode && Text("lblBaseChannel") == channel.ToString()));
            File.Delete(file);
        });
    }

    [Fact]
    public void SwitchesLanguageWithoutPilingUpSuffixes()
    {
        Ui(delegate
        {
            ConnectUsb();
            ComboBox cbo = Get<ComboBox>("cboLan");
            RadioButton sn = Get<RadioButton>("rbtSNKey");
            cbo.SelectedItem = "English";
            Assert.Equal("Base connection", Text("grpBaseConnect"));
            Assert.Equal("Keypad SN(not supported)", sn.Text);
            Assert.Equal("Keypad ID", Get<DataGridView>("dgvKeypadInfo").Rows[0].Cells[0].Value);
            // Switching away and back checks that "(not supported)" is appended only once.
            cbo.SelectedIndex = 0;
            cbo.SelectedItem = "English";
            Assert.Equal("Keypad SN(not supported)", sn.Text);
            cbo.SelectedIndex = 0;
            Assert.Equal("基站连接", Text("grpBaseConnect"));
            // Going back to index 0 also rewrites the connection status in the first language.
            Assert.Equal("基站 1 已连接", Get<StatusStrip>("statusStripMain").Items["tssBaseConnect"].Text);
        });
    }
}
