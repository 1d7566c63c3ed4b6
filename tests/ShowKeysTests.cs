// The presenter's remote control (chair keypad) in PowerPoint's window: its keys reach the host as typed keys do.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using SolveNor;
using TorteNix.Simulation;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

[Collection("Add-in")]
public class ShowKeysTests
{
    readonly AddInTests.Host host;

    public ShowKeysTests(AddInTests.Host host) { this.host = host; new AddInTests(host); }

    [Fact]
    public void RemoteCode3StartsTheShowFromTheHost()
    {
        PowerPoint.Application app = host.Ui(() => host.Pres.Application);
        // The host's window joins the add-in's application; afterwards the application's events are as they were.
        FieldInfo[] events = typeof(PowerPoint.Application).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)).ToArray();
        // Snapshot of the application's event delegate fields, taken before the host form attaches
        // its handlers.
        object[] saved = host.Ui(() => events.Select(f => f.GetValue(app)).ToArray());
        Form window = host.Ui(() =>
        {
            host.Pres.SlideShowWindow?.View.Exit();
            // Any running show is ended, and a slide is added if there is none, so the remote's
            // start has a first slide to show.
            if (host.Pres.Slides.Count == 0) host.Pres.Slides.Add(1, PowerPoint.PpSlideLayout.ppLayoutTitleOnly).Select();
            // The settings dialog's "remote control" box.
            GlobalInfo.response.ARSRequest.Enabled = true;
            Form f = new PowerPointHost.HostForm(app, host.Pres, host.Ribbons, new HostFactory(app));
            f.Show();
            return f;
        });
        try
        {
            // The simulated remote sends code 3, and its reply must begin with OK before the test
            // waits for the show.
            Assert.StartsWith("OK", Simulator.Execute("remote 1 5 3"));
            Assert.True(host.Until(() => host.Pres.SlideShowWindow != null), "no show started");
            // The show opens on slide 1.
            Assert.Equal(1, host.Ui(() => host.Pres.SlideShowWindow.View.Slide.SlideIndex));
        }
        finally
        {
            host.Ui(() => host.Pres.SlideShowWindow?.View.Exit());
            // Waits for the slide-show form to close before the host window is closed.
            host.Until(() => Application.OpenForms.Cast<Form>().All(f => f.Text != "PowerPoint Slide Show"));
            host.Ui(() =>
            {
                window.Close();
                // Each saved delegate goes back into the field it was read from, which undoes the
                // handlers the host form added.
                for (int i = 0; i < events.Length; i++) events[i].SetValue(app, saved[i]);
                GlobalInfo.response.ARSRequest.Enabled = false;
            });
        }
    }
}
