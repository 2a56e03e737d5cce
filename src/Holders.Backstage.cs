/*
 * Forwarders for building and configuring backstage buttons and for reading localized strings from
 * the bars localizer. Each sets or reads a single property, or attaches a single event handler,
 * and none of them keeps state.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Ribbon;

namespace App.Grids
{
    internal static class BackstageButtonFactory
    {
        internal static BackstageViewButtonItem Call() { return new BackstageViewButtonItem(); }
    }

    internal static class VisibleSetter
    {
        internal static void Invoke(BackstageViewButtonItem item, bool value) { item.Visible = value; }
    }

    internal static class Holder071
    {
        internal static void Invoke(BackstageViewButtonItem item, bool value) { item.Enabled = value; }
    }

    /// <summary>
    /// The overloads are picked by the argument's compile-time type, so one name covers backstage
    /// items, Windows UI buttons and menu items.
    /// </summary>
    internal static class CaptionSetter
    {
        internal static void Invoke(BackstageViewButtonItem item, string caption) { item.Caption = caption; }
        internal static void Invoke(WindowsUIButton button, string caption) { button.Caption = caption; }
        internal static void Invoke(DXMenuItem item, string caption) { item.Caption = caption; }
    }

    internal static class ServiceHolder06
    {
        internal static void Invoke(BackstageViewButtonItem item, ItemHorizontalAlignment alignment) { item.Alignment = alignment; }
    }

    internal static class ItemClickBinder
    {
        /// <summary>
        /// Every call adds another subscription, so binding the same handler twice makes it run
        /// twice per click.
        /// </summary>
        internal static void Invoke(BackstageViewButtonItem item, BackstageViewItemEventHandler handler) { item.ItemClick += handler; }
    }

    internal static class LocalizerSource
    {
        /// <summary>
        /// Reads the localizer that is active at call time, so strings follow any change to
        /// BarLocalizer.Active.
        /// </summary>
        internal static BarLocalizer Call() { return BarLocalizer.Active; }
    }

    internal static class StateHolder92
    {
        internal static string Invoke(BarLocalizer localizer, BarString id) { return localizer.GetLocalizedString(id); }
    }
}
