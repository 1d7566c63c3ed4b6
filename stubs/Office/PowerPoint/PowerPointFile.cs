// Stand-in for the PowerPoint file format: Save/SaveAs/SaveCopyAs write the whole in-memory
// presentation (slide size, tags, SlideIDs and id counters, shapes, text and format, tables,
// picture bytes) as a private zip holding deck.xml plus media/<n> entries; Presentations.Open reads it.
// It is not a real .pptx, whatever the file extension.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    static class PresentationFile
    {
        const string Entry = "deck.xml";
        // \r stays a character reference and \v (not allowed in XML 1.0) is accepted on both sides.
        static readonly XmlWriterSettings WriteSet = new XmlWriterSettings { NewLineHandling = NewLineHandling.Entitize, CheckCharacters = false };
        static readonly XmlReaderSettings ReadSet = new XmlReaderSettings { CheckCharacters = false };

        internal static void Write(Presentation p, string file)
        {
            string tmp = file + ".tmp";
            using (var zip = new ZipArchive(File.Create(tmp), ZipArchiveMode.Create))
            {
                var media = new int[1];
                var root = new XElement("presentation", new XAttribute("width", p.SlideMaster.Width), new XAttribute("height", p.SlideMaster.Height),
                    new XAttribute("nextSlideId", p.NextSlideID), TagsXml(p.Tags),
                    p.Slides.List.Select(s => new XElement("slide", new XAttribute("id", s.SlideID), new XAttribute("name", s.Name),
                        new XAttribute("layout", (int)s.Layout), new XAttribute("nextShapeId", s.NextShapeID), TagsXml(s.Tags),
                        s.Shapes.List.Select(sh => ShapeXml(sh, zip, media)))));
                using (var w = XmlWriter.Create(zip.CreateEntry(Entry).Open(), WriteSet)) root.Save(w);
            }
            File.Copy(tmp, file, true);
            File.Delete(tmp);
        }

        static XElement TagsXml(Tags t) => new XElement("tags", t.List.Select(kv => new XElement("tag", new XAttribute("name", kv.Key), kv.Value)));

        static XElement ShapeXml(Shape s, ZipArchive zip, int[] media)
        {
            var e = new XElement("shape", new XAttribute("id", s.Id), new XAttribute("kind", s.Kind), new XAttribute("name", s.Name),
                new XAttribute("left", s.Left), new XAttribute("top", s.Top), new XAttribute("width", s.Width), new XAttribute("height", s.Height),
                new XAttribute("visible", (int)s.Visible), new XAttribute("auto", (int)s.AutoShapeType), new XAttribute("contour", s.ThreeD.ContourWidth),
                new XAttribute("autoSize", (int)s.TextFrame2.AutoSize), new XAttribute("fill", (int)s.Fill.Visible),
                new XAttribute("fore", s.Fill.ForeColor.RGB), new XAttribute("back", s.Fill.BackColor.RGB), TagsXml(s.Tags));
            if (s.HasTextFrame == MsoTriState.msoTrue)
            {
                TextFrame t = s.TextFrame; Font f = t.Font; ParagraphFormat pf = t.ParagraphFormat;
                e.Add(new XElement("text", new XAttribute("size", f.Size), new XAttribute("bold", (int)f.Bold), new XAttribute("color", f.Color.RGB),
                    new XAttribute("bullet", (int)pf.Bullet.Type), new XAttribute("style", (int)pf.Bullet.Style), new XAttribute("align", (int)pf.Alignment),
                    new XAttribute("lineRule", (int)pf.LineRuleWithin), new XAttribute("space", pf.SpaceWithin),
                    new XAttribute("hAnchor", (int)t.HorizontalAnchor), new XAttribute("vAnchor", (int)t.VerticalAnchor), t.Text));
            }
            if (s.PictureData != null)
            {
                string name = "media/" + (++media[0]) + s.PictureExtension;
                using (var o = zip.CreateEntry(name).Open()) o.Write(s.PictureData, 0, s.PictureData.Length);
                e.Add(new XAttribute("media", name), new XAttribute("ext", s.PictureExtension ?? ""));
            }
            if (s.HasTable == MsoTriState.msoTrue)
            {
                var rows = s.Table.RowList.Select(r => new XElement("row", r.CellList.Select(c => ShapeXml(c.Shape, zip, media)).ToArray()));
                e.Add(new XElement("table", new XAttribute("cols", s.Table.ColumnCount), rows.ToArray()));
            }
            return e;
        }

        internal static void Read(Presentation p, string file)
        {
            XElement root;
            try
            {
                using (var zip = ZipFile.OpenRead(file))
                {
                    // A real .pptx is also a zip but has no deck.xml entry, so opening a file
                    // saved by PowerPoint fails here with the COMException below, whereas
                    // PowerPoint opens it.
                    var entry = zip.GetEntry(Entry) ?? throw new InvalidDataException("no " + Entry);
                    using (var r = XmlReader.Create(entry.Open(), ReadSet)) root = XElement.Load(r);
                    p.SlideMaster.Width = (float)root.Attribute("width");
                    p.SlideMaster.Height = (float)root.Attribute("height");
                    p.NextSlideID = (int)root.Attribute("nextSlideId");
                    ReadTags(p.Tags, root);
                    foreach (var se in root.Elements("slide"))
                    {
                        var s = new Slide(p, (int)se.Attribute("id")) { Name = (string)se.Attribute("name") };
                        p.Slides.List.Add(s);
                        s.SetLayout((PpSlideLayout)(int)se.Attribute("layout"));
                        ReadTags(s.Tags, se);
                        foreach (var he in se.Elements("shape"))
                            ReadShape(s.Shapes.Insert(s.Shapes.Count, (string)he.Attribute("kind"), (int)he.Attribute("id")), he, zip);
                        s.NextShapeID = (int)se.Attribute("nextShapeId");
                    }
                }
            }
            catch (Exception ex) when (ex is InvalidDataException || ex is XmlException || ex is FormatException || ex is ArgumentNullException)
            {
                throw new COMException("Not a presentation written by this PowerPoint stand-in: " + file, ex);
            }
        }

        static void ReadTags(Tags t, XElement owner)
        {
            foreach (var e in owner.Element("tags").Elements("tag")) t.Add((string)e.Attribute("name"), e.Value);
        }

        static void ReadShape(Shape s, XElement e, ZipArchive zip)
        {
            s.Name = (string)e.Attribute("name");
            s.SetBounds((float)e.Attribute("left"), (float)e.Attribute("top"), (float)e.Attribute("width"), (float)e.Attribute("height"));
            s.Visible = (MsoTriState)(int)e.Attribute("visible");
            s.AutoShapeType = (MsoAutoShapeType)(int)e.Attribute("auto");
            s.ThreeD.ContourWidth = (float)e.Attribute("contour");
            s.TextFrame2.AutoSize = (MsoAutoSize)(int)e.Attribute("autoSize");
            s.Fill.Visible = (MsoTriState)(int)e.Attribute("fill");
            s.Fill.ForeColor.RGB = (int)e.Attribute("fore");
            s.Fill.BackColor.RGB = (int)e.Attribute("back");
            ReadTags(s.Tags, e);
            var te = e.Element("text");
            if (te != null)
            {
                TextFrame t = s.TextFrame; Font f = t.Font; ParagraphFormat pf = t.ParagraphFormat;
                t.Text = te.Value;
                f.Size = (float)te.Attribute("size"); f.Bold = (MsoTriState)(int)te.Attribute("bold"); f.Color.RGB = (int)te.Attribute("color");
                pf.Bullet.Type = (PpBulletType)(int)te.Attribute("bullet"); pf.Bullet.Style = (PpNumberedBulletStyle)(int)te.Attribute("style");
                pf.Alignment = (PpParagraphAlignment)(int)te.Attribute("align");
                pf.LineRuleWithin = (MsoTriState)(int)te.Attribute("lineRule"); pf.SpaceWithin = (float)te.Attribute("space");
                t.HorizontalAnchor = (MsoHorizontalAnchor)(int)te.Attribute("hAnchor"); t.VerticalAnchor = (MsoVerticalAnchor)(int)te.Attribute("vAnchor");
            }
            var media = (string)e.Attribute("media");
            if (media != null)
                using (var i = zip.GetEntry(media).Open())
                using (var m = new MemoryStream()) { i.CopyTo(m); s.PictureData = m.ToArray(); s.PictureExtension = (string)e.Attribute("ext"); }
            var tab = e.Element("table");
            if (tab == null) return;
            var rows = tab.Elements("row").ToList();
            var table = new Table(s, rows.Count, (int)tab.Attribute("cols"));
            s.SetTable(table);
            for (int r = 0; r < rows.Count; r++)
            {
                var cells = rows[r].Elements("shape").ToList();
                for (int c = 0; c < cells.Count && c < table.ColumnCount; c++) ReadShape(table.RowList[r].CellList[c].Shape, cells[c], zip);
            }
        }
    }
}
