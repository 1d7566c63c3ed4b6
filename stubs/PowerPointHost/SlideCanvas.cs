// Draws one slide plainly: text boxes, tables and pictures at their places, scaled to the control.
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
            try { Draw(e.Graphics, Slide, ClientRectangle); }
            catch (Exception) { }
        }

        /// <summary>The slide keeps its aspect ratio, centred in the bounds.</summary>
        public static void Draw(Graphics g, PowerPoint.Slide slide, Rectangle bounds)
        {
            float w = slide.Master.Width, h = slide.Master.Height;
            float scale = Math.Min((bounds.Width - 8) / w, (bounds.Height - 8) / h);
            g.TranslateTransform(bounds.Left + (bounds.Width - w * scale) / 2, bounds.Top + (bounds.Height - h * scale) / 2);
            g.ScaleTransform(scale, scale);
            g.FillRectangle(Brushes.White, 0, 0, w, h);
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
