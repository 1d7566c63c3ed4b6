// Stand-in for the PowerPoint object model (Microsoft.Office.Interop.PowerPoint): slides, shapes,
// tags and tables of an in-memory presentation. Collections are 1-based, enumerate a snapshot and
// hand back the same object for the same slide/shape every time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Slides : IEnumerable
    {
        internal readonly List<Slide> List = new List<Slide>();
        readonly Presentation pres;
        internal Slides(Presentation p) { pres = p; }

        public int Count => List.Count;
        public Slide this[object Index] => Util.Item(List, Index, s => s.Name);
        public IEnumerator GetEnumerator() => List.ToArray().GetEnumerator();

        /// <summary>Inserts a slide at Index (1..Count+1) with a new SlideID and the layout's placeholders.</summary>
        public Slide Add(int Index, PpSlideLayout Layout)
        {
            if (Index < 1 || Index > List.Count + 1) throw new COMException("Slide index out of range: " + Index);
            var s = new Slide(pres, pres.NextSlideID++);
            List.Insert(Index - 1, s);
            s.Layout = Layout;
            return s;
        }

        public Slide FindBySlideID(int SlideID)
            => List.FirstOrDefault(s => s.SlideID == SlideID) ?? throw new COMException("No slide with SlideID " + SlideID);
    }

    public class Slide
    {
        PpSlideLayout layout = PpSlideLayout.ppLayoutBlank;
        internal int NextShapeID = 2;
        internal Slide(Presentation p, int id) { Presentation = p; SlideID = id; Shapes = new Shapes(this); Name = "Slide" + id; Design = new Design(p.SlideMaster); }

        internal Presentation Presentation;
        public int SlideID { get; }
        public string Name { get; set; }
        public int SlideIndex => Presentation.Slides.List.IndexOf(this) + 1;
        public Tags Tags { get; } = new Tags();
        public Shapes Shapes { get; }
        public object Parent => Presentation;
        public Application Application => Presentation.Application;
        public Master Master => Presentation.SlideMaster;
        public Design Design { get; }

        /// <summary>Setting a layout adds its title/body placeholders when the slide has none.</summary>
        public PpSlideLayout Layout
        {
            get => layout;
            set
            {
                layout = value;
                if (value != PpSlideLayout.ppLayoutBlank && Shapes.Find("title") == null) Shapes.Insert(0, "title");
                // For ppLayoutTitle this stub adds the same body placeholder as for the text and
                // object layouts, while PowerPoint's title slide layout gives a subtitle
                // placeholder under the title.
                if ((value == PpSlideLayout.ppLayoutText || value == PpSlideLayout.ppLayoutObject || value == PpSlideLayout.ppLayoutTitle)
                    && Shapes.Find("body") == null) Shapes.Insert(Shapes.List.Count, "body");
            }
        }

        /// <summary>Selects this slide in its window; raises SlideSelectionChanged and WindowSelectionChange at once.</summary>
        public void Select()
            => Application.SetSelection(new Selection(Application, PpSelectionType.ppSelectionSlides, new SlideRange(Application, this), new ShapeRange()), Presentation);

        internal void SetLayout(PpSlideLayout l) => layout = l;
    }

    /// <summary>Slide size in points (default 960 x 540, 16:9), saved with the file.</summary>
    public class Master
    {
        public float Width { get; set; } = 960;
        public float Height { get; set; } = 540;
    }

    public class Design
    {
        internal Design(Master m) { SlideMaster = m; }
        public Master SlideMaster { get; }
    }

    /// <summary>Name/value tags: names stored upper-cased and looked up without case, values verbatim.</summary>
    public class Tags
    {
        internal readonly List<KeyValuePair<string, string>> List = new List<KeyValuePair<string, string>>();
        int Find(string name) => List.FindIndex(kv => kv.Key == (name ?? "").ToUpperInvariant());

        public int Count => List.Count;
        public string this[string Name] { get { int i = Find(Name); return i < 0 ? "" : List[i].Value; } }
        public string Name(int Index) => List[Check(Index)].Key;
        public string Value(int Index) => List[Check(Index)].Value;

        /// <summary>Adds the tag or replaces its value.</summary>
        public void Add(string Name, string Value)
        {
            var kv = new KeyValuePair<string, string>(Name.ToUpperInvariant(), Value ?? "");
            int i = Find(Name);
            if (i < 0) List.Add(kv); else List[i] = kv;
        }

        public void Delete(string Name) { int i = Find(Name); if (i >= 0) List.RemoveAt(i); }

        int Check(int i) => i >= 1 && i <= List.Count ? i - 1 : throw new COMException("Tag index out of range: " + i);
    }

    public class Shapes : IEnumerable
    {
        internal readonly List<Shape> List = new List<Shape>();
        readonly Slide slide;
        internal Shapes(Slide s) { slide = s; }

        public int Count => List.Count;
        /// <summary>1-based number or shape name; an absent name throws.</summary>
        public Shape this[object Index] => Util.Item(List, Index, s => s.Name);
        public IEnumerator GetEnumerator() => List.ToArray().GetEnumerator();

        public MsoTriState HasTitle => Find("title") != null ? MsoTriState.msoTrue : MsoTriState.msoFalse;
        public Shape Title => Find("title") ?? throw new COMException("The slide has no title placeholder.");

        internal Shape Find(string kind) => List.FirstOrDefault(s => s.Kind == kind);

        internal Shape Insert(int at, string kind, int id = 0)
        {
            var sh = new Shape(slide, id > 0 ? id : slide.NextShapeID++, kind);
            slide.NextShapeID = Math.Max(slide.NextShapeID, sh.Id + 1);
            var m = slide.Master;
            if (kind == "title") sh.SetBounds(m.Width * 0.07f, m.Height * 0.05f, m.Width * 0.86f, m.Height * 0.19f);
            if (kind == "body") sh.SetBounds(m.Width * 0.07f, m.Height * 0.27f, m.Width * 0.86f, m.Height * 0.63f);
            List.Insert(at, sh);
            return sh;
        }

        Shape Add(string kind, float l, float t, float w, float h) { var s = Insert(List.Count, kind); s.SetBounds(l, t, w, h); return s; }

        public Shape AddTitle() => Find("title") != null ? throw new COMException("The slide already has a title.") : Insert(0, "title");

        /// <summary>
        /// Orientation is ignored and the text box always gets default horizontal text, unlike
        /// PowerPoint, which sets the text direction from it.
        /// </summary>
        public Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height)
            => Add("textbox", Left, Top, Width, Height);

        public Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height)
        {
            var s = Add("auto", Left, Top, Width, Height);
            s.AutoShapeType = Type;
            return s;
        }

        public Shape AddTable(int NumRows, int NumColumns, float Left = -1, float Top = -1, float Width = -1, float Height = -1)
        {
            var m = slide.Master;
            var s = Add("table", Left < 0 ? m.Width * 0.1f : Left, Top < 0 ? m.Height * 0.2f : Top,
                Width < 0 ? m.Width * 0.8f : Width, Height < 0 ? 30 * NumRows : Height);
            s.SetTable(new Table(s, NumRows, NumColumns));
            return s;
        }

        /// <summary>Copies the picture file's bytes into the deck at once (the caller may delete the file).</summary>
        public Shape AddPicture(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width = -1, float Height = -1)
        {
            // LinkToFile and SaveWithDocument are ignored: the bytes are always embedded.
            // PowerPoint, given LinkToFile msoTrue and SaveWithDocument msoFalse, keeps only a
            // link to the file.
            byte[] data = File.ReadAllBytes(FileName);
            if (Width < 0 || Height < 0)
                using (var img = Image.FromStream(new MemoryStream(data)))
                {
                    Width = Width < 0 ? img.Width * 72f / img.HorizontalResolution : Width;
                    Height = Height < 0 ? img.Height * 72f / img.VerticalResolution : Height;
                }
            var s = Add("picture", Left, Top, Width, Height);
            s.PictureData = data;
            s.PictureExtension = Path.GetExtension(FileName);
            return s;
        }
    }

    public class Shape
    {
        TextFrame text;
        Table table;

        internal Shape(Slide slide, int id, string kind)
        {
            Slide = slide; Id = id; Kind = kind;
            Name = kind == "cell" ? "" : KindName[kind] + " " + (id - 1);
            if (kind != "picture" && kind != "table") text = new TextFrame(this);
        }

        static readonly Dictionary<string, string> KindName = new Dictionary<string, string>
        { ["title"] = "Title", ["body"] = "Content Placeholder", ["textbox"] = "TextBox", ["auto"] = "Rectangle", ["table"] = "Table", ["picture"] = "Picture" };

        internal readonly Slide Slide;
        /// <summary>title, body, textbox, auto, table, picture or cell (a table cell's shape).</summary>
        internal readonly string Kind;

        public int Id { get; }
        public string Name { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public MsoTriState Visible { get; set; } = MsoTriState.msoTrue;
        public MsoAutoShapeType AutoShapeType { get; set; } = MsoAutoShapeType.msoShapeRectangle;
        public Tags Tags { get; } = new Tags();
        public FillFormat Fill { get; } = new FillFormat();
        public ThreeDFormat ThreeD { get; } = new ThreeDFormat();
        public TextFrame2 TextFrame2 { get; } = new TextFrame2();
        /// <summary>Bytes of a picture shape (copied at AddPicture), and the original file extension.</summary>
        public byte[] PictureData { get; internal set; }
        public string PictureExtension { get; internal set; }

        public object Parent => Slide;
        public Application Application => Slide.Application;

        public MsoShapeType Type
            => Kind == "title" || Kind == "body" ? MsoShapeType.msoPlaceholder : Kind == "textbox" ? MsoShapeType.msoTextBox
             : Kind == "table" ? MsoShapeType.msoTable : Kind == "picture" ? MsoShapeType.msoPicture : MsoShapeType.msoAutoShape;

        public MsoTriState HasTextFrame => text != null ? MsoTriState.msoTrue : MsoTriState.msoFalse;
        public MsoTriState HasTable => table != null ? MsoTriState.msoTrue : MsoTriState.msoFalse;
        public TextFrame TextFrame => text ?? throw new COMException("This shape has no text frame.");
        public Table Table => table ?? throw new COMException("This shape is not a table.");

        /// <summary>1-based position in the slide's z-order (the Shapes collection order).</summary>
        public int ZOrderPosition => Slide.Shapes.List.IndexOf(this) + 1;

        internal void SetBounds(float l, float t, float w, float h) { Left = l; Top = t; Width = w; Height = h; }
        internal void SetTable(Table t) => table = t;

        public void Delete()
        {
            if (!Slide.Shapes.List.Remove(this)) throw new COMException("The shape has been deleted or is not on a slide.");
            var sel = Slide.Presentation.Window.Selection;
            sel?.ShapeRange.List.Remove(this);
        }

        public void ZOrder(MsoZOrderCmd ZOrderCmd)
        {
            var list = Slide.Shapes.List;
            int i = list.IndexOf(this);
            if (i < 0) return;
            int to = ZOrderCmd == MsoZOrderCmd.msoBringToFront ? list.Count - 1 : ZOrderCmd == MsoZOrderCmd.msoSendToBack ? 0
                   : ZOrderCmd == MsoZOrderCmd.msoBringForward ? Math.Min(i + 1, list.Count - 1) : Math.Max(i - 1, 0);
            list.RemoveAt(i);
            list.Insert(to, this);
        }

        /// <summary>Selects the shape (msoTrue replaces the selection, msoFalse adds to it); raises WindowSelectionChange.</summary>
        public void Select(MsoTriState Replace = MsoTriState.msoTrue) => Select(Replace, PpSelectionType.ppSelectionShapes);

        internal void Select(MsoTriState replace, PpSelectionType type)
        {
            var app = Slide.Application;
            var old = Slide.Presentation.Window.Selection;
            var shapes = new List<Shape>();
            if (replace == MsoTriState.msoFalse && old != null && old.SlideRange.Count > 0 && old.SlideRange[1] == Slide) shapes.AddRange(old.ShapeRange.List);
            if (!shapes.Contains(this)) shapes.Add(this);
            app.SetSelection(new Selection(app, type, new SlideRange(app, Slide), new ShapeRange(shapes.ToArray())), Slide.Presentation);
        }
    }

    public class FillFormat
    {
        public MsoTriState Visible { get; set; } = MsoTriState.msoTrue;
        public ColorFormat ForeColor { get; } = new ColorFormat();
        public ColorFormat BackColor { get; } = new ColorFormat { RGB = 0xFFFFFF };
    }

    /// <summary>Colour as stored; the add-in passes Color.ToArgb() values, kept verbatim.</summary>
    public class ColorFormat
    {
        public int RGB { get; set; }
    }

    public class ThreeDFormat
    {
        public float ContourWidth { get; set; }
    }

    public class Table
    {
        readonly Shape owner;
        internal readonly List<Row> RowList = new List<Row>();
        internal int ColumnCount;

        internal Table(Shape owner, int rows, int cols)
        {
            this.owner = owner; ColumnCount = cols;
            Rows = new Rows(this); Columns = new Columns(this);
            for (int i = 0; i < rows; i++) RowList.Add(NewRow());
        }

        internal Row NewRow() => new Row(this, Enumerable.Range(0, ColumnCount).Select(c => new Cell(new Shape(owner.Slide, 0, "cell"))).ToList());

        public Rows Rows { get; }
        public Columns Columns { get; }
        public Cell Cell(int Row, int Column) => Rows[Row].Cells[Column];
    }

    public class Rows : IEnumerable
    {
        readonly Table table;
        internal Rows(Table t) { table = t; }
        public int Count => table.RowList.Count;
        public Row this[int Index] => Util.Item(table.RowList, Index, r => null);
        public IEnumerator GetEnumerator() => table.RowList.ToArray().GetEnumerator();

        /// <summary>Inserts a row before BeforeRow, or appends it for -1.</summary>
        public Row Add(int BeforeRow = -1)
        {
            var r = table.NewRow();
            table.RowList.Insert(BeforeRow < 1 || BeforeRow > Count ? Count : BeforeRow - 1, r);
            return r;
        }
    }

    public class Row
    {
        readonly Table table;
        internal readonly List<Cell> CellList;
        internal Row(Table t, List<Cell> cells) { table = t; CellList = cells; Cells = new CellRange(cells); }
        public CellRange Cells { get; }
        public void Delete() => table.RowList.Remove(this);
    }

    public class Columns
    {
        readonly Table table;
        internal Columns(Table t) { table = t; }
        public int Count => table.ColumnCount;
    }

    public class CellRange : IEnumerable
    {
        readonly List<Cell> cells;
        internal CellRange(List<Cell> c) { cells = c; }
        public int Count => cells.Count;
        public Cell this[int Index] => Util.Item(cells, Index, c => null);
        public IEnumerator GetEnumerator() => cells.ToArray().GetEnumerator();
    }

    public class Cell
    {
        internal Cell(Shape s) { Shape = s; }
        /// <summary>The cell's text shape (TextFrame, Fill).</summary>
        public Shape Shape { get; }
    }
}
