// Stand-in for DevExpress: bar items, their shortcuts and links, the bar manager, the bar-and-docking controller and the bar localizer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public partial class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public partial class BarItem : System.ComponentModel.Component
    {
        public int Id { get; set; }
        public string Caption { get; set; }
        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public BarItemVisibility Visibility { get; set; }
        public bool Enabled { get; set; } = true;

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    public partial class BarButtonItem : BarItem { }

    public partial class BarItemLinkCollection : List<BarItem>
    {
        /// <summary>
        /// Ignores beginGroup and stores the item itself. In DevExpress the collection holds
        /// BarItemLink objects, and beginGroup starts a new group with a separator.
        /// </summary>
        public void Add(BarItem item, bool beginGroup) { Add(item); }
    }

    public partial class BarSubItem : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public partial class BarManager : System.ComponentModel.Component
    {
        public Control Form { get; set; }
    }

    public partial class AppearanceObject
    {
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public partial class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public partial class BarAppearances
    {
        public Font ItemsFont { get; set; }
        public StateAppearances BarAppearance { get; } = new StateAppearances();
    }

    public partial class RibbonAppearances
    {
        public AppearanceObject FormCaption { get; } = new AppearanceObject();
        public AppearanceObject PageHeader { get; } = new AppearanceObject();
        public AppearanceObject PageGroupCaption { get; } = new AppearanceObject();
        public AppearanceObject PageCategory { get; } = new AppearanceObject();
        public AppearanceObject Item { get; } = new AppearanceObject();
        public AppearanceObject ItemHovered { get; } = new AppearanceObject();
        public AppearanceObject ItemPressed { get; } = new AppearanceObject();
        public AppearanceObject ItemDisabled { get; } = new AppearanceObject();
    }

    public partial class DockingAppearances
    {
        public AppearanceObject PanelCaption { get; } = new AppearanceObject();
    }

    public partial class BarAndDockingController : System.ComponentModel.Component
    {
        public BarAppearances AppearancesBar { get; } = new BarAppearances();
        public RibbonAppearances AppearancesRibbon { get; } = new RibbonAppearances();
        public DockingAppearances AppearancesDocking { get; } = new DockingAppearances();
    }
}

namespace DevExpress.XtraBars.Localization
{
    public enum BarString { None, Close, Exit, About, Options }

    public partial class BarLocalizer
    {
        public static BarLocalizer Active { get; set; } = new BarLocalizer();

        /// <summary>
        /// Returns the enum member's name, such as "About" for BarString.About, whereas
        /// DevExpress's BarLocalizer returns localized display text.
        /// </summary>
        public virtual string GetLocalizedString(BarString id) { return id.ToString(); }
    }
}
