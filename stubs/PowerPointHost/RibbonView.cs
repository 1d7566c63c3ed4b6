// Draws a ribbon tab as WinForms tool strips, one per group, and keeps them in step with the controls' state.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace PowerPointHost
{
    static class RibbonView
    {
        /// <summary>One strip per group (a caption followed by its controls and a separator); the strips wrap into rows,
        /// so that no control falls into an overflow, where under Mono a split button opens no drop-down.</summary>
        public static Control Build(RibbonTab tab)
        {
            RibbonPanel panel = new RibbonPanel { Dock = DockStyle.Fill };
            foreach (RibbonGroup group in tab.Groups)
            {
                ToolStrip strip = new ToolStrip { Dock = DockStyle.None, Margin = Padding.Empty, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32) };
                List<ToolStripItem> items = new List<ToolStripItem>();
                ToolStripLabel caption = new ToolStripLabel { ForeColor = Color.DimGray };
                items.Add(caption);
                foreach (RibbonControl c in group.Items) items.Add(Item(strip, c, group));
                items.Add(new ToolStripSeparator());
                Bind(strip, group, () =>
                {
                    caption.Text = "[" + Text(group.Label) + "]";
                    foreach (ToolStripItem i in items) i.Available = group.Visible && (i.Tag == null || ((RibbonControl)i.Tag).Visible);
                    strip.Visible = group.Visible;
                });
                strip.Items.AddRange(items.ToArray());
                panel.Controls.Add(strip);
            }
            return panel;
        }

        /// <summary>Gives its strips the height of their tallest control (Mono's strips keep their default height) and the
        /// tab control around it the height of its rows, as the ribbon grows with its window.</summary>
        private class RibbonPanel : FlowLayoutPanel
        {
            protected override void OnLayout(LayoutEventArgs e)
            {
                int row = 0;
                foreach (ToolStrip s in Controls)
                    foreach (ToolStripItem i in s.Items) if (i.Available) row = Math.Max(row, i.GetPreferredSize(Size.Empty).Height + i.Margin.Vertical + s.Padding.Vertical);
                foreach (ToolStrip s in Controls) s.MinimumSize = new Size(0, row);
                base.OnLayout(e);
                int bottom = 0;
                foreach (Control c in Controls) if (c.Visible) bottom = Math.Max(bottom, c.Bottom + c.Margin.Bottom);
                Control tabs = Parent?.Parent;
                if (tabs != null && bottom > 0 && bottom + Padding.Bottom != Height) tabs.Height += bottom + Padding.Bottom - Height;
            }
        }

        private static string Text(string label) { return (label ?? "").Replace("\r\n", " ").Replace("\n", " ").Trim(); }

        private static ToolStripItem Item(ToolStrip owner, RibbonControl c, RibbonGroup group)
        {
            bool top = group != null;
            ToolStripItem item;
            IList<RibbonControl> children = null;
            if (c is RibbonSeparator) item = new ToolStripSeparator();
            else if (c is RibbonSplitButton split)
            {
                ToolStripSplitButton b = new ToolStripSplitButton();
                b.ButtonClick += (s, e) => Click(c);
                item = b; children = split.Items;
            }
            else if (c is RibbonMenu menu)
            {
                item = top ? (ToolStripItem)new ToolStripDropDownButton() : new ToolStripMenuItem();
                children = menu.Items;
            }
            else
            {
                item = top ? (ToolStripItem)new ToolStripButton() : new ToolStripMenuItem();
                item.Click += (s, e) => Click(c);
            }
            if (children != null)
            {
                ToolStripDropDownItem dd = (ToolStripDropDownItem)item;
                foreach (RibbonControl child in children) dd.DropDownItems.Add(Item(owner, child, null));
            }
            item.Tag = c;
            if (top) item.ImageScaling = ToolStripItemImageScaling.None;
            Bind(owner, c, () =>
            {
                bool large = top && c.ControlSize == Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
                item.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
                item.Text = large ? (c.Label ?? "").Trim() : Text(c.Label);
                item.ToolTipText = c.ScreenTip;
                item.Image = c.Image;
                item.Enabled = c.Enabled;
                item.Available = c.Visible && (group == null || group.Visible);
                bool isChecked = c is RibbonToggleButton t ? t.Checked : c is RibbonCheckBox k && k.Checked;
                if (item is ToolStripButton tb) tb.Checked = isChecked;
                if (item is ToolStripMenuItem mi) mi.Checked = isChecked;
            });
            return item;
        }

        /// <summary>Office catches what a ribbon callback throws and goes on; the host prints it.</summary>
        private static void Click(RibbonControl c)
        {
            try { c.PerformClick(); }
            catch (Exception e) { Console.Error.WriteLine(e); }
        }

        /// <summary>Applies the state now and again on every change, on the UI thread.</summary>
        private static void Bind(Control owner, RibbonComponent c, Action apply)
        {
            apply();
            c.Changed += (s, e) =>
            {
                if (owner.IsDisposed) return;
                if (owner.IsHandleCreated && owner.InvokeRequired) owner.BeginInvoke(apply);
                else apply();
            };
        }
    }
}
