// 001 data jobs after a vote: the Excel report, the .arsz backup, the roster import and the slide's chart.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using GeneralLib;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SolveNor;
using TorteNix.Simulation;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

[Collection("Add-in")]
public class ReportTests
{
    readonly AddInTests.Host host;

    public ReportTests(AddInTests.Host host)
    {
        this.host = host;
        host.Ui(() => GlobalInfo.sysConfig.DemoEnable = false);
        Assert.True(host.Until(() => GlobalInfo.hardwareManage.GetConnectBaseNum() > 0), "no base connected: " + Simulator.Execute("status"));
    }

    static string NewTempDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "rep_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    [Fact]
    public void ParticipantReportInExcelHoldsTheKeypadAnswer()
    {
        AddInTests.VoteOnNewChoiceSlide(host, "press 1 17 C");
        // Without Excel's window the workbook handed to the user is saved in the documents folder.
        string docs = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        string[] before = Directory.Exists(docs) ? Directory.GetFiles(docs, "*.xlsx") : new string[0];
        // Excel's en-US is the report's alone: the user's own culture is back once it is written.
        // (Each Ui call starts from the test's culture again.)
        Assert.Equal("zh-CN", host.Ui(() =>
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            host.Click("btnReportVoter");
            return Thread.CurrentThread.CurrentCulture.Name;
        }));
        string file = Directory.GetFiles(docs, "*.xlsx").Except(before).Single();

