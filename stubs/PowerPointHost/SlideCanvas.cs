// Draws one slide plainly: text boxes, tables and pictures at their places, scaled to the control.
// A double-click on a text shape edits its text in place, as in PowerPoint's normal view: the text is
// selected (a text selection) and written back through the object model when the editor loses the focus.
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointHost
{
    class SlideCanvas : Control
    {
        public PowerPoint.Slide Slide;

        private TextBox editor;
        private PowerPoint.Shape editing;

        public SlideCanvas() { DoubleBuffered = true; ResizeRedraw = true; BackColor = Color.Gray; }

        public static string Title(PowerPoint.Slide slide)
        {
            try
            {
                foreach (PowerPoint.Shape shape in slide.Shapes)
                    if (shape.HasTextFrame == MsoTriState.msoTrue && shape.TextFrame.TextRange.Text.Trim() != "")
                        return shape.TextFrame.TextRange.Text.Trim().Split('\r', '\n')[0];
            }
            catch (Exception) { }
            return "";
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            if (Slide == null) return;
            try
            {
                Draw(e.Graphics, Slide, ClientRectangle);
                // As in PowerPoint's normal view, empty placeholders show a dashed outline to type into.
                using (Pen pen = new Pen(Color.Gray, 0) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                    foreach (PowerPoint.Shape shape in Slide.Shapes)
                        if (shape.Type == MsoShapeType.msoPlaceholder && shape.TextFrame.TextRange.Text == "") e.Graphics.DrawRectangle(pen, shape.Left, shape.Top, shape.Width, shape.Height);
            }
            catch (Exception) { }
        }

        /// <summary>The slide keeps its aspect ratio, centred in the bounds.</summary>
        public static void Draw(Graphics g, PowerPoint.Slide slide, Rectangle bounds)
        {
            PointF at;
            float scale = Place(slide, bounds, out at);
            g.TranslateTransform(at.X, at.Y);
            g.ScaleTransform(scale, scale);
            g.FillRectangle(Brushes.White, 0, 0, slide.Master.Width, slide.Master.Height);
            foreach (PowerPoint.Shape shape in slide.Shapes)
            {
                if (shape.Visible == MsoTriState.msoFalse) continue;
                RectangleF r = new RectangleF(shape.Left, shape.Top, shape.Width, shape.Height);
                Image picture = ShapeImage(shape);
                if (picture != null) g.DrawImage(picture, r);
                else if (shape.HasTable == MsoTriState.msoTrue) DrawTable(g, shape.Table, r);
                else if (shape.HasTextFrame == MsoTriState.msoTrue) DrawText(g, shape.TextFrame.TextRange, r);
            }
        }

        /// <summary>The slide's scale in the bounds and its top-left corner there.</summary>
        private static float Place(PowerPoint.Slide slide, Rectangle bounds, out PointF at)
        {
            float w = slide.Master.Width, h = slide.Master.Height;
            float scale = Math.Min((bounds.Width - 8) / w, (bounds.Height - 8) / h);
            at = new PointF(bounds.Left + (bounds.Width - w * scale) / 2, bounds.Top + (bounds.Height - h * scale) / 2);
            return scale;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (Slide == null) return;
            PointF at;
            float scale = Place(Slide, ClientRectangle, out at);
            for (int i = Slide.Shapes.Count; i >= 1; i--)
            {
                PowerPoint.Shape shape = Slide.Shapes[i];
                RectangleF r = new RectangleF(at.X + shape.Left * scale, at.Y + shape.Top * scale, shape.Width * scale, shape.Height * scale);
                if (shape.Visible != MsoTriState.msoFalse && shape.HasTextFrame == MsoTriState.msoTrue && r.Contains(e.Location))
                {
                    Edit(shape, Rectangle.Round(r), scale);
                    return;
                }
            }
        }

        /// <summary>Opens the editor over the shape, its text selected as PowerPoint selects it on a click into the text.</summary>
        private void Edit(PowerPoint.Shape shape, Rectangle r, float scale)
        {
            EndEdit();
            shape.TextFrame.TextRange.Select();
            editing = shape;
            float size = shape.TextFrame.TextRange.Font.Size > 0 ? shape.TextFrame.TextRange.Font.Size : 18;
            editor = new TextBox { Multiline = true, AcceptsReturn = true, Bounds = r, Text = shape.TextFrame.TextRange.Text.Replace("\r", "\r\n"),
                Font = new Font(FontFamily.GenericSansSerif, Math.Max(8, size * scale), GraphicsUnit.Pixel) };
            editor.LostFocus += (s, e) => EndEdit();
            editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) EndEdit(false); };
            Controls.Add(editor);
            editor.Focus();
        }

        /// <summary>Closes the editor; unless cancelled (Esc) its text goes to the shape, where the add-in reads it.</summary>
        public void EndEdit(bool keep = true)
        {
            TextBox box = editor;
            if (box == null) return;
            editor = null;
            string text = box.Text.Replace("\r\n", "\r").Replace('\n', '\r');
            Controls.Remove(box);
            box.Dispose();
            // As after typing in PowerPoint, the text selection is raised again with the new text.
            try { if (keep && text != editing.TextFrame.TextRange.Text) { editing.TextFrame.TextRange.Text = text; editing.TextFrame.TextRange.Select(); } }
            catch (Exception) { }
            Invalidate();
        }

        private static void DrawTable(Graphics g, PowerPoint.Table table, RectangleF r)
        {
            int rows = table.Rows.Count, cols = table.Columns.Count;
            float cw = r.Width / cols, rh = r.Height / rows;
            for (int i = 1; i <= rows; i++)
                for (int j = 1; j <= cols; j++)
                {
                    RectangleF c = new RectangleF(r.Left + (j - 1) * cw, r.Top + (i - 1) * rh, cw, rh);
                    g.DrawRectangle(Pens.Black, c.X, c.Y, c.Width, c.Height);
                    DrawText(g, table.Cell(i, j).Shape.TextFrame.TextRange, c);
                }
        }

        /// <summary>Paragraph by paragraph at PowerPoint's line pitch (size x 1.2 x SpaceWithin, or SpaceWithin points),
        /// the text at the foot of its pitch, numbered bullets in front: so option lines meet the chart's bars.</summary>
        private static void DrawText(Graphics g, PowerPoint.TextRange text, RectangleF r)
        {
            float size = 18;
            try { if (text.Font.Size > 0) size = text.Font.Size; } catch (Exception) { }
            PowerPoint.ParagraphFormat pf = text.ParagraphFormat;
            float pitch = pf.LineRuleWithin == MsoTriState.msoFalse ? pf.SpaceWithin : size * 1.2f * pf.SpaceWithin;
            bool numbered = pf.Bullet.Type == PowerPoint.PpBulletType.ppBulletNumbered;
            string[] paras = text.Text.Split('\r');
            float y = r.Top + 3.6f, width = Math.Max(1, r.Width - 14.4f);
            using (Font font = new Font(FontFamily.GenericSansSerif, size, GraphicsUnit.Pixel))
                for (int i = 0; i < paras.Length; i++)
                {
                    string line = paras[i].Replace('\v', '\n');
                    if (numbered) line = Bullet(pf.Bullet.Style, i + 1) + " " + line;
                    float h = g.MeasureString(line, font, (int)width).Height;
                    int lines = Math.Max(1, (int)Math.Round(h / font.GetHeight(g)));
                    float top = y + Math.Max(0, pitch - size * 1.2f);
                    g.DrawString(line, font, Brushes.Black, new RectangleF(r.Left + 7.2f, top, width, Math.Max(h, r.Bottom - top)));
                    y += lines * Math.Max(pitch, size * 1.2f);
                }
        }

        private static string Bullet(PowerPoint.PpNumberedBulletStyle style, int n)
        {
            switch (style)
            {
                case PowerPoint.PpNumberedBulletStyle.ppBulletAlphaUCPeriod: return ((char)('A' + (n - 1) % 26)) + ".";
                case PowerPoint.PpNumberedBulletStyle.ppBulletAlphaLCPeriod: return ((char)('a' + (n - 1) % 26)) + ".";
                case PowerPoint.PpNumberedBulletStyle.ppBulletArabicParenRight: return n + ")";
                default: return n + ".";
            }
        }

        private static readonly System.Collections.Generic.Dictionary<byte[], Image> pictures = new System.Collections.Generic.Dictionary<byte[], Image>();

        private static Image ShapeImage(PowerPoint.Shape shape)
        {
            byte[] data = shape.PictureData;
            if (data == null) return null;
            Image image;
            if (!pictures.TryGetValue(data, out image))
                pictures[data] = image = Image.FromStream(new System.IO.MemoryStream(data));
            return image;
        }
    }
}
