/*
 * Wraps single operations on DevExpress navigation-pane objects and WinForms controls in static
 * methods: property setters, getters that return nested option or appearance objects, event
 * subscriptions, two as-casts, a constructor and a collection add. No class holds state or checks
 * its arguments, so a null instance argument fails with NullReferenceException at the member
 * access, while the as-casts return null. Getters and setters pair by type: OptionsPane from
 * ComponentHolder007 is what SingletonHolder06 accepts, PageProperties from PaneOptionsGetter
 * feeds the ShowCollapseButton through ShowMode setters, and ButtonsPanel from InstanceHolder043
 * must pass through ButtonsPanelCaster before SingletonHolder12 or ButtonsGetter can use it.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Animation;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Navigation;

namespace App.Grids
{
    internal static class InstanceHolder13
    {
        internal static void Apply(NavigationPane pane, bool value) { pane.AllowHtmlDraw = value; }
    }

    internal static class InstanceHolder1302
    {
        internal static void Apply(NavigationPane pane, bool value) { pane.AllowResize = value; }
    }

    internal static class InstanceHolder0992
    {
        internal static void Apply(NavigationPane pane, bool value) { pane.ShowToolTips = value; }
    }

    /// <summary>
    /// Takes DefaultBoolean instead of bool, so besides True and False the pane can be given
    /// Default.
    /// </summary>
    internal static class AllowTransitionAnimationSetter
    {
        internal static void Apply(NavigationPane pane, DefaultBoolean value) { pane.AllowTransitionAnimation = value; }
    }

    internal static class ItemOrientationSetter
    {
        internal static void Apply(NavigationPane pane, Orientation value) { pane.ItemOrientation = value; }
    }

    internal static class ServiceHolder101
    {
        internal static void Apply(NavigationPane pane, NavigationPaneState value) { pane.State = value; }
    }

    internal static class InstanceHolder88
    {
        internal static void Apply(NavigationPane pane, Transitions value) { pane.TransitionType = value; }
    }

    internal static class ComponentHolder007
    {
        internal static NavigationPaneOptions Apply(NavigationPane pane) { return pane.OptionsPane; }
    }

    internal static class SingletonHolder06
    {
        internal static void Apply(NavigationPaneOptions options, int value) { options.ExpandedWidth = value; }
    }

    internal static class PaneOptionsGetter
    {
        internal static NavigationPageProperties Apply(NavigationPane pane) { return pane.PageProperties; }
    }

    internal static class ServiceHolder39
    {
        internal static void Apply(NavigationPageProperties properties, bool value) { properties.ShowCollapseButton = value; }
    }

    internal static class ShowExpandButtonSetter
    {
        internal static void Apply(NavigationPageProperties properties, bool value) { properties.ShowExpandButton = value; }
    }

    internal static class SingletonHolder21
    {
        internal static void Apply(NavigationPageProperties properties, bool value) { properties.AllowBorderColorBlending = value; }
    }

    internal static class ShowPageHeaderButtonsSetter
    {
        internal static void Apply(NavigationPageProperties properties, bool value) { properties.ShowPageHeaderButtons = value; }
    }

    internal static class InstanceHolder03
    {
        internal static void Apply(NavigationPageProperties properties, ItemShowMode value) { properties.ShowMode = value; }
    }

    internal static class CaptionAppearanceGetter
    {
        internal static AppearanceObject Apply(NavigationPageProperties properties) { return properties.AppearanceCaption; }
    }

    /// <summary>
    /// Apply and Invoke return the same Normal object; HoveredAppearanceGetter and
    /// PressedAppearanceGetter repeat this pair for their states, all reading a
    /// ButtonsPanelControlAppearance such as the one AppearanceButtonGetter.Apply returns for a
    /// pane.
    /// </summary>
    internal static class NormalAppearanceGetter
    {
        internal static AppearanceObject Apply(ButtonsPanelControlAppearance appearances) { return appearances.Normal; }
        internal static AppearanceObject Invoke(ButtonsPanelControlAppearance appearances) { return appearances.Normal; }
    }

    internal static class HoveredAppearanceGetter
    {
        internal static AppearanceObject Apply(ButtonsPanelControlAppearance appearances) { return appearances.Hovered; }
        internal static AppearanceObject Invoke(ButtonsPanelControlAppearance appearances) { return appearances.Hovered; }
    }

    internal static class PressedAppearanceGetter
    {
        internal static AppearanceObject Apply(ButtonsPanelControlAppearance appearances) { return appearances.Pressed; }
        internal static AppearanceObject Invoke(ButtonsPanelControlAppearance appearances) { return appearances.Pressed; }
    }

    internal static class LayoutInfoCaster
    {
        /// <summary>
        /// Uses as, so a value that is null or not a ColumnLayoutInfo gives null instead of an
        /// InvalidCastException; callers must check the result.
        /// </summary>
        internal static ColumnLayoutInfo As(object value) { return value as ColumnLayoutInfo; }
    }

    internal static class Holder122
    {
        internal static int Apply(FileManagementSettings settings) { return settings.NavigationPaneWidth; }
    }

    /// <summary>
    /// Run and Apply both return control.Size; Size is a struct, so changing the returned value
    /// does not resize the control, which takes ServiceHolder48.
    /// </summary>
    internal static class SizeGetter
    {
        internal static Size Apply(Control control) { return control.Size; }
        internal static Size Run(Control control) { return control.Size; }
    }

    internal static class ServiceHolder48
    {
        internal static void Apply(Control control, Size value) { control.Size = value; }
    }

    internal static class Holder054
    {
        /// <summary>
        /// Undoes one SuspendLayout on the control; layout resumes only when every earlier
        /// SuspendLayout has been matched, and performLayout true then runs pending layout at once.
        /// </summary>
        internal static void Apply(Control control, bool performLayout) { control.ResumeLayout(performLayout); }
    }

    internal static class NavigationPageFactory
    {
        internal static NavigationPage Invoke() { return new NavigationPage(); }
    }

    internal static class InstanceHolder078
    {
        internal static void Apply(Control control, Padding value) { control.Padding = value; }
    }

    internal static class ComponentHolder031
    {
        /// <summary>
        /// Sets PageText, which is separate from the Caption that ServiceHolder47 sets;
        /// ServiceHolder47 takes NavigationPageBase, so it accepts the NavigationPage made by
        /// NavigationPageFactory too.
        /// </summary>
        internal static void Apply(NavigationPage page, string text) { page.PageText = text; }
    }

    internal static class ServiceHolder47
    {
        internal static void Apply(NavigationPageBase page, string caption) { page.Caption = caption; }
    }

    internal static class PagesGetter
    {
        internal static NavigationPageCollection Apply(NavigationPane pane) { return pane.Pages; }
    }

    internal static class SingletonHolder24
    {
        internal static void Apply(NavigationPageCollection pages, NavigationPageBase page) { pages.Add(page); }
    }

    internal static class InstanceHolder043
    {
        /// <summary>
        /// The panel comes back typed as object, so ButtonsPanelCaster must turn it into a
        /// ButtonsPanel, and a null from that cast has to be checked before SingletonHolder12 or
        /// ButtonsGetter dereference it.
        /// </summary>
        internal static object Apply(NavigationPane pane) { return pane.ButtonsPanel; }
    }

    internal static class ButtonsPanelCaster
    {
        internal static ButtonsPanel As(object value) { return value as ButtonsPanel; }
    }

    internal static class SingletonHolder12
    {
        /// <summary>
        /// Each call adds one more subscription with +=, so calling it twice with the same handler
        /// makes ButtonClick invoke it twice; ComponentHolder093 behaves the same for StateChanged.
        /// </summary>
        internal static void Apply(ButtonsPanel panel, ButtonEventHandler handler) { panel.ButtonClick += handler; }
    }

    internal static class ButtonsGetter
    {
        internal static BaseButtonCollection Apply(ButtonsPanel panel) { return panel.Buttons; }
    }

    internal static class ServiceHolder74
    {
        /// <summary>
        /// Casts the indexed element directly, so an element that is not a BaseButton throws
        /// InvalidCastException; the handler is stored in that button's Tag, where code handling
        /// the click can read it back.
        /// </summary>
        internal static void Apply(BaseButtonCollection buttons, int index, PanelButtonHandler handler) { ((BaseButton)buttons[index]).Tag = handler; }
    }

    internal static class ButtonIndexSetter
    {
        /// <summary>
        /// ServiceHolder74 receives its index as a separate argument, so the index kept on the
        /// handler and the button whose Tag holds the handler match only when the caller passes the
        /// same number to both.
        /// </summary>
        internal static void Apply(PanelButtonHandler handler, int index) { handler.ButtonIndex = index; }
    }

    internal static class ComponentHolder093
    {
        internal static void Apply(NavigationPane pane, StateChangedEventHandler handler) { pane.StateChanged += handler; }
    }
}
