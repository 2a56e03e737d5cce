/*
 * Forwarders for creating and styling DevExpress labels, text editors, picture-edit properties and
 * progress bars. Most classes offer Apply and Invoke under both names, and overloads are picked by
 * the compile-time type of the appearance or properties object. A progress bar is set up through
 * its Properties object (title, percent view, animation, kind, style, minimum and maximum) and
 * then driven through EditValue on the control itself. None of the classes keeps state.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace App.Grids
{
    internal static class EmptyHolder77
    {
        /// <summary>
        /// Each call returns a new label that is not yet placed on any parent.
        /// </summary>
        internal static LabelControl Call() { return new LabelControl(); }
    }

    internal static class StateHolder90
    {
        /// <summary>
        /// Returns the label's own appearance object, so changes made to it show on the label.
        /// </summary>
        internal static LabelControlAppearance Apply(LabelControl label) { return label.Appearance; }
        internal static LabelControlAppearance Invoke(LabelControl label) { return label.Appearance; }
    }

    internal static class ThemeHolder
    {
        /// <summary>
        /// The five overloads cover label, general and layout-item appearance; the one chosen
        /// depends on the argument's declared type.
        /// </summary>
        internal static void Apply(LabelControlAppearance appearance, Font font) { appearance.Font = font; }
        internal static void Invoke(LabelControlAppearance appearance, Font font) { appearance.Font = font; }
        internal static void Apply(AppearanceObject appearance, Font font) { appearance.Font = font; }
        internal static void Invoke(AppearanceObject appearance, Font font) { appearance.Font = font; }
        internal static void Invoke(DevExpress.XtraLayout.LayoutItemAppearance appearance, Font font) { appearance.Font = font; }
    }

    internal static class ForeColorSetter
    {
        internal static void Apply(LabelControlAppearance appearance, Color color) { appearance.ForeColor = color; }
        internal static void Invoke(AppearanceObject appearance, Color color) { appearance.ForeColor = color; }
    }

    internal static class LabelAutoSizeSetter
    {
        /// <summary>
        /// The mode decides whether the label grows to fit its text horizontally, vertically or not
        /// at all.
        /// </summary>
        internal static void Apply(LabelControl label, LabelAutoSizeMode mode) { label.AutoSizeMode = mode; }
        internal static void Invoke(LabelControl label, LabelAutoSizeMode mode) { label.AutoSizeMode = mode; }
    }

    internal static class TextEditConverter
    {
        /// <summary>
        /// Uses as, so a sender that is not a TextEdit gives null; callers should check for null
        /// before using it.
        /// </summary>
        internal static TextEdit AsTextEdit(object sender) { return sender as TextEdit; }
    }

    internal static class EditPropertiesGetter
    {
        internal static RepositoryItemTextEdit Apply(TextEdit edit) { return edit.Properties; }
    }

    internal static class EditChangeBinder
    {
        /// <summary>
        /// Adds another subscription on every call; EditValueChanged fires after the value changes.
        /// </summary>
        internal static void Apply(TextEdit edit, EventHandler handler) { edit.EditValueChanged += handler; }
    }

    internal static class InstanceHolder025
    {
        /// <summary>
        /// Turns on HTML-style formatting tags in the editor's displayed text.
        /// </summary>
        internal static void Apply(RepositoryItem properties, DefaultBoolean value) { properties.AllowHtmlDraw = value; }
        internal static void Invoke(RepositoryItem properties, DefaultBoolean value) { properties.AllowHtmlDraw = value; }
    }

    internal static class AutoHeightSetter
    {
        internal static void Apply(RepositoryItemTextEdit properties, bool value) { properties.AutoHeight = value; }
        internal static void Invoke(RepositoryItemTextEdit properties, bool value) { properties.AutoHeight = value; }
        internal static void Invoke(RepositoryItemPictureEdit properties, bool value) { properties.AutoHeight = value; }
    }

    internal static class StateHolder60
    {
        /// <summary>
        /// Controls whether the editor accepts a null value from the user.
        /// </summary>
        internal static void Apply(RepositoryItemTextEdit properties, DefaultBoolean value) { properties.AllowNullInput = value; }
        internal static void Invoke(RepositoryItemTextEdit properties, DefaultBoolean value) { properties.AllowNullInput = value; }
    }

    internal static class InstanceHolder1062
    {
        /// <summary>
        /// Decides whether a read-only editor is drawn with the read-only appearance.
        /// </summary>
        internal static void Apply(RepositoryItemTextEdit properties, bool value) { properties.UseReadOnlyAppearance = value; }
        internal static void Invoke(RepositoryItemTextEdit properties, bool value) { properties.UseReadOnlyAppearance = value; }
        internal static void Invoke(RepositoryItemPictureEdit properties, bool value) { properties.UseReadOnlyAppearance = value; }
    }

    internal static class SimpleButtonConverter
    {
        /// <summary>
        /// Uses as, so a sender of any other type gives null.
        /// </summary>
        internal static SimpleButton AsSimpleButton(object sender) { return sender as SimpleButton; }
    }

    internal static class ProgressBarControlFactory
    {
        internal static ProgressBarControl Call() { return new ProgressBarControl(); }
    }

    internal static class ProgressBarPropertiesGetter
    {
        internal static RepositoryItemProgressBar Invoke(ProgressBarControl bar) { return bar.Properties; }
    }

    internal static class Holder085
    {
        /// <summary>
        /// ShowTitle makes the bar draw text over itself, which is the text CustomDisplayText can
        /// replace.
        /// </summary>
        internal static void Invoke(RepositoryItemProgressBar properties, bool value) { properties.ShowTitle = value; }
    }

    internal static class ProgressBarFlagSetter
    {
        /// <summary>
        /// With PercentView on, the title shows the position as a percentage of the range rather
        /// than the raw value.
        /// </summary>
        internal static void Invoke(RepositoryItemProgressBar properties, bool value) { properties.PercentView = value; }
    }

    internal static class ProgressBarEnabledSetter
    {
        internal static void Invoke(RepositoryItemProgressBar properties, bool value) { properties.AnimationEnabled = value; }
    }

    internal static class ComponentHolder064
    {
        internal static void Invoke(RepositoryItemProgressBar properties, ProgressKind value) { properties.ProgressKind = value; }
    }

    internal static class ComponentHolder136
    {
        internal static void Invoke(RepositoryItemProgressBar properties, ProgressViewStyle value) { properties.ProgressViewStyle = value; }
    }

    internal static class MinimumSetter
    {
        /// <summary>
        /// Minimum and Maximum set the range EditValue is measured against. For example, with
        /// Minimum 0 and Maximum 200, an EditValue of 50 fills a quarter of the bar.
        /// </summary>
        internal static void Invoke(RepositoryItemProgressBar properties, int value) { properties.Minimum = value; }
    }

    internal static class Holder127
    {
        internal static void Invoke(RepositoryItemProgressBar properties, int value) { properties.Maximum = value; }
    }

    internal static class InstanceHolder027
    {
        /// <summary>
        /// EditValue is typed as object; the bar reads it as its position within the Minimum to
        /// Maximum range.
        /// </summary>
        internal static void Invoke(ProgressBarControl bar, object value) { bar.EditValue = value; }
    }

    internal static class InstanceHolder1322
    {
        /// <summary>
        /// Adds another subscription on every call; the handler can replace the text the bar shows.
        /// </summary>
        internal static void Invoke(ProgressBarControl bar, CustomDisplayTextEventHandler handler) { bar.CustomDisplayText += handler; }
    }

    internal static class FontSetter
    {
        internal static void Invoke(ProgressBarControl bar, Font font) { bar.Font = font; }
        /// <summary>
        /// The Control overloads set the WinForms Font property; the progress-bar overload is
        /// chosen only for a ProgressBarControl argument.
        /// </summary>
        internal static void Invoke(System.Windows.Forms.Control control, Font font) { control.Font = font; }
        internal static void Apply(System.Windows.Forms.Control control, Font font) { control.Font = font; }
    }
}
