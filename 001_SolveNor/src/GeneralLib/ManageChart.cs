/*
 * Builds a Windows Forms chart from plain arrays of category labels (XValue) and value series
 * (YValues), then can save it as PNG, render it to a bitmap or delete a saved file. Callers fill
 * the public settings (chart type, label mode, decimals, denominators, fonts, colours, legend) and
 * call UpdateChart or UpdateChart2, which clear and rebuild the control's areas and series each
 * time. UpdateChart draws all series in one chart area; UpdateChart2 gives each series its own
 * horizontal bar area, sorted by value, beside a rank area. Both reverse XValue and YValues in
 * place for bar and text types, and UpdateChart2 also writes sorted values back, so the caller's
 * arrays change after a call. SaveAsPicture and GetBitmap read the MsChart property, so it should
 * be updated first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace GeneralLib
{
    /// <summary>
    /// Settings are plain instance state read at update time, so a change shows only after the next
    /// UpdateChart or UpdateChart2 call. The update methods read the width and height backing
    /// fields directly rather than the Width and Height properties.
    /// </summary>
    public class ManageChart
    {
        /// <summary>图表类型</summary>
        ChartTypes chartType = ChartTypes.ctColumn;
        /// <summary>图表宽度</summary>
        int width = 320;
        /// <summary>图表长度</summary>
        int height = 240;


        /// <summary>图表控件</summary>
        public System.Windows.Forms.DataVisualization.Charting.Chart MsChart { get; set; }

        /// <summary>图表类型</summary>
        public ChartTypes ChartType { get { return chartType; } set { chartType = value; } }



        /// <summary>获取图表宽度</summary>
        public int Width { get { return width <= 0 ? 320 : width; } set { if (!(value > 0)) throw new ApplicationException("Abnormal width of the chart, the width must be greater than 0"); width = value <= 0 ? 320 : value; } }

        /// <summary>获取设置图表长度</summary>
        public int Height { get { return height <= 0 ? 240 : height; } set { if (!(value > 0)) throw new ApplicationException("Degree of abnormal length of the chart, the width must be greater than 0"); height = value <= 0 ? 240 : value; } }

        /// <summary>图表横坐标值</summary>
        public string[] XValue { get; set; }

        /// <summary>图表纵坐标值</summary>
        public List<double[]> YValues { get; set; }

        /// <summary>获取设置标注类型</summary>
        LabelTypes labelType = LabelTypes.ltNumberValue;

        /// <summary>获取设置标注类型</summary>
        public LabelTypes LabelType { get { return labelType; } set { labelType = value; } }

        /// <summary>数字显示小数位数</summary>
        public int NumberDec = 0;

        /// <summary>百分比显示小数位数</summary>
        public int PercentDec = 1;

        /// <summary>标注百分比分母</summary>
        double labelDenominator = 0;

        /// <summary>标注分母取值项数</summary>
        public int LabelDenominatorOptionLimit = 0; // 显示%时，为0时取全部求和，大于0时只取前n项求和

        /// <summary>标注百分比分母</summary>
        public double LabelDenominator { get { return labelDenominator; } set { if (value < 0) throw new ApplicationException("Percentage of the label must be greater than or equal to 0 denominator"); labelDenominator = value; } }

        /// <summary>
        /// Adds the Y values of the first N points of a series, where N is
        /// LabelDenominatorOptionLimit when it is positive and below the point count, and otherwise
        /// all points. An empty series gives 0.
        /// </summary>
        private int SumPointsValue(System.Windows.Forms.DataVisualization.Charting.Series series)
        {
            int sum = 0;
            // Starts from the full count so that a limit of zero, a negative limit or one at least
            // as large as the point count all mean "sum every point".
            int iLimit = series.Points.Count;
            if (LabelDenominatorOptionLimit > 0 && LabelDenominatorOptionLimit < series.Points.Count)
            {
                iLimit = LabelDenominatorOptionLimit;
            }
            for (int j = 0; j < iLimit; j++)
            {
                // Each Y value is cast to int before it is added, so fractions are truncated per
                // point: 2.7 and 3.6 add up to 5, not 6.
                sum += (int)series.Points[j].GetValueByName("Y");
            }
            return sum;
        }

        /// <summary>
        /// Gives the percentage denominator used when LabelDenominator is 0. It sums the first
        /// LabelDenominatorOptionLimit entries, or all of them. Example: {10, 20, 30, 40} with
        /// limit 2 gives 30; with limit 0 or 5 it gives 100. An empty array gives 0, which the
        /// label code then treats as a 0% result.
        /// </summary>
        private double SumOptionValues(double[] values)
        {
            double sum = 0;
            int iLimit = values.Length;
            // Limits of zero or below, and limits not below the array length, leave the full
            // length in place, so only a limit inside the array shortens the sum.
            if (LabelDenominatorOptionLimit > 0 && LabelDenominatorOptionLimit < values.Length) iLimit = LabelDenominatorOptionLimit;
            for (int j = 0; j < iLimit; j++) sum += values[j];
            return sum;
        }

        /// <summary>系列颜色</summary>
        public System.Drawing.Color[] SeriesColorsInit = {
                                                         Color.FromArgb(65,140,240),
                                                         Color.FromArgb(224,64,10),
                                                         Color.FromArgb(252,180,65),
                                                         Color.FromArgb(5,100,146),
                                                         Color.FromArgb(191,191,191),
                                                         Color.FromArgb(26,59,105),
                                                         Color.FromArgb(255,227,130),
                                                         Color.FromArgb(18,156,221),
                                                         Color.FromArgb(202,107,75),
                                                         Color.FromArgb(0,92,219)
                                                     };

        /// <summary>
        /// Each read returns a new 9999-entry array that repeats SeriesColorsInit cyclically, so an
        /// index into it wraps through the palette. With the ten default colours, entry 12 is the
        /// colour at index 2. Changing the returned array has no effect unless it is assigned back
        /// through the setter.
        /// </summary>
        public System.Drawing.Color[] SeriesColors
        {
            get
            {
                // The fixed length means that "index % SeriesColors.Length" in the update methods
                // always reduces to the index itself for fewer than 9999 series or points.
                System.Drawing.Color[] colors = new Color[9999];
                int iSource = SeriesColorsInit.Length;
                for (int i = 0; i < colors.Length; i++)
                {
                    // If SeriesColorsInit is empty, this modulo divides by zero and throws
                    // DivideByZeroException.
                    int iTarget = i % iSource;
                    colors[i] = SeriesColorsInit[iTarget];
                }
                return colors;
            }
            // The palette is stored before it is checked. A null value therefore stays in
            // SeriesColorsInit when the ApplicationException is thrown, and later reads of
            // SeriesColors fail on it. An assigned 9999-entry array from the getter becomes the
            // new base palette.
            set { SeriesColorsInit = value; if (value == null || value.Length < 0) throw new ApplicationException("Series (Series) colors set at least one color"); }
        }

        /// <summary>图表点的颜色</summary>
        public System.Drawing.Color[] PointColors { get; set; }

        /// <summary>设置点【柱】宽度相对于系列宽度的百分比</summary>
        double pointWidth = 0;

        /// <summary>设置点【柱】宽度相对于系列宽度的百分比</summary>
        public double PointWidth
        {
            // Zero is the default and means automatic width. The update methods then use n/(n+1)
            // for n series instead of this value.
            get { return pointWidth; }
            set
            {
                // Any value outside 0 to 1 throws before the assignment. The stored value is
                // therefore always in that range, and the clamp to 1 after the check never takes
                // effect.
                if (value < 0 || value > 1) throw new ApplicationException("The width of the series, must be between 0-1"); pointWidth = (value < 0 || value > 1) ? 1 : value;
            }
        }


        /// <summary>图例是否可见</summary>
        bool legendEnable = true;

        /// <summary>图例是否可见</summary>
        public bool LegendEnable { get { return legendEnable; } set { legendEnable = value; } }

        /// <summary>图例形状</summary>
        LegendStyles legendStyle = LegendStyles.lsColumn;

        /// <summary>图例字体</summary>
        System.Drawing.Font legendFont = new Font("Arial", 8);


        /// <summary>获取设置[图例形状</summary>
        private LegendStyles LegendStyle { get { return legendStyle; } set { legendStyle = value; } }

        /// <summary>获取设置[图例字体</summary>
        private System.Drawing.Font LegendFont { get { return legendFont; } set { legendFont = value; } }

        /// <summary>获取设置[图例对齐方式</summary>
        public LegentAlignments LegendAlignment { get { return legendAlignment; } set { legendAlignment = value; } }

        /// <summary>获取设置[图例位置</summary>
        public LegentDockings LegentDocking { get { return legentDocking; } set { legentDocking = value; } }

        /// <summary>获取设置[图例文字颜色</summary>
        public System.Drawing.Color LegentForeColor { get { return legentForeColor; } set { legentForeColor = value; } }

        /// <summary>获取设置[图例文字</summary>
        public string[] LegentText { get; set; }

        /// <summary>图例对齐方式</summary>
        LegentAlignments legendAlignment = LegentAlignments.laCenter;

        /// <summary>图例位置</summary>
        LegentDockings legentDocking = LegentDockings.ldBottom;

        /// <summary>图例文字颜色</summary>
        Color legentForeColor = Color.Black;


        /// <summary>图表是否是三维</summary>
        bool is3D = false;
        /// <summary>图表是否是三维</summary>
        public bool Is3D { get { return is3D; } set { is3D = value; } }


        /// <summary>纵轴标尺是否可见</summary>
        bool axisYEnable = false;

        /// <summary>横轴标尺是否可见</summary>
        bool axisXEnable = true;


        /// <summary>纵轴标尺是否可见</summary>
        private bool AxisYEnabled { get { return axisYEnable; } set { axisYEnable = value; } }

        /// <summary>横轴标尺是否可见</summary>
        public bool AxisXEnabled { get { return axisXEnable; } set { axisXEnable = value; } }


        /// <summary>
        /// Drives a one-time palette reversal in both update methods. Only the value 1 triggers it,
        /// and the methods set it to 2 once it has run, so later calls skip it.
        /// </summary>
        int iChangeColor = 0;
        /// <summary>
        /// Number of leading palette entries that the one-time reversal swaps end for end. It must
        /// be above 1 for the swap to run.
        /// </summary>
        int iChiceCount = 0;
        /// <summary>
        /// Floor for the largest data value found by the update methods. Their search starts from
        /// this value, so data below it never lowers the axis scale.
        /// </summary>
        int maxValue = 0;
        /// <summary>最大值</summary>
        public int MaxValue
        {
            get
            {
                return maxValue;
            }

            set
            {
                maxValue = value;
            }
        }


        /// <summary>
        /// Besides being the data label font, its Size divided by 14 scales the estimated label
        /// width or height that the update methods use to pad the Y axis maximum.
        /// </summary>
        System.Drawing.Font dataLabelFont = new Font("Arial", 14);

        /// <summary>
        /// When true, axis, legend and data label fonts are built from
        /// SolveNor.GlobalInfo.SysFontName with sizes taken from ItemLabelFont and DataLabelFont.
        /// When false, those Font objects are assigned directly and the Y axis uses Arial 16.
        /// </summary>
        public bool UseSystemFont = true;
        /// <summary>获取设置[数据标注字体</summary>
        public System.Drawing.Font DataLabelFont { get { return dataLabelFont; } set { dataLabelFont = value; } }
        /// <summary>
        /// Applied to every series' LabelForeColor in both update methods.
        /// </summary>
        System.Drawing.Color dataLabelColor = Color.Black;
        /// <summary>获取设置[数据标注颜色</summary>
        public System.Drawing.Color DataLabelColor { get { return dataLabelColor; } set { dataLabelColor = value; } }

        /// <summary>获取设置[项目标注字体</summary>
        public System.Drawing.Font ItemLabelFont { get { return itemLabelFont; } set { itemLabelFont = value; } }
        /// <summary>
        /// Also sets the name, size and style of the main and footer titles in UpdateChart2, and
        /// the X axis label font.
        /// </summary>
        System.Drawing.Font itemLabelFont = new Font("Arial", 16);

        /// <summary>获取设置[项目标注颜色</summary>
        public System.Drawing.Color ItemLabelColor { get { return itemLabelColor; } set { itemLabelColor = value; } }
        /// <summary>
        /// Used as the X axis label colour. UpdateChart copies that axis colour to the legend text
        /// as well.
        /// </summary>
        System.Drawing.Color itemLabelColor = Color.Black;


        /// <summary>强制最大数据值</summary>
        public double MaxDataValue = 0;

        /// <summary>强制堆叠显示</summary>
        public bool UseStacked = false;
        /// <summary>Charting2 type update</summary>
        /// <param name="optionTextFull">底部标题显示的选项文本</param>
        public bool UpdateChart2(Dictionary<string, string> optionTextFull = null)
        {
            // Builds a grouped ranking view: a main title, a footer, one bar chart area per
            // YValues series laid side by side with its LegentText entry as a heading, and an
            // extra "AreaRank" area. The text of the chart's first title is kept across the
            // rebuild.
            string title = "";
            if (MsChart.Titles.Count > 0)
            {
                title = MsChart.Titles[0].Text;
            }
            // The first title's text is read before this clearing because Titles.Clear discards
            // it. Clearing all four collections keeps repeated calls from adding areas, series,
            // titles or legends on top of earlier ones. No legend is added back by this method.
            MsChart.ChartAreas.Clear();
            MsChart.Series.Clear();
            MsChart.Titles.Clear();
            MsChart.Legends.Clear();
            MsChart.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.Graphics;
            MsChart.BackColor = Color.Transparent;
            MsChart.Location = new System.Drawing.Point(0, 0);
            // Takes the raw width and height fields, which the property setters keep above zero.
            MsChart.Size = new System.Drawing.Size(this.width, this.height);

            //Title
            if (title.Length < 1) title = "Group Comparison";
            // With no earlier title, the heading falls back to "Group Comparison" before this
            // title is built.
            System.Windows.Forms.DataVisualization.Charting.Title t1 = new System.Windows.Forms.DataVisualization.Charting.Title(title, System.Windows.Forms.DataVisualization.Charting.Docking.Top);
            t1.Name = "Title";
            t1.Alignment = ContentAlignment.MiddleCenter;
            t1.ForeColor = Color.Black;
            t1.Font = new Font(this.ItemLabelFont.Name, this.ItemLabelFont.Size, this.ItemLabelFont.Style);
            MsChart.Titles.Add(t1);
            string strTitleFoot = "";
            // Footer text joins each pair as key, dot, value and "; ". For example {"A": "Yes",
            // "B": "No"} gives "A.Yes; B.No; ". A null or empty dictionary still adds a footer
            // title, with empty text.
            if (optionTextFull != null && optionTextFull.Count > 0)
            {
                foreach (KeyValuePair<string, string> tag in optionTextFull)
                {
                    strTitleFoot += tag.Key + "." + tag.Value + "; ";
                }
            }
            t1 = new System.Windows.Forms.DataVisualization.Charting.Title(strTitleFoot, System.Windows.Forms.DataVisualization.Charting.Docking.Bottom);
            t1.Name = "Foot";
            t1.Alignment = ContentAlignment.MiddleLeft;
            t1.ForeColor = Color.Black;
            t1.Font = new Font(this.ItemLabelFont.Name, this.ItemLabelFont.Size, this.ItemLabelFont.Style);
            MsChart.Titles.Add(t1);


            System.Windows.Forms.DataVisualization.Charting.ChartArea ca;
            System.Windows.Forms.DataVisualization.Charting.Series ss = null;

            // One chart area per series. LegentText needs at least this many entries, since the
            // heading for area n reads entry n-1. With zero series, the integer width division
            // below throws DivideByZeroException.
            int iSeries = this.YValues.Count;
            // 在第一层:框架Title，投票题题目Title； 第二层：投票结果柱体
            int top = 10;
            // ElementPosition values are percentages of the chart: every area starts 10% from the
            // top and is 80% tall.
            int height = 80;
            int left = 5;
            // Integer division splits the 95% left after the margin. For 3 series, (100 - 5) / 3 =
            // 31, so the areas start at 5, 36 and 67 and are each 31 wide.
            int width = (100 - left) / iSeries;
            for (int draw = 1; draw <= iSeries; draw++)
            {
                // Create new chart area object
                ca = new System.Windows.Forms.DataVisualization.Charting.ChartArea("Area" + draw);
                // Automatic layout has to be off, or the chart would ignore the explicit position
                // and arrange the areas itself.
                ca.Position.Auto = false;
                ca.Position = new System.Windows.Forms.DataVisualization.Charting.ElementPosition(left, top, width, height);
                ca.BackColor = Color.Transparent;
                MsChart.ChartAreas.Add(ca);
                // Moves the next area's left edge past this one, so the areas sit side by side
                // with no gap.
                left += width;

                // Create new bar series
                ss = new System.Windows.Forms.DataVisualization.Charting.Series("Series" + draw);
                // A series is drawn in the area whose name it holds. "Area" plus the index pairs
                // series n with area n.
                ss.ChartArea = ca.Name;
                ss.IsValueShownAsLabel = true;

                ss.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar;
                MsChart.Series.Add(ss);


                // draw Chart Title              
                t1 = new System.Windows.Forms.DataVisualization.Charting.Title(LegentText[draw - 1], System.Windows.Forms.DataVisualization.Charting.Docking.Top);
                t1.Name = "Title" + draw;
                t1.Alignment = ContentAlignment.TopLeft;
                t1.DockedToChartArea = ca.Name;
                t1.ForeColor = Color.Black;
                // Area headings use the legend font's name and style at a fixed size of 12,
                // whatever size LegendFont has.
                t1.Font = new Font(this.LegendFont.Name, 12, this.LegendFont.Style);
                MsChart.Titles.Add(t1);

            }            


            // Create new chart area object
            ca = new System.Windows.Forms.DataVisualization.Charting.ChartArea("AreaRank");
            ca.Position.Auto = false;
            ca.Position = new System.Windows.Forms.DataVisualization.Charting.ElementPosition(0, top, 50, height);
            ca.BackColor = Color.Transparent;
            MsChart.ChartAreas.Add(ca);

            // Create new bar series
            ss = new System.Windows.Forms.DataVisualization.Charting.Series("SeriesRank");
            ss.ChartArea = "AreaRank";
            ss.IsValueShownAsLabel = false;

            ss.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar;
            MsChart.Series.Add(ss);

            // draw Chart Title Rank
            string RankText = SolveNor.GlobalInfo.SysLanguage.LPT.ReadString("Other", "OrderGroupChartRank", "Avg.\r\nRanking");
            t1 = new System.Windows.Forms.DataVisualization.Charting.Title(RankText, System.Windows.Forms.DataVisualization.Charting.Docking.Top);
            t1.Name = "Rank";
            t1.Alignment = ContentAlignment.TopLeft;
            t1.DockedToChartArea = "AreaRank";
            // Docked four units outside the rank area instead of inside it, so the heading sits
            // above the rank numbers.
            t1.DockingOffset = 4;
            t1.IsDockedInsideChartArea = false;
            t1.ForeColor = Color.Black;
            MsChart.Titles.Add(t1);





            // 将横向图变成逆序
            if (chartType == ChartTypes.ctBar || chartType == ChartTypes.ctBarBox || chartType == ChartTypes.ctText)
            {
                int length = XValue.Length;
                for (int i = 0; i < length / 2; i++)
                {
                    string strTemp = XValue[i];
                    XValue[i] = XValue[length - 1 - i];
                    XValue[length - 1 - i] = strTemp;
                }
                for (int i = 0; i < YValues.Count; i++)
                {
                    length = YValues[i].Length;
                    for (int j = 0; j < length / 2; j++)
                    {
                        double doTemp = YValues[i][j];
                        YValues[i][j] = YValues[i][length - 1 - j];
                        YValues[i][length - 1 - j] = doTemp;
                    }
                }
            }


            // Counts the rank area too. Both ChartAreas[draw] and Series[draw] are indexed by the
            // same number because areas and series were added in the same order.
            iSeries = this.YValues.Count + 1;

            for (int draw = 0; draw < iSeries; draw++)
            {
                ca = MsChart.ChartAreas[draw];
                ca.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
                ca.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
                ca.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet; ;
                ca.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
                ca.AxisX.MajorGrid.Enabled = false;
                ca.AxisX.MajorTickMark.Enabled = false;


                ca.AxisX.LineColor = Color.Transparent;
                ca.AxisX.LabelStyle.Interval = 1;

                ca.Area3DStyle.IsClustered = false;
                ca.BackColor = Color.Transparent;

                ca.AxisY.LabelStyle.ForeColor = Color.Black;
                ca.AxisX.LabelStyle.ForeColor = ItemLabelColor;

                ca.Area3DStyle.PointDepth = 60;
                ca.Area3DStyle.PointGapDepth = 100;

                // Vertical alignment lines the areas up along the vertical, so their plot
                // positions follow each other.
                ca.AlignmentOrientation = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.Vertical;


                // The rank area gets no border. Data areas get a solid border, whose colour is
                // later replaced with the series colour.
                if (ca.Name == "AreaRank")
                {
                    ca.BorderColor = Color.Transparent;
                    ca.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
                }
                else
                {
                    ca.BorderColor = Color.Black;
                    ca.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                }



                // The getter returns a copy, so the first iChiceCount colours are swapped in that
                // copy and assigned back. For iChiceCount 4, colours 0, 1, 2, 3 become 3, 2, 1, 0.
                // Setting the flag to 2 keeps later loop passes and later calls from swapping
                // again.
                if (iChangeColor == 1 && iChiceCount > 1)
                {
                    Color[] ColorsTemp = SeriesColors;

                    for (int i = 0; i < iChiceCount / 2; i++)
                    {
                        Color colorTemp = ColorsTemp[iChiceCount - 1 - i];
                        ColorsTemp[iChiceCount - 1 - i] = ColorsTemp[i];
                        ColorsTemp[i] = colorTemp;
                    }
                    this.SeriesColors = ColorsTemp;
                    iChangeColor = 2;
                }
                // This local copy hides the field of the same name, so the padding steps below
                // never change the stored floor.
                double maxValue = this.maxValue;
                // With several series and stacking, the maximum is the largest sum across series
                // at one category index. For {1, 4} and {2, 1} the sums are 3 and 5, giving 5;
                // unstacked it would be 4. Every series must be at least as long as the first.
                if (YValues.Count > 1)
                {
                    if (UseStacked)
                    {
                        for (int j = 0; j < YValues[0].Length; j++)
                        {
                            double currValue = 0;
                            for (int i = 0; i < YValues.Count; i++)
                            {
                                currValue += YValues[i][j];
                            }
                            if (currValue > maxValue) maxValue = currValue;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < YValues.Count; i++)
                        {
                            double[] yvs = YValues[i];
                            for (int j = 0; j < yvs.Length; j++)
                            {
                                if (yvs[j] > maxValue) maxValue = yvs[j];
                            }
                        }
                    }
                }
                else
                {
                    // A single series takes its largest value, still starting from the field's
                    // floor.
                    for (int i = 0; i < YValues.Count; i++)
                    {
                        double[] yvs = YValues[i];
                        for (int j = 0; j < yvs.Length; j++)
                        {
                            if (yvs[j] > maxValue) maxValue = yvs[j];
                        }
                    }
                }

                ss = MsChart.Series[draw];
                // Recorded only in the private LegendStyle property; this method adds no legend to
                // the chart.
                LegendStyle = LegendStyles.lsColumn;

                // An all-zero array sized to the first series. It supplies the rank area's bar
                // values and, for text charts, zero-length bars whose labels still show.
                double[] percents = new double[YValues[0].Length];
                if (ca.Name == "AreaRank")
                {
                    //draw Chart Rank
                    int xLength = percents.Length;
                    string[] showRank = new string[xLength];
                    double[] Ranks = new double[xLength];

                    for (int j = 0; j < xLength; j++)
                    {
                        // Rank labels count down from the category count: with 3 categories the
                        // labels are "3", "2", "1". Horizontal bars show the last point on top, so
                        // "1" appears at the top.
                        showRank[j] = (showRank.Length - j).ToString();
                    }
                    // Binds the zero-valued Ranks array, so only the category labels of this area
                    // are visible.
                    ss.Points.DataBindXY(showRank, new System.Collections.IEnumerable[] { Ranks });
                }
                else
                {
                    // 排序 OrderBy
                    List<object[]> xy = new List<object[]>();
                    // Pairs each value with its original index, then sorts by value ascending. The
                    // boxed doubles compare through their IComparable, and OrderBy keeps ties in
                    // their original order. Values {5, 2, 9} give index order 1, 0, 2.
                    for (int j = 0; j < YValues[draw].Length; j++)
                    {
                        xy.Add(new object[] { j, YValues[draw][j] });
                    }
                    xy = xy.OrderBy(o => o[1]).ToList();
                    List<int> xIndex = new List<int>();
                    string[] sortXValue = null;
                    double[] sortYValue = null;
                    if (xy.Count > 0)
                    {
                        foreach (object[] o in xy)
                        {
                            xIndex.Add((int)o[0]);
                        }
                        sortXValue = new string[xy.Count];
                        sortYValue = new double[xy.Count];
                        for (int j = 0; j < YValues[draw].Length; j++)
                        {
                            // Picks labels and values through the sorted indexes. XValue needs at
                            // least as many entries as this series. XValue itself is not
                            // reordered, so each series sorts against the same category order.
                            sortXValue[j] = XValue[xIndex[j]];
                            sortYValue[j] = YValues[draw][xIndex[j]];
                        }
                        //  为了不影响其他函数功能 YValues 转移到 sortYValue
                        for (int j = 0; j < YValues[draw].Length; j++)
                        {
                            // Writes the sorted values back so that the label loops, which read
                            // YValues[draw][j], line up with point j of the sorted binding. The
                            // caller's array for this series ends up in ascending order.
                            YValues[draw][j] = sortYValue[j];
                        }
                    }



                    // Text charts bind the all-zero array, so no bars are drawn and only the
                    // labels set below appear.
                    if (chartType != ChartTypes.ctText)
                    {
                        ss.Points.DataBindXY(sortXValue, new System.Collections.IEnumerable[] { sortYValue });
                    }
                    else
                    {
                        ca.AxisX.LineColor = Color.Transparent;
                        ca.AxisX.MajorTickMark.Enabled = false;
                        ca.AxisX.MajorGrid.Enabled = false;
                        ss.Points.DataBindXY(sortXValue, new System.Collections.IEnumerable[] { percents });
                    }

                    ss.IsValueShownAsLabel = true;

                    switch (labelType)
                    {
                        case LabelTypes.ltNone:
                            ss.IsValueShownAsLabel = false;
                            break;
                        // A negative NumberDec uses the default double formatting. Otherwise a
                        // fixed-point format is built, so NumberDec 1 turns 12.345 into "12.3".
                        case LabelTypes.ltNumberValue:
                            for (int j = 0; j < ss.Points.Count; j++)
                            {
                                if (NumberDec < 0) ss.Points[j].Label = YValues[draw][j].ToString();
                                else ss.Points[j].Label = string.Format("{0:F" + NumberDec.ToString() + "}", YValues[draw][j]);
                            }
                            break;
                        // With an explicit denominator, each value is shown as a share of it. With
                        // PercentDec 1, value 30 and denominator 120 give "25.0%". The setter
                        // rejects negative denominators, so only the positive and zero branches
                        // can run.
                        case LabelTypes.ltPercent:
                            for (int j = 0; j < ss.Points.Count; j++)
                            {
                                if (LabelDenominator > 0)
                                {
                                    ss.Points[j].Label = string.Format("{0:F" + PercentDec.ToString() + "}", YValues[draw][j] / LabelDenominator * 100) + "%";
                                }
                                else if (LabelDenominator == 0)
                                {
                                    // With no explicit denominator, the base is the sum of this
                                    // series' first LabelDenominatorOptionLimit values. Under
                                    // stacking it becomes the total of all series at this index.
                                    // Values {10, 30, 60}: limit 0 gives 10.0%, 30.0%, 60.0%;
                                    // limit 2 gives 25.0% and 75.0%, then the plain number 60 for
                                    // the third point. A zero base shows 0%.
                                    double maxV = SumOptionValues(YValues[draw]);

                                    if (UseStacked)
                                    {
                                        maxV = 0d;
                                        for (int i2 = 0; i2 < YValues.Count; i2++)
                                            maxV += YValues[i2][j];
                                    }
                                    if (LabelDenominatorOptionLimit == 0 || j < LabelDenominatorOptionLimit)
                                        ss.Points[j].Label = string.Format("{0:F" + PercentDec.ToString() + "}", (maxV > 0 ? (YValues[draw][j] / maxV) : 0) * 100) + "%";
                                    else
                                        ss.Points[j].Label = string.Format("{0:F" + NumberDec.ToString() + "}", YValues[draw][j]);
                                }
                            }
                            break;
                        // Shows number and percentage together. Bar series join them with "; " and
                        // other types with a line break. The explicit-denominator bar text uses
                        // two spaces after the semicolon.
                        case LabelTypes.ltNumberValueAndPercent:
                            for (int j = 0; j < ss.Points.Count; j++)
                            {
                                if (LabelDenominator > 0)
                                {
                                    if (ss.ChartType == System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar)
                                    {
                                        ss.Points[j].Label = string.Format("{0:F" + NumberDec.ToString() + "}", YValues[draw][j]) + ";  " + string.Format("{0:F" + PercentDec.ToString() + "}", YValues[draw][j] / LabelDenominator * 100) + "%";
                                    }
                                    else
                                    {
                                        ss.Points[j].Label = string.Format("{0:F" + NumberDec.ToString() + "}", YValues[draw][j]) + "\n" + string.Format("{0:F" + PercentDec.ToString() + "}", YValues[draw][j] / LabelDenominator * 100) + "%";
                                    }
                                }
                                else if (LabelDenominator == 0)
                                {
                                    double maxV = SumOptionValues(YValues[draw]);


                                    if (UseStacked)
                                    {
                                        maxV = 0d;
                                        for (int i2 = 0; i2 < YValues.Count; i2++)
                                            maxV += YValues[i2][j];
                                    }
                                    string strDot = "; ";
                                    if (ss.ChartType == System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar)
                                    {
                                        strDot = "; ";
                                    }
                                    else
                                    {
                                        strDot = "\n";
                                    }
                                    // The number is always shown. The percentage is added only for
                                    // points inside the denominator limit, so later points carry
                                    // the number alone.
                                    ss.Points[j].Label = string.Format("{0:F" + NumberDec.ToString() + "}", YValues[draw][j]);
                                    if (LabelDenominatorOptionLimit == 0 || j < LabelDenominatorOptionLimit)
                                        ss.Points[j].Label += strDot + string.Format("{0:F" + PercentDec.ToString() + "}", (maxV > 0 ? (YValues[draw][j] / maxV) : 0) * 100) + "%";
                                }
                            }
                            break;
                    }
                }
                // Stacked multi-series charts skip label padding and use the raw maximum as the
                // axis limit.
                if (YValues.Count > 1 && UseStacked) { }
                else
                {
                    // Word wrap lets long Y axis labels break into lines instead of shrinking. The
                    // provisional maximum set next is overwritten after the padding switch below.
                    ca.AxisY.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap;
                    // Width over height picks the provisional margin. A 640 by 240 chart gives
                    // 2.67, above 2, so the maximum plus 25 is used; 320 by 240 gives 1.33, so
                    // twice the maximum plus 30.
                    double dRatioWH = (double)(MsChart.Width) / (MsChart.Height);
                    if (dRatioWH > 2) ca.AxisY.Maximum = maxValue + 25;
                    else ca.AxisY.Maximum = maxValue * 2 + 30;
                    // A forced MaxDataValue above the data raises the base of the padding
                    // calculation.
                    if (MaxDataValue > maxValue) maxValue = this.MaxDataValue;
                    double dDataLabelSize = 0;
                    double dLabelSize = 0;
                    // The padding enlarges the axis maximum so labels fit past the bar ends. Bar
                    // types estimate label width as 15 units (scaled by font size over 14) times a
                    // character count, against 90% of the chart width. Width 320 gives 288; a data
                    // label font of size 14, number labels and a maximum of 250 give 4 characters,
                    // or 60; the new maximum is 250 × 288 / 228 ≈ 315.8. The switch keys on
                    // ChartType, not on the series' own type.
                    switch (chartType)
                    {
                        case ChartTypes.ctBar:
                        case ChartTypes.ctBarBox:
                            dDataLabelSize = 15 * (this.dataLabelFont.Size / 14);
                            dLabelSize = MsChart.Width * 0.9;
                            switch (labelType)
                            {
                                case LabelTypes.ltNone:
                                    break;
                                case LabelTypes.ltNumberValue:
                                    dDataLabelSize *= ((int)maxValue).ToString().Length + 1;
                                    break;
                                case LabelTypes.ltPercent:
                                    dDataLabelSize *= "100.0%".Length;
                                    break;
                                case LabelTypes.ltNumberValueAndPercent:
                                    dDataLabelSize *= ((int)maxValue).ToString().Length + "; 100.0%".Length;
                                    break;
                            }
                            if (dLabelSize > dDataLabelSize)
                            {
                                double mtdValue = dLabelSize - dDataLabelSize;
                                maxValue = maxValue * dLabelSize / mtdValue;
                            }
                            else
                            {
                                // When the estimated label is at least as wide as the available
                                // space, the ratio cannot be used, so the maximum is multiplied by
                                // 100 and the bars become very short.
                                maxValue *= 100;
                            }
                            break;
                        // Column types estimate label height as 30 units scaled by font size over
                        // 14, against 80% of the chart height. That space is halved when any X
                        // label exceeds 10 bytes, and the estimate doubles for number-plus-percent
                        // labels, which take two lines. Height 240 gives 192; 30 units with a
                        // maximum of 250 give 250 × 192 / 162 ≈ 296.3.
                        case ChartTypes.ctColumn:
                        case ChartTypes.ctColumnBox:
                            dDataLabelSize = 30 * (this.dataLabelFont.Size / 14);
                            dLabelSize = MsChart.Height * 0.8;
                            if (ca.AxisX.Enabled == System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True && XValue.Length > 0)
                            {
                                foreach (string str in XValue)
                                {
                                    // The byte count depends on Encoding.Default, so characters
                                    // that take several bytes in that encoding reach the 10-byte
                                    // limit sooner than plain ASCII.
                                    if (System.Text.Encoding.Default.GetByteCount(str) > 10)
                                    {
                                        dLabelSize *= 0.5;
                                        break;
                                    }
                                }
                            }
                            switch (labelType)
                            {
                                case LabelTypes.ltNone:
                                    break;
                                case LabelTypes.ltNumberValue:
                                    break;
                                case LabelTypes.ltPercent:
                                    break;
                                case LabelTypes.ltNumberValueAndPercent:
                                    dDataLabelSize *= 2;
                                    break;
                            }
                            if (dLabelSize > dDataLabelSize)
                            {
                                double mtdValue = dLabelSize - dDataLabelSize;
                                maxValue = maxValue * dLabelSize / mtdValue;
                            }
                            else
                            {
                                maxValue *= 100;
                            }
                            break;
                    }
                }
                // The padded value is the final axis maximum for this area.
                ca.AxisY.Maximum = maxValue;

                // Set Series different color
                ss.Color = this.SeriesColors[draw % SeriesColors.Length];
                MsChart.ChartAreas[ss.ChartArea].BorderColor = ss.Color;
                if (this.UseSystemFont)
                {
                    // The system font takes its sizes from the configured fonts. The Y axis stays
                    // at 16 in both branches.
                    ca.AxisX.LabelStyle.Font = new Font(SolveNor.GlobalInfo.SysFontName, ItemLabelFont.Size);
                    ca.AxisY.LabelStyle.Font = new Font(SolveNor.GlobalInfo.SysFontName, 16);
                    ss.Font = new Font(SolveNor.GlobalInfo.SysFontName, DataLabelFont.Size);
                }
                else
                {

                    ca.AxisX.LabelStyle.Font = this.ItemLabelFont;
                    ca.AxisY.LabelStyle.Font = new Font("Arial", 16);
                    ss.Font = this.DataLabelFont;
                }
                ss.LabelForeColor = DataLabelColor;
            }
            // Two series here means one data series plus the rank series, so the data series gets
            // a colour per point instead of one series colour.
            if (MsChart.Series.Count == 2)
            {
                // Horizontal types take colours in reverse point order, undoing the earlier
                // reversal so colours follow the caller's original order. With three PointColors
                // and three points, point 0 gets colour 2 and point 2 gets colour 0.
                if (chartType == ChartTypes.ctBar || chartType == ChartTypes.ctBarBox)
                {
                    if (PointColors != null && PointColors.Length > 0)
                    {
                        for (int eachPoint = 0; eachPoint < MsChart.Series[0].Points.Count; eachPoint++)
                            MsChart.Series[0].Points[eachPoint].Color = PointColors[(PointColors.Length - 1 - eachPoint) % PointColors.Length];
                    }
                    else
                    {
                        for (int eachPoint = 0; eachPoint < MsChart.Series[0].Points.Count; eachPoint++)
                            MsChart.Series[0].Points[eachPoint].Color = SeriesColors[(MsChart.Series[0].Points.Count - 1 - eachPoint) % MsChart.Series[0].Points.Count];
                    }
                }
                else
                {
                    // Other types take colours in point order, wrapping through PointColors when
                    // there are more points than colours.
                    if (PointColors != null && PointColors.Length > 0)
                    {
                        for (int eachPoint = 0; eachPoint < MsChart.Series[0].Points.Count; eachPoint++)
                            MsChart.Series[0].Points[eachPoint].Color = PointColors[eachPoint % PointColors.Length];
                    }
                    else
                    {
                        for (int eachPoint = 0; eachPoint < MsChart.Series[0].Points.Count; eachPoint++)
                        {
                            MsChart.Series[0].Points[eachPoint].Color = SeriesColors[eachPoint % MsChart.Series[0].Points.Count];
                        }
                    }
                }
            }

            
            //v设置系列柱的宽度对于间隙
            for (int s = 0; s < MsChart.Series.Count; s++)
            {
                string pwidth = "";
                // Zero PointWidth means automatic: n series give n/(n+1), so 2 series give about
                // 0.667 of the category width.
                if (PointWidth == 0) pwidth = ((double)MsChart.Series.Count / (MsChart.Series.Count + 1)).ToString();
                else pwidth = PointWidth.ToString();
                // ToString follows the current culture, which may use a comma. Replacing it keeps
                // the custom attribute string in dot-decimal form.
                pwidth = pwidth.Replace(',', '.');
                MsChart.Series[s]["PointWidth"] = pwidth;
                // Set on every series whatever its type, so pie series start at 270 degrees.
                MsChart.Series[s]["PieStartAngle"] = "270";
            }
            // Returns true whenever it completes. Bad input surfaces as an exception rather than
            // as false.
            return true;
        }

        /// <summary>更新图形图像</summary>
        public bool UpdateChart(bool multiChartAreas = false)
        {
            // Forwards the MsChart property, so this overload fails if the property has not been
            // set.
            return UpdateChart(MsChart, multiChartAreas);
        }

        /// <summary>根据基础数据更新图形图像</summary>
        public bool UpdateChart(System.Windows.Forms.DataVisualization.Charting.Chart MsChart, bool multiChartAreas = false)
        {
            // 图表初始化
            MsChart.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.Graphics;
            // The MsChart parameter hides the property of the same name, so everything below
            // targets the chart passed in. SaveAsPicture and GetBitmap still use the property.
            MsChart.BackColor = Color.Transparent;
            MsChart.Location = new System.Drawing.Point(0, 0);
            MsChart.Size = new System.Drawing.Size(width, height);

            #region Set MsChart.ChartArea.

            // Only areas, series and legends are cleared and rebuilt. Titles already on the chart
            // are left as they are.
            MsChart.ChartAreas.Clear();
            System.Windows.Forms.DataVisualization.Charting.ChartArea ca = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            MsChart.ChartAreas.Add(ca);
            MsChart.ChartAreas[0].AxisX.LabelStyle.Interval = 1;

            ca.Area3DStyle.Enable3D = is3D;
            // Pies are tilted 25 degrees with no rotation; other types get 10 degrees rotation and
            // 20 degrees tilt. These apply only when Is3D turns on 3D drawing.
            if (chartType == ChartTypes.ctPie)
            {
                ca.Area3DStyle.Rotation = 0;
                ca.Area3DStyle.Inclination = 25;
            }
            else
            {
                ca.Area3DStyle.Rotation = 10;
                ca.Area3DStyle.Inclination = 20;
            }

            ca.Area3DStyle.IsClustered = false;
            ca.BackColor = Color.Transparent;
            // The Y axis is hidden by default, since axisYEnable starts false and its property is
            // private.
            ca.AxisY.Enabled = AxisYEnabled ? System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True : System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            ca.AxisX.Enabled = axisXEnable ? System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True : System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            ca.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet; ;
            ca.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;

            ca.AxisY.LabelStyle.ForeColor = Color.Black;
            ca.AxisX.LabelStyle.ForeColor = ItemLabelColor;

            ca.Area3DStyle.PointDepth = 60;
            ca.Area3DStyle.PointGapDepth = 100;
            #endregion

            // Set MsChart.Series.
            MsChart.Series.Clear();

            #region
            // Same one-time palette swap as in UpdateChart2. A flag of 2 from either method blocks
            // it in both.
            if (iChangeColor == 1 && iChiceCount > 1)
            {
                Color[] ColorsTemp = SeriesColors;

                for (int i = 0; i < iChiceCount / 2; i++)
                {
                    Color colorTemp = ColorsTemp[iChiceCount - 1 - i];
                    ColorsTemp[iChiceCount - 1 - i] = ColorsTemp[i];
                    ColorsTemp[i] = colorTemp;
                }
                this.SeriesColors = ColorsTemp;
                iChangeColor = 2;
            }
            #endregion

            // 将横向图变成逆序
            if (chartType == ChartTypes.ctBar || chartType == ChartTypes.ctBarBox || chartType == ChartTypes.ctText)
            {
                int length = XValue.Length;
                for (int i = 0; i < length / 2; i++)
                {
                    string strTemp = XValue[i];
                    XValue[i] = XValue[length - 1 - i];
                    XValue[length - 1 - i] = strTemp;
                }
                for (int i = 0; i < YValues.Count; i++)
                {
                    length = YValues[i].Length;
                    for (int j = 0; j < length / 2; j++)
                    {
                        double doTemp = YValues[i][j];
                        YValues[i][j] = YValues[i][length - 1 - j];
                        YValues[i][length - 1 - j] = doTemp;
                    }
                }
            }


            // Finds the unpadded data maximum, floored by the maxValue field. Stacked multi-series
            // charts use the largest per-index total instead of the largest single value.
            double maxValue = this.maxValue;
            if (YValues.Count > 1)
            {
                if (UseStacked)
                {
                    for (int j = 0; j < YValues[0].Length; j++)
                    {
                        double currValue = 0;
                        for (int i = 0; i < YValues.Count; i++)
                        {
                            currValue += YValues[i][j];
                        }
                        if (currValue > maxValue) maxValue = currValue;
                    }
                }
                else
                {
                    for (int i = 0; i < YValues.Count; i++)
                    {
                        double[] yvs = YValues[i];
                        for (int j = 0; j < yvs.Length; j++)
                        {
                            if (yvs[j] > maxValue) maxValue = yvs[j];
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < YValues.Count; i++)
                {
                    double[] yvs = YValues[i];
                    for (int j = 0; j < yvs.Length; j++)
                    {
                        if (yvs[j] > maxValue) maxValue = yvs[j];
                    }
                }
            }
            // Kept so maxValue can be reset before each series' padding step. Otherwise the
            // padding would grow again on every pass through the loop.
            double dataMaxValue = maxValue;
            for (int i = 0; i < YValues.Count; i++)
            {
                System.Windows.Forms.DataVisualization.Charting.Series ss = new System.Windows.Forms.DataVisualization.Charting.Series();
                // Column types become Column, or StackedColumn when there are several series and
                // UseStacked is set. ctColumn is drawn as cylinders and ctColumnBox as plain
                // boxes. Bar, BarBox and Text map to Bar or StackedBar the same way. Pie maps to
                // Pie.
                switch (chartType)
                {
                    case ChartTypes.ctColumn:
                    case ChartTypes.ctColumnBox:
                        if (YValues.Count > 1 && UseStacked)
                        {
                            ss.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn;
                            LegendStyle = LegendStyles.lsColumn;
                        }
                        else
                        {
                            ss.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                            LegendStyle = LegendStyles.lsColumn;
                        }
                        if (chartType == ChartTypes.ctColumn) ss["DrawingStyle"] = "Cylinder"; else ss["DrawingStyle"] = "Default";
                        break;
                    case ChartTypes.ctBar:
                    case ChartTypes.ctBarBox:
                    case ChartTypes.ctText:
                        if (YValues.Count > 1 && UseStacked)
                        {
                            ss.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
                            LegendStyle = LegendStyles.lsColumn;
                        }
                        else
                        {
                            ss.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar;
                            LegendStyle = LegendStyles.lsColumn;
                        }
                        if (chartType == ChartTypes.ctBar) ss["DrawingStyle"] = "Cylinder"; else ss["DrawingStyle"] = "Default";
                        break;
                    case ChartTypes.ctPie:
                        ss.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
                        ss["PieDrawingStyle"] = "Default";
                        break;
                }
                double[] percents = new double[YValues[i].Length];
                if (chartType != ChartTypes.ctText)
                {
                    // Binds the shared category labels with this series' values. Every series uses
                    // the same XValue array.
                    ss.Points.DataBindXY(XValue, new System.Collections.IEnumerable[] { YValues[i] });
                }
                else
                {
                    ca.AxisX.LineColor = Color.Transparent;
                    ca.AxisX.MajorTickMark.Enabled = false;
                    ca.AxisX.MajorGrid.Enabled = false;
                    ss.Points.DataBindXY(XValue, new System.Collections.IEnumerable[] { percents });
                }

                ss.IsValueShownAsLabel = true;
                // Label rules match those in UpdateChart2: fixed decimals from NumberDec, a
                // percentage of LabelDenominator when it is positive, and otherwise a percentage
                // of the limited sum or of the stacked total.
                switch (labelType)
                {
                    case LabelTypes.ltNone:
                        ss.IsValueShownAsLabel = false;
                        break;
                    case LabelTypes.ltNumberValue:
                        for (int j = 0; j < ss.Points.Count; j++)
                        {
                            if (NumberDec < 0) ss.Points[j].Label = YValues[i][j].ToString();
                            else ss.Points[j].Label = string.Format("{0:F" + NumberDec.ToString() + "}", YValues[i][j]);
                        }
                        break;
                    case LabelTypes.ltPercent:
                        for (int j = 0; j < ss.Points.Count; j++)
                        {
                            if (LabelDenominator > 0)
                            {
                                ss.Points[j].Label = string.Format("{0:F" + PercentDec.ToString() + "}", YValues[i][j] / LabelDenominator * 100) + "%";
                            }
                            else if (LabelDenominator == 0)
                            {
                                double maxV = SumOptionValues(YValues[i]);

                                if (UseStacked)
                                {
                                    maxV = 0d;
                                    for (int i2 = 0; i2 < YValues.Count; i2++)
                                        maxV += YValues[i2][j];
                                }
                                if (LabelDenominatorOptionLimit == 0 || j < LabelDenominatorOptionLimit)
                                    ss.Points[j].Label = string.Format("{0:F" + PercentDec.ToString() + "}", (maxV > 0 ? (YValues[i][j] / maxV) : 0) * 100) + "%";
                                else
                                    ss.Points[j].Label = string.Format("{0:F" + NumberDec.ToString() + "}", YValues[i][j]);
                            }
                        }
                        break;
                    // The separator is chosen by the drawn series type. Only plain Bar uses "; ",
                    // so StackedBar and Column labels are split across two lines.
                    case LabelTypes.ltNumberValueAndPercent:
                        for (int j = 0; j < ss.Points.Count; j++)
                        {
                            if (LabelDenominator > 0)
                            {
                                if (ss.ChartType == System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar)
                                {
                                    ss.Points[j].Label = string.Format("{0:F" + NumberDec.ToString() + "}", YValues[i][j]) + ";  " + string.Format("{0:F" + PercentDec.ToString() + "}", YValues[i][j] / LabelDenominator * 100) + "%";
                                }
                                else
                                {
                                    ss.Points[j].Label = string.Format("{0:F" + NumberDec.ToString() + "}", YValues[i][j]) + "\n" + string.Format("{0:F" + PercentDec.ToString() + "}", YValues[i][j] / LabelDenominator * 100) + "%";
                                }
                            }
                            else if (LabelDenominator == 0)
                            {
                                double maxV = SumOptionValues(YValues[i]);

                                if (UseStacked)
                                {
                                    maxV = 0d;
                                    for (int i2 = 0; i2 < YValues.Count; i2++)
                                        maxV += YValues[i2][j];
                                }
                                string strDot = "; ";
                                if (ss.ChartType == System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar)
                                {
                                    strDot = "; ";
                                }
                                else
                                {
                                    strDot = "\n";
                                }
                                ss.Points[j].Label = string.Format("{0:F" + NumberDec.ToString() + "}", YValues[i][j]);
                                if (LabelDenominatorOptionLimit == 0 || j < LabelDenominatorOptionLimit)
                                    ss.Points[j].Label += strDot + string.Format("{0:F" + PercentDec.ToString() + "}", (maxV > 0 ? (YValues[i][j] / maxV) : 0) * 100) + "%";
                            }
                        }
                        break;
                }
                if (labelType != LabelTypes.ltNone)
                {
                    // In 3D, bar labels get two leading spaces, which moves them slightly away
                    // from the bar ends.
                    if (ca.Area3DStyle.Enable3D)
                    {
                        switch (ss.ChartType)
                        {
                            case System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar:
                                for (int j = 0; j < ss.Points.Count; j++)
                                {
                                    ss.Points[j].Label = "  " + ss.Points[j].Label;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                // 去除值为0的标注
                if (labelType != LabelTypes.ltNone)
                {
                    // In stacked series a zero-height segment would still show its label. A single
                    // space replaces it, so the text vanishes without the label being removed.
                    for (int j = 0; j < ss.Points.Count; j++)
                    {
                        switch (ss.ChartType)
                        {
                            case System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar:
                            case System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn:
                                if (ss.Points[j].GetValueByName("Y") == 0) ss.Points[j].Label = " ";
                                break;
                            default:
                                break;
                        }
                    }
                }
                // Each series starts padding from the same unpadded maximum. Every pass writes the
                // same axis limit, since all series share the single area.
                maxValue = dataMaxValue;
                if (YValues.Count > 1 && UseStacked) { }
                else
                {
                    ca.AxisY.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap;
                    double dRatioWH = (double)(MsChart.Width) / (MsChart.Height);
                    if (dRatioWH > 2) ca.AxisY.Maximum = maxValue + 25;
                    else ca.AxisY.Maximum = maxValue * 2 + 30;
                    // A forced MaxDataValue above the data maximum replaces it for the padding
                    // calculation.
                    if (MaxDataValue > maxValue) maxValue = this.MaxDataValue;
                    double dDataLabelSize = 0;
                    double dLabelSize = 0;
                    // Same width and height estimates as in UpdateChart2. Here the chart type also
                    // decides the series' own type, so bar padding is applied to bars and column
                    // padding to columns.
                    switch (chartType)
                    {
                        case ChartTypes.ctBar:
                        case ChartTypes.ctBarBox:
                            dDataLabelSize = 15 * (this.dataLabelFont.Size / 14);
                            dLabelSize = MsChart.Width * 0.9;
                            switch (labelType)
                            {
                                case LabelTypes.ltNone:
                                    break;
                                case LabelTypes.ltNumberValue:
                                    dDataLabelSize *= ((int)maxValue).ToString().Length + 1;
                                    break;
                                case LabelTypes.ltPercent:
                                    dDataLabelSize *= "100.0%".Length;
                                    break;
                                case LabelTypes.ltNumberValueAndPercent:
                                    dDataLabelSize *= ((int)maxValue).ToString().Length + "; 100.0%".Length;
                                    break;
                            }
                            if (dLabelSize > dDataLabelSize)
                            {
                                double mtdValue = dLabelSize - dDataLabelSize;
                                maxValue = maxValue * dLabelSize / mtdValue;
                            }
                            else
                            {
                                maxValue *= 100;
                            }
                            break;
                        case ChartTypes.ctColumn:
                        case ChartTypes.ctColumnBox:
                            dDataLabelSize = 30 * (this.dataLabelFont.Size / 14);
                            dLabelSize = MsChart.Height * 0.8;
                            if (ca.AxisX.Enabled == System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True && XValue.Length > 0)
                            {
                                foreach (string str in XValue)
                                {
                                    if (System.Text.Encoding.Default.GetByteCount(str) > 10)
                                    {
                                        dLabelSize *= 0.5;
                                        break;
                                    }
                                }
                            }
                            switch (labelType)
                            {
                                case LabelTypes.ltNone:
                                    break;
                                case LabelTypes.ltNumberValue:
                                    break;
                                case LabelTypes.ltPercent:
                                    break;
                                case LabelTypes.ltNumberValueAndPercent:
                                    dDataLabelSize *= 2;
                                    break;
                            }
                            if (dLabelSize > dDataLabelSize)
                            {
                                double mtdValue = dLabelSize - dDataLabelSize;
                                maxValue = maxValue * dLabelSize / mtdValue;
                            }
                            else
                            {
                                maxValue *= 100;
                            }
                            break;
                    }
                }
                // All series share one area, so the last pass sets the final axis maximum. Stacked
                // charts use the unpadded maximum.
                ca.AxisY.Maximum = maxValue;

                // Set Series different color
                ss.Color = this.SeriesColors[i % SeriesColors.Length];
                if (UseSystemFont)
                {

                    ca.AxisX.LabelStyle.Font = new Font(SolveNor.GlobalInfo.SysFontName, ItemLabelFont.Size);
                    ca.AxisY.LabelStyle.Font = new Font(SolveNor.GlobalInfo.SysFontName, 16);
                    ss.Font = new Font(SolveNor.GlobalInfo.SysFontName, DataLabelFont.Size);
                }
                else
                {
                    ca.AxisX.LabelStyle.Font = this.ItemLabelFont;
                    ca.AxisY.LabelStyle.Font = new Font("Arial", 16);
                    ss.Font = this.DataLabelFont;
                }
                ss.LabelForeColor = DataLabelColor;
                // Added before the pie borders are set. The borders are then applied to the points
                // of a series already in the chart.
                MsChart.Series.Add(ss);

                // Reset MsChart.Series[draw] after "MsChart.Series.Add(ss);"
                if (!is3D && chartType == ChartTypes.ctPie)
                {
                    // Flat pies get a thin silver solid border on every slice.
                    for (int j = 0; j < ss.Points.Count; j++)
                    {
                        ss.Points[j].BorderColor = System.Drawing.Color.Silver;
                        ss.Points[j].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                        ss.Points[j].BorderWidth = 1;
                    }
                }
            }

            #region Set points of MsChart.Series[0] with different color.

            // Only a single series gets colours per point; with several series, each keeps its own
            // series colour.
            if (MsChart.Series.Count == 1)
            {
                // Horizontal types index colours from the end, because the arrays were reversed;
                // the first original category keeps the first colour. With no PointColors, n
                // points take palette entries n-1 down to 0.
                if (chartType == ChartTypes.ctBar || chartType == ChartTypes.ctBarBox)
                {
                    if (PointColors != null && PointColors.Length > 0)
                    {
                        for (int j = 0; j < MsChart.Series[0].Points.Count; j++)
                            MsChart.Series[0].Points[j].Color = PointColors[(PointColors.Length - 1 - j) % PointColors.Length];
                    }
                    else
                    {
                        for (int j = 0; j < MsChart.Series[0].Points.Count; j++)
                            MsChart.Series[0].Points[j].Color = SeriesColors[(MsChart.Series[0].Points.Count - 1 - j) % MsChart.Series[0].Points.Count];
                    }
                }
                else
                {
                    if (PointColors != null && PointColors.Length > 0)
                    {
                        for (int j = 0; j < MsChart.Series[0].Points.Count; j++)
                            MsChart.Series[0].Points[j].Color = PointColors[j % PointColors.Length];
                    }
                    else
                    {
                        for (int j = 0; j < MsChart.Series[0].Points.Count; j++)
                        {
                            // Since j stays below the point count, this modulo leaves j unchanged,
                            // and point j gets palette entry j.
                            MsChart.Series[0].Points[j].Color = SeriesColors[j % MsChart.Series[0].Points.Count];
                        }
                    }
                }
            }

            #endregion

            //v设置系列柱的宽度对于间隙
            for (int s = 0; s < MsChart.Series.Count; s++)
            {
                string pwidth = "";
                // Zero means automatic, n/(n+1): a single series gives 0.5.
                if (PointWidth == 0) pwidth = ((double)MsChart.Series.Count / (MsChart.Series.Count + 1)).ToString();
                else pwidth = PointWidth.ToString();
                pwidth = pwidth.Replace(',', '.');
                MsChart.Series[s]["PointWidth"] = pwidth;
                MsChart.Series[s]["PieStartAngle"] = "270";
            }

            // Crowded X labels may be rotated in 30-degree steps to fit.
            ca.AxisX.IsLabelAutoFit = true;
            ca.AxisX.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep30;

            // Set MsChart Legend.
            MsChart.Legends.Clear();
            if (legendEnable)
            {
                MsChart.Legends.Add("");
                MsChart.Legends[0].BackColor = Color.Transparent;
                // The settings' enums are cast by numeric value to the chart library's Docking,
                // LegendStyle and StringAlignment. Their member values must keep matching those
                // types.
                MsChart.Legends[0].Docking = (System.Windows.Forms.DataVisualization.Charting.Docking)legentDocking;
                MsChart.Legends[0].LegendStyle = (System.Windows.Forms.DataVisualization.Charting.LegendStyle)LegendStyle;
                MsChart.Legends[0].Alignment = (StringAlignment)LegendAlignment;
                // With the system font, the legend takes the X axis label size; otherwise it
                // shares the X axis Font object.
                if (UseSystemFont)
                    MsChart.Legends[0].Font = new Font(SolveNor.GlobalInfo.SysFontName, ca.AxisX.LabelStyle.Font.Size);
                else
                    MsChart.Legends[0].Font = ca.AxisX.LabelStyle.Font;
                // The legend text colour follows the X axis label colour, which comes from
                // ItemLabelColor.
                MsChart.Legends[0].ForeColor = ca.AxisX.LabelStyle.ForeColor;

                #region Set Label Text.
                if (LegentText != null)
                {
                    // A pie's legend lists slices, so each point gets its own entry. LegentText
                    // must have at least as many entries as points, or an ApplicationException is
                    // thrown.
                    if (ChartType == ChartTypes.ctPie)
                    {
                        for (int iSeries = 0; iSeries < MsChart.Series.Count; iSeries++)
                        {
                            if (LegentText.Length >= MsChart.Series[iSeries].Points.Count)
                            {
                                for (int i = 0; i < MsChart.Series[iSeries].Points.Count; i++)
                                {
                                    MsChart.Series[iSeries].Points[i].LegendText = LegentText[i];
                                }
                            }
                            else
                            {
                                throw new ApplicationException("Legend text's number is not less than the number");
                            }
                        }
                    }
                    else
                    {
                        // For other types the legend lists series by name, so LegentText entries
                        // become series names. Fewer entries than series throws an
                        // ApplicationException.
                        if (LegentText.Length >= MsChart.Series.Count)
                        {
                            for (int i = 0; i < MsChart.Series.Count; i++) MsChart.Series[i].Name = LegentText[i];
                        }
                        else
                        {
                            throw new ApplicationException("Legend text's number is not less than the number");
                        }
                    }
                }
                #endregion

            }
            // Returns true when it completes. The mismatch cases above throw instead of returning
            // false.
            return true;
        }

        /// <summary>保存图形图像</summary>
        public bool SaveAsPicture(string strPath, string strPicName)
        {
            // Creates the folder when needed. The image path joins strPath and strPicName
            // directly, so strPath must end with a directory separator. The file is always PNG,
            // whatever extension the name carries.
            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }
            MsChart.SaveImage(strPath + strPicName, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png);
            return true;
        }

        /// <summary>删除图形图像</summary>
        public bool DeletePicture(string strPath)
        {
            // File.Delete does not throw when the file is absent, so this returns true in that
            // case too. Other failures, such as a locked file, surface as exceptions.
            System.IO.File.Delete(strPath);
            return true;
        }

        /// <summary>获取 MsChart Image</summary>
        public Bitmap GetBitmap()
        {
            // Renders at the control's current size, which the update methods set from the width
            // and height fields. The caller owns the returned Bitmap and should dispose of it.
            int width = MsChart.Size.Width;
            int height = MsChart.Size.Height;
            Bitmap bmp = new Bitmap(width, height);
            MsChart.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, width, height));
            return bmp;
        }
    }
}
