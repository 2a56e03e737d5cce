/*
 * Wraps, one operation per static method, the setup of a DevExpress GridControl and its views, a
 * SearchControl, popup DXMenuItems and a WindowsUIButtonPanel with its buttons, separators and
 * appearance flags. Objects made by the factories here are the arguments the other helpers expect:
 * a GridControl from GridControlFactory goes to the paint, navigator, view, drag, data-source,
 * focus and search-client helpers, and a WindowsUIButtonPanel from InstanceHolder0902 goes to the
 * panel setters and, through InstanceHolder075, to its Buttons collection. Nothing here keeps
 * state or checks arguments, and every event helper uses +=, so repeated calls stack extra
 * subscriptions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace App.Grids
{
    internal static class GridControlFactory
    {
        internal static GridControl Call() { return new GridControl(); }
    }

    internal static class UseDirectXPaintSetter
    {
        internal static void Invoke(GridControl control, DefaultBoolean value) { control.UseDirectXPaint = value; }
    }

    internal static class SingletonHolder19
    {
        internal static void Invoke(GridControl control, bool value) { control.UseEmbeddedNavigator = value; }
    }

    /// <summary>
    /// MainViewSetter and InstanceHolder80 both assign MainView but take their arguments in
    /// opposite order, view first here and control first there.
    /// </summary>
    internal static class MainViewSetter
    {
        internal static void Invoke(BaseView view, GridControl control) { control.MainView = view; }
    }

    internal static class InstanceHolder80
    {
        internal static void Invoke(GridControl control, BaseView view) { control.MainView = view; }
    }

    internal static class ViewCollectionGetter
    {
        internal static ViewRepositoryCollection Invoke(GridControl control) { return control.ViewCollection; }
    }

    internal static class ViewArrayFactory
    {
        /// <summary>
        /// Every slot of the new array starts null, and InstanceHolder010 passes the array to
        /// AddRange exactly as given, so whatever the slots hold at that call is what
        /// ViewCollection receives.
        /// </summary>
        internal static BaseView[] Create(int length) { return new BaseView[length]; }
    }

    internal static class InstanceHolder010
    {
        internal static void Invoke(ViewRepositoryCollection collection, BaseView[] views) { collection.AddRange(views); }
    }

    internal static class DragOverBinder
    {
        internal static void Invoke(GridControl control, DragEventHandler handler) { control.DragOver += handler; }
    }

    internal static class DragDropBinder
    {
        internal static void Invoke(GridControl control, DragEventHandler handler) { control.DragDrop += handler; }
    }

    internal static class ServiceHolder24
    {
        /// <summary>
        /// The grid displays whatever list the BindingSource exposes, so changing the source's
        /// DataSource or filter changes the grid without rebinding through this helper.
        /// </summary>
        internal static void Invoke(GridControl control, BindingSource source) { control.DataSource = source; }
    }

    internal static class StateHolder86
    {
        internal static bool Invoke(GridControl control) { return control.Focus(); }
    }

    internal static class ShowGroupPanelSetter
    {
        internal static void Invoke(GridOptionsView options, bool value) { options.ShowGroupPanel = value; }
    }

    internal static class InstanceHolder1013
    {
        internal static void Invoke(ColumnView view, FocusedRowChangedEventHandler handler) { view.FocusedRowChanged += handler; }
    }

    internal static class SelectionChangedBinder
    {
        internal static void Invoke(ColumnView view, SelectionChangedEventHandler handler) { view.SelectionChanged += handler; }
    }

    internal static class InstanceHolder0652
    {
        internal static void Invoke(BaseView view, MouseEventHandler handler) { view.MouseDown += handler; }
    }

    internal static class ComponentHolder076
    {
        internal static void Invoke(BaseView view, EventHandler handler) { view.DoubleClick += handler; }
    }

    internal static class ServiceHolder145
    {
        /// <summary>
        /// Needs a GridView, while the row and selection binders accept any ColumnView and the
        /// mouse and double-click binders any BaseView.
        /// </summary>
        internal static void Invoke(GridView view, PopupMenuShowingEventHandler handler) { view.PopupMenuShowing += handler; }
    }

    internal static class SearchControlFactory
    {
        internal static SearchControl Call() { return new SearchControl(); }
    }

    internal static class SearchClientSetter
    {
        /// <summary>
        /// With the grid as Client, text typed into the search control filters that grid;
        /// QueryIsSearchColumnBinder lets handlers choose per column whether it takes part in the
        /// search.
        /// </summary>
        internal static void Invoke(SearchControl searchControl, GridControl client) { searchControl.Client = client; }
    }

    internal static class QueryIsSearchColumnBinder
    {
        internal static void Invoke(SearchControl searchControl, QueryIsSearchColumnEventHandler handler) { searchControl.QueryIsSearchColumn += handler; }
    }

    internal static class MenuItemFactory
    {
        internal static DXMenuItem Call() { return new DXMenuItem(); }
    }

    internal static class ServiceHolder143
    {
        /// <summary>
        /// Tag is set to a string, so a Click handler attached through ClickBinder can read the
        /// string back from the sender item to tell items apart.
        /// </summary>
        internal static void Invoke(DXMenuItem item, string value) { item.Tag = value; }
    }

    internal static class InstanceHolder094
    {
        internal static void Invoke(DXMenuItem item, string hint) { item.Hint = hint; }
    }

    internal static class ClickBinder
    {
        internal static void Invoke(DXMenuItem item, EventHandler handler) { item.Click += handler; }
    }

    internal static class InstanceHolder0902
    {
        internal static WindowsUIButtonPanel Call() { return new WindowsUIButtonPanel(); }
    }

    /// <summary>
    /// Three overloads chosen by argument type: Invoke for a button panel, and both Invoke and
    /// Apply for GridOptionsView, which do the same assignment.
    /// </summary>
    internal static class AllowGlyphSkinningSetter
    {
        internal static void Invoke(WindowsUIButtonPanel panel, bool value) { panel.AllowGlyphSkinning = value; }
        internal static void Invoke(GridOptionsView options, bool value) { options.AllowGlyphSkinning = value; }
        internal static void Apply(GridOptionsView options, bool value) { options.AllowGlyphSkinning = value; }
    }

    internal static class InstanceHolder0482
    {
        internal static void Invoke(WindowsUIButtonPanel panel, bool value) { panel.AllowHtmlDraw = value; }
    }

    internal static class Holder021
    {
        internal static void Invoke(WindowsUIButtonPanel panel, bool value) { panel.EnableImageTransparency = value; }
    }

    internal static class ServiceHolder125
    {
        internal static void Invoke(WindowsUIButtonPanel panel, ContentAlignment value) { panel.ContentAlignment = value; }
    }

    internal static class InstanceHolder93
    {
        internal static void Invoke(WindowsUIButtonPanel panel, Orientation value) { panel.Orientation = value; }
    }

    internal static class Holder072
    {
        internal static void Invoke(WindowsUIButtonPanel panel, bool value) { panel.ShowToolTips = value; }
    }

    internal static class Holder077
    {
        internal static void Invoke(WindowsUIButtonPanel panel, bool value) { panel.UseButtonBackgroundImages = value; }
    }

    /// <summary>
    /// Invoke reads a button panel's appearance and Apply a navigation pane's; either result can go
    /// to NormalAppearanceGetter, HoveredAppearanceGetter or PressedAppearanceGetter to reach one
    /// state.
    /// </summary>
    internal static class AppearanceButtonGetter
    {
        internal static ButtonsPanelControlAppearance Invoke(WindowsUIButtonPanel panel) { return panel.AppearanceButton; }
        internal static ButtonsPanelControlAppearance Apply(NavigationPane pane) { return pane.AppearanceButton; }
    }

    /// <summary>
    /// These flags decide whether the appearance's BackColor and ForeColor are applied; false lets
    /// the colors come from the skin or parent appearance instead.
    /// </summary>
    internal static class UseBackColorSetter
    {
        internal static void Invoke(AppearanceOptions options, bool value) { options.UseBackColor = value; }
    }

    internal static class UseForeColorSetter
    {
        internal static void Invoke(AppearanceOptions options, bool value) { options.UseForeColor = value; }
    }

    internal static class RgbColorFactory
    {
        /// <summary>
        /// Alpha is fixed at 255; red, green and blue must each lie in 0 to 255 or Color.FromArgb
        /// throws ArgumentException, so Call(255, 0, 0) gives opaque red and Call(256, 0, 0)
        /// throws.
        /// </summary>
        internal static Color Call(int red, int green, int blue) { return Color.FromArgb(red, green, blue); }
    }

    internal static class InstanceHolder075
    {
        internal static BaseButtonCollection Invoke(WindowsUIButtonPanel panel) { return panel.Buttons; }
    }

    internal static class StateHolder54
    {
        internal static bool Invoke(BaseButtonCollection buttons, IBaseButton button) { return buttons.Add(button); }
    }

    internal static class WindowsUIButtonFactory
    {
        internal static WindowsUIButton Call() { return new WindowsUIButton(); }
    }

    internal static class InstanceHolder017
    {
        internal static WindowsUISeparator Call() { return new WindowsUISeparator(); }
    }

    internal static class StyleSetter
    {
        internal static void Invoke(WindowsUIButton button, ButtonStyle value) { button.Style = value; }
    }

    internal static class ComponentHolder002
    {
        internal static void Invoke(WindowsUIButton button, string toolTip) { button.ToolTip = toolTip; }
    }

    internal static class InstanceHolder1452
    {
        /// <summary>
        /// Subscribes to one button's Click, unlike the panel-wide ButtonClick in the navigation
        /// helpers, so each button made by WindowsUIButtonFactory needs its own call.
        /// </summary>
        internal static void Invoke(WindowsUIButton button, EventHandler handler) { button.Click += handler; }
    }
}
