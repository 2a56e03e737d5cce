/*
 * Configures DevExpress editors, mostly those placed in a LayoutControl. Factories create
 * ColorPickEdit, TokenEdit and RepositoryItemTextEdit objects, and getters return an editor's
 * Properties, a repository item's DisplayFormat or a color picker's dialog options. The setters
 * then write single options on those objects. Binders give editors a layout control as their style
 * controller and subscribe EditValueChanged handlers, with overloads chosen by the argument's
 * compile-time type.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

namespace App.Grids
{
    /// <summary>
    /// All four overloads make the same assignment. GridLookUpEdit derives from TextEdit, so C#
    /// picks the more specific overload for it at compile time, and the effect is identical either
    /// way.
    /// </summary>
    internal static class InstanceHolder147
    {
        internal static void Invoke(GridLookUpEdit edit, LayoutControl layoutControl) { edit.StyleController = layoutControl; }
        internal static void Invoke(RatingControl edit, LayoutControl layoutControl) { edit.StyleController = layoutControl; }
        internal static void Invoke(TokenEdit edit, LayoutControl layoutControl) { edit.StyleController = layoutControl; }
        internal static void Invoke(TextEdit edit, LayoutControl layoutControl) { edit.StyleController = layoutControl; }
    }

    /// <summary>
    /// EditValueChanged is raised on both user and programmatic changes to EditValue, so a handler
    /// that sets the value itself runs again. Each += adds another call.
    /// </summary>
    internal static class EditValueChangedBinder
    {
        internal static void Invoke(GridLookUpEdit edit, EventHandler handler) { edit.EditValueChanged += handler; }
        internal static void Invoke(ColorPickEdit edit, EventHandler handler) { edit.EditValueChanged += handler; }
        internal static void Invoke(RatingControl edit, EventHandler handler) { edit.EditValueChanged += handler; }
        internal static void Invoke(TokenEdit edit, EventHandler handler) { edit.EditValueChanged += handler; }
    }

    /// <summary>
    /// Each call creates a new repository item, which is used by nothing until an editor or column
    /// is given it, or it is added to a RepositoryItems collection such as the one Holder031
    /// returns.
    /// </summary>
    internal static class InstanceHolder1
    {
        internal static RepositoryItemTextEdit Call() { return new RepositoryItemTextEdit(); }
        internal static RepositoryItemTextEdit Invoke() { return new RepositoryItemTextEdit(); }
    }

    internal static class Holder029
    {
        internal static void Invoke(RepositoryItem properties, bool value) { properties.AllowFocused = value; }
    }

    /// <summary>
    /// NullText is the text shown when the edit value is null or DBNull.Value.
    /// </summary>
    internal static class InstanceHolder018
    {
        internal static void Apply(RepositoryItem properties, string value) { properties.NullText = value; }
        internal static void Invoke(RepositoryItem properties, string value) { properties.NullText = value; }
    }

    /// <summary>
    /// Invoke accepts any RepositoryItem, while Apply accepts only RepositoryItemTextEdit. Both
    /// return the item's own FormatInfo, which InstanceHolder28 and FormatStringSetter then change
    /// in place.
    /// </summary>
    internal static class DisplayFormatGetter
    {
        internal static FormatInfo Invoke(RepositoryItem properties) { return properties.DisplayFormat; }
        internal static FormatInfo Apply(RepositoryItemTextEdit properties) { return properties.DisplayFormat; }
    }

    internal static class InstanceHolder28
    {
        internal static void Apply(FormatInfo format, FormatType value) { format.FormatType = value; }
        internal static void Invoke(FormatInfo format, FormatType value) { format.FormatType = value; }
    }

    /// <summary>
    /// FormatString is used only when FormatType is not None. For example, FormatType.Numeric with
    /// "n2" shows 1234.5 as 1,234.50 in an English culture.
    /// </summary>
    internal static class FormatStringSetter
    {
        internal static void Apply(FormatInfo format, string value) { format.FormatString = value; }
        internal static void Invoke(FormatInfo format, string value) { format.FormatString = value; }
    }

    internal static class InstanceHolder0912
    {
        internal static RepositoryItemGridLookUpEdit Invoke(GridLookUpEdit edit) { return edit.Properties; }
    }

    /// <summary>
    /// With true, the dropdown opens as soon as the user starts typing in the edit box.
    /// </summary>
    internal static class InstanceHolder282
    {
        internal static void Apply(RepositoryItemGridLookUpEditBase properties, bool value) { properties.ImmediatePopup = value; }
        internal static void Invoke(RepositoryItemGridLookUpEditBase properties, bool value) { properties.ImmediatePopup = value; }
    }

    internal static class InstanceHolder18
    {
        internal static void Apply(RepositoryItemGridLookUpEditBase properties, bool value) { properties.ShowFooter = value; }
        internal static void Invoke(RepositoryItemGridLookUpEditBase properties, bool value) { properties.ShowFooter = value; }
    }

    /// <summary>
    /// DisplayMember names the field of the DataSource rows whose value appears in the edit box for
    /// the selected row.
    /// </summary>
    internal static class InstanceHolder056
    {
        internal static void Apply(RepositoryItemLookUpEditBase properties, string value) { properties.DisplayMember = value; }
        internal static void Invoke(RepositoryItemLookUpEditBase properties, string value) { properties.DisplayMember = value; }
    }

    internal static class InstanceHolder1173
    {
        /// <summary>
        /// The lookup reads its rows through the BindingSource, so changing the source's list
        /// changes what the dropdown shows.
        /// </summary>
        internal static void Apply(RepositoryItemLookUpEditBase properties, BindingSource source) { properties.DataSource = source; }
        internal static void Invoke(RepositoryItemLookUpEditBase properties, BindingSource source) { properties.DataSource = source; }
    }

    internal static class Holder031
    {
        /// <summary>
        /// Editors used by columns of the popup grid are registered in this collection.
        /// </summary>
        internal static RepositoryItemCollection Invoke(RepositoryItemGridLookUpEditBase properties) { return properties.RepositoryItems; }
    }

    internal static class EmptyHolder34
    {
        internal static ColorPickEdit Call() { return new ColorPickEdit(); }
    }

    internal static class Holder136
    {
        internal static RepositoryItemColorPickEdit Invoke(ColorPickEdit edit) { return edit.Properties; }
    }

    internal static class ComponentHolder083
    {
        internal static void Invoke(RepositoryItemColorPickEdit properties, DefaultBoolean value) { properties.ShowTooltipForTrimmedText = value; }
    }

    internal static class AutomaticColorSetter
    {
        /// <summary>
        /// AutomaticColor is the color used when the user chooses the automatic entry in the
        /// picker.
        /// </summary>
        internal static void Invoke(RepositoryItemColorPickEdit properties, Color value) { properties.AutomaticColor = value; }
    }

    internal static class ColorAlignmentSetter
    {
        internal static void Invoke(RepositoryItemColorPickEdit properties, HorzAlignment value) { properties.ColorAlignment = value; }
    }

    internal static class Holder006
    {
        internal static void Invoke(RepositoryItemColorPickEdit properties, ColorText value) { properties.ColorText = value; }
    }

    internal static class Holder001
    {
        internal static void Invoke(RepositoryItemColorPickEdit properties, bool value) { properties.ShowCustomColors = value; }
    }

    internal static class InstanceHolder212
    {
        internal static void Invoke(RepositoryItemColorPickEdit properties, ShowDropDown value) { properties.ShowDropDown = value; }
    }

    internal static class ShowMoreColorsButtonSetter
    {
        internal static void Invoke(RepositoryItemColorPickEdit properties, bool value) { properties.ShowMoreColorsButton = value; }
    }

    internal static class Holder032
    {
        internal static void Invoke(RepositoryItemColorPickEdit properties, bool value) { properties.ShowSystemColors = value; }
    }

    internal static class ShowWebSafeColorsSetter
    {
        internal static void Invoke(RepositoryItemColorPickEdit properties, bool value) { properties.ShowWebSafeColors = value; }
    }

    internal static class EditorOptionsGetter
    {
        internal static ColorDialogOptions Invoke(RepositoryItemColorPickEdit properties) { return properties.ColorDialogOptions; }
    }

    internal static class InstanceHolder099
    {
        /// <summary>
        /// These three setters change the dialog opened from the picker, not the dropdown palette
        /// itself.
        /// </summary>
        internal static void Invoke(ColorDialogOptions options, ShowArrows value) { options.ShowArrows = value; }
    }

    internal static class InstanceHolder0442
    {
        internal static void Invoke(ColorDialogOptions options, bool value) { options.ShowMakeWebSafeButton = value; }
    }

    internal static class Holder027
    {
        internal static void Invoke(ColorDialogOptions options, bool value) { options.ShowPreview = value; }
    }

    internal static class TokenEditFactory
    {
        internal static TokenEdit Call() { return new TokenEdit(); }
    }

    internal static class InstanceHolder0102
    {
        internal static void Invoke(RepositoryItemTokenEdit properties, TokenEditAutoHeightMode value) { properties.AutoHeightMode = value; }
    }

    internal static class StringRangeAdder
    {
        /// <summary>
        /// AddRange appends the values in array order and keeps duplicates. A null array throws
        /// ArgumentNullException.
        /// </summary>
        internal static void Invoke(StringCollection collection, string[] values) { collection.AddRange(values); }
    }

    /// <summary>
    /// Apply sets a FilterControl's border and Invoke sets a PictureEdit's border, both using the
    /// same BorderStyles enum.
    /// </summary>
    internal static class InstanceHolder25
    {
        internal static void Apply(FilterControl control, BorderStyles value) { control.BorderStyle = value; }
        internal static void Invoke(PictureEdit edit, BorderStyles value) { edit.BorderStyle = value; }
    }

    internal static class ComponentHolder131
    {
        internal static void Invoke(RepositoryItemPictureEdit properties, InterpolationMode value) { properties.PictureInterpolationMode = value; }
    }

    internal static class InstanceHolder0352
    {
        /// <summary>
        /// PictureStoreMode decides whether EditValue holds an Image object or a byte array, which
        /// matters when the value is bound to a data field.
        /// </summary>
        internal static void Invoke(RepositoryItemPictureEdit properties, PictureStoreMode value) { properties.PictureStoreMode = value; }
    }

    internal static class CameraMenuVisibilitySetter
    {
        internal static void Invoke(RepositoryItemPictureEdit properties, CameraMenuItemVisibility value) { properties.ShowCameraMenuItem = value; }
    }

    internal static class ShowMenuSetter
    {
        internal static void Invoke(RepositoryItemPictureEdit properties, bool value) { properties.ShowMenu = value; }
    }

    internal static class SizeModeSetter
    {
        /// <summary>
        /// SizeMode decides how the image fits the editor. For example, Zoom keeps the aspect
        /// ratio, while Stretch fills the box and may distort the image.
        /// </summary>
        internal static void Invoke(RepositoryItemPictureEdit properties, PictureSizeMode value) { properties.SizeMode = value; }
    }

    internal static class ComponentHolder034
    {
        internal static void Invoke(RepositoryItemPictureEdit properties, ZoomingOperationMode value) { properties.ZoomingOperationMode = value; }
    }
}
