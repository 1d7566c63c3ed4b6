/*
 * Exercises edit-pane helpers and chart pieces: the import slide-range parser, judge-group rates
 * and group averages, the candidate list kept in slide tags, chart labels and axis scaling, and
 * the Units map's sort and erase. Tests that need a slide call NewSlide, which resets GlobalInfo's
 * shared statics before it starts PowerPoint.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GeneralLib;
using SolveNor;
using Xunit;
using Charting = System.Windows.Forms.DataVisualization.Charting;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace Tests
{
    /// <summary>Edit-pane dialogs: the import range, judge-group rates and the election candidate list.</summary>
    public class DialogTests
    {
        /// <summary>
        /// Points GlobalInfo's user directory, language, database, base connection and response at
        /// new objects under a unique temp directory, then returns a blank first slide of a new
        /// presentation; each call overwrites those statics.
        /// </summary>
        static PowerPoint.Slide NewSlide()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dlg_" + Guid.NewGuid().ToString("N"));
            GlobalInfo.USER_DIR = dir;
            GlobalInfo.InitFiles();
            GlobalInfo.SysLanguage = new SystemLanguage(Path.Combine(GlobalInfo.APP_DIR, "Language") + Path.DirectorySeparatorChar);
            GlobalInfo.DBOperation = new DBOper();
            DBTemplate.CreateDatabase(GlobalInfo.DB_PATH + "t.mdb");
            GlobalInfo.DBOperation.OpenConn(GlobalInfo.DB_PATH + "t.mdb", "");
            GlobalInfo.baseConnect = new BaseConnect();
            // As the add-in's start: the roster reads GlobalInfo.response, and Response's TagSet sets the tag prefix "ARS_".
            GlobalInfo.response = new Response();
            return new PowerPoint.Application().Presentations.Add().Slides.Add(1, PowerPoint.PpSlideLayout.ppLayoutBlank);
        }

        [Fact]
        public void NumberRangeKeepsWrittenOrderAndSkipsJunk()
        {
            // Ranges expand in place and repeats stay: "1-3,2" gives 1,2,3 and then 2 again.
            Assert.Equal(new[] { 1, 2, 3, 2 }, FrmImportSlideSelect.GetNumRange("1-3,2"));
            // The reversed range "5-3" still yields 3,4,5, the full-width comma separates like an
            // ASCII one, "x" is dropped and the space before 7 is ignored.
            Assert.Equal(new[] { 3, 4, 5, 7 }, FrmImportSlideSelect.GetNumRange("5-3，x, 7"));
            Assert.Empty(FrmImportSlideSelect.GetNumRange(""));
        }

        [Fact]
        public void JudgeGroupRatesWeightTheGroupAverages()
        {
            PowerPoint.Slide slide = NewSlide();
            string col;
            // Before any judge-group tag is set, the slide yields an empty dictionary.
            Assert.Empty(FrmScoreGroupRate.GetDicScoreGroupRate(slide, out col));

            RosterList roster = new RosterList();
            Assert.True(roster.SaveRoster(new string[,] { { "键盘编号", "组别" }, { "1", "专家" }, { "2", "专家" }, { "3", "大众" }, { "4", "大众" }, { "5", "列席" } }));
            roster.RosterEnabled = true;
            RosterList.RosterLoad = new RosterList();
            RosterList.RosterLoad.LoadRoster();
            new TagSet(slide.Tags).SetValue(TagKey.Score_JudgeGroup, "组别");
            // Rate tags are named column_group_Rate; the third group gets no tag and reads back as
            // rate 1, and only the second group gets RemoveMax.
            slide.Tags.Add("组别_专家_Rate", "0.6");
            slide.Tags.Add("组别_大众_Rate", "0.4");
            slide.Tags.Add("组别_大众_RemoveMax", "1");

            Dictionary<string, double> rates = FrmScoreGroupRate.GetDicScoreGroupRate(slide, out col);
            Assert.Equal("组别", col);
            Assert.Equal(new[] { "专家", "大众", "列席" }, rates.Keys);
            Assert.Equal(new[] { 0.6, 0.4, 1 }, rates.Values);

            Response response = new Response();
            response.InitRosterInfo();
            // Keypads 1 and 2 (first group) score 8 and 9, and keypads 3 and 4 (second group)
            // score 6 and 10; keypad 5 does not answer.
            string[][] answers = { new[] { "1", "8" }, new[] { "2", "9" }, new[] { "3", "6" }, new[] { "4", "10" } };
            foreach (string[] a in answers)
                response.ResponseDataList.Add(a[0], new ResponsePar { KeyID = a[0], KeyValue = a[1] });
            Dictionary<string, double> avg = response.CaculateScoreAvgGroup(slide);
            // (8 + 9) / 2 = 8.5.
            Assert.Equal(8.5, avg["专家"], 6);
            Assert.Equal(6, avg["大众"], 6);      // the highest score 10 is removed
            Assert.Equal(0, avg["列席"], 6);
            // The empty key holds the rate-weighted total: 8.5*0.6 + 6*0.4 = 5.1 + 2.4 = 7.5, and
            // the third group adds 0*1.
            Assert.Equal(8.5 * 0.6 + 6 * 0.4, avg[""], 6);
        }

        [Fact]
        public void CandidateListIsReadBackByResponse()
        {
            TagSet ts = new TagSet(NewSlide().Tags);
            FrmPollList frm = new FrmPollList(ts);
            frm.dgvList.Rows.Add("007", "红队");
            frm.dgvList.Rows.Add("", "无编号");
            frm.dgvList.Rows.Add("2", "蓝队");
            frm.SavePollList();
            // The row with an empty number is not saved, so only two candidates are counted.
            Assert.Equal(2, ts.GetValue(TagKey.Poll_CandidatesCount).ToInt);

            Response response = new Response();
            response.TagSet = ts;
            response.LoadCandidateList();
            // "007" reads back as key "7", and the keys keep the saved order.
            Assert.Equal(new[] { "7", "2" }, response.CandidateInfoList.Keys);
            Assert.Equal("红队", response.CandidateInfoList["7"].CandidateName);
            // A new form loads the list back from the same tags, and the grid's new-row
            // placeholder is not counted.
            Assert.Equal(2, new FrmPollList(ts).dgvList.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Count(r => !r.IsNewRow));
        }

        [Fact]
        public void TextChartPercentLabelsShowTheShare()
        {
            ManageChart mc = new ManageChart { ChartType = ChartTypes.ctText, LabelType = LabelTypes.ltPercent, UseSystemFont = false };
            mc.XValue = new[] { "A", "B" };
            // Shares: 1/(1+3) = 25.0% for A and 3/4 = 75.0% for B.
            mc.YValues = new List<double[]> { new double[] { 1, 3 } };
            Charting.Chart chart = new Charting.Chart();
            mc.UpdateChart(chart);
            // Text charts are reversed like bars: B first.
            Assert.Equal("75.0%", chart.Series[0].Points[0].Label);
            Assert.Equal("25.0%", chart.Series[0].Points[1].Label);
        }

        [Fact]
        public void TwoSeriesBarsKeepTheAxisOfOne()
        {
            Charting.Chart one = new Charting.Chart(), two = new Charting.Chart();
            new ManageChart { ChartType = ChartTypes.ctColumn, UseSystemFont = false, XValue = new[] { "A", "B" }, YValues = new List<double[]> { new double[] { 4, 8 } } }.UpdateChart(one);
            // The second series (2, 1) lies under the first, so both charts have the same largest
            // value, 8, and must get the same Y maximum.
            new ManageChart { ChartType = ChartTypes.ctColumn, UseSystemFont = false, XValue = new[] { "A", "B" }, YValues = new List<double[]> { new double[] { 4, 8 }, new double[] { 2, 1 } } }.UpdateChart(two);
            Assert.Equal(one.ChartAreas[0].AxisY.Maximum, two.ChartAreas[0].AxisY.Maximum, 6);
        }

        [Fact]
        public void SortKeepsUnitsWithLeadingZeroIds()
        {
            Units map = new Units(100, 100);
            map.Add(new Unit { ID = "007" });
            map.Add(new Unit { ID = "12" });
            // After sorting, the ID "007" still finds its unit, and neither unit is lost or
            // merged.
            map.Sort();
            Assert.NotNull(map["007"]);
            Assert.Equal(2, map.Count);
        }

        [Fact]
        public void RemovedUnitIsErasedFromTheMap()
        {
            Units map = new Units(100, 100);
            Unit unit = new Unit { ID = "7", W = 100, H = 100, Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Blue) };
            map.Add(unit);
            unit.Draw(false);
            // Drawing with true after a normal draw must leave the centre pixel (50,50) of the 100
            // by 100 unit in the map's background colour.
            unit.Draw(true);
            Assert.Equal(map.BackColor.ToArgb(), map.Bitmap.GetPixel(50, 50).ToArgb());
        }
    }
}
