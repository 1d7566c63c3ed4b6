// Stand-in for Microsoft.Office.Interop.Excel (Excel's COM object model), which cannot run here.
// Only the members that 001_SolveNor calls; the work is done on an NPOI workbook (.xls or .xlsx).
// Colours are Excel ints (0x00BBGGRR). There is no Excel window: Application.Visible = true saves
// each open workbook into the user's documents folder and opens it with xdg-open (when present);
// Workbook.ExportAsFixedFormat converts a saved copy with LibreOffice (soffice --headless).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using HA = NPOI.SS.UserModel.HorizontalAlignment;
using VA = NPOI.SS.UserModel.VerticalAlignment;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlExclusive = 3 }
    public enum XlFixedFormatType { xlTypePDF = 0 }
    public enum XlFixedFormatQuality { xlQualityStandard = 0 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131 }
    public enum XlVAlign { xlVAlignCenter = -4108, xlVAlignTop = -4160 }
    public enum XlBordersIndex { xlEdgeTop = 8, xlEdgeBottom = 9, xlInsideHorizontal = 12 }
    public enum XlLineStyle { xlContinuous = 1 }
    public enum XlPageOrientation { xlLandscape = 2 }
    public enum XlThemeColor { xlThemeColorLight2 = 4 }
    public enum Constants { xlAutomatic = -4105, xlSolid = 1 }

    public class Application
    {
        internal Range Selection;
        public Application() { Workbooks = new Workbooks(this); }
        public Workbooks Workbooks { get; }
        /// <summary>
        /// Always returns "16.0" in this stub, whereas Excel reports the version that is actually
        /// installed.
        /// </summary>
        public string Version { get { return "16.0"; } }
        /// <summary>
        /// Nothing in this stub reads the stored value. In Excel, false suppresses prompts such as
        /// the save-changes question on close.
        /// </summary>
        public bool DisplayAlerts { get; set; } = true;
        public Window ActiveWindow { get { return new Window(this); } }
        /// <summary>No window to show: every open workbook is handed to the user as a file.</summary>
        public bool Visible
        {
            set { if (value) foreach (Workbook b in Workbooks.List.ToArray()) b.Show(); }
        }
        public double InchesToPoints(double Inches) { return Inches * 72; }
        /// <summary>
        /// Only forgets the open workbooks, without saving or asking. Excel quits and asks about
        /// unsaved changes unless DisplayAlerts is false.
        /// </summary>
        public void Quit() { Workbooks.List.Clear(); }

        internal static bool Given(object o) { return o != null && !(o is System.Reflection.Missing); }
        internal static string Which(string exe)
        {
            foreach (string dir in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
                if (dir.Length > 0 && File.Exists(Path.Combine(dir, exe))) return Path.Combine(dir, exe);
            return null;
        }
    }

    public class ApplicationClass : Application { }

    public class Window
    {
        private readonly Application app;
        internal Window(Application a) { app = a; }
        /// <summary>Freezes the rows above and the columns left of the selected cell.</summary>
        public bool FreezePanes
        {
            set
            {
                Range s = app.Selection ?? throw new InvalidOperationException("Nothing is selected.");
                s.Sheet.S.CreateFreezePane(value ? s.C1 - 1 : 0, value ? s.R1 - 1 : 0);
            }
        }
    }

    public class Workbooks
    {
        internal readonly Application App;
        internal readonly List<Workbook> List = new List<Workbook>();
        internal Workbooks(Application app) { App = app; }
        public int Count { get { return List.Count; } }

        /// <summary>A new one-sheet workbook (.xlsx), or an unsaved copy of the template file.</summary>
        public Workbook Add(object Template = null)
        {
            IWorkbook b;
            if (Template is string path) b = Workbook.Load(path);
            else { b = new XSSFWorkbook(); b.CreateSheet("Sheet1"); }
            Workbook w = new Workbook(App, b, null);
            List.Add(w);
            return w;
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // Every argument but Filename is ignored here, so ReadOnly and Password have no
            // effect. Excel honours them.
            Workbook w = new Workbook(App, Workbook.Load(Filename), Path.GetFullPath(Filename));
            List.Add(w);
            return w;
        }

        /// <summary>
        /// Forgets every workbook without saving or asking. Excel closes them and asks about
        /// unsaved changes unless DisplayAlerts is false.
        /// </summary>
        public void Close() { List.Clear(); }
    }

    public interface _Workbook { void Save(); }

    public class Workbook : _Workbook
    {
        internal IWorkbook B;
        internal string FilePath;
        private readonly Dictionary<ISheet, Worksheet> sheets = new Dictionary<ISheet, Worksheet>();
        private readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
        private readonly Dictionary<string, IFont> fonts = new Dictionary<string, IFont>();
        private short freePalette = 0x3F;

        internal Workbook(Application app, IWorkbook b, string path) { Application = app; B = b; FilePath = path; }
        public Application Application { get; }
        public Sheets Worksheets { get { return new Sheets(this); } }
        public Sheets Sheets { get { return new Sheets(this); } }

        public void Save() { SaveAs(FilePath ?? NewDocumentPath()); }

        /// <summary>The extension picks the format (.xls = Excel 97-2003, otherwise .xlsx).</summary>
        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null,
            XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null,
            object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            // FileFormat, Password, CreateBackup, AccessMode and the other arguments are ignored
            // here. Excel picks the format from FileFormat and applies a given password.
            string file = Path.GetFullPath((string)Filename);
            bool xls = file.EndsWith(".xls", StringComparison.OrdinalIgnoreCase);
            // Switching between .xls and .xlsx copies only the values through ConvertTo, so
            // formula cells keep just their cached result. Excel's SaveAs keeps the formulas.
            if (xls != (B is HSSFWorkbook)) ConvertTo(xls);
            Write(file);
            FilePath = file;
        }

        /// <summary>PDF through LibreOffice: writes a copy to a temporary folder and converts it.</summary>
        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality = null,
            object IncludeDocProperties = null, object IgnorePrintAreas = null)
        {
            // Quality, IncludeDocProperties and IgnorePrintAreas are ignored, and LibreOffice lays
            // out the pages rather than Excel.
            string pdf = Path.GetFullPath((string)Filename);
            string soffice = Application.Which("soffice") ?? Application.Which("libreoffice")
                ?? throw new FileNotFoundException("PDF export needs LibreOffice (soffice), which is not installed.");
            string tmp = Path.Combine(Path.GetTempPath(), "xl2pdf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tmp);
            try
            {
                string src = Path.Combine(tmp, Path.GetFileNameWithoutExtension(pdf) + (B is HSSFWorkbook ? ".xls" : ".xlsx"));
                Write(src);
                // A profile of its own keeps the conversion apart from a LibreOffice the user has open.
                ProcessStartInfo psi = new ProcessStartInfo(soffice, "-env:UserInstallation=file://" + tmp + "/profile"
                    + " --headless --convert-to pdf --outdir \"" + tmp + "\" \"" + src + "\"") { UseShellExecute = false };
                using (Process p = Process.Start(psi))
                    if (!p.WaitForExit(180000)) { p.Kill(); throw new TimeoutException("LibreOffice did not finish the PDF."); }
                string made = Path.ChangeExtension(src, ".pdf");
                if (!File.Exists(made)) throw new IOException("LibreOffice wrote no PDF for " + pdf);
                File.Copy(made, pdf, true);
            }
            finally { try { Directory.Delete(tmp, true); } catch { } }
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // When SaveChanges is not given, the workbook is dropped without saving or asking.
            // Excel asks about unsaved changes unless DisplayAlerts is false.
            if (Application.Given(SaveChanges) && System.Convert.ToBoolean(SaveChanges))
            {
                if (Application.Given(Filename)) SaveAs(Filename); else Save();
            }
            Application.Workbooks.List.Remove(this);
        }

        internal static IWorkbook Load(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return WorkbookFactory.Create(fs);
        }

        internal void Write(string file)
        {
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write)) B.Write(fs);
        }

        /// <summary>Saves a never-saved workbook into the documents folder, then opens the file.</summary>
        internal void Show()
        {
            if (FilePath == null) Save();
            Console.Error.WriteLine("Excel workbook: " + FilePath);
            string xdg = Application.Which("xdg-open");
            if (xdg != null) Process.Start(new ProcessStartInfo(xdg, "\"" + FilePath + "\"") { UseShellExecute = false });
        }

        private string NewDocumentPath()
        {
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            Directory.CreateDirectory(dir);
            string name = string.Concat(B.GetSheetName(B.ActiveSheetIndex).Split(Path.GetInvalidFileNameChars()));
            string ext = B is HSSFWorkbook ? ".xls" : ".xlsx", stem = Path.Combine(dir, name + DateTime.Now.ToString("-yyyyMMdd-HHmmss"));
            string file = stem + ext;
            for (int i = 2; File.Exists(file); i++) file = stem + "-" + i + ext;
            return file;
        }

        internal Worksheet Wrap(ISheet s)
        {
            Worksheet w;
            if (!sheets.TryGetValue(s, out w)) sheets[s] = w = new Worksheet(this, s);
            return w;
        }

        /// <summary>The style that is <paramref name="old"/> changed by <paramref name="f"/>, made once per change.</summary>
        internal ICellStyle Style(ICellStyle old, string key, Action<ICellStyle> f)
        {
            ICellStyle s;
            if (!styles.TryGetValue(old.Index + "|" + key, out s))
            {
                s = B.CreateCellStyle();
                s.CloneStyleFrom(old);
                f(s);
                styles[old.Index + "|" + key] = styles[s.Index + "|" + key] = s;
            }
            return s;
        }

        internal void Font(ICellStyle s, string key, Action<IFont> g)
        {
            IFont old = s.GetFont(B), f;
            if (!fonts.TryGetValue(old.Index + "|" + key, out f))
            {
                f = B.CreateFont();
                f.CloneStyleFrom(old);
                g(f);
                fonts[old.Index + "|" + key] = fonts[f.Index + "|" + key] = f;
            }
            s.SetFont(f);
        }

        internal void Fill(ICellStyle s, int bgr)
        {
            s.FillPattern = FillPattern.SolidForeground;
            if (s is XSSFCellStyle x) x.SetFillForegroundColor(Argb(bgr));
            else s.FillForegroundColor = Palette(bgr);
        }

        internal void FontColor(IFont f, int bgr)
        {
            if (f is XSSFFont x) x.SetColor(Argb(bgr));
            else f.Color = Palette(bgr);
        }

        internal int FillColor(ICellStyle s)
        {
            byte[] c = s.FillPattern == FillPattern.NoFill ? null : s is XSSFCellStyle x
                ? x.FillForegroundXSSFColor?.RGB : ((HSSFWorkbook)B).GetCustomPalette().GetColor(s.FillForegroundColor)?.GetTriplet();
            return c == null ? 0xFFFFFF : c[0] | c[1] << 8 | c[2] << 16;
        }

        private static byte[] Rgb(int bgr) { return new byte[] { (byte)bgr, (byte)(bgr >> 8), (byte)(bgr >> 16) }; }
        private static XSSFColor Argb(int bgr) { return new XSSFColor(new byte[] { 0xFF, (byte)bgr, (byte)(bgr >> 8), (byte)(bgr >> 16) }); }

        /// <summary>.xls has a 56-colour palette: a missing colour takes over an entry from the top.</summary>
        private short Palette(int bgr)
        {
            HSSFPalette p = ((HSSFWorkbook)B).GetCustomPalette();
            byte[] c = Rgb(bgr);
            NPOI.HSSF.Util.HSSFColor found = p.FindColor(c[0], c[1], c[2]);
            if (found != null) return found.Indexed;
            if (freePalette < 8) return p.FindSimilarColor(c[0], c[1], c[2]).Indexed;
            p.SetColorAtIndex(freePalette, c[0], c[1], c[2]);
            return freePalette--;
        }

        /// <summary>Copies the workbook into the other file format (values, styles, merges, sizes, panes, print setup, comments).</summary>
        private void ConvertTo(bool toXls)
        {
            Workbook to = new Workbook(Application, toXls ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook(), null);
            Dictionary<short, ICellStyle> map = new Dictionary<short, ICellStyle>();
            for (int i = 0; i < B.NumberOfSheets; i++)
            {
                ISheet a = B.GetSheetAt(i), b = to.B.CreateSheet(a.SheetName);
                for (IEnumerator e = a.GetRowEnumerator(); e.MoveNext();)
                {
                    IRow ra = (IRow)e.Current, rb = b.CreateRow(ra.RowNum);
                    if (ra.IsFormatted || ra.Height != a.DefaultRowHeight) rb.Height = ra.Height;
                    foreach (ICell ca in ra.Cells)
                    {
                        ICell cb = rb.CreateCell(ca.ColumnIndex);
                        ICellStyle st;
                        if (!map.TryGetValue(ca.CellStyle.Index, out st)) map[ca.CellStyle.Index] = st = CopyStyle(ca.CellStyle, to);
                        cb.CellStyle = st;
                        object v = Range.Get(ca);
                        if (v is double d) cb.SetCellValue(d); else if (v is bool t) cb.SetCellValue(t); else if (v != null) cb.SetCellValue((string)v);
                        if (ca.CellComment != null) new Range(to.Wrap(b), ca.RowIndex + 1, ca.ColumnIndex + 1, ca.RowIndex + 1, ca.ColumnIndex + 1).AddComment(ca.CellComment.String.String);
                    }
                }
                for (int c = 0; c <= LastColumn(a); c++) if (a.GetColumnWidth(c) != b.GetColumnWidth(c)) b.SetColumnWidth(c, a.GetColumnWidth(c));
                for (int m = 0; m < a.NumMergedRegions; m++) b.AddMergedRegion(a.GetMergedRegion(m));
                if (a.PaneInformation != null && a.PaneInformation.IsFreezePane()) b.CreateFreezePane(a.PaneInformation.VerticalSplitPosition, a.PaneInformation.HorizontalSplitPosition);
                b.IsPrintGridlines = a.IsPrintGridlines;
                b.HorizontallyCenter = a.HorizontallyCenter;
                b.PrintSetup.Landscape = a.PrintSetup.Landscape;
                b.PrintSetup.HeaderMargin = a.PrintSetup.HeaderMargin;
                b.PrintSetup.FooterMargin = a.PrintSetup.FooterMargin;
                foreach (MarginType t in new[] { MarginType.TopMargin, MarginType.BottomMargin, MarginType.LeftMargin, MarginType.RightMargin })
                    b.SetMargin(t, a.GetMargin(t));
            }
            to.B.SetActiveSheet(B.ActiveSheetIndex);
            foreach (Worksheet w in sheets.Values.ToArray()) w.S = to.B.GetSheetAt(B.GetSheetIndex(w.S));
            B = to.B;
            styles.Clear(); fonts.Clear();
            freePalette = to.freePalette;
            foreach (Worksheet w in sheets.Values.ToArray()) sheets[w.S] = w;
        }

        private static int LastColumn(ISheet s)
        {
            int m = 0;
            for (IEnumerator e = s.GetRowEnumerator(); e.MoveNext();) m = Math.Max(m, ((IRow)e.Current).LastCellNum);
            return m;
        }

        private ICellStyle CopyStyle(ICellStyle a, Workbook to)
        {
            ICellStyle s = to.B.CreateCellStyle();
            s.Alignment = a.Alignment; s.VerticalAlignment = a.VerticalAlignment; s.WrapText = a.WrapText;
            s.BorderTop = a.BorderTop; s.BorderBottom = a.BorderBottom; s.BorderLeft = a.BorderLeft; s.BorderRight = a.BorderRight;
            s.DataFormat = to.B.CreateDataFormat().GetFormat(a.GetDataFormatString());
            if (a.FillPattern != FillPattern.NoFill) to.Fill(s, FillColor(a));
            IFont fa = a.GetFont(B), f = to.B.CreateFont();
            f.FontName = fa.FontName; f.FontHeight = fa.FontHeight; f.IsBold = fa.IsBold; f.IsItalic = fa.IsItalic;
            byte[] c = fa is XSSFFont x ? x.GetXSSFColor()?.RGB : ((HSSFWorkbook)B).GetCustomPalette().GetColor(fa.Color)?.GetTriplet();
            if (c != null) to.FontColor(f, c[0] | c[1] << 8 | c[2] << 16);
            s.SetFont(f);
            return s;
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook wb;
        internal Sheets(Workbook w) { wb = w; }
        public int Count { get { return wb.B.NumberOfSheets; } }

        /// <summary>1-based number or sheet name; throws when there is no such sheet.</summary>
        public object this[object Index]
        {
            get
            {
                if (Index is string name) return wb.Wrap(wb.B.GetSheet(name) ?? throw new ArgumentException("No sheet named " + name));
                int i = Convert.ToInt32(Index);
                // Excel reports a bad sheet index as a COM error, not as IndexOutOfRangeException.
                if (i < 1 || i > Count) throw new IndexOutOfRangeException("No sheet " + i);
                return wb.Wrap(wb.B.GetSheetAt(i - 1));
            }
        }

        /// <summary>Adds Count sheets before Before, after After, or else before the active sheet; the last one becomes active.</summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            // Type is ignored, so only worksheets are added.
            int pos = Before is Worksheet b ? b.Index - 1 : After is Worksheet a ? a.Index : wb.B.ActiveSheetIndex;
            int n = Application.Given(Count) ? Convert.ToInt32(Count) : 1;
            Worksheet last = null;
            for (int k = 0; k < n; k++)
            {
                string name;
                int j = this.Count + 1;
                while (wb.B.GetSheet(name = "Sheet" + j) != null) j++;
                last = wb.Wrap(wb.B.CreateSheet(name));
                wb.B.SetSheetOrder(name, pos + k);
            }
            last?.Activate();
            return last;
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return wb.Wrap(wb.B.GetSheetAt(i));
        }
    }

    public interface _Worksheet
    {
        object Parent { get; }
        void Activate();
        void Select(object Replace = null);
    }

    public class Worksheet : _Worksheet
    {
        internal Workbook Book;
        internal ISheet S;
        internal Worksheet(Workbook b, ISheet s) { Book = b; S = s; }
        internal int Index { get { return Book.B.GetSheetIndex(S) + 1; } }
        internal int MaxRow { get { return Book.B is HSSFWorkbook ? 65536 : 1048576; } }
        internal int MaxCol { get { return Book.B is HSSFWorkbook ? 256 : 16384; } }

        public string Name { get { return S.SheetName; } set { Book.B.SetSheetName(Index - 1, value); } }
        public Application Application { get { return Book.Application; } }
        public object Parent { get { return Book; } }
        public PageSetup PageSetup { get { return new PageSetup(S); } }
        public Range Cells { get { return new Range(this, 1, 1, MaxRow, MaxCol); } }
        public Range Rows { get { return new Range(this, 1, 1, MaxRow, MaxCol, 'R'); } }

        /// <summary>From the first to the last row and column that hold a cell; A1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                int r1 = int.MaxValue, c1 = int.MaxValue, r2 = 0, c2 = 0;
                for (IEnumerator e = S.GetRowEnumerator(); e.MoveNext();)
                {
                    IRow row = (IRow)e.Current;
                    if (row.LastCellNum <= 0) continue;
                    r1 = Math.Min(r1, row.RowNum + 1); r2 = row.RowNum + 1;
                    c1 = Math.Min(c1, row.FirstCellNum + 1); c2 = Math.Max(c2, row.LastCellNum);
                }
                return r2 == 0 ? new Range(this, 1, 1, 1, 1) : new Range(this, r1, c1, r2, c2);
            }
        }

        /// <summary>Cells given as Range objects or A1-style addresses; the result spans both.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range a = At(Cell1), b = Application.Given(Cell2) ? At(Cell2) : a;
            return new Range(this, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2));
        }

        private Range At(object cell)
        {
            if (cell is Range r) return r;
            CellRangeAddress a = CellRangeAddress.ValueOf((string)cell);
            return new Range(this, a.FirstRow + 1, a.FirstColumn + 1, a.LastRow + 1, a.LastColumn + 1);
        }

        public void Activate() { Book.B.SetActiveSheet(Index - 1); }
        public void Select(object Replace = null) { Activate(); }
    }

    public class PageSetup
    {
        private readonly ISheet s;
        internal PageSetup(ISheet sheet) { s = sheet; }
        public bool PrintGridlines { set { s.IsPrintGridlines = value; } }
        public XlPageOrientation Orientation { set { s.PrintSetup.Landscape = value == XlPageOrientation.xlLandscape; } }
        public bool CenterHorizontally { set { s.HorizontallyCenter = value; } }
        // Excel margins are in points, NPOI margins in inches.
        public double TopMargin { set { s.SetMargin(MarginType.TopMargin, value / 72); } }
        public double BottomMargin { set { s.SetMargin(MarginType.BottomMargin, value / 72); } }
        public double LeftMargin { set { s.SetMargin(MarginType.LeftMargin, value / 72); } }
        public double RightMargin { set { s.SetMargin(MarginType.RightMargin, value / 72); } }
        public double HeaderMargin { set { s.PrintSetup.HeaderMargin = value / 72; } }
        public double FooterMargin { set { s.PrintSetup.FooterMargin = value / 72; } }
    }

    public class Comment { }

    /// <summary>Rows R1..R2 and columns C1..C2 (1-based) of a sheet; Mode 'C'/'R' = the Columns/Rows view.</summary>
    public class Range : IEnumerable
    {
        internal readonly Worksheet Sheet;
        internal readonly int R1, C1, R2, C2;
        private readonly char mode;
        internal Range(Worksheet s, int r1, int c1, int r2, int c2, char m = ' ')
        {
            Sheet = s; R1 = r1; C1 = c1; R2 = r2; C2 = c2; mode = m;
        }
        private ISheet S { get { return Sheet.S; } }
        private Workbook Book { get { return Sheet.Book; } }

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = R1 + Convert.ToInt32(RowIndex) - 1, c = C1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(Sheet, r, c, r, c);
            }
        }
        public Range Cells { get { return new Range(Sheet, R1, C1, R2, C2); } }
        public Range Columns { get { return new Range(Sheet, R1, C1, R2, C2, 'C'); } }
        public Range Rows { get { return new Range(Sheet, R1, C1, R2, C2, 'R'); } }
        public Font Font { get { return new Font(this); } }
        public Interior Interior { get { return new Interior(this); } }
        public Borders Borders { get { return new Borders(this); } }

        public IEnumerator GetEnumerator()
        {
            if (mode == 'C') for (int c = C1; c <= C2; c++) yield return new Range(Sheet, R1, c, R2, c);
            else if (mode == 'R') for (int r = R1; r <= R2; r++) yield return new Range(Sheet, r, C1, r, C2);
            else for (int r = R1; r <= R2; r++) for (int c = C1; c <= C2; c++) yield return new Range(Sheet, r, c, r, c);
        }

        internal ICell Cell(int r, int c)
        {
            IRow row = S.GetRow(r - 1) ?? S.CreateRow(r - 1);
            return row.GetCell(c - 1) ?? row.CreateCell(c - 1);
        }
        private ICell Peek(int r, int c) { return S.GetRow(r - 1)?.GetCell(c - 1); }
        private IEnumerable<ICell> All()
        {
            for (int r = R1; r <= R2; r++) for (int c = C1; c <= C2; c++) yield return Cell(r, c);
        }
        internal void Restyle(string key, Action<ICellStyle> f)
        {
            foreach (ICell cell in All()) cell.CellStyle = Book.Style(cell.CellStyle, key, f);
        }

        /// <summary>One cell: its value; more: a 1-based object[,]. Numbers are double, empty cells null.</summary>
        public object Value2
        {
            get
            {
                if (R1 == R2 && C1 == C2) return Get(Peek(R1, C1));
                Array a = Array.CreateInstance(typeof(object), new[] { R2 - R1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });
                for (int r = R1; r <= R2; r++) for (int c = C1; c <= C2; c++) a.SetValue(Get(Peek(r, c)), r - R1 + 1, c - C1 + 1);
                return a;
            }
            set
            {
                Array a = value as Array;
                for (int r = R1; r <= R2; r++)
                    for (int c = C1; c <= C2; c++)
                    {
                        object v = value;
                        if (a != null && a.Rank == 2)
                        {
                            int i = r - R1 + a.GetLowerBound(0), j = c - C1 + a.GetLowerBound(1);
                            if (i > a.GetUpperBound(0) || j > a.GetUpperBound(1)) continue;
                            v = a.GetValue(i, j);
                        }
                        Put(Cell(r, c), v);
                    }
            }
        }

        internal static object Get(ICell c)
        {
            if (c == null) return null;
            switch (c.CellType == CellType.Formula ? c.CachedFormulaResultType : c.CellType)
            {
                case CellType.Numeric: return c.NumericCellValue;
                case CellType.String: return c.StringCellValue;
                case CellType.Boolean: return c.BooleanCellValue;
                // Error cells, and formulas whose cached result is an error, give null here.
                // Excel's Value2 gives an Int32 error code for them.
                default: return null;
            }
        }

        /// <summary>As Excel takes typed-in text: numbers and "12.5%" become numbers unless the cell is
        /// formatted "@"; a leading apostrophe keeps the rest as text; "" empties the cell.</summary>
        private void Put(ICell cell, object v)
        {
            if (v is string s)
            {
                bool text = cell.CellStyle.GetDataFormatString() == "@";
                double d;
                string fmt;
                if (s.Length == 0) cell.SetBlank();
                else if (!text && s[0] == '\'') cell.SetCellValue(s.Substring(1));
                else if (!text && TryNumber(s, out d, out fmt))
                {
                    cell.SetCellValue(d);
                    if (fmt != null && cell.CellStyle.DataFormat == 0) new Range(Sheet, cell.RowIndex + 1, cell.ColumnIndex + 1, cell.RowIndex + 1, cell.ColumnIndex + 1).NumberFormatLocal = fmt;
                }
                else cell.SetCellValue(s);
            }
            else if (v == null || v is System.Reflection.Missing || v is DBNull) cell.SetBlank();
            else if (v is bool b) cell.SetCellValue(b);
            else if (v is IConvertible && Type.GetTypeCode(v.GetType()) >= TypeCode.SByte && Type.GetTypeCode(v.GetType()) <= TypeCode.Decimal)
                cell.SetCellValue(Convert.ToDouble(v));
            else Put(cell, v.ToString());
        }

        private static bool TryNumber(string s, out double d, out string fmt)
        {
            string t = s.Trim();
            fmt = null;
            if (t.EndsWith("%"))
            {
                t = t.Substring(0, t.Length - 1).TrimEnd();
                fmt = t.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) ? "0.00%" : "0%";
            }
            bool ok = double.TryParse(t, NumberStyles.Float, CultureInfo.CurrentCulture, out d) && !double.IsNaN(d) && !double.IsInfinity(d);
            if (ok && fmt != null) d /= 100;
            return ok;
        }

        public object NumberFormatLocal
        {
            set
            {
                short f = Book.B.CreateDataFormat().GetFormat(Convert.ToString(value));
                Restyle("N" + f, s => s.DataFormat = f);
            }
        }

        public object HorizontalAlignment
        {
            set
            {
                int a = Convert.ToInt32(value);
                // Values other than center, left and -4152 fall back to General. Excel also
                // accepts justify, fill and distributed.
                HA h = a == (int)XlHAlign.xlHAlignCenter ? HA.Center : a == (int)XlHAlign.xlHAlignLeft ? HA.Left : a == -4152 ? HA.Right : HA.General;
                Restyle("H" + h, s => s.Alignment = h);
            }
        }

        public object VerticalAlignment
        {
            set
            {
                int a = Convert.ToInt32(value);
                // Values other than center and top fall back to Bottom. Excel also accepts justify
                // and distributed.
                VA v = a == (int)XlVAlign.xlVAlignCenter ? VA.Center : a == (int)XlVAlign.xlVAlignTop ? VA.Top : VA.Bottom;
                Restyle("V" + v, s => s.VerticalAlignment = v);
            }
        }

        public object WrapText
        {
            set { bool w = Convert.ToBoolean(value); Restyle("W" + w, s => s.WrapText = w); }
        }

        /// <summary>In characters of the standard font, as Excel.</summary>
        public object ColumnWidth
        {
            // Only the first column's width is read. Excel returns null when the columns of the
            // range differ in width.
            get { return S.GetColumnWidth(C1 - 1) / 256.0; }
            set
            {
                // Widths above 255 are clamped to 255 here. Excel raises an error for them.
                int w = (int)Math.Round(Math.Min(255, Convert.ToDouble(value)) * 256);
                for (int c = C1; c <= C2; c++) S.SetColumnWidth(c - 1, w);
            }
        }

        /// <summary>In points.</summary>
        public object RowHeight
        {
            // Only the first row is read. Excel returns null when the rows of the range differ in
            // height.
            get { IRow row = S.GetRow(R1 - 1); return (double)(row != null ? row.HeightInPoints : S.DefaultRowHeightInPoints); }
            set
            {
                float h = (float)Convert.ToDouble(value);
                for (int r = R1; r <= R2; r++) (S.GetRow(r - 1) ?? S.CreateRow(r - 1)).HeightInPoints = h;
            }
        }

        /// <summary>Excel keeps the upper-left value; Across merges each row on its own.</summary>
        public void Merge(object Across = null)
        {
            bool across = Application.Given(Across) && Convert.ToBoolean(Across);
            for (int r = R1; r <= R2; r++)
                for (int c = C1; c <= C2; c++)
                    if ((c > C1 || r > R1 && !across) && Peek(r, c) != null) Peek(r, c).SetBlank();
            for (int r = R1; r <= (across ? R2 : R1); r++)
            {
                int last = across ? r : R2;
                if (last > r || C2 > C1) S.AddMergedRegion(new CellRangeAddress(r - 1, last - 1, C1 - 1, C2 - 1));
            }
        }

        /// <summary>Columns: width from the longest text; Rows: height from the wrapped lines. Merged cells are left out, as Excel does.</summary>
        public object AutoFit()
        {
            List<CellRangeAddress> merged = Enumerable.Range(0, S.NumMergedRegions).Select(S.GetMergedRegion).ToList();
            DataFormatter fmt = new DataFormatter(CultureInfo.CurrentCulture);
            double baseSize = Book.B.GetFontAt(0).FontHeightInPoints;
            int lastRow = Math.Min(R2, S.LastRowNum + 1);
            Func<ICell, bool> skip = cell => cell == null || cell.CellType == CellType.Blank
                || merged.Any(m => m.NumberOfCells > 1 && m.IsInRange(cell.RowIndex, cell.ColumnIndex));
            Func<ICell, double> scale = cell => cell.CellStyle.GetFont(Book.B).FontHeightInPoints / baseSize;
            if (mode == 'R')
            {
                for (int r = R1; r <= lastRow; r++)
                {
                    double lines = 1, size = 1;
                    for (int c = C1; c <= C2; c++)
                    {
                        ICell cell = Peek(r, c);
                        if (skip(cell)) continue;
                        size = Math.Max(size, scale(cell));
                        if (!cell.CellStyle.WrapText) continue;
                        // The line count estimates width by counting characters (see TextWidth),
                        // not by measuring the font's glyphs as Excel does. The result can
                        // therefore differ from Excel's.
                        double width = Math.Max(1, S.GetColumnWidth(c - 1) / 256.0 - 0.5), n = 0;
                        foreach (string p in fmt.FormatCellValue(cell).Split('\n'))
                            n += Math.Max(1, Math.Ceiling(TextWidth(p) * scale(cell) / width));
                        lines = Math.Max(lines, n);
                    }
                    (S.GetRow(r - 1) ?? S.CreateRow(r - 1)).HeightInPoints = (float)(lines * size * S.DefaultRowHeightInPoints);
                }
            }
            else
            {
                for (int c = C1; c <= C2; c++)
                {
                    double w = 0;
                    for (int r = R1; r <= lastRow; r++)
                    {
                        ICell cell = Peek(r, c);
                        if (skip(cell)) continue;
                        foreach (string p in fmt.FormatCellValue(cell).Split('\n')) w = Math.Max(w, TextWidth(p) * scale(cell));
                    }
                    // The width comes from a character count scaled by font size, plus one, not
                    // from measured text. Excel's own autofit measures the rendered text.
                    if (w > 0) S.SetColumnWidth(c - 1, (int)(Math.Min(255, w + 1) * 256));
                }
            }
            return null;
        }

        /// <summary>In widths of "0": East Asian characters count two.</summary>
        private static double TextWidth(string s)
        {
            double w = 0;
            foreach (char ch in s) w += ch >= 0x2E80 ? 2 : 1;
            return w;
        }

        /// <summary>Makes this the active cell; Window.FreezePanes works from it.</summary>
        public object Select()
        {
            Sheet.Activate();
            S.ActiveCell = new CellAddress(R1 - 1, C1 - 1);
            Sheet.Application.Selection = this;
            return null;
        }

        /// <summary>On the upper-left cell; Excel refuses a second comment on a cell.</summary>
        public Comment AddComment(object Text = null)
        {
            ICell cell = Cell(R1, C1);
            if (cell.CellComment != null) throw new InvalidOperationException("The cell already has a comment.");
            IDrawing d = S.DrawingPatriarch ?? S.CreateDrawingPatriarch();
            ICreationHelper h = Book.B.GetCreationHelper();
            IClientAnchor a = h.CreateClientAnchor();
            a.Col1 = C1; a.Row1 = R1 - 1; a.Col2 = C1 + 3; a.Row2 = R1 + 4;
            IComment cm = d.CreateCellComment(a);
            cm.String = h.CreateRichTextString(Convert.ToString(Text));
            cell.CellComment = cm;
            // The returned Comment has no members in this stub. Excel's Comment exposes the text,
            // the author and the shape.
            return new Comment();
        }
    }

    public class Font
    {
        private readonly Range r;
        internal Font(Range range) { r = range; }
        public object Name { set { string n = Convert.ToString(value); Change("n" + n, f => f.FontName = n); } }
        public object Bold { set { bool b = Convert.ToBoolean(value); Change("b" + b, f => f.IsBold = b); } }
        public object Color { set { int c = Convert.ToInt32(value) & 0xFFFFFF; Change("c" + c, f => r.Sheet.Book.FontColor(f, c)); } }
        private void Change(string key, Action<IFont> g) { r.Restyle("F" + key, s => r.Sheet.Book.Font(s, key, g)); }
    }

    public class Interior
    {
        private readonly Range r;
        internal Interior(Range range) { r = range; }
        public object Color { set { int c = Convert.ToInt32(value) & 0xFFFFFF; r.Restyle("I" + c, s => r.Sheet.Book.Fill(s, c)); } }
        public object Pattern
        {
            // Any value but -4142 gives a solid fill. Excel also has the grey and hatched
            // patterns.
            set { FillPattern p = Convert.ToInt32(value) == -4142 ? FillPattern.NoFill : FillPattern.SolidForeground; r.Restyle("P" + p, s => s.FillPattern = p); }
        }
        /// <summary>Only xlAutomatic is used, which is what a solid fill has already.</summary>
        public object PatternColorIndex { set { } }
        /// <summary>Office theme colours; light 2 is E7E6E6.</summary>
        public object ThemeColor
        {
            // Only theme colour light 2 is handled, and it is stored as a fixed RGB. Other theme
            // colours are ignored. Excel supports every theme colour and keeps the cell linked to
            // the theme.
            set { if ((XlThemeColor)Convert.ToInt32(value) == XlThemeColor.xlThemeColorLight2) Color = 0xE6E6E7; }
        }
        /// <summary>Lightens (0..1) or darkens (-1..0) each cell's fill colour.</summary>
        public object TintAndShade
        {
            set
            {
                double t = Convert.ToDouble(value);
                Workbook b = r.Sheet.Book;
                foreach (Range one in r.Cells)
                {
                    ICell cell = one.Cell(one.R1, one.C1);
                    int c = b.FillColor(cell.CellStyle), n = 0;
                    for (int k = 0; k < 24; k += 8)
                    {
                        int ch = c >> k & 0xFF;
                        n |= (int)Math.Round(t >= 0 ? ch + (255 - ch) * t : ch * (1 + t)) << k;
                    }
                    cell.CellStyle = b.Style(cell.CellStyle, "I" + n, s => b.Fill(s, n));
                }
            }
        }
    }

    public class Borders
    {
        private readonly Range r;
        internal Borders(Range range) { r = range; }
        public Border this[XlBordersIndex Index] { get { return new Border(r, Index); } }
        /// <summary>Every edge and inside line of the range.</summary>
        public object LineStyle
        {
            set { BorderStyle b = Line(value); r.Restyle("B" + b, s => s.BorderTop = s.BorderBottom = s.BorderLeft = s.BorderRight = b); }
        }
        /// <summary>
        /// Any line style but -4142 becomes a thin line. Excel also draws dashed, dotted and double
        /// lines, and takes a separate Weight.
        /// </summary>
        internal static BorderStyle Line(object v) { return Convert.ToInt32(v) == -4142 ? BorderStyle.None : BorderStyle.Thin; }
    }

    public class Border
    {
        private readonly Range r;
        private readonly XlBordersIndex i;
        internal Border(Range range, XlBordersIndex index) { r = range; i = index; }
        public object LineStyle
        {
            set
            {
                BorderStyle b = Borders.Line(value);
                Worksheet w = r.Sheet;
                if (i == XlBordersIndex.xlEdgeTop) new Range(w, r.R1, r.C1, r.R1, r.C2).Restyle("T" + b, s => s.BorderTop = b);
                else if (i == XlBordersIndex.xlEdgeBottom) new Range(w, r.R2, r.C1, r.R2, r.C2).Restyle("D" + b, s => s.BorderBottom = b);
                else if (r.R2 > r.R1)
                {
                    new Range(w, r.R1, r.C1, r.R2 - 1, r.C2).Restyle("D" + b, s => s.BorderBottom = b);
                    new Range(w, r.R1 + 1, r.C1, r.R2, r.C2).Restyle("T" + b, s => s.BorderTop = b);
                }
            }
        }
    }
}
