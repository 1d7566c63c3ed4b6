// Draws a ribbon tab as a WinForms tool strip and keeps it in step with the controls' state.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace PowerPointHost
{
    static class RibbonView
    {
        /// <summary>One strip per tab: each group is a caption followed by its controls and a separator.</summary>
        public static ToolStrip Build(RibbonTab tab)
        {
            ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32) };
            foreach (RibbonGroup group in tab.Groups)
            {
                List<ToolStripItem> items = new List<ToolStripItem>();
                ToolStripLabel caption = new ToolStripLabel { ForeColor = Color.DimGray };
                items.Add(caption);
                foreach (RibbonControl c in group.Items) items.Add(Item(strip, c, group));
                items.Add(new ToolStripSeparator());
                Bind(strip, group, () =>
                {
                    caption.Text = "[" + Text(group.Label) + "]";
                    foreach (ToolStripItem i in items) i.Available = group.Visible && (i.Tag == null || ((RibbonControl)i.Tag).Visible);
                });
                strip.Items.AddRange(items.ToArray());
            }
            return strip;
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
