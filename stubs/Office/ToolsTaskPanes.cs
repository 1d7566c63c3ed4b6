// Stand-in for the VSTO custom task panes (Microsoft.Office.Tools.CustomTaskPane and
// CustomTaskPaneCollection). The host shows each pane's control docked at the side of its window.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Tools
{
    public class CustomTaskPane
    {
        private bool visible;
        private int width = 300;

        internal CustomTaskPane(UserControl control, string title) { Control = control; Title = title; }

        public UserControl Control { get; }
        public string Title { get; }
        public Microsoft.Office.Core.MsoCTPDockPositionRestrict DockPositionRestrict { get; set; }

        /// <summary>Raised when Visible changes (sender is the pane).</summary>
        public event EventHandler VisibleChanged;
        /// <summary>Raised when Width changes, so the host can resize the dock.</summary>
        public event EventHandler WidthChanged;

        public bool Visible
        {
            get { return visible; }
            set { if (visible == value) return; visible = value; VisibleChanged?.Invoke(this, EventArgs.Empty); }
        }

        public int Width
        {
            get { return width; }
            set { if (width == value) return; width = value; WidthChanged?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class CustomTaskPaneCollection : IDisposable
    {
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();

        /// <summary>Raised after a pane is added (sender is the pane).</summary>
        public event EventHandler PaneAdded;
        /// <summary>Raised after a pane is removed (sender is the pane).</summary>
        public event EventHandler PaneRemoved;

        public int Count { get { return panes.Count; } }
        public CustomTaskPane this[int index] { get { return panes[index]; } }

        /// <summary>A new pane starts hidden, as in Office, which creates its control at once (the control's Load runs here).</summary>
        public CustomTaskPane Add(UserControl control, string title)
        {
            control.CreateControl();
            CustomTaskPane pane = new CustomTaskPane(control, title);
            panes.Add(pane);
            PaneAdded?.Invoke(pane, EventArgs.Empty);
            return pane;
        }

        public bool Remove(CustomTaskPane customTaskPane)
        {
            if (!panes.Remove(customTaskPane)) return false;
            PaneRemoved?.Invoke(customTaskPane, EventArgs.Empty);
            customTaskPane.Control.Dispose();
            return true;
        }

        public void BeginInit() { }
        public void EndInit() { }

        public void Dispose()
        {
            while (panes.Count > 0) Remove(panes[panes.Count - 1]);
        }
    }
}
