// The slide-show forms as the vote bar opens them: rush answer and lucky draw over a running show.
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using SolveNor;
using TorteNix.Simulation;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

[Collection("Add-in")]
public class SlideShowFormsTests
{
    readonly AddInTests.Host host;
    readonly PPTShow show;

    public SlideShowFormsTests(AddInTests.Host host)
    {
        this.host = host;
        host.Ui(() =>
        {
            GlobalInfo.sysConfig.DemoEnable = false;
            if (host.Pres.Slides.Count == 0) host.Pres.Slides.Add(1, PowerPoint.PpSlideLayout.ppLayoutTitleOnly);
        });
        Assert.True(host.Until(() => GlobalInfo.hardwareManage.GetConnectBaseNum() > 0), "no base connected: " + Simulator.Execute("status"));
        show = GlobalInfo.TorteNixARSAddIn.PPTShow;
        host.Ui(() => { if (host.Pres.SlideShowWindow == null) host.Pres.SlideShowSettings.Run(); });
        Assert.True(host.Until(() => show.FrmVoteBar != null));
    }

    [Fact]
    public void RushAnswerRanksTheFirstPressesInOrder()
    {
        FrmVoteBar bar = show.FrmVoteBar;
        // The bar's button opens the form modally; the test acts inside its modal loop.
        host.Ui(() => bar.BeginInvoke(new MethodInvoker(() => bar.tsbRushAnswer_Click(null, null))));
        Assert.True(host.Until(() => bar.frmRushAnswer != null && bar.frmRushAnswer.Visible));
        FrmRushAnswer frm = bar.frmRushAnswer;
        host.Ui(() => frm.StartRushAnswer());
        Assert.True(host.Ui(() => frm.IsRun && bar.isRushAnswer));

        foreach (int id in new[] { 7, 3, 7, 9 }) Simulator.Press(1, id, "A");
        Assert.True(host.Until(() => !frm.IsRun));
        // The second press of keypad 7 does not count; the third distinct keypad ends the round.
        Assert.Equal(new[] { "7", "3", "9" }, host.Ui(() => frm.RushList.Select(p => p.KeyID).ToArray()));
        Assert.False(host.Ui(() => bar.isRushAnswer));
        Assert.False(Simulator.Press(1, 4, "A").StartsWith("OK"));

        host.Ui(() => frm.ExitRushAnswer());
        Assert.True(host.Until(() => !bar.IsRunFrmRushAnswer));
    }

    [Fact]
    public void LuckyDrawPicksOnlyFromTheParticipants()
    {
        FrmVoteBar bar = show.FrmVoteBar;
        host.Ui(() => GlobalInfo.hardwareManage.RangeOfKey = "3,5,8");
        host.Ui(() => bar.BeginInvoke(new MethodInvoker(() => bar.tsbLuckyShow_Click(null, null))));
        Assert.True(host.Until(() => bar.frmLuckyShow != null && bar.frmLuckyShow.Visible));
        FrmLuckyShow frm = bar.frmLuckyShow;
        // Each start/stop draws one winner; nobody wins twice, so three draws take everyone.
        for (int i = 0; i < 3; i++)
        {
            host.Ui(() => frm.PressSpace());
            Assert.True(host.Ui(() => frm.tmrRoll.Enabled));
            host.Ui(() => frm.PressSpace());
        }
        Assert.Equal(new[] { "3", "5", "8" }, host.Ui(() => frm.Winners.OrderBy(k => k).ToArray()));
        // Nobody left: the roll does not start.
        host.Ui(() => frm.PressSpace());
        Assert.False(host.Ui(() => frm.tmrRoll.Enabled));
        Assert.Equal(3, host.Ui(() => frm.Winners.Count));

        host.Ui(() => frm.Close());
        Assert.True(host.Until(() => !bar.IsFrmRunLuckyShow));
    }
}