        ISheet sheet;
        using (FileStream fs = File.OpenRead(file)) sheet = new XSSFWorkbook(fs).GetSheetAt(0);
        List<string[]> rows = Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => sheet.GetRow(r))
            .Select(r => r == null ? new string[4] : Enumerable.Range(0, 4).Select(c => r.GetCell(c)?.ToString()).ToArray()).ToList();
        // The keypad's block: its ID row, name row, column heads, then one row per question until a blank row.
        int start = rows.FindIndex(r => r[0] != null && r[0].EndsWith(" 17"));
        Assert.True(start > 0);
        IEnumerable<string[]> results = rows.Skip(start + 3).TakeWhile(r => !string.IsNullOrEmpty(r[0]));
        Assert.Equal(new[] { "C" }, results.Select(r => r[1]).Where(v => !string.IsNullOrEmpty(v)));
    }

    [Fact]
    public void BackupRestoresTheAnswers()
    {
        Dictionary<string, string> answers = AddInTests.VoteOnNewChoiceSlide(host, "press 1 18 B");
        string sid = host.Ui(() => host.Pres.Slides[host.Pres.Slides.Count].SlideID.ToString());
        string file = PublicFunction.ToDBC(Path.Combine(NewTempDir(), "backup.arsz"));
        // The ribbon's backup and restore buttons, after their file dialogs.
        host.Ui(() => PPTOper.Exportmdb(file, host.Pres));
        Assert.True(File.Exists(file));
        host.Ui(() => GlobalInfo.DBOperation.ExecuteNonQuery("Delete * From ST_Response Where T_ID='" + sid + "'"));
        Assert.True(host.Ui(() => PPTOper.Importmdb(file, host.Pres)));
        // The restore reopens the backed-up copy of the presentation.
        host.Pres = host.Ui(() => host.Pres.Application.ActivePresentation);
        Assert.Equal("2,", host.Ui(() => GlobalInfo.DBOperation.GetDataSet("Select R_Result From ST_Response Where T_ID='" + sid + "' And R_KeypadID='18'").Tables[0].Rows[0][0]));
    }

    [Fact]
    public void RosterIsImportedFromExcel()
    {
        string file = Path.Combine(NewTempDir(), "roster.xlsx");
        XSSFWorkbook book = new XSSFWorkbook();
        ISheet sheet = book.CreateSheet("Sheet1");
        string[][] cells = { new[] { "键盘编号", "姓名" }, new[] { "21", "张三" }, new[] { "22", "李四" } };
        for (int r = 0; r < cells.Length; r++)
            for (int c = 0; c < 2; c++)
                if (r > 0 && c == 0) sheet.CreateRow(r).CreateCell(c).SetCellValue(double.Parse(cells[r][c]));
                else (sheet.GetRow(r) ?? sheet.CreateRow(r)).CreateCell(c).SetCellValue(cells[r][c]);
        using (FileStream fs = File.Create(file)) book.Write(fs);

        // The roster form's import, after its file dialog.
        Assert.True(host.Ui(() => new FrmVoterList().ImportList(file)));
        RosterList roster = host.Ui(() => { RosterList r = new RosterList(); r.LoadRoster(); return r; });
        Assert.Equal("李四", roster.GetRowByKeyId("22").Cells[1]);
        Assert.Equal("姓名", host.Ui(() => GlobalInfo.response.ShowNameCol));
        // The import turned the roster on; the other tests vote without one.
        host.Ui(() => GlobalInfo.response.EnableList = false);
    }

    [Fact]
    public void ChartOnTheSlideShowsTheVote()
    {
        AddInTests.VoteOnNewChoiceSlide(host, "press 1 19 D");
        PowerPoint.Slide voted = host.Ui(() => host.Pres.Slides[host.Pres.Slides.Count]);
        host.Ui(() => host.Click("btnChoiceS4"));
        PowerPoint.Slide empty = host.Ui(() => host.Pres.Slides[host.Pres.Slides.Count]);
        Func<PowerPoint.Slide, byte[]> chart = s => host.Ui(() => s.Shapes.Cast<PowerPoint.Shape>().Single(p => p.Name == "pic").PictureData);
        // Both slides carry a chart picture; the voted one is drawn from its answer, not blank like the new one.
        Assert.NotEmpty(chart(empty));
        Assert.NotEqual(chart(empty), chart(voted));
    }

    [Fact]
    public void GroupRankingAveragesOverTheWholeRosterGroup()
    {
        // Two roster groups of two keypads; one member of each answers and scores 6.
        Assert.True(host.Ui(() => new RosterList().SaveRoster(new string[,] { { "键盘编号", "组别" }, { "61", "红" }, { "62", "红" }, { "63", "蓝" }, { "64", "蓝" } })));
        AddInTests.VoteOnNewChoiceSlide(host, "press 1 61 A", "press 1 63 B");
        string sid = host.Ui(() => host.Pres.Slides[host.Pres.Slides.Count].SlideID.ToString());
        host.Ui(() => GlobalInfo.DBOperation.ExecuteNonQuery("Update ST_Response Set R_Score=6 Where T_ID='" + sid + "'"));
        Dictionary<string, string> scores = host.Ui(() =>
        {
            GlobalInfo.response.EnableList = true;
            try
            {
                // Ranked by the first roster column after the keypad ID, by score.
                using (FrmRankGroup frm = new FrmRankGroup())
                {
                    frm.Show();
                    System.Windows.Forms.DataGridView grid = (System.Windows.Forms.DataGridView)frm.Controls.Find("dgvRank", true)[0];
                    return grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Where(r => !r.IsNewRow)
                        .ToDictionary(r => r.Cells["RankName"].Value.ToString(), r => r.Cells["Score"].Value.ToString());
                }
            }
            finally { GlobalInfo.response.EnableList = false; }
        });
        // A group's score is averaged over its 2 roster members: 6 / 2.
        Assert.Equal("3", scores["红"]);
        Assert.Equal("3", scores["蓝"]);
    }

    [Fact]
    public void SynthesisListsUnansweredSlides()
    {
        // Unanswered: one scored per option, one whose option text box was deleted.
        PowerPoint.Slide scored = AddInTests.NewSlide(host, "btnChoiceS4");
        host.Ui(() => { TagSet ts = new TagSet(scored.Tags); ts.SetValue(TagKey.Choice_ScoreMode, 1); ts.SetValue(TagKey.Choice_ScoreOption, "1=5,3=2"); });
        PowerPoint.Slide bare = AddInTests.NewSlide(host, "btnChoiceS4");
        host.Ui(() => PPTOper.GetOptionTextLinkShape(bare).Delete());
        string dir = Path.Combine(GlobalInfo.APP_DIR, "Sessions");
        string[] before = Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
        // An error is shown in a modal error form: closed here and counted.
        int errors = 0;
        host.Ui(() =>
        {
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += delegate { foreach (FrmErrorMsg f in System.Windows.Forms.Application.OpenForms.OfType<FrmErrorMsg>().ToList()) { errors++; f.Close(); } };
            closer.Start();
            host.Click("btnSynthesis");
            closer.Dispose();
        });
        Assert.Equal(0, errors);
        ISheet sheet;
        using (FileStream fs = File.OpenRead(Directory.GetFiles(dir).Except(before).Single())) sheet = new XSSFWorkbook(fs).GetSheet("Votes");
        // Two columns per slide from column 13: its index on row 3, title and type on row 4, options and scores on row 6.
        Func<PowerPoint.Slide, int> col = s => Enumerable.Range(12, 200).First(c => sheet.GetRow(2)?.GetCell(c)?.ToString() == host.Ui(() => s.SlideIndex).ToString());
        Assert.Equal(new[] { "5", "0", "2", "0" }, sheet.GetRow(5).GetCell(col(scored) + 1).ToString().Split('\n'));
        Assert.Equal("Choice", sheet.GetRow(3).GetCell(col(bare) + 1).ToString());
    }

    [Fact]
    public void GroupTickAllowsMembersListedAfterOneWithoutKeypad()
    {
        PowerPoint.Slide slide = AddInTests.NewSlide(host, "btnChoiceS4");
        host.Ui(() =>
        {
            RosterList roster = new RosterList();
            Assert.True(roster.SaveRoster(new string[,] { { "键盘编号", "姓名", "组" }, { "", "甲", "一组" }, { "33", "乙", "一组" } }));
            TagSet ts = new TagSet(slide.Tags);
            ts.SetValue(TagKey.ResponsePara_CanVoteGroup, roster.Columns[2].ColumnID);
            ts.SetValue(TagKey.ResponsePara_CanVoteList_, slide.SlideID + "_一组", 1);
            GlobalInfo.response.AuthorKeypadList.Clear();
            // ResponseDB is internal: called as the vote start calls it for a slide open to ticked groups.
            Type responseDB = typeof(RosterList).Assembly.GetType("SolveNor.ResponseDB");
            responseDB.GetMethod("LoadAuthorKeypadPerson").Invoke(Activator.CreateInstance(responseDB, true), new object[] { slide.SlideID.ToString(), ts });
            Assert.Equal(new[] { "33" }, GlobalInfo.response.AuthorKeypadList.Keys);
            GlobalInfo.response.AuthorKeypadList.Clear();
        });
    }
}
