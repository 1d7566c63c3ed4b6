// Stand-in for the PowerPoint object model (Microsoft.Office.Interop.PowerPoint): text of a shape.
// Paragraphs are separated by "\r" ("\r\n" and "\n" are normalised on set, "\v" is a line break);
// formatting is kept per text frame and has no layout effect except the BoundHeight estimate.
using System;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public class TextFrame
    {
        internal TextFrame(Shape s) { Shape = s; TextRange = new TextRange(this, 0, 0); }
        internal readonly Shape Shape;
        internal string Text = "";
        internal readonly Font Font = new Font();
        internal readonly ParagraphFormat ParagraphFormat = new ParagraphFormat();

        public TextRange TextRange { get; }
        public MsoHorizontalAnchor HorizontalAnchor { get; set; } = MsoHorizontalAnchor.msoAnchorNone;
        public MsoVerticalAnchor VerticalAnchor { get; set; } = MsoVerticalAnchor.msoAnchorTop;
        public MsoTriState HasText => Text.Length > 0 ? MsoTriState.msoTrue : MsoTriState.msoFalse;
    }

    /// <summary>The whole text (start 0) or Length paragraphs from paragraph Start (1-based).</summary>
    public class TextRange
    {
        readonly TextFrame frame;
        readonly int start, length;
        internal TextRange(TextFrame f, int start, int length) { frame = f; this.start = start; this.length = length; }

        public Font Font => frame.Font;
        public ParagraphFormat ParagraphFormat => frame.ParagraphFormat;

        public string Text
        {
            get => start == 0 ? frame.Text : string.Join("\r", Paras().Skip(start - 1).Take(length));
            set
            {
                string v = (value ?? "").Replace("\r\n", "\r").Replace("\n", "\r");
                if (start == 0) { frame.Text = v; return; }
                var p = Paras().ToList();
                int n = Math.Min(length, Math.Max(p.Count - start + 1, 0));
                while (p.Count < start - 1) p.Add("");
                p.RemoveRange(start - 1, n);
                p.Insert(start - 1, v);
                frame.Text = string.Join("\r", p);
            }
        }

        string[] Paras() => frame.Text.Split('\r');

        /// <summary>Paragraphs(-1,-1) or Paragraphs() is the whole text; otherwise Length paragraphs from Start.</summary>
        public TextRange Paragraphs(int Start = -1, int Length = -1)
            => Start < 1 ? frame.TextRange : new TextRange(frame, Start, Length < 1 ? 1 : Length);

        /// <summary>Estimated text height in points: lines (wrapped to the shape width) x line height (size x 1.2 x SpaceWithin, or SpaceWithin points) plus the 7.2 pt insets.</summary>
        public float BoundHeight
        {
            get
            {
                float size = Font.Size, width = frame.Shape.Width - 14.4f;
                int lines = 0;
                foreach (string line in Text.Split('\r', '\v'))
                {
                    float w = line.Sum(c => c >= 0x2E80 ? size : size * 0.55f);
                    lines += width > 0 && w > width ? (int)Math.Ceiling(w / width) : 1;
                }
                var pf = ParagraphFormat;
                float lineHeight = pf.LineRuleWithin == MsoTriState.msoFalse ? pf.SpaceWithin : size * 1.2f * pf.SpaceWithin;
                return lines * lineHeight + 7.2f;
            }
        }

        /// <summary>Selects the text of this shape (a text selection); raises WindowSelectionChange.</summary>
        public void Select() => frame.Shape.Select(MsoTriState.msoTrue, PpSelectionType.ppSelectionText);
    }

    public class Font
    {
        public float Size { get; set; } = 18;
        public MsoTriState Bold { get; set; } = MsoTriState.msoFalse;
        public ColorFormat Color { get; } = new ColorFormat();
    }

    public class ParagraphFormat
    {
        public BulletFormat Bullet { get; } = new BulletFormat();
        public PpParagraphAlignment Alignment { get; set; } = PpParagraphAlignment.ppAlignLeft;
        public MsoTriState LineRuleWithin { get; set; } = MsoTriState.msoTrue;
        public float SpaceWithin { get; set; } = 1;
    }

    public class BulletFormat
    {
        public PpBulletType Type { get; set; } = PpBulletType.ppBulletNone;
        public PpNumberedBulletStyle Style { get; set; } = PpNumberedBulletStyle.ppBulletArabicPeriod;
    }
}
