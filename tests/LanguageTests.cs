// 001 languages: with English chosen in the settings dialog the dialog, the task pane's panels and the report
// headings read English.xml; choosing Chinese brings the code's Chinese texts back to the open task pane.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using SolveNor;
using Xunit;

[Collection("Add-in")]
public class LanguageTests
{
    readonly AddInTests.Host host;

    public LanguageTests(AddInTests.Host host) { this.host = host; }

    /// <summary>Opens the settings dialog, chooses the language of that file and presses OK; returns the title the dialog opened with.</summary>
    string ChooseLanguage(string file)
    {
        return host.Ui(() =>
        {
            using (FrmSystemSet frm = new FrmSystemSet())
            {
                frm.Show();
                ComboBox cbo = (ComboBox)frm.Controls.Find("cboLanguage", true)[0];
                cbo.SelectedIndex = cbo.Items.Cast<GeneralLib.ComboItem>().ToList().FindIndex(i => i.EnumValue == file);
                string title = frm.Text;
                ((Button)frm.Controls.Find("btnOK", true)[0]).PerformClick();
                return title;
            }
        });
    }

    string PaneText(string name) { return host.Ui(() => GlobalInfo.TorteNixARSAddIn.PPTEdit.Panel.Controls.Find(name, true)[0].Text); }

    [Fact]
    public void EnglishDialogPanelAndReportHeadingThenChineseAgain()
    {
        AddInTests.VoteOnNewChoiceSlide(host, "press 1 23 A");
        // The report's captions are read again only on a change of language, so Chinese comes first.
        ChooseLanguage("Chinese");
        ChooseLanguage("English");
        Assert.StartsWith("Settings", ChooseLanguage("English"));
        // A choice panel's own group and the answer settings of the user control inside it.
        Assert.Equal("Scoring", PaneText("gbxScoreType"));
        Assert.Equal("Responses", PaneText("gbxResponseSet"));

        string docs = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        string[] before = Directory.Exists(docs) ? Directory.GetFiles(docs, "*.xlsx") : new string[0];
        host.Ui(() => host.Click("btnReportVoter"));
        string file = Directory.GetFiles(docs, "*.xlsx").Except(before).Single();
        NPOI.SS.UserModel.ISheet sheet;
        using (FileStream fs = File.OpenRead(file)) sheet = new XSSFWorkbook(fs).GetSheetAt(0);
        // Under the report's title and date: the number of questions.
        Assert.StartsWith("Questions: ", sheet.GetRow(2).GetCell(0).ToString());

        ChooseLanguage("Chinese");
        Assert.Equal("记分参数设置", PaneText("gbxScoreType"));
        Assert.Equal("应答参数", PaneText("gbxResponseSet"));
        ChooseLanguage("English");
    }
}
