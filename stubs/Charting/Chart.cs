// Stand-in for System.Windows.Forms.DataVisualization.Charting (the framework chart control; Mono's copy is not implemented).
// Only the types and members the project calls. The Chart control draws its series plainly with System.Drawing:
// column/bar (clustered, stacked), pie/doughnut, line/spline/point, titles, legend, axis and data-point labels.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point = 0, Line = 3, Spline = 4, Bar = 7, StackedBar = 8, Column = 10, StackedColumn = 11, Pie = 17, Doughnut = 18 }
    [Flags] public enum AntiAliasingStyles { None = 0, Text = 1, Graphics = 2, All = 3 }
    public enum Docking { Top = 0, Right = 1, Bottom = 2, Left = 3 }
    public enum ChartDashStyle { NotSet = 0, Solid = 5 }
    public enum AxisEnabled { Auto = 0, True = 1, False = 2 }
    [Flags] public enum LabelAutoFitStyles { None = 0, LabelsAngleStep30 = 8, WordWrap = 64 }
    [Flags] public enum AreaAlignmentOrientations { None = 0, Vertical = 1 }
    public enum LegendStyle { Column = 0, Row = 1, Table = 2 }
    public enum ChartImageFormat { Png = 1 }

    public class ChartPaintEventArgs : EventArgs { }

    public abstract class ChartNamedElement
    {
        public virtual string Name { get; set; } = "";
        internal static Font DefaultFont() { return new Font("Microsoft Sans Serif", 8F); }
    }

    /// <summary>Named elements; unnamed ones get prefix+number when added; changes repaint the chart.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        readonly Chart owner; readonly string prefix;
        internal ChartNamedElementCollection(Chart owner, string prefix) { this.owner = owner; this.prefix = prefix; }
        public T this[string name]
        {
            get
            {
                foreach (T t in this) if (t.Name == name) return t;
                throw new ArgumentException("No chart element named '" + name + "'.");
            }
        }
        protected override void InsertItem(int index, T item)
        {
            if (string.IsNullOrEmpty(item.Name) && prefix != null)
            {
                int n = Count + 1;
                while (this.Any(t => t.Name == prefix + n)) n++;
                item.Name = prefix + n;
            }
            base.InsertItem(index, item); owner.Invalidate();
        }
        protected override void ClearItems() { base.ClearItems(); owner.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Invalidate(); }
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        internal TitleCollection(Chart c) : base(c, "Title") { }
        public Title Add(string text) { Title t = new Title(text); Add(t); return t; }
    }
    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        /// <summary>
        /// The null prefix means a legend added without a name keeps its empty name in this stub,
        /// whereas the real collection gives it the next free name such as "Legend1".
        /// </summary>
        internal LegendCollection(Chart c) : base(c, null) { }
        public Legend Add(string name) { Legend l = new Legend { Name = name }; Add(l); return l; }
    }
    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea> { internal ChartAreaCollection(Chart c) : base(c, "ChartArea") { } }
    public class SeriesCollection : ChartNamedElementCollection<Series> { internal SeriesCollection(Chart c) : base(c, "Series") { } }

    public class Title : ChartNamedElement
    {
        public Title() { }
        public Title(string text) { Text = text; }
        public Title(string text, Docking docking) { Text = text; Docking = docking; }
        public string Text { get; set; } = "";
        public Docking Docking { get; set; } = Docking.Top;
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; } = DefaultFont();
        public string DockedToChartArea { get; set; } = "NotSet";
        public int DockingOffset { get; set; }
        public bool IsDockedInsideChartArea { get; set; } = true;
    }

    public class Legend : ChartNamedElement
    {
        public Color BackColor { get; set; } = Color.Transparent;
        public Docking Docking { get; set; } = Docking.Right;
        public LegendStyle LegendStyle { get; set; } = LegendStyle.Table;
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
        public Font Font { get; set; } = DefaultFont();
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class ElementPosition
    {
        internal RectangleF Rect; bool auto = true;
        public ElementPosition() { }
        public ElementPosition(float x, float y, float width, float height) { Rect = new RectangleF(x, y, width, height); auto = false; }
        public bool Auto { get { return auto; } set { auto = value; } }
    }

    /// <summary>
    /// Only Enable3D, PointDepth and, for pies, Inclination are read when drawing; Rotation,
    /// IsClustered and PointGapDepth are stored but have no effect, unlike in the real control.
    /// </summary>
    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public int Rotation { get; set; } = 30;
        public int Inclination { get; set; } = 30;
        public bool IsClustered { get; set; }
        public int PointDepth { get; set; } = 100;
        public int PointGapDepth { get; set; } = 100;
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
    }
    public class TickMark : Grid { }
    public class LabelStyle
    {
        /// <summary>
        /// Interval is stored but never read, so every category gets a label; in the real control
        /// it sets the spacing between axis labels.
        /// </summary>
        public double Interval { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; } = ChartNamedElement.DefaultFont();
    }

    public class Axis
    {
        public AxisEnabled Enabled { get; set; } = AxisEnabled.Auto;
        public double Maximum { get; set; } = double.NaN;
        public Color LineColor { get; set; } = Color.Black;
        public bool IsLabelAutoFit { get; set; } = true;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; } = LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public Grid MajorGrid { get; set; } = new Grid();
        public TickMark MajorTickMark { get; set; } = new TickMark();
        internal bool On { get { return Enabled != AxisEnabled.False; } }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea() { }
        public ChartArea(string name) { Name = name; }
        public ElementPosition Position { get; set; } = new ElementPosition();
        public Color BackColor { get; set; } = Color.Transparent;
        public Color BorderColor { get; set; } = Color.Black;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.NotSet;
        public AreaAlignmentOrientations AlignmentOrientation { get; set; } = AreaAlignmentOrientations.Vertical;
        public Axis AxisX { get; set; } = new Axis();
        public Axis AxisY { get; set; } = new Axis();
        public ChartArea3DStyle Area3DStyle { get; set; } = new ChartArea3DStyle();
    }

    public class DataPoint
    {
        internal string AxisLabel = ""; internal double Y;
        public string Label { get; set; } = "";
        public Color Color { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public int BorderWidth { get; set; } = 1;
        public string LegendText { get; set; } = "";
        /// <summary>
        /// Only "Y" and "Y1" are accepted and any other name throws, while the real DataPoint also
        /// answers "X" and the further Y names.
        /// </summary>
        public double GetValueByName(string valueName)
        {
            if (string.Equals(valueName, "Y", StringComparison.OrdinalIgnoreCase) || string.Equals(valueName, "Y1", StringComparison.OrdinalIgnoreCase)) return Y;
            throw new ArgumentException("Unknown value name '" + valueName + "'.");
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>One point per Y value; X strings become the axis labels.</summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            List<object> xs = xValue == null ? new List<object>() : xValue.Cast<object>().ToList();
            int i = 0;
            // Only the first Y sequence is read, and every X value, numeric or not, becomes the
            // point's axis label text; the real control keeps numeric X values as X positions and
            // stores the further sequences as extra Y values.
            foreach (object y in yValues[0])
            {
                object x = i < xs.Count ? xs[i] : null;
                Add(new DataPoint { Y = Convert.ToDouble(y, CultureInfo.InvariantCulture), AxisLabel = x == null ? "" : Convert.ToString(x, CultureInfo.CurrentCulture) });
                i++;
            }
        }
    }

    public class Series : ChartNamedElement
    {
        readonly Dictionary<string, string> custom = new Dictionary<string, string>();
        public Series() { }
        public Series(string name) { Name = name; }
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public bool IsValueShownAsLabel { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public Font Font { get; set; } = DefaultFont();
        public Color LabelForeColor { get; set; } = Color.Black;
        public DataPointCollection Points { get; } = new DataPointCollection();
        /// <summary>Custom properties (PointWidth, PieStartAngle, DrawingStyle, PieDrawingStyle).</summary>
        public string this[string name]
        {
            get { string v; return custom.TryGetValue(name, out v) ? v : ""; }
            set { custom[name] = value; }
        }
        internal double Number(string name, double def)
        {
            double d; return double.TryParse(this[name], NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : def;
        }
        internal bool IsPie { get { return ChartType == SeriesChartType.Pie || ChartType == SeriesChartType.Doughnut; } }
        internal bool IsBar { get { return ChartType == SeriesChartType.Bar || ChartType == SeriesChartType.StackedBar; } }
        internal bool IsStacked { get { return ChartType == SeriesChartType.StackedBar || ChartType == SeriesChartType.StackedColumn; } }
        internal bool IsBlock { get { return IsBar || ChartType == SeriesChartType.Column || ChartType == SeriesChartType.StackedColumn; } }
        internal string LabelOf(DataPoint p)
        {
            if (!string.IsNullOrEmpty(p.Label)) return p.Label;
            return IsValueShownAsLabel ? p.Y.ToString(CultureInfo.CurrentCulture) : null;
        }
    }

    /// <summary>Chart control: one renderer used by OnPaint, SaveImage and DrawToBitmap (through OnPaint).</summary>
    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] Palette = {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146),
            Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105), Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221),
            Color.FromArgb(202, 107, 75), Color.FromArgb(0, 92, 219) };

        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Titles = new TitleCollection(this); ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this); Legends = new LegendCollection(this);
        }
        public TitleCollection Titles { get; private set; }
        public ChartAreaCollection ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public LegendCollection Legends { get; private set; }
        public AntiAliasingStyles AntiAliasing { get; set; } = AntiAliasingStyles.All;

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>
        /// The format argument is ignored and the image is always written as PNG.
        /// </summary>
        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp)) Render(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                bmp.Save(imageFileName, ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Render(e.Graphics, ClientRectangle);
        }

        // ---------------------------------------------------------------- layout
        void Render(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = (AntiAliasing & AntiAliasingStyles.Graphics) != 0 ? SmoothingMode.AntiAlias : SmoothingMode.None;
            g.TextRenderingHint = (AntiAliasing & AntiAliasingStyles.Text) != 0 ? TextRenderingHint.AntiAlias : TextRenderingHint.SingleBitPerPixelGridFit;
            if (BackColor.A > 0) using (SolidBrush b = new SolidBrush(BackColor)) g.FillRectangle(b, bounds);
            RectangleF free = RectangleF.Inflate(bounds, -4, -4);
            foreach (Title t in Titles)
                if (!DockedToArea(t) && !string.IsNullOrEmpty(t.Text)) DrawTitle(g, t, ref free, bounds);
            // Only the first legend is drawn; the real control draws every legend in the
            // collection.
            if (Legends.Count > 0) DrawLegend(g, Legends[0], ref free);
            List<ChartArea> autos = ChartAreas.Where(a => a.Position.Auto).ToList();
            foreach (ChartArea ca in ChartAreas)
            {
                RectangleF r;
                if (ca.Position.Auto)
                {
                    float h = free.Height / autos.Count;
                    r = new RectangleF(free.X, free.Y + h * autos.IndexOf(ca), free.Width, h);
                }
                else
                {
                    RectangleF p = ca.Position.Rect;
                    r = new RectangleF(bounds.X + bounds.Width * p.X / 100, bounds.Y + bounds.Height * p.Y / 100, bounds.Width * p.Width / 100, bounds.Height * p.Height / 100);
                }
                foreach (Title t in Titles)
                    if (DockedToArea(t) && t.DockedToChartArea == ca.Name && !string.IsNullOrEmpty(t.Text))
                    {
                        if (t.IsDockedInsideChartArea) DrawTitle(g, t, ref r, bounds);
                        else
                        {
                            RectangleF above = new RectangleF(r.X, bounds.Top, r.Width, r.Top - bounds.Top + bounds.Height * t.DockingOffset / 100f);
                            SizeF s = g.MeasureString(t.Text, t.Font, (int)Math.Max(1, r.Width));
                            above = new RectangleF(r.X, Math.Max(bounds.Top, above.Bottom - s.Height), r.Width, s.Height);
                            DrawText(g, t.Text, t.Font, t.ForeColor, above, t.Alignment);
                        }
                    }
                DrawArea(g, ca, r);
            }
        }

        static bool DockedToArea(Title t) { return !string.IsNullOrEmpty(t.DockedToChartArea) && t.DockedToChartArea != "NotSet"; }

        /// <summary>Cuts the title's band off the given side of r and draws it there.</summary>
        static void DrawTitle(Graphics g, Title t, ref RectangleF r, Rectangle bounds)
        {
            bool vertical = t.Docking == Docking.Left || t.Docking == Docking.Right;
            SizeF s = g.MeasureString(t.Text, t.Font, (int)Math.Max(1, vertical ? r.Width / 3 : r.Width));
            RectangleF band;
            switch (t.Docking)
            {
                case Docking.Bottom: band = new RectangleF(r.X, r.Bottom - s.Height, r.Width, s.Height); r.Height -= s.Height + 2; break;
                case Docking.Left: band = new RectangleF(r.X, r.Y, s.Width, r.Height); r.X += s.Width + 2; r.Width -= s.Width + 2; break;
                case Docking.Right: band = new RectangleF(r.Right - s.Width, r.Y, s.Width, r.Height); r.Width -= s.Width + 2; break;
                default: band = new RectangleF(r.X, r.Y, r.Width, s.Height); r.Y += s.Height + 2; r.Height -= s.Height + 2; break;
            }
            band.Y += bounds.Height * t.DockingOffset / 100f * (t.Docking == Docking.Bottom ? -1 : t.Docking == Docking.Top ? 1 : 0);
            DrawText(g, t.Text, t.Font, t.ForeColor, band, t.Alignment);
        }

        static void DrawText(Graphics g, string text, Font font, Color color, RectangleF r, ContentAlignment a)
        {
            int ai = (int)a; // TopLeft=1,TopCenter=2,TopRight=4, Middle*=x16, Bottom*=x256
            using (StringFormat sf = new StringFormat())
            using (SolidBrush b = new SolidBrush(color))
            {
                sf.Alignment = (ai & 0x111) != 0 ? StringAlignment.Near : (ai & 0x444) != 0 ? StringAlignment.Far : StringAlignment.Center;
                sf.LineAlignment = ai < 0x10 ? StringAlignment.Near : ai < 0x100 ? StringAlignment.Center : StringAlignment.Far;
                g.DrawString(text, font, b, r, sf);
            }
        }

        Color PointColor(Series s, int pointIndex)
        {
            DataPoint p = s.Points[pointIndex];
            if (!p.Color.IsEmpty) return p.Color;
            if (!s.Color.IsEmpty) return s.Color;
            return Palette[(s.IsPie ? pointIndex : Series.IndexOf(s)) % Palette.Length];
        }

        // ---------------------------------------------------------------- legend
        void DrawLegend(Graphics g, Legend lg, ref RectangleF free)
        {
            List<KeyValuePair<string, Color>> items = new List<KeyValuePair<string, Color>>();
            foreach (Series s in Series)
            {
                if (s.IsPie)
                {
                    for (int i = 0; i < s.Points.Count; i++)
                        items.Add(new KeyValuePair<string, Color>(s.Points[i].LegendText != "" ? s.Points[i].LegendText : s.Points[i].AxisLabel, PointColor(s, i)));
                }
                else items.Add(new KeyValuePair<string, Color>(s.Name, s.Color.IsEmpty ? Palette[Series.IndexOf(s) % Palette.Length] : s.Color));
            }
            if (items.Count == 0) return;
            Font f = lg.Font ?? ChartNamedElement.DefaultFont();
            float sw = f.GetHeight(g) * 1.4f, gap = 6;
            SizeF[] sz = items.Select(it => g.MeasureString(it.Key, f)).ToArray();
            float cellW = sz.Max(s => s.Width) + sw + gap, cellH = Math.Max(sz.Max(s => s.Height), f.GetHeight(g)) + 2;
            bool side = lg.Docking == Docking.Left || lg.Docking == Docking.Right;
            int cols;
            if (lg.LegendStyle == LegendStyle.Column) cols = 1;
            else if (lg.LegendStyle == LegendStyle.Row) cols = items.Count;
            else cols = side ? 1 : Math.Max(1, Math.Min(items.Count, (int)(free.Width / cellW)));
            int rows = (items.Count + cols - 1) / cols;
            float w = Math.Min(cols * cellW, side ? free.Width / 2 : free.Width), h = Math.Min(rows * cellH, side ? free.Height : free.Height / 2);
            float x, y;
            float along = lg.Alignment == StringAlignment.Near ? 0 : lg.Alignment == StringAlignment.Center ? 0.5f : 1f;
            switch (lg.Docking)
            {
                case Docking.Top: x = free.X + (free.Width - w) * along; y = free.Y; free.Y += h + 4; free.Height -= h + 4; break;
                case Docking.Bottom: x = free.X + (free.Width - w) * along; y = free.Bottom - h; free.Height -= h + 4; break;
                case Docking.Left: x = free.X; y = free.Y + (free.Height - h) * along; free.X += w + 4; free.Width -= w + 4; break;
                default: x = free.Right - w; y = free.Y + (free.Height - h) * along; free.Width -= w + 4; break;
            }
            if (lg.BackColor.A > 0) using (SolidBrush b = new SolidBrush(lg.BackColor)) g.FillRectangle(b, x, y, w, h);
            GraphicsState st = g.Save();
            g.SetClip(new RectangleF(x, y, w, h));
            using (SolidBrush tb = new SolidBrush(lg.ForeColor))
                for (int i = 0; i < items.Count; i++)
                {
                    float cx = x + (i % cols) * cellW, cy = y + (i / cols) * cellH;
                    using (SolidBrush b = new SolidBrush(items[i].Value)) g.FillRectangle(b, cx + 2, cy + cellH * 0.25f, sw - 4, cellH * 0.5f);
                    g.DrawString(items[i].Key, f, tb, cx + sw, cy + 1);
                }
            g.Restore(st);
        }

        // ---------------------------------------------------------------- chart area
        void DrawArea(Graphics g, ChartArea ca, RectangleF r)
        {
            List<Series> ss = Series.Where(s => s.Points.Count > 0 && ResolveArea(s) == ca).ToList();
            if (ss.Count == 0 || r.Width < 4 || r.Height < 4) return;
            Series pie = ss.FirstOrDefault(s => s.IsPie);
            if (pie != null) { DrawPie(g, ca, pie, r); return; }

            bool horiz = ss.Any(s => s.IsBar);
            bool d3 = ca.Area3DStyle.Enable3D;
            int n = ss.Max(s => s.Points.Count);
            string[] cats = new string[n];
            for (int i = 0; i < n; i++) cats[i] = ss.Where(s => i < s.Points.Count).Select(s => s.Points[i].AxisLabel).FirstOrDefault(l => l != "") ?? "";

            // value range: 0 .. AxisY.Maximum, or a round number above the data (stacked totals included)
            double dataMax = 0;
            for (int i = 0; i < n; i++)
            {
                double stack = 0;
                foreach (Series s in ss)
                    if (i < s.Points.Count) { if (s.IsStacked) stack += Math.Max(0, s.Points[i].Y); else dataMax = Math.Max(dataMax, s.Points[i].Y); }
                dataMax = Math.Max(dataMax, stack);
            }
            double max = double.IsNaN(ca.AxisY.Maximum) || ca.AxisY.Maximum <= 0 ? NiceCeiling(dataMax) : ca.AxisY.Maximum;

            // plot rectangle: leave room for the category labels (X axis) and value labels (Y axis)
            Axis ax = ca.AxisX, ay = ca.AxisY;
            Font xf = ax.LabelStyle.Font ?? ChartNamedElement.DefaultFont(), yf = ay.LabelStyle.Font ?? ChartNamedElement.DefaultFont();
            RectangleF plot = RectangleF.Inflate(r, -2, -2);
            float depth = d3 ? Math.Min(plot.Width, plot.Height) * 0.06f * ca.Area3DStyle.PointDepth / 100f : 0;
            string yMaxText = max.ToString("G6", CultureInfo.CurrentCulture);
            float lineH = xf.GetHeight(g);
            float angle = 0;
            if (horiz)
            {
                if (ay.On) plot.Height -= yf.GetHeight(g) + 4;
                if (ax.On)
                {
                    float lw = Math.Min(cats.Max(c => g.MeasureString(c, xf).Width) + 6, plot.Width * 0.4f);
                    plot.X += lw; plot.Width -= lw;
                }
            }
            else
            {
                if (ay.On) { float w = g.MeasureString(yMaxText, yf).Width + 6; plot.X += w; plot.Width -= w; }
                if (ax.On)
                {
                    float slot = (plot.Width - depth) / n, maxW = cats.Max(c => g.MeasureString(c, xf).Width);
                    float band = lineH + 4;
                    if (maxW > slot && ax.IsLabelAutoFit)
                    {
                        if ((ax.LabelAutoFitStyle & LabelAutoFitStyles.WordWrap) != 0 && cats.All(c => g.MeasureString(c, xf, (int)Math.Max(1, slot)).Height <= lineH * 3.2f))
                            band = cats.Max(c => g.MeasureString(c, xf, (int)Math.Max(1, slot)).Height) + 4;
                        else if ((ax.LabelAutoFitStyle & LabelAutoFitStyles.LabelsAngleStep30) != 0)
                        {
                            angle = 30;
                            while (angle < 90 && lineH / Math.Sin(angle * Math.PI / 180) > slot) angle += 30;
                            double rad = angle * Math.PI / 180;
                            band = (float)(maxW * Math.Sin(rad) + lineH * Math.Cos(rad)) + 6;
                            float over = Math.Min((float)(g.MeasureString(cats[0], xf).Width * Math.Cos(rad)) - slot / 2 - (plot.X - r.X), plot.Width * 0.3f);
                            if (over > 0) { plot.X += over; plot.Width -= over; }
                        }
                    }
                    band = Math.Min(band, plot.Height / 2);
                    plot.Height -= band;
                }
            }
            plot.Y += depth; plot.Height -= depth; plot.Width -= depth;
            if (plot.Width < 2 || plot.Height < 2) return;

            if (ca.BackColor.A > 0) using (SolidBrush b = new SolidBrush(ca.BackColor)) g.FillRectangle(b, plot);
            float catLen = horiz ? plot.Height : plot.Width, valLen = horiz ? plot.Width : plot.Height, slotLen = catLen / n;
            // The value axis always starts at 0 and V clamps each value into 0..max, so negative
            // values draw as zero-length blocks or as points on the base line; the real control
            // extends the axis below zero instead.
            Func<double, float> V = v => (float)(Math.Max(0, Math.Min(v, max)) / max * valLen);

            // value axis: grid lines and numbers at a round interval
            double step = NiceCeiling(max / 5);
            using (Pen grid = new Pen(Color.FromArgb(200, 200, 200)))
            using (SolidBrush yb = new SolidBrush(ay.LabelStyle.ForeColor))
                if (ay.On)
                    for (double v = 0; v <= max + step / 1e6; v += step)
                    {
                        float p = V(v);
                        string txt = v.ToString("G6", CultureInfo.CurrentCulture);
                        SizeF s = g.MeasureString(txt, yf);
                        // Only the value axis gets grid lines here; AxisX.MajorGrid is never read,
                        // whereas the real control also draws the category-axis grid, which is
                        // enabled by default.
                        bool showGrid = ay.MajorGrid.Enabled && ay.MajorGrid.LineDashStyle != ChartDashStyle.NotSet;
                        if (horiz)
                        {
                            if (showGrid) g.DrawLine(grid, plot.X + p, plot.Top, plot.X + p, plot.Bottom);
                            g.DrawString(txt, yf, yb, plot.X + p - s.Width / 2, plot.Bottom + 2);
                        }
                        else
                        {
                            if (showGrid) g.DrawLine(grid, plot.Left, plot.Bottom - p, plot.Right, plot.Bottom - p);
                            g.DrawString(txt, yf, yb, plot.Left - s.Width - 2, plot.Bottom - p - s.Height / 2);
                        }
                    }

            // blocks: stacked series share one block per category, the other block series stand side by side
            List<Series> blocks = ss.Where(s => s.IsBlock).ToList();
            List<Series> clustered = blocks.Where(s => !s.IsStacked).ToList();
            int groups = clustered.Count + (blocks.Any(s => s.IsStacked) ? 1 : 0);
            double[] stackBase = new double[n];
            List<Action> labels = new List<Action>();
            foreach (Series s in blocks)
            {
                double pw = Math.Max(0.05, Math.Min(1, s.Number("PointWidth", 0.8)));
                float bw = (float)(slotLen * pw / Math.Max(1, groups));
                int gi = s.IsStacked ? clustered.Count : clustered.IndexOf(s);
                bool cylinder = s["DrawingStyle"] == "Cylinder";
                for (int i = 0; i < s.Points.Count; i++)
                {
                    DataPoint pt = s.Points[i];
                    double from = s.IsStacked ? stackBase[i] : 0, to = from + Math.Max(0, pt.Y);
                    if (s.IsStacked) stackBase[i] = to;
                    float c0 = slotLen * i + (float)(slotLen * (1 - pw) / 2) + gi * bw;
                    float v0 = V(from), v1 = V(to);
                    RectangleF br = horiz ? new RectangleF(plot.X + v0, plot.Bottom - c0 - bw, v1 - v0, bw)
                                          : new RectangleF(plot.X + c0, plot.Bottom - v1, bw, v1 - v0);
                    Color col = PointColor(s, i);
                    if (br.Width > 0 && br.Height > 0) DrawBlock(g, br, col, cylinder, horiz, depth, pt);
                    string text = s.LabelOf(pt);
                    if (string.IsNullOrWhiteSpace(text)) continue;
                    Series sCopy = s;
                    labels.Add(() =>
                    {
                        SizeF ts = g.MeasureString(text, sCopy.Font);
                        PointF at;
                        if (sCopy.IsStacked) at = new PointF(br.X + (br.Width - ts.Width) / 2, br.Y + (br.Height - ts.Height) / 2);
                        else if (horiz) at = new PointF(br.Right + depth + 2, br.Y + (br.Height - ts.Height) / 2 - depth / 2);
                        else at = new PointF(br.X + (br.Width - ts.Width) / 2 + depth / 2, br.Y - ts.Height - depth - 1);
                        DrawLabel(g, text, sCopy, at, ts);
                    });
                }
            }

            // lines, splines and points through the category centres
            foreach (Series s in ss.Where(x => !x.IsBlock))
            {
                PointF[] pts = new PointF[s.Points.Count];
                for (int i = 0; i < pts.Length; i++)
                {
                    float c = slotLen * (i + 0.5f), v = V(s.Points[i].Y);
                    pts[i] = horiz ? new PointF(plot.X + v, plot.Bottom - c) : new PointF(plot.X + c, plot.Bottom - v);
                }
                Color col = s.Color.IsEmpty ? Palette[Series.IndexOf(s) % Palette.Length] : s.Color;
                using (Pen pen = new Pen(col, 2))
                {
                    if (s.ChartType == SeriesChartType.Line && pts.Length > 1) g.DrawLines(pen, pts);
                    if (s.ChartType == SeriesChartType.Spline && pts.Length > 1) g.DrawCurve(pen, pts, 0.5f);
                }
                for (int i = 0; i < pts.Length; i++)
                {
                    if (s.ChartType == SeriesChartType.Point)
                        using (SolidBrush b = new SolidBrush(PointColor(s, i))) g.FillEllipse(b, pts[i].X - 4, pts[i].Y - 4, 8, 8);
                    string text = s.LabelOf(s.Points[i]);
                    if (string.IsNullOrWhiteSpace(text)) continue;
                    PointF p = pts[i]; Series sCopy = s;
                    labels.Add(() =>
                    {
                        SizeF ts = g.MeasureString(text, sCopy.Font);
                        DrawLabel(g, text, sCopy, new PointF(p.X - ts.Width / 2, p.Y - ts.Height - 4), ts);
                    });
                }
            }

            // category axis: line, tick marks and labels
            if (ax.On)
            {
                using (Pen ap = new Pen(ax.LineColor))
                {
                    if (ax.LineColor.A > 0)
                    {
                        if (horiz) g.DrawLine(ap, plot.Left, plot.Top, plot.Left, plot.Bottom); else g.DrawLine(ap, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                    }
                    if (ax.MajorTickMark.Enabled && ax.LineColor.A > 0)
                        for (int i = 0; i <= n; i++)
                        {
                            float c = slotLen * i;
                            if (horiz) g.DrawLine(ap, plot.Left - 4, plot.Bottom - c, plot.Left, plot.Bottom - c); else g.DrawLine(ap, plot.X + c, plot.Bottom, plot.X + c, plot.Bottom + 4);
                        }
                }
                using (SolidBrush xb = new SolidBrush(ax.LabelStyle.ForeColor))
                using (StringFormat sf = new StringFormat())
                    for (int i = 0; i < n; i++)
                    {
                        float c = slotLen * (i + 0.5f);
                        if (horiz)
                        {
                            sf.Alignment = StringAlignment.Far; sf.LineAlignment = StringAlignment.Center;
                            g.DrawString(cats[i], xf, xb, new RectangleF(r.X, plot.Bottom - slotLen * (i + 1), plot.X - r.X - 4, slotLen), sf);
                        }
                        else if (angle == 0)
                        {
                            sf.Alignment = StringAlignment.Center; sf.LineAlignment = StringAlignment.Near;
                            g.DrawString(cats[i], xf, xb, new RectangleF(plot.X + slotLen * i, plot.Bottom + 4, slotLen, r.Bottom - plot.Bottom - 4), sf);
                        }
                        else
                        {
                            GraphicsState st = g.Save();
                            g.TranslateTransform(plot.X + c, plot.Bottom + 4);
                            g.RotateTransform(-angle);
                            SizeF s = g.MeasureString(cats[i], xf);
                            g.DrawString(cats[i], xf, xb, -s.Width, -s.Height / 2);
                            g.Restore(st);
                        }
                    }
            }
            if (ca.BorderDashStyle != ChartDashStyle.NotSet && ca.BorderColor.A > 0)
                using (Pen bp = new Pen(ca.BorderColor)) g.DrawRectangle(bp, plot.X, plot.Y, plot.Width, plot.Height);
            foreach (Action a in labels) a();
        }

        static void DrawLabel(Graphics g, string text, Series s, PointF at, SizeF size)
        {
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
            using (SolidBrush b = new SolidBrush(s.LabelForeColor)) g.DrawString(text, s.Font, b, new RectangleF(at, size + new SizeF(1, 1)), sf);
        }

        ChartArea ResolveArea(Series s)
        {
            foreach (ChartArea a in ChartAreas) if (a.Name == s.ChartArea) return a;
            return ChartAreas.Count > 0 ? ChartAreas[0] : null;
        }

        static double NiceCeiling(double v)
        {
            if (v <= 0) return 1;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(v)));
            foreach (double m in new[] { 1, 2, 2.5, 5, 10 }) if (m * mag >= v * 0.999999) return m * mag;
            return 10 * mag;
        }

        static Color Shade(Color c, double f)
        {
            return Color.FromArgb(c.A, (int)(c.R * f), (int)(c.G * f), (int)(c.B * f));
        }

        static void DrawBlock(Graphics g, RectangleF br, Color col, bool cylinder, bool horiz, float depth, DataPoint pt)
        {
            if (depth > 0)
            {
                PointF[] top = { new PointF(br.Left, br.Top), new PointF(br.Left + depth, br.Top - depth), new PointF(br.Right + depth, br.Top - depth), new PointF(br.Right, br.Top) };
                PointF[] right = { new PointF(br.Right, br.Top), new PointF(br.Right + depth, br.Top - depth), new PointF(br.Right + depth, br.Bottom - depth), new PointF(br.Right, br.Bottom) };
                using (SolidBrush b = new SolidBrush(Shade(col, 0.85))) g.FillPolygon(b, top);
                using (SolidBrush b = new SolidBrush(Shade(col, 0.65))) g.FillPolygon(b, right);
            }
            if (cylinder)
            {
                RectangleF gr = RectangleF.Inflate(br, horiz ? 0 : 1, horiz ? 1 : 0);
                using (LinearGradientBrush lb = new LinearGradientBrush(gr, Shade(col, 0.7), Shade(col, 0.7), horiz ? 90f : 0f))
                {
                    ColorBlend cb = new ColorBlend();
                    cb.Colors = new[] { Shade(col, 0.7), Color.FromArgb(col.A, Math.Min(255, col.R + 60), Math.Min(255, col.G + 60), Math.Min(255, col.B + 60)), col, Shade(col, 0.6) };
                    cb.Positions = new[] { 0f, 0.35f, 0.6f, 1f };
                    lb.InterpolationColors = cb;
                    g.FillRectangle(lb, br);
                }
            }
            else using (SolidBrush b = new SolidBrush(col)) g.FillRectangle(b, br);
            if (!pt.BorderColor.IsEmpty && pt.BorderDashStyle != ChartDashStyle.NotSet && pt.BorderWidth > 0)
                using (Pen p = new Pen(pt.BorderColor, pt.BorderWidth)) g.DrawRectangle(p, br.X, br.Y, br.Width, br.Height);
        }

        // ---------------------------------------------------------------- pie / doughnut
        void DrawPie(Graphics g, ChartArea ca, Series s, RectangleF r)
        {
            bool d3 = ca.Area3DStyle.Enable3D && s.ChartType == SeriesChartType.Pie;
            double sum = s.Points.Sum(p => Math.Max(0, p.Y));
            float d = Math.Min(r.Width, r.Height) * 0.9f;
            float h = d3 ? d * (float)Math.Max(0.35, Math.Cos(ca.Area3DStyle.Inclination * 2 * Math.PI / 180)) : d;
            float thick = d3 ? d * 0.08f : 0;
            RectangleF pr = new RectangleF(r.X + (r.Width - d) / 2, r.Y + (r.Height - h - thick) / 2, d, h);
            RectangleF hole = s.ChartType == SeriesChartType.Doughnut ? RectangleF.Inflate(pr, -d * 0.2f, -h * 0.2f) : RectangleF.Empty;
            float start = (float)s.Number("PieStartAngle", 0);
            if (sum <= 0) return;
            float[] sweeps = s.Points.Select(p => (float)(Math.Max(0, p.Y) / sum * 360)).ToArray();
            for (int layer = d3 ? 1 : 0; layer >= 0; layer--)
            {
                float a = start;
                for (int i = 0; i < sweeps.Length; i++)
                {
                    if (sweeps[i] > 0)
                    {
                        Color col = PointColor(s, i);
                        if (layer == 1)
                        {
                            using (SolidBrush b = new SolidBrush(Shade(col, 0.65)))
                                for (float t = thick; t > 0; t -= 1) g.FillPie(b, pr.X, pr.Y + t, pr.Width, pr.Height, a, sweeps[i]);
                        }
                        else
                        {
                            using (GraphicsPath path = new GraphicsPath())
                            {
                                if (hole.IsEmpty) path.AddPie(pr.X, pr.Y, pr.Width, pr.Height, a, sweeps[i]);
                                else { path.AddArc(pr, a, sweeps[i]); path.AddArc(hole, a + sweeps[i], -sweeps[i]); path.CloseFigure(); }
                                using (SolidBrush b = new SolidBrush(col)) g.FillPath(b, path);
                                DataPoint pt = s.Points[i];
                                if (!pt.BorderColor.IsEmpty && pt.BorderDashStyle != ChartDashStyle.NotSet && pt.BorderWidth > 0)
                                    using (Pen p = new Pen(pt.BorderColor, pt.BorderWidth)) g.DrawPath(p, path);
                            }
                        }
                    }
                    a += sweeps[i];
                }
            }
            // labels inside the slices, at the middle of the ring
            float ang = start;
            for (int i = 0; i < sweeps.Length; i++)
            {
                string text = s.LabelOf(s.Points[i]);
                double mid = (ang + sweeps[i] / 2) * Math.PI / 180;
                ang += sweeps[i];
                if (string.IsNullOrWhiteSpace(text) || sweeps[i] <= 0) continue;
                double k = hole.IsEmpty ? 0.62 : 0.8;
                float cx = pr.X + pr.Width / 2 + (float)(Math.Cos(mid) * pr.Width / 2 * k), cy = pr.Y + pr.Height / 2 + (float)(Math.Sin(mid) * pr.Height / 2 * k);
                SizeF ts = g.MeasureString(text, s.Font);
                DrawLabel(g, text, s, new PointF(cx - ts.Width / 2, cy - ts.Height / 2), ts);
            }
        }
    }
}
