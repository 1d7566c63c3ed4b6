/*
 * Rebuilds a slide's statistics chart from the slide's tags and the response results, then passes
 * the data to the shared chart manager and draws it. InitChart reads the question type and chart
 * settings from the tags. It then builds category texts, one or more value series and an optional
 * legend for that type. When there is nothing to show it deletes the chart picture; otherwise it
 * fills the chart properties and places and draws the chart. Results come from the in-memory
 * response object when the slide is the one being answered and flag is false, and otherwise from
 * the database through LoadSlideResponse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using GeneralLib;

namespace SolveNor
{
    public partial class PPTEdit
    {
        #region 生成图表

        /// <summary>
        /// 根据页面参数和反馈结果重新生成统计图
        /// </summary>
        /// <param name="isInit">true 按保存的位置新建；false 沿用现有"pic"图片的位置</param>
        /// <param name="sld">统计图所在页，为空时取当前编辑页</param>
        /// <param name="flag">true 时一律从数据库读取该页保存的结果，不用内存中的实时结果</param>
        public void InitChart(bool isInit, PowerPoint.Slide sld = null, bool flag = false)
        {
            if (sld == null) sld = SlideEdit;
            // Nothing is drawn without a slide or without the chart manager that the constructor
            // creates.
            if (sld == null || SlideChart == null) return;
            // The editor's TagSet is shared, so its tags are saved here and restored in the
            // finally block, even when drawing throws.
            PowerPoint.Tags oldTags = TagSet.Tags;
            try
            {
                TagSet ts = new TagSet(sld.Tags);
                ResponseType responseType = EnumName<ResponseType>.GetEnum(ts.GetValue(TagKey.ResponseType).Value);
                // The live response data belong to the slide the response object is working on.
                bool live = !flag && IsResponseSlide(sld);
                string[] xValue = null;
                List<double[]> yValues = new List<double[]>();
                string[] legend = null;
                double denominator = 0;

                SlideChart.ChartType = EnumName<ChartTypes>.GetEnum(ts.GetValue(TagKey.ChartPara_Type).Value);
                SlideChart.LabelType = EnumName<LabelTypes>.GetEnum(ts.GetValue(TagKey.ChartPara_DataFormat).Value);
                // ctText is grouped with the bar layouts, so it also gets blank captions further
                // down.
                bool isBar = SlideChart.ChartType == ChartTypes.ctBar || SlideChart.ChartType == ChartTypes.ctBarBox || SlideChart.ChartType == ChartTypes.ctText;
                bool showItemText = ts.GetValue(TagKey.ChartShowItemText).ToInt == 1;

                switch (responseType)
                {
                    case ResponseType.ScoreRankChart:
                    case ResponseType.ScoreRankGroupChart:
                        {
                            // Rank charts use a single series of scores, with option texts sized
                            // to its length and labels forced to plain numbers.
                            double[] arrScore = GetRankChartData(sld);
                            if (arrScore == null || arrScore.Length < 1) break;
                            xValue = PPTOper.GetOptionTextBySlide(sld, arrScore.Length);
                            yValues.Add(arrScore);
                            SlideChart.LabelType = LabelTypes.ltNumberValue;
                            break;
                        }
                    case ResponseType.SlideCompChart:
                        {
                            // One series per compared slide, over the options of the first one.
                            List<int> ids = PanelSlideCompChart.GetSlideCompIds(sld);
                            List<string> titles = new List<string>();
                            int maxCount = 0;
                            foreach (int id in ids)
                            {
                                PowerPoint.Slide cmp = Globals.TorteNixARSAddIn.Application.ActivePresentation.Slides.FindBySlideID(id);
                                // Compared slides whose type has no chart return 0 and are
                                // skipped.
                                int count = GetChartOptionCount(cmp);
                                if (count < 1) continue;
                                if (xValue == null) xValue = PPTOper.GetOptionTextBySlide(cmp, count);
                                // Each compared slide is live only when it is the slide the
                                // response object is working on.
                                yValues.Add(GetSlideOptionCounts(cmp, count, !flag && IsResponseSlide(cmp)));
                                // Legend entries are numbered in the order of the kept slides,
                                // e.g. "1. First title", "2. Second title".
                                titles.Add((titles.Count + 1).ToString() + ". " + PPTOper.GetSlideTitle(cmp));
                                if (count > maxCount) maxCount = count;
                            }
                            if (yValues.Count < 1) break;
                            // The option texts are padded to the widest slide. For example, a
                            // first slide with 3 options and another with 5 give the 3 texts plus
                            // "4" and "5".
                            xValue = PadOptionText(xValue, maxCount);
                            for (int i = 0; i < yValues.Count; i++)
                            {
                                double[] arr = yValues[i];
                                // Array.Resize fills the new elements of shorter series with 0, so
                                // every series has maxCount points.
                                Array.Resize(ref arr, maxCount);
                                yValues[i] = arr;
                            }
                            legend = titles.ToArray();
                            break;
                        }
                    case ResponseType.Order:
                        {
                            // Only scored order questions (mode 1) have a chart: options ranked by score.
                            if (ts.GetValue(TagKey.Order_ScoreMode).ToInt != 1) break;
                            int count = ts.GetValue(TagKey.Order_OptionCount).ToInt;
                            if (count < 1) break;
                            string[] texts = PPTOper.GetOptionTextBySlide(sld, count);
                            Response response = GlobalInfo.response;
                            // GetOrderResult works on the response object's ResponseDataList, so
                            // saved results are swapped in and the live list is put back in
                            // finally.
                            TDictionary<string, ResponsePar> keep = response.ResponseDataList;
                            try
                            {
                                if (!live) response.ResponseDataList = LoadSlideResponse(sld, responseType);
                                response.GetOrderResult(sld);
                            }
                            finally
                            {
                                response.ResponseDataList = keep;
                            }
                            xValue = new string[count];
                            double[] scores = new double[count];
                            // Categories follow the ranking in ListOrderScore. For example, count
                            // 3 and a ranking of [No 2 score 8, No 1 score 5] give [text 2, text
                            // 1, text 3] with scores [8, 5, 0].
                            for (int i = 0; i < count; i++)
                            {
                                int no = i + 1;
                                if (i < response.ListOrderScore.Count)
                                {
                                    no = response.ListOrderScore[i].No;
                                    scores[i] = response.ListOrderScore[i].Score;
                                }
                                xValue[i] = (no >= 1 && no <= count) ? texts[no - 1] : no.ToString();
                            }
                            yValues.Add(scores);
                            break;
                        }
                    default:
                        {
                            int count = GetChartOptionCount(sld);
                            if (count < 1) break;
                            // These results feed only the sign-in counts and the response-count
                            // percentage base.
                            TDictionary<string, ResponsePar> data = live ? GlobalInfo.response.ResponseDataList : LoadSlideResponse(sld, responseType);
                            if (data == null) data = new TDictionary<string, ResponsePar>();
                            if (responseType == ResponseType.SignIn)
                            {
                                // Signed in against still missing, out of the due count.
                                xValue = PPTOper.GetOptionText(ResponseType.SignIn, 2);
                                // For example, 30 signed in with 40 due gives [30, 10]. When more
                                // sign in than are due, the second value is clamped to 0.
                                double signed = data.Count;
                                double due = ts.GetValue(TagKey.Slide_Dueno).ToDouble;
                                yValues.Add(new double[] { signed, Math.Max(0, due - signed) });
                                break;
                            }
                            xValue = PPTOper.GetOptionTextBySlide(sld, count);
                            yValues.Add(GetSlideOptionCounts(sld, count, live));
                            // The percentage base chosen in the chart panel.
                            switch (ts.GetValue(TagKey.ChartPara_DataPercentBase).Value)
                            {
                                case GlobalInfo.crResponse:
                                    denominator = live ? GlobalInfo.response.GetResponseNum() : data.Count;
                                    break;
                                case "crVoteYesNo":
                                    // Agree plus against (the first two options); set here because
                                    // bar charts reverse the points before the option limit applies.
                                    if (count >= 2) denominator = yValues[0][0] + yValues[0][1];
                                    break;
                                case "crChoiceCount":
                                    // No denominator is set here, so LabelDenominator stays 0.
                                    break;
                                default:
                                    // Any other base divides by the participant count, which is
                                    // live or read from the slide tag.
                                    denominator = live ? GlobalInfo.response.GetParticipantNum(responseType, sld) : ts.GetValue(TagKey.Slide_ParticipantNum).ToDouble;
                                    break;
                            }
                            break;
                        }
                }

                if (xValue == null || xValue.Length < 1 || yValues.Count < 1)
                {
                    // This slide type has no chart (or nothing to show), so an old picture goes.
                    PPTOper.DeleteChartShow(sld);
                    return;
                }
                // The option text shape decides both whether captions are shortened and where the
                // chart is placed.
                PowerPoint.Shape shOption = PPTOper.GetOptionTextLinkShape(sld);
                // The legend == null condition excludes slide comparison, whose legend already
                // holds the slide titles.
                if (!showItemText && legend == null && shOption != null && responseType != ResponseType.SignIn
                    && responseType != ResponseType.ScoreRankChart && responseType != ResponseType.ScoreRankGroupChart)
                {
                    // Without option text, bars leave the captions to the option text shape on
                    // the slide; columns and pies show only the option letters or numbers.
                    bool abc = ts.GetValue(TagKey.KeypadPara_OptionMode).ToInt == 1;
                    string[] shortText = new string[xValue.Length];
                    for (int i = 0; i < shortText.Length; i++)
                        shortText[i] = isBar ? " " : (abc ? PPTOper.FormatNumABC(i + 1, false) : (i + 1).ToString());
                    // Pies keep the full texts as the legend before the captions are replaced.
                    if (SlideChart.ChartType == ChartTypes.ctPie) legend = xValue;
                    xValue = shortText;
                }
                // A pie legend names every slice, so it needs one text per option.
                if (SlideChart.ChartType == ChartTypes.ctPie && (legend == null || legend.Length < xValue.Length)) legend = xValue;

                SlideChart.XValue = xValue;
                SlideChart.YValues = yValues;
                SlideChart.LegentText = legend;
                SlideChart.LegendEnable = legend != null;
                SlideChart.LegentDocking = LegentDockings.ldBottom;
                SlideChart.UseStacked = false;
                // SlideChart is one instance reused for every slide, so these settings are reset
                // on each call and do not carry over from the previous chart.
                SlideChart.MaxDataValue = 0;
                SlideChart.PointColors = null;
                SlideChart.LabelDenominator = denominator > 0 ? denominator : 0;
                SlideChart.LabelDenominatorOptionLimit = 0;
                SlideChart.NumberDec = ts.GetValue(TagKey.ChartPara_NumberDec).ToInt;
                string sDec = ts.GetValue(TagKey.ChartPara_PercentDec).Value;
                // An empty tag gives 1 percent decimal.
                SlideChart.PercentDec = sDec.Length > 0 ? ConvertOper.Convert(sDec).ToInt : 1;
                SlideChart.Is3D = ts.GetValue(TagKey.ChartPara_Show3D).ToInt == 1;
                double pointWidth = 0;
                // The invariant culture parses "0.6" the same on any locale. A failed parse leaves
                // 0.
                double.TryParse(ts.GetValue(TagKey.ChartPointWidth).Value, NumberStyles.Float, CultureInfo.InvariantCulture, out pointWidth);
                // Only widths in (0, 1] are kept. For example, 1.5 or a negative value becomes 0.
                SlideChart.PointWidth = (pointWidth > 0 && pointWidth <= 1) ? pointWidth : 0;
                Color[] colors = new Color[10];
                // Ten series colors are read from the tags.
                for (int i = 0; i < colors.Length; i++) colors[i] = FrmChartSet.GetTagSetColor(ts, i);
                SlideChart.SeriesColors = colors;
                // Item labels default to size 16 and data labels to size 14 when their size tag is
                // not positive.
                SlideChart.ItemLabelFont = GetTagFont(ts, TagKey.ChartPara_ItemLabelFontName, TagKey.ChartPara_ItemLabelFontSize,
                    TagKey.ChartPara_ItemLabelFontBold, TagKey.ChartPara_ItemLabelFontItalic, 16);
                SlideChart.DataLabelFont = GetTagFont(ts, TagKey.ChartPara_DataLabelFontName, TagKey.ChartPara_DataLabelFontSize,
                    TagKey.ChartPara_DataLabelFontBold, TagKey.ChartPara_DataLabelFontItalic, 14);
                SlideChart.ItemLabelColor = GetTagColor(ts, TagKey.ChartPara_ItemLabelFontColor);
                SlideChart.DataLabelColor = GetTagColor(ts, TagKey.ChartPara_DataLabelFontColor);

                // ChartPosition and DrawChart read and write the slide's tags through TagSet.
                TagSet.Tags = sld.Tags;
                ChartPositon cp;
                // With an option text shape, the position comes from that shape and the number of
                // options; without one, it comes from the tags saved for the chart type.
                if (shOption != null)
                    cp = ChartPosition(shOption, xValue.Length);
                else
                    cp = GetSavedChartPosition(ts);
                DrawChart(isInit, cp, sld);
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the finally block still restores the tags.
                SystemLog.WriterLog(ex, "");
            }
            finally
            {
                TagSet.Tags = oldTags;
            }
        }

        /// <summary>
        /// 是否为反馈对象当前处理的页（其内存中的结果即为该页的实时结果）
        /// </summary>
        private static bool IsResponseSlide(PowerPoint.Slide sld)
        {
            try
            {
                // Any exception, for example from reading a slide that can no longer be accessed,
                // gives false.
                return GlobalInfo.response != null && GlobalInfo.response.CurrentSlide != null
                    && GlobalInfo.response.ResponseDataList != null
                    && GlobalInfo.response.CurrentSlide.SlideID == sld.SlideID;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 从数据库读取一页保存的反馈结果
        /// </summary>
        private static TDictionary<string, ResponsePar> LoadSlideResponse(PowerPoint.Slide sld, ResponseType responseType)
        {
            // The slide ID as text is the key that results are stored under; SaveResponseResult
            // uses the same key as T_ID.
            return new ResponseDB().GetResponseData(sld.SlideID.ToString(), responseType, null);
        }

        /// <summary>
        /// 按题型取得图表的选项个数，无图表的题型返回0
        /// </summary>
        public static int GetChartOptionCount(PowerPoint.Slide sld)
        {
            // A return of 0 means the type has no option chart. Order slides are handled
            // separately in InitChart.
            TagSet ts = new TagSet(sld.Tags);
            switch (EnumName<ResponseType>.GetEnum(ts.GetValue(TagKey.ResponseType).Value))
            {
                case ResponseType.SignIn:
                case ResponseType.Judge:
                    return 2;
                case ResponseType.Group:
                    return ts.GetValue(TagKey.Group_OptionCount).ToInt;
                case ResponseType.Choice:
                    return ts.GetValue(TagKey.Choice_OptionCount).ToInt;
                case ResponseType.Vote:
                    return ts.GetValue(TagKey.Vote_OptionCount).ToInt;
                case ResponseType.Grade:
                case ResponseType.GradeCount:
                    return ts.GetValue(TagKey.Grade_OptionCount).ToInt;
                case ResponseType.DynamicCurve:
                    return ts.GetValue(TagKey.DynamicCurve_OptionCount).ToInt;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 统计一页各选项被选的次数。live 时用反馈对象的实时结果（含权值统计），否则读数据库
        /// </summary>
        public static double[] GetSlideOptionCounts(PowerPoint.Slide sld, int optionCount, bool live)
        {
            // A negative count gives an empty array, so nothing is tallied.
            double[] counts = new double[Math.Max(0, optionCount)];
            TDictionary<string, ResponsePar> data = live ? GlobalInfo.response.ResponseDataList
                : LoadSlideResponse(sld, PPTOper.GetSlideType(sld));
            if (data == null) return counts;
            for (int i = 0; i < data.Count; i++)
            {
                // A result lists the chosen options, e.g. "1,3,".
                string value = data[i].KeyValue ?? "";
                List<int> chosen = new List<int>();
                foreach (string s in value.Split(','))
                {
                    int no;
                    // For example, "1,3,1,x,9" with 4 options counts options 1 and 3 once each;
                    // repeats, text and out-of-range numbers are ignored.
                    if (int.TryParse(s.Trim(), out no) && no >= 1 && no <= optionCount && !chosen.Contains(no))
                        chosen.Add(no);
                }
                foreach (int no in chosen) counts[no - 1]++;
            }
            if (live && GlobalInfo.response.ResponseOptionList != null)
            {
                // The response's own tally is weighted by roster weights when weighting applies.
                for (int i = 0; i < counts.Length; i++)
                {
                    double v;
                    // The keys of ResponseOptionList are 0-based indexes as text. Options missing
                    // from it keep the raw count computed above.
                    if (GlobalInfo.response.ResponseOptionList.TryGetValue(i.ToString(), out v)) counts[i] = v;
                }
            }
            return counts;
        }

        /// <summary>
        /// 选项文字补足到 count 项，缺少的用序号
        /// </summary>
        public static string[] PadOptionText(string[] text, int count)
        {
            // For example, ["A", "", "C"] with count 4 gives ["A", "2", "C", "4"]. Texts beyond
            // count are dropped.
            string[] result = new string[count];
            for (int i = 0; i < count; i++)
                result[i] = (text != null && i < text.Length && !string.IsNullOrEmpty(text[i])) ? text[i] : (i + 1).ToString();
            return result;
        }

        /// <summary>
        /// 页面没有选项文本框时，按保存的图表位置（缺省 200,100,400,400）
        /// </summary>
        private ChartPositon GetSavedChartPosition(TagSet ts)
        {
            ChartPositon cp = new ChartPositon();
            // Column types skip straight to the column tags. Pie and bar positions also fall back
            // to the column tags when their saved size is not positive.
            switch (SlideChart.ChartType)
            {
                case ChartTypes.ctPie:
                    cp.Left = ts.GetValue(TagKey.Picture_Left_Pie).ToFloat;
                    cp.Top = ts.GetValue(TagKey.Picture_Top_Pie).ToFloat;
                    cp.Width = ts.GetValue(TagKey.Picture_Width_Pie).ToFloat;
                    cp.Height = ts.GetValue(TagKey.Picture_Height_Pie).ToFloat;
                    break;
                case ChartTypes.ctColumn:
                case ChartTypes.ctColumnBox:
                    break;
                default:
                    cp.Left = ts.GetValue(TagKey.Picture_Left_Bar).ToFloat;
                    cp.Top = ts.GetValue(TagKey.Picture_Top_Bar).ToFloat;
                    cp.Width = ts.GetValue(TagKey.Picture_Width_Bar).ToFloat;
                    cp.Height = ts.GetValue(TagKey.Picture_Height_Bar).ToFloat;
                    break;
            }
            if (cp.Width <= 0 || cp.Height <= 0)
            {
                cp.Left = ts.GetValue(TagKey.Picture_Left_Column).ToFloat;
                cp.Top = ts.GetValue(TagKey.Picture_Top_Column).ToFloat;
                cp.Width = ts.GetValue(TagKey.Picture_Width_Column).ToFloat;
                cp.Height = ts.GetValue(TagKey.Picture_Height_Column).ToFloat;
            }
            if (cp.Width <= 0 || cp.Height <= 0)
            {
                cp.Left = 200;
                cp.Top = 100;
                cp.Width = 400;
                cp.Height = 400;
            }
            return cp;
        }

        /// <summary>
        /// An empty name falls back to Arial, and a size that is not positive falls back to
        /// defSize.
        /// </summary>
        private static Font GetTagFont(TagSet ts, TagKey name, TagKey size, TagKey bold, TagKey italic, float defSize)
        {
            string sName = ts.GetValue(name).Value;
            float fSize = ts.GetValue(size).ToFloat;
            FontStyle style = FontStyle.Regular;
            if (ts.GetValue(bold).ToBoolean) style |= FontStyle.Bold;
            if (ts.GetValue(italic).ToBoolean) style |= FontStyle.Italic;
            return new Font(sName.Length > 0 ? sName : "Arial", fSize > 0 ? fSize : defSize, style);
        }

        private static Color GetTagColor(TagSet ts, TagKey key)
        {
            string s = ts.GetValue(key).Value;
            // The tag holds an ARGB integer as text. An empty tag gives black.
            return s.Length > 0 ? Color.FromArgb(ConvertOper.Convert(s).ToInt) : Color.Black;
        }

        #endregion
    }
}
