// Stand-in for the VSTO designer ribbon (Microsoft.Office.Tools.Ribbon). Controls hold their state
// and raise Changed when it changes, so a host can draw them live; the host calls PerformClick for
// a user's click (toggle buttons and check boxes flip Checked first) and PerformLoad once.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace Microsoft.Office.Tools.Ribbon
{
    /// <summary>
    /// Ribbon controls keep their displayed properties in fields, and every setter goes through
    /// Set, which compares with the type's default equality and raises Changed only when the value
    /// really differs, so assigning the same label twice notifies nobody. PerformClick raises Click
    /// with the control as sender, and toggle buttons and check boxes flip Checked before that, so
    /// handlers already read the new state. GetRibbon casts the collection's factory to
    /// HostFactory, so any other RibbonFactory passed in throws InvalidCastException there; the
    /// layout methods have empty bodies.
    /// </summary>
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : EventArgs { }
    public class RibbonUIEventArgs : EventArgs { }

    public interface RibbonFactory
    {
        RibbonTab CreateRibbonTab();
        RibbonGroup CreateRibbonGroup();
        RibbonButton CreateRibbonButton();
        RibbonMenu CreateRibbonMenu();
        RibbonSplitButton CreateRibbonSplitButton();
        RibbonToggleButton CreateRibbonToggleButton();
        RibbonCheckBox CreateRibbonCheckBox();
        RibbonSeparator CreateRibbonSeparator();
    }

    public abstract class RibbonComponent
    {
        private string name = "";
        private object tag;

        /// <summary>Raised after any displayed property changes; may come from any thread.</summary>
        public event EventHandler Changed;

        public string Name { get { return name; } set { Set(ref name, value); } }
        public object Tag { get { return tag; } set { Set(ref tag, value); } }

        protected void Set<T>(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public abstract class RibbonControl : RibbonComponent
    {
        private string label, screenTip, superTip, keyTip, officeImageId;
        private bool enabled = true, visible = true, showImage, showLabel = true;
        private Image image;
        private Microsoft.Office.Core.RibbonControlSize controlSize;

        public event RibbonControlEventHandler Click;

        public string Label { get { return label; } set { Set(ref label, value); } }
        public string ScreenTip { get { return screenTip; } set { Set(ref screenTip, value); } }
        public string SuperTip { get { return superTip; } set { Set(ref superTip, value); } }
        public string KeyTip { get { return keyTip; } set { Set(ref keyTip, value); } }
        public string OfficeImageId { get { return officeImageId; } set { Set(ref officeImageId, value); } }
        public bool Enabled { get { return enabled; } set { Set(ref enabled, value); } }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }
        public bool ShowImage { get { return showImage; } set { Set(ref showImage, value); } }
        public bool ShowLabel { get { return showLabel; } set { Set(ref showLabel, value); } }
        public Image Image { get { return image; } set { Set(ref image, value); } }
        public Microsoft.Office.Core.RibbonControlSize ControlSize { get { return controlSize; } set { Set(ref controlSize, value); } }

        /// <summary>A user's click: raises Click with the control as sender.</summary>
        public virtual void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonTab : RibbonControl
    {
        public IList<RibbonGroup> Groups { get; } = new Collection<RibbonGroup>();
    }

    public class RibbonGroup : RibbonControl
    {
        public IList<RibbonControl> Items { get; } = new Collection<RibbonControl>();
    }

    public class RibbonMenu : RibbonControl
    {
        public IList<RibbonControl> Items { get; } = new Collection<RibbonControl>();
        public bool Dynamic { get; set; }
    }

    public class RibbonSplitButton : RibbonControl
    {
        public IList<RibbonControl> Items { get; } = new Collection<RibbonControl>();
    }

    public class RibbonButton : RibbonControl { }

    public class RibbonSeparator : RibbonControl { }

    public class RibbonToggleButton : RibbonControl
    {
        private bool isChecked;
        /// <summary>Setting it from code raises no Click.</summary>
        public bool Checked { get { return isChecked; } set { Set(ref isChecked, value); } }
        public override void PerformClick() { Checked = !Checked; base.PerformClick(); }
    }

    public class RibbonCheckBox : RibbonControl
    {
        private bool isChecked;
        /// <summary>Setting it from code raises no Click.</summary>
        public bool Checked { get { return isChecked; } set { Set(ref isChecked, value); } }
        public override void PerformClick() { Checked = !Checked; base.PerformClick(); }
    }

    public class RibbonBase : Component
    {
        protected RibbonBase(RibbonFactory factory) { Factory = factory; }

        public RibbonFactory Factory { get; }
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public IList<RibbonTab> Tabs { get; } = new Collection<RibbonTab>();
        public event RibbonUIEventHandler Load;

        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }

        /// <summary>Called by the host once, when Office would load the ribbon.</summary>
        public void PerformLoad() { Load?.Invoke(this, new RibbonUIEventArgs()); }
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        public RibbonCollectionBase(RibbonFactory factory) { this.factory = factory; }

        /// <summary>The ribbon of type T that the host created (created now if it was not yet).</summary>
        protected T GetRibbon<T>() where T : RibbonBase
        {
            return (T)((HostFactory)factory).GetRibbon(typeof(T));
        }
    }
}
