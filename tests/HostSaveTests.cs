// The host's Ctrl+S: a new deck saved through the host's save path (Save As), closed and opened again keeps its
// slides, tags and the answers in its database.
using System;
using System.IO;
using SolveNor;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

[Collection("Add-in")]
public class HostSaveTests
{
    readonly AddInTests.Host host;

    public HostSaveTests(AddInTests.Host host) { this.host = host; new AddInTests(host); }

    [Fact]
    public void SavedDeckReopensWithItsAnswers()
    {
        AddInTests.VoteOnNewChoiceSlide(host, "press 1 21 C");
        string file = Path.Combine(Path.GetTempPath(), "saved_" + Guid.NewGuid().ToString("N") + ".pptx");
        Func<string> look = () =>
        {
            PowerPoint.Slide last = host.Pres.Slides[host.Pres.Slides.Count];
            return host.Pres.Slides.Count + " " + new TagSet(host.Pres.Tags).GetValue(TagKey.PPT_DBName).Value + " " + new TagSet(last.Tags).GetValue(TagKey.ResponseType).Value;
        };
        string before = host.Ui(() => { PowerPointHost.HostForm.Save(host.Pres, () => file); return look(); });

        host.Ui(() => { host.Pres.Close(); host.Pres = host.Pres.Application.Presentations.Open(file); });
        Assert.Equal(before, host.Ui(look));
        // Selecting the slide loads its stored answers, as analysis and the reports read them.
        host.Ui(() => host.Pres.Slides[host.Pres.Slides.Count].Select());
        Assert.Equal("3,", host.Ui(() => GlobalInfo.response.ResponseDataList["21"].KeyValue));
    }
}
