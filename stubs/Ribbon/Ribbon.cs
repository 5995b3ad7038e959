// Stand-in for the ribbon control library, which no package registry serves. Written from the
// callers in src/ with only the members they use: a control docked at the top that draws an orb,
// the tab headers and the selected tab's panels with their buttons.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// An item of a ribbon panel or of the orb menu.
    /// </summary>
    public class RibbonItem : Component
    {
        private string text;
        internal Ribbon Owner;
        internal Rectangle Bounds;

        public event EventHandler Click;

        public string Text
        {
            get { return text; }
            set { text = value; Redraw(); }
        }

        internal virtual void PerformClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        protected void Redraw()
        {
            if (Owner != null)
                Owner.Invalidate();
        }
    }

    public class RibbonSeparator : RibbonItem
    {
    }

    public class RibbonButton : RibbonItem
    {
        private Image image;
        private bool enabled = true;
        private bool isChecked;

        public bool CheckOnClick { get; set; }

        public Image Image
        {
            get { return image; }
            set { image = value; Redraw(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Redraw(); }
        }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; Redraw(); }
        }

        /// <summary>
        /// A disabled button ignores the click. A toggle flips Checked before Click is raised.
        /// </summary>
        internal override void PerformClick()
        {
            if (!enabled)
                return;
            if (CheckOnClick)
                Checked = !Checked;
            base.PerformClick();
        }
    }

    public class RibbonOrbMenuItem : RibbonButton
    {
    }

    public class RibbonOrbRecentItem : RibbonButton
    {
    }

    public class RibbonOrbOptionButton : RibbonButton
    {
    }

    public class RibbonPanel : Component
    {
        public string Text { get; set; }
        public List<RibbonItem> Items { get; } = new List<RibbonItem>();
    }

    public class RibbonTab : Component
    {
        internal Rectangle Bounds;

        public string Text { get; set; }
        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();
        public bool Selected { get; internal set; }

        public event EventHandler ActiveChanged;

        internal void OnActiveChanged()
        {
            if (ActiveChanged != null)
                ActiveChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The items that the orb's drop-down lists: menu items, recent items and option buttons.
    /// </summary>
    public class RibbonOrbDropDown
    {
        public List<RibbonItem> MenuItems { get; } = new List<RibbonItem>();
        public List<RibbonItem> RecentItems { get; } = new List<RibbonItem>();
        public List<RibbonItem> OptionItems { get; } = new List<RibbonItem>();
    }

    public class Ribbon : Control
    {
        private const int TabHeight = 24;
        private const int ButtonWidth = 64;
        private static readonly Rectangle OrbBounds = new Rectangle(4, 2, 44, 20);

        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public RibbonOrbDropDown OrbDropDown { get; } = new RibbonOrbDropDown();

        public RibbonTab ActiveTab
        {
            get { return Tabs.Find(t => t.Selected); }
            set { SelectTab(value); }
        }

        public Ribbon()
        {
            Dock = DockStyle.Top;
            Height = 120;
            DoubleBuffered = true;
            // Quick clicks, on a next button say, each count as a click rather than a double click.
            SetStyle(ControlStyles.StandardDoubleClick, false);
        }

        /// <summary>
        /// Selects a tab: ActiveChanged is raised for the tab left and for the tab chosen.
        /// </summary>
        internal void SelectTab(RibbonTab tab)
        {
            RibbonTab before = ActiveTab;
            if (before == tab)
                return;
            if (before != null)
            {
                before.Selected = false;
                before.OnActiveChanged();
            }
            tab.Selected = true;
            tab.OnActiveChanged();
            Invalidate();
        }

        private void LayoutItems(Graphics g)
        {
            int x = OrbBounds.Right + 8;
            foreach (RibbonTab tab in Tabs)
            {
                int width = (int)g.MeasureString(tab.Text ?? "", Font).Width + 16;
                tab.Bounds = new Rectangle(x, 2, width, TabHeight - 2);
                x += width + 2;
                int px = 4;
                foreach (RibbonPanel panel in tab.Panels)
                {
                    foreach (RibbonItem item in panel.Items)
                    {
                        item.Owner = this;
                        item.Bounds = new Rectangle(px, TabHeight + 4, ButtonWidth, Height - TabHeight - 26);
                        px += ButtonWidth + 2;
                    }
                    px += 12;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            LayoutItems(g);
            g.Clear(Color.FromArgb(223, 233, 245));
            g.FillEllipse(Brushes.SteelBlue, OrbBounds);
            foreach (RibbonTab tab in Tabs)
            {
                if (tab.Selected)
                    g.FillRectangle(Brushes.White, tab.Bounds);
                g.DrawRectangle(Pens.SteelBlue, tab.Bounds);
                g.DrawString(tab.Text, Font, Brushes.Black, tab.Bounds.X + 8, tab.Bounds.Y + 4);
                if (!tab.Selected)
                    continue;
                foreach (RibbonPanel panel in tab.Panels)
                {
                    if (panel.Items.Count == 0)
                        continue;
                    Rectangle first = panel.Items[0].Bounds;
                    Rectangle area = Rectangle.Union(first, panel.Items[panel.Items.Count - 1].Bounds);
                    area.Height += 18;
                    g.DrawRectangle(Pens.SteelBlue, area);
                    g.DrawString(panel.Text, Font, Brushes.DimGray, area.X + 2, area.Bottom - 16);
                    foreach (RibbonItem item in panel.Items)
                        DrawButton(g, item as RibbonButton);
                }
            }
        }

        private void DrawButton(Graphics g, RibbonButton button)
        {
            if (button == null)
                return;
            Rectangle r = button.Bounds;
            if (button.Checked)
                g.FillRectangle(Brushes.LightGoldenrodYellow, r);
            if (button.Image != null)
                g.DrawImage(button.Image, r.X + (r.Width - 32) / 2, r.Y + 4, 32, 32);
            Brush brush = button.Enabled ? Brushes.Black : Brushes.Gray;
            g.DrawString(button.Text, Font, brush, new RectangleF(r.X, r.Y + 40, r.Width, r.Height - 40),
                new StringFormat() { Alignment = StringAlignment.Center });
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            using (Graphics g = CreateGraphics())
                LayoutItems(g);
            if (OrbBounds.Contains(e.Location))
            {
                ShowOrbDropDown();
                return;
            }
            foreach (RibbonTab tab in Tabs)
            {
                if (tab.Bounds.Contains(e.Location))
                {
                    SelectTab(tab);
                    return;
                }
                if (!tab.Selected)
                    continue;
                foreach (RibbonPanel panel in tab.Panels)
                {
                    foreach (RibbonItem item in panel.Items)
                    {
                        if (item.Bounds.Contains(e.Location))
                        {
                            item.PerformClick();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The orb's items appear here in a plain ContextMenuStrip, with a separator between the
        /// non-empty lists. The library shows them instead in its own orb drop-down window.
        /// </summary>
        private void ShowOrbDropDown()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (List<RibbonItem> items in new[] { OrbDropDown.MenuItems, OrbDropDown.RecentItems, OrbDropDown.OptionItems })
            {
                if (menu.Items.Count > 0 && items.Count > 0)
                    menu.Items.Add(new ToolStripSeparator());
                foreach (RibbonItem item in items)
                {
                    if (item is RibbonSeparator)
                    {
                        menu.Items.Add(new ToolStripSeparator());
                        continue;
                    }
                    RibbonItem target = item;
                    menu.Items.Add(new ToolStripMenuItem(item.Text, (item as RibbonButton)?.Image, (s, a) => target.PerformClick()));
                }
            }
            menu.Show(this, new Point(OrbBounds.Left, OrbBounds.Bottom));
        }
    }
}
