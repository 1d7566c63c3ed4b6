// The host's main window: the add-in's ribbon, the slide list, the current slide, the add-in's task
// panes docked at the right, and the slide show (F5 from the first slide, Shift+F5 from the current).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointHost
{
    public class HostForm : Form
    {
        private readonly PowerPoint.Application app;
        private readonly TabControl ribbonTabs = new TabControl { Dock = DockStyle.Top, Height = 112 };
        private readonly ListBox slideList = new ListBox { Dock = DockStyle.Left, Width = 200, IntegralHeight = false };
        private readonly SlideCanvas canvas = new SlideCanvas { Dock = DockStyle.Fill };
        private readonly Dictionary<CustomTaskPane, Panel> paneHosts = new Dictionary<CustomTaskPane, Panel>();
        private readonly Timer tmrSync = new Timer { Interval = 300 };
        private ShowForm show;
        private bool filling;

        public HostForm(PowerPoint.Application app, PowerPoint.Presentation pres, RibbonBase[] ribbons, HostFactory factory)
        {
            this.app = app;
            Text = "PowerPoint";
            Size = new Size(1280, 800);
            KeyPreview = true;
            Controls.Add(canvas);
            Controls.Add(slideList);
            Controls.Add(ribbonTabs);
            foreach (RibbonBase ribbon in ribbons)
                foreach (RibbonTab tab in ribbon.Tabs)
                {
                    TabPage page = new TabPage();
                    page.Controls.Add(RibbonView.Build(tab));
                    ribbonTabs.TabPages.Add(page);
                    EventHandler apply = (s, e) => page.Text = tab.Label;
                    apply(null, null);
                    tab.Changed += (s, e) => { if (IsHandleCreated) BeginInvoke(apply); else apply(null, null); };
                }
            foreach (CustomTaskPaneCollection panes in factory.TaskPaneCollections)
            {
                for (int i = 0; i < panes.Count; i++) AddPane(panes[i]);
                panes.PaneAdded += (s, e) => OnUi(() => AddPane((CustomTaskPane)s));
                panes.PaneRemoved += (s, e) => OnUi(() => RemovePane((CustomTaskPane)s));
            }
            // A click on the slide gives the window the keys (F5), as a window manager would, e.g. after a dialog closed.
            canvas.MouseDown += (s, e) => { Activate(); Focus(); };
            // No window manager hands the keys on when the window that had them goes (a dialog, the add-in's hidden ranking form): the show, else this window, takes them.
            EventHandler takeKeys = (s, e) => { foreach (Form o in Application.OpenForms) if (o.ContainsFocus) return; Form top = (Form)show ?? this; if (top.CanFocus) { top.Activate(); top.Focus(); } };
            Application.Idle += takeKeys;
            FormClosed += (s, e) => Application.Idle -= takeKeys;
            slideList.SelectedIndexChanged += (s, e) =>
            {
                if (!filling && slideList.SelectedIndex >= 0) Try(() => app.ActivePresentation.Slides[slideList.SelectedIndex + 1].Select());
            };
            app.SlideShowBegin += w => BeginInvoke((Action)(() => OpenShow(w)));
            app.SlideShowNextSlide += w => BeginInvoke((Action)(() => show?.Invalidate()));
            // As in PowerPoint, the editing window takes the keys back when the show ends (no window manager does it here).
            app.SlideShowEnd += p => BeginInvoke((Action)(() => { ShowForm f = show; show = null; f?.Close(); Activate(); Focus(); }));
            tmrSync.Tick += (s, e) => SyncSlides();
            Shown += (s, e) =>
            {
                Try(() => pres.Windows[1].Activate());
                tmrSync.Start();
            };
            FormClosing += (s, e) => { tmrSync.Stop(); if (show != null) Try(() => app.ActivePresentation.SlideShowWindow.View.Exit()); };
            // The panes belong to the add-in, which disposes them at shutdown.
            FormClosed += (s, e) => { foreach (KeyValuePair<CustomTaskPane, Panel> p in paneHosts) p.Value.Controls.Remove(p.Key.Control); };
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Control && e.KeyCode == Keys.S) { SaveActive(); e.Handled = true; }
            if (e.KeyCode != Keys.F5) return;
            int from = e.Shift ? Math.Max(1, slideList.SelectedIndex + 1) : 1;
            Try(() => StartShow(app.ActivePresentation, from));
            e.Handled = true;
        }

        private static void StartShow(PowerPoint.Presentation pres, int from)
        {
            pres.SlideShowSettings.StartingSlide = from;
            pres.SlideShowSettings.Run();
        }

        /// <summary>Ctrl+S: the text being edited goes to its shape, then the deck is saved (Save As for one never saved).</summary>
        private void SaveActive()
        {
            canvas.EndEdit();
            try
            {
                Save(app.ActivePresentation, () =>
                {
                    using (SaveFileDialog d = new SaveFileDialog { Filter = "PowerPoint (*.pptx)|*.pptx", FileName = app.ActivePresentation.Name + ".pptx",
                        InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) })
                        return d.ShowDialog(this) == DialogResult.OK ? d.FileName : null;
                });
            }
            catch (Exception ex) { MessageBox.Show(this, ex.Message, Text); }
            Activate(); Focus();
        }

        /// <summary>Saves as PowerPoint does: a deck never saved asks for its file name first (no name, no save).</summary>
        public static void Save(PowerPoint.Presentation pres, Func<string> askName)
        {
            if (pres.Path != "") { pres.Save(); return; }
            string file = askName();
            if (file != null) pres.SaveAs(file);
        }

        private void OpenShow(PowerPoint.SlideShowWindow w)
        {
            if (show != null) return;
            ShowForm f = show = new ShowForm(w);
            // Closing the window by hand ends the show too.
            f.FormClosed += (s, e) => { if (show == f) { show = null; Try(() => w.View.Exit()); } };
            f.Show();
            // The add-in hands the keys back to the show (SlideShowWindow.Activate) after its own windows appear.
            w.Activated += (s, e) => OnUi(() => { if (show == f) { f.Activate(); f.Focus(); } });
            // Topmost windows (the add-in's vote bar) stay above the show, as on Windows; without a window manager they are raised here.
            foreach (Form o in Application.OpenForms) if (o != f && o.TopMost && o.Visible) o.BringToFront();
        }

        /// <summary>Lists the slides of the active presentation and follows the model's selection.</summary>
        private void SyncSlides()
        {
            PowerPoint.Presentation pres = null;
            Try(() => pres = app.ActivePresentation);
            if (pres == null) return;
            Text = "PowerPoint - " + pres.Name;
            List<string> names = new List<string>();
            for (int i = 1; i <= pres.Slides.Count; i++) names.Add(i + ". " + SlideCanvas.Title(pres.Slides[i]));
            int current = -1;
            Try(() => current = app.ActiveWindow.Selection.SlideRange[1].SlideIndex - 1);
            filling = true;
            bool same = names.Count == slideList.Items.Count;
            for (int i = 0; same && i < names.Count; i++) same = names[i] == (string)slideList.Items[i];
            if (!same) { slideList.Items.Clear(); slideList.Items.AddRange(names.ToArray()); }
            if (current < names.Count && slideList.SelectedIndex != current) slideList.SelectedIndex = current;
            filling = false;
            canvas.Slide = current >= 0 && current < names.Count ? pres.Slides[current + 1] : null;
            canvas.Invalidate();
        }

        private void AddPane(CustomTaskPane pane)
        {
            Panel host = new Panel { Dock = DockStyle.Right, Width = pane.Width, Visible = pane.Visible };
            host.Controls.Add(pane.Control);
            pane.Control.Dock = DockStyle.Fill;
            host.Controls.Add(new Label { Text = pane.Title, Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ControlDark });
            paneHosts[pane] = host;
            pane.VisibleChanged += (s, e) => OnUi(() => host.Visible = pane.Visible);
            pane.WidthChanged += (s, e) => OnUi(() => host.Width = pane.Width);
            Controls.Add(host);
            ribbonTabs.SendToBack();
            canvas.BringToFront();
        }

        private void RemovePane(CustomTaskPane pane)
        {
            Panel host;
            if (!paneHosts.TryGetValue(pane, out host)) return;
            paneHosts.Remove(pane);
            host.Controls.Remove(pane.Control);
            Controls.Remove(host);
            host.Dispose();
        }

        private void OnUi(Action a) { if (IsHandleCreated && InvokeRequired) BeginInvoke(a); else a(); }

        private static void Try(Action a) { try { a(); } catch (Exception) { } }
    }
}
