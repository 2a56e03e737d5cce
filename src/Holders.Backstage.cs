using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Ribbon;

namespace App.Grids
{
    internal static class BackstageButtonFactory
    {
        internal static BackstageViewButtonItem Call() { return new BackstageViewButtonItem(); }
    }

    internal static class ShadowPool
    {
        internal static void Invoke(BackstageViewButtonItem item, bool value) { item.Visible = value; }
    }

    internal static class Holder071
    {
        internal static void Invoke(BackstageViewButtonItem item, bool value) { item.Enabled = value; }
    }

    internal static class CaptionSetter
    {
        internal static void Invoke(BackstageViewButtonItem item, string caption) { item.Caption = caption; }
    }

    internal static class ServiceHolder06
    {
        internal static void Invoke(BackstageViewButtonItem item, ItemHorizontalAlignment alignment) { item.Alignment = alignment; }
    }

    internal static class Gusset
    {
        internal static void Invoke(BackstageViewButtonItem item, BackstageViewItemEventHandler handler) { item.ItemClick += handler; }
    }

    internal static class LocalizerSource
    {
        internal static BarLocalizer Call() { return BarLocalizer.Active; }
    }

    internal static class StateHolder92
    {
        internal static string Invoke(BarLocalizer localizer, BarString id) { return localizer.GetLocalizedString(id); }
    }
}
