/*
 * Single-property setters and getters for a DevExpress RibbonControl, its quick access toolbar and
 * its status bar, plus a cast to IRibbonHost. Apart from that cast, each method writes one value
 * or returns one child object and keeps no state, so a ribbon option ends up with whatever the
 * last call for it wrote. Holder094 and StateHolder63 return the toolbar and status bar, which the
 * toolbar setters and InstanceHolder096 then act on. Options typed DefaultBoolean take three
 * states, while the rest take plain bool.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace App.Grids
{
    internal static class ServiceHolder58
    {
        /// <summary>
        /// Turns keyboard key tips on or off for the ribbon.
        /// </summary>
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.AllowKeyTips = value; }
    }

    internal static class InstanceHolder22
    {
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.ShowCategoryInCaption = value; }
        /// <summary>
        /// These overloads set AllowDrop on any WinForms control, while the RibbonControl overload
        /// of the same name sets ShowCategoryInCaption; the static type of the first argument picks
        /// the overload, so a ribbon passed as Control gets AllowDrop and one passed as
        /// RibbonControl gets the caption flag.
        /// </summary>
        internal static void Invoke(System.Windows.Forms.Control control, bool value) { control.AllowDrop = value; }
        internal static void Apply(System.Windows.Forms.Control control, bool value) { control.AllowDrop = value; }
    }

    internal static class ShowItemCaptionsInPageHeaderSetter
    {
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.ShowItemCaptionsInPageHeader = value; }
    }

    internal static class InstanceHolder0182
    {
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.ShowItemCaptionsInQAT = value; }
    }

    internal static class AutoSizeItemsSetter
    {
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.AutoSizeItems = value; }
    }

    internal static class RibbonOptionHolder
    {
        /// <summary>
        /// Enables or disables end-user customization of the ribbon.
        /// </summary>
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.AllowCustomization = value; }
    }

    internal static class AllowTrimPageTextSetter
    {
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.AllowTrimPageText = value; }
    }

    internal static class RibbonToggleHolder
    {
        /// <summary>
        /// Controls whether the user may collapse the ribbon; RibbonStateHolder sets the collapsed
        /// state itself.
        /// </summary>
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.AllowMinimizeRibbon = value; }
    }

    internal static class InstanceHolder21
    {
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.ShowQatLocationSelector = value; }
    }

    internal static class InstanceHolder81
    {
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.ShowSearchItem = value; }
    }

    internal static class Holder033
    {
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.AllowMdiChildButtons = value; }
    }

    /// <summary>
    /// Default leaves the application button to the ribbon's own rules, while True or False forces
    /// it shown or hidden.
    /// </summary>
    internal static class StateHolder119
    {
        internal static void Invoke(RibbonControl ribbon, DefaultBoolean value) { ribbon.ShowApplicationButton = value; }
    }

    internal static class Holder135
    {
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.AllowGlyphSkinning = value; }
    }

    internal static class SingletonHolder30
    {
        /// <summary>
        /// Chooses how a child form's ribbon merges into this one in an MDI setup.
        /// </summary>
        internal static void Invoke(RibbonControl ribbon, RibbonMdiMergeStyle value) { ribbon.MdiMergeStyle = value; }
    }

    internal static class ServiceHolder75
    {
        internal static void Invoke(RibbonControl ribbon, DefaultBoolean value) { ribbon.ShowExpandCollapseButton = value; }
    }

    internal static class StateHolder73
    {
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.ShowMoreCommandsButton = value; }
    }

    internal static class ComponentHolder062
    {
        /// <summary>
        /// ServiceHolder75, ComponentHolder062 and InstanceHolder1442 all take DefaultBoolean, so
        /// Default defers to the ribbon's own choice for those buttons.
        /// </summary>
        internal static void Invoke(RibbonControl ribbon, DefaultBoolean value) { ribbon.ShowDisplayOptionsMenuButton = value; }
    }

    internal static class InstanceHolder1442
    {
        internal static void Invoke(RibbonControl ribbon, DefaultBoolean value) { ribbon.ShowFullScreenButton = value; }
    }

    internal static class InstanceHolder1113
    {
        /// <summary>
        /// Allows HTML-formatted text in ribbon captions.
        /// </summary>
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.AllowHtmlText = value; }
    }

    internal static class RibbonStateHolder
    {
        /// <summary>
        /// Writes the same property as RibbonMinimizedSetter, so either can apply a restored
        /// minimized state.
        /// </summary>
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.Minimized = value; }
    }

    internal static class InstanceHolder48
    {
        /// <summary>
        /// Chooses when the ribbon's page headers are shown.
        /// </summary>
        internal static void Invoke(RibbonControl ribbon, ShowPageHeadersMode value) { ribbon.ShowPageHeadersMode = value; }
    }

    internal static class DrawGroupsBorderSetter
    {
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.DrawGroupsBorder = value; }
    }

    internal static class InstanceHolder0522
    {
        /// <summary>
        /// DrawGroupsBorder and DrawGroupCaptions are independent flags; one can be turned off
        /// while the other stays on.
        /// </summary>
        internal static void Invoke(RibbonControl ribbon, bool value) { ribbon.DrawGroupCaptions = value; }
    }

    internal static class Holder094
    {
        /// <summary>
        /// The quick access toolbar settings below act on the object returned here.
        /// </summary>
        internal static RibbonQuickAccessToolbar Invoke(RibbonControl ribbon) { return ribbon.Toolbar; }
    }

    internal static class IconSetter
    {
        internal static void Invoke(RibbonQuickAccessToolbar toolbar, Icon icon) { toolbar.Icon = icon; }
    }

    internal static class ToolbarFlagHolder
    {
        /// <summary>
        /// Shows or hides the customize item on the quick access toolbar.
        /// </summary>
        internal static void Invoke(RibbonQuickAccessToolbar toolbar, bool value) { toolbar.ShowCustomizeItem = value; }
    }

    internal static class ShowBelowRibbonSetter
    {
        /// <summary>
        /// Moves the quick access toolbar below the ribbon when true.
        /// </summary>
        internal static void Invoke(RibbonQuickAccessToolbar toolbar, bool value) { toolbar.ShowBelowRibbon = value; }
    }

    internal static class StateHolder63
    {
        /// <summary>
        /// The status bar obtained here is the object whose visibility InstanceHolder096 sets.
        /// </summary>
        internal static RibbonStatusBar Invoke(RibbonControl ribbon) { return ribbon.StatusBar; }
    }

    internal static class InstanceHolder096
    {
        internal static void Invoke(RibbonStatusBar statusBar, bool value) { statusBar.Visible = value; }
    }

    internal static class RibbonHostCaster
    {
        /// <summary>
        /// Both names use as, so an object that does not implement IRibbonHost, or null, gives null
        /// rather than an exception; RibbonHostHolder.HostInstance has this same type.
        /// </summary>
        internal static IRibbonHost Cast(object value) { return value as IRibbonHost; }
        internal static IRibbonHost TryCast(object value) { return value as IRibbonHost; }
    }
}
