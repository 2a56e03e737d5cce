// Stand-in for DevExpress: menu items and popup menus (shown as a context menu strip) and the grid's popup menus.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public partial class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { Click += click; }

        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }

        public event EventHandler Click;

        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }

        internal virtual ToolStripItem CreateStripItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Caption) { Enabled = Enabled };
            item.Click += (sender, e) => PerformClick();
            return item;
        }
    }

    public partial class DXMenuItemCollection : Collection<DXMenuItem> { }

    public partial class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        internal void FillStrip(ToolStripItemCollection target)
        {
            foreach (DXMenuItem item in Items)
            {
                if (!item.Visible)
                    continue;
                if (item.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                target.Add(item.CreateStripItem());
            }
        }

        internal override ToolStripItem CreateStripItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Caption) { Enabled = Enabled };
            FillStrip(item.DropDownItems);
            return item;
        }
    }

    public partial class DXPopupMenu : DXSubMenuItem
    {
        internal void Show(Control control, Point point)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            FillStrip(strip.Items);
            strip.Closed += (sender, e) => strip.BeginInvoke(new Action(strip.Dispose));
            strip.Show(control, point);
        }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    using DevExpress.Utils.Menu;
    using DevExpress.XtraGrid.Views.Grid;

    public partial class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; }
    }

    public partial class GridViewColumnMenu : GridViewMenu
    {
        /// <summary>
        /// This stub's column menu starts with no items, unlike DevExpress, which fills a column
        /// menu with its standard sort and group commands when it is initialized for a column.
        /// </summary>
        public GridViewColumnMenu(GridView view) : base(view) { }
    }
}
