// The slide show window: draws the show's current slide full screen and moves through the show
// with the keys PowerPoint uses (arrows, Page Up/Down, Space, Enter, Home/End, click; Esc ends).
using System;
using System.Drawing;
using System.Windows.Forms;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointHost
{
    class ShowForm : Form
    {
        private readonly PowerPoint.SlideShowWindow window;

        public ShowForm(PowerPoint.SlideShowWindow window)
        {
            this.window = window;
            Text = "PowerPoint Slide Show";
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.Bounds;
            BackColor = Color.Black;
            DoubleBuffered = true;
            KeyPreview = true;
            // The add-in changes the slide's shapes (its chart) while the show runs: redraw in step.
            Timer tmrPaint = new Timer { Interval = 300 };
            tmrPaint.Tick += (s, e) => Invalidate();
            tmrPaint.Start();
            FormClosed += (s, e) => tmrPaint.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            try { SlideCanvas.Draw(e.Graphics, window.View.Slide, ClientRectangle); }
            catch (Exception) { }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            PowerPoint.SlideShowView view = window.View;
            switch (e.KeyCode)
            {
                case Keys.Right: case Keys.Down: case Keys.PageDown: case Keys.Space: case Keys.Enter: case Keys.N:
                    view.Next(); break;
                case Keys.Left: case Keys.Up: case Keys.PageUp: case Keys.Back: case Keys.P:
                    view.Previous(); break;
                case Keys.Home: view.First(); break;
                case Keys.End: view.Last(); break;
                case Keys.Escape: view.Exit(); break;
                default: return;
            }
            e.Handled = true;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A right click steps back one slide here, while PowerPoint by default opens its
            // shortcut menu during a show.
            if (e.Button == MouseButtons.Left) window.View.Next();
            else if (e.Button == MouseButtons.Right) window.View.Previous();
            Invalidate();
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Invalidate(); }
    }
}
