/*
 * Delegate helpers of the kind used by hand-written event add and remove accessors. Combine and
 * Remove build the new invocation list, and the typed Cast methods turn the resulting Delegate
 * back into the event's handler type. For example, Cast(Combine(field, value)) yields the new
 * field value after a subscribe.
 */
using System;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Ribbon;

namespace App.Grids
{
    internal static class DelegateCombiner
    {
        /// <summary>
        /// Combine returns the other argument when one of them is null, so adding to an empty event
        /// gives the handler itself.
        /// </summary>
        internal static Delegate Combine(Delegate first, Delegate second) { return Delegate.Combine(first, second); }
    }

    internal static class DelegateRemover
    {
        /// <summary>
        /// Removes the last occurrence of value's invocation list. It returns null once the last
        /// handler is gone and returns source unchanged if value is not found.
        /// </summary>
        internal static Delegate Remove(Delegate source, Delegate value) { return Delegate.Remove(source, value); }
    }

    internal static class DelegateCast
    {
        /// <summary>
        /// An explicit cast: null passes through as null, and any other delegate type throws
        /// InvalidCastException. The casts below follow the same rule.
        /// </summary>
        internal static EventHandler Cast(Delegate value) { return (EventHandler)value; }
    }

    internal static class NextInstanceHandlerCast
    {
        internal static EventHandler<QueryArgs> Cast(Delegate value) { return (EventHandler<QueryArgs>)value; }
    }

    internal static class BackstageItemSelectedCaster
    {
        internal static EventHandler<BackstageViewItemEventArgs> Cast(Delegate value) { return (EventHandler<BackstageViewItemEventArgs>)value; }
    }

    internal static class DataLoadedCaster
    {
        internal static EventHandler<DeferredLoadArgs> Cast(Delegate value) { return (EventHandler<DeferredLoadArgs>)value; }
    }

    internal static class NavigationHandlerCaster
    {
        internal static EventHandler<NavigationArgs> Cast(Delegate value) { return (EventHandler<NavigationArgs>)value; }
    }

    internal static class ControlQueryCaster
    {
        internal static EventHandler<QueryControlEventArgs> Cast(Delegate value) { return (EventHandler<QueryControlEventArgs>)value; }
    }

    internal static class DeferredControlLoadedCaster
    {
        internal static EventHandler<DeferredControlLoadEventArgs> Cast(Delegate value) { return (EventHandler<DeferredControlLoadEventArgs>)value; }
    }

    internal static class DocumentEventCaster
    {
        internal static EventHandler<DocumentEventArgs> Cast(Delegate value) { return (EventHandler<DocumentEventArgs>)value; }
    }

    internal static class DocumentCancelCaster
    {
        internal static EventHandler<DocumentCancelEventArgs> Cast(Delegate value) { return (EventHandler<DocumentCancelEventArgs>)value; }
    }
}
