// Number boxes of the task pane: a number typed into one and left is stored in the slide's tags.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolveNor;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

[Collection("Add-in")]
public class NumberBoxTests
{
    readonly AddInTests.Host host;

    public NumberBoxTests(AddInTests.Host host) { this.host = host; }

    /// <summary>A key as the window system hands it to the box's text field: key down, its character, key up.</summary>
    static void Type(NumericUpDown box, Keys key, char c)
    {
        TextBox field = box.Controls.OfType<TextBox>().Single();
        MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
        foreach (int[] m in new[] { new[] { 0x100, (int)key }, new[] { 0x102, c }, new[] { 0x101, (int)key } })
            wndProc.Invoke(field, new object[] { Message.Create(field.Handle, m[0], (IntPtr)m[1], IntPtr.Zero) });
    }

    [Fact]
    public void TypedScoreReachesTheSlideTags()
    {
        PowerPoint.Slide slide = AddInTests.NewSlide(host, "btnChoiceS4");
        host.Ui(() =>
        {
            // The pane docked in a window, as the host shows it.
            APanel pane = GlobalInfo.TorteNixARSAddIn.PPTEdit.Panel;
            Form window = new Form();
            window.Controls.Add(pane);
            window.Show();
            PanelChoise panel = (PanelChoise)pane.PanelShow;
            panel.nudScoreRight.Focus();
            panel.nudScoreRight.Select(0, panel.nudScoreRight.Text.Length);
            Type(panel.nudScoreRight, Keys.D5, '5');
            panel.nudScoreWrong.Focus();
            Application.DoEvents();
            window.Controls.Remove(pane);
            window.Dispose();
        });
        Assert.Equal(5, host.Ui(() => new TagSet(slide.Tags).GetValue(TagKey.Choice_ScoreRight).ToInt));
    }
}
