/*
 * Thin static wrappers over XtraLayout calls, each method reducing to a single cast, event
 * subscription, property access or factory call on a LayoutControl, a LayoutControlGroup or a
 * layout item, with no state of its own. A group or item is obtained first, through Root, AddItem
 * or AddGroup, and the property setters then act on that object, so any ordering comes from the
 * layout library itself. Several classes expose an identical body under both Apply and Invoke, so
 * either name gives the same result.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace App.Grids
{
    internal static class SenderLayoutGetter
    {
        /// <summary>
        /// Uses as, so a sender that is not a LayoutControl, or a null sender, yields null instead
        /// of throwing; callers have to check the result.
        /// </summary>
        internal static LayoutControl AsLayoutControl(object sender) { return sender as LayoutControl; }
    }

    internal static class ControlEventBinder
    {
        /// <summary>
        /// Subscribes with +=, so calling this twice with the same handler makes it run twice per
        /// Changed event; nothing here removes the subscription.
        /// </summary>
        internal static void Apply(LayoutControl layout, EventHandler handler) { layout.Changed += handler; }
    }

    internal static class ServiceHolder33
    {
        /// <summary>
        /// Apply and Invoke both return the layout's Root group, the same object
        /// RootGroupGetter.Apply returns.
        /// </summary>
        internal static LayoutControlGroup Apply(LayoutControl layout) { return layout.Root; }
        internal static LayoutControlGroup Invoke(LayoutControl layout) { return layout.Root; }
    }

    internal static class RootGroupGetter
    {
        internal static LayoutControlGroup Apply(LayoutControl layout) { return layout.Root; }
    }

    internal static class InstanceHolder95
    {
        /// <summary>
        /// Every call creates and adds another item, so repeated calls grow the layout rather than
        /// reuse an existing item.
        /// </summary>
        internal static LayoutControlItem Apply(LayoutControl layout) { return layout.AddItem(); }
        internal static LayoutControlItem Invoke(LayoutControl layout) { return layout.AddItem(); }
    }

    internal static class InstanceHolder0642
    {
        internal static LayoutControlItem Apply(LayoutControl layout, SimpleSeparator separator) { return (LayoutControlItem)layout.AddItem(separator); }
    }

    internal static class LayoutGroupFactory
    {
        /// <summary>
        /// The group is created on its own, unattached to any layout, unlike SubGroupFactory, which
        /// creates the new group inside an existing one.
        /// </summary>
        internal static LayoutControlGroup Call() { return new LayoutControlGroup(); }
    }

    internal static class SubGroupFactory
    {
        internal static LayoutControlGroup Invoke(LayoutControlGroup group) { return group.AddGroup(); }
    }

    internal static class ItemCreator
    {
        /// <summary>
        /// Adds the item into the given group rather than through the layout control as
        /// InstanceHolder95 does.
        /// </summary>
        internal static LayoutControlItem Apply(LayoutControlGroup group) { return group.AddItem(); }
        internal static LayoutControlItem Invoke(LayoutControlGroup group) { return group.AddItem(); }
    }

    internal static class InstanceHolder060
    {
        /// <summary>
        /// The new item is placed relative to baseItem, on the side that insertType selects.
        /// </summary>
        internal static LayoutControlItem Apply(LayoutControlGroup group, LayoutControlItem baseItem, InsertType insertType) { return group.AddItem(baseItem, insertType); }
        internal static LayoutControlItem Invoke(LayoutControlGroup group, LayoutControlItem baseItem, InsertType insertType) { return group.AddItem(baseItem, insertType); }
    }

    internal static class InstanceHolder103
    {
        /// <summary>
        /// Size is a struct, so the caller gets a copy; changing the returned value does not resize
        /// the group.
        /// </summary>
        internal static Size Apply(LayoutControlGroup group) { return group.Size; }
    }

    internal static class GroupBordersVisibleSetter
    {
        internal static void Apply(LayoutControlGroup group, bool value) { group.GroupBordersVisible = value; }
        internal static void Invoke(LayoutControlGroup group, bool value) { group.GroupBordersVisible = value; }
    }

    internal static class StateHolder64
    {
        /// <summary>
        /// DefaultBoolean has three states; Default leaves the decision to the inherited setting
        /// instead of forcing True or False.
        /// </summary>
        internal static void Apply(LayoutControlGroup group, DefaultBoolean value) { group.AllowDrawBackground = value; }
        internal static void Invoke(LayoutControlGroup group, DefaultBoolean value) { group.AllowDrawBackground = value; }
    }

    internal static class SingletonHolder11
    {
        /// <summary>
        /// Returns the group's options object, which ServiceHolder144.Invoke then writes the text
        /// alignment mode into.
        /// </summary>
        internal static OptionsItemText Invoke(LayoutControlGroup group) { return group.OptionsItemText; }
    }

    internal static class ServiceHolder144
    {
        internal static void Invoke(OptionsItemText options, TextAlignModeGroup value) { options.TextAlignMode = value; }
    }

    internal static class OverlayHolder
    {
        /// <summary>
        /// Padding is the space inside the item around its content, while SpacingSetter writes
        /// Spacing, the space outside the item; they are separate properties.
        /// </summary>
        internal static void Apply(BaseLayoutItem item, Padding value) { item.Padding = value; }
        internal static void Invoke(BaseLayoutItem item, Padding value) { item.Padding = value; }
    }

    internal static class SpacingSetter
    {
        internal static void Apply(BaseLayoutItem item, Padding value) { item.Spacing = value; }
        internal static void Invoke(BaseLayoutItem item, Padding value) { item.Spacing = value; }
    }

    internal static class InstanceHolder0292
    {
        /// <summary>
        /// After this assignment the item hosts the control and positions it within the layout.
        /// </summary>
        internal static void Apply(LayoutControlItem item, System.Windows.Forms.Control control) { item.Control = control; }
        internal static void Invoke(LayoutControlItem item, System.Windows.Forms.Control control) { item.Control = control; }
    }

    internal static class TextVisibleSetter
    {
        internal static void Apply(LayoutControlItem item, bool value) { item.TextVisible = value; }
        internal static void Invoke(LayoutControlItem item, bool value) { item.TextVisible = value; }
        /// <summary>
        /// Overload resolution picks the LayoutControlItem version for arguments typed as
        /// LayoutControlItem and this one for any other BaseLayoutItem; both set the same property.
        /// </summary>
        internal static void Invoke(BaseLayoutItem item, bool value) { item.TextVisible = value; }
    }

    internal static class InstanceHolder091
    {
        /// <summary>
        /// The library honours MinSize and MaxSize, written by ComponentHolder061 and
        /// ServiceHolder72, only when this is Custom.
        /// </summary>
        internal static void Apply(LayoutControlItem item, SizeConstraintsType value) { item.SizeConstraintsType = value; }
    }

    internal static class ComponentHolder061
    {
        internal static void Apply(LayoutControlItem item, Size value) { item.MinSize = value; }
    }

    internal static class ComponentHolder017
    {
        /// <summary>
        /// Returns a copy of MinSize, so changing one dimension means writing the whole Size back
        /// through ComponentHolder061.
        /// </summary>
        internal static Size Apply(LayoutControlItem item) { return item.MinSize; }
    }

    internal static class ServiceHolder72
    {
        internal static void Apply(LayoutControlItem item, Size value) { item.MaxSize = value; }
    }

    internal static class StateHolder46
    {
        /// <summary>
        /// Decides where the hosted control sits within the item when the item is larger than the
        /// control.
        /// </summary>
        internal static void Apply(LayoutControlItem item, ContentAlignment value) { item.ControlAlignment = value; }
    }
}
