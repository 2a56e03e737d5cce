/*
 * Wraps single DevExpress and WinForms steps in small static methods that carry no fields:
 * creating a layout or editor control, reading an editor's Properties or appearance object, and
 * assigning one option on it. A caller builds an editor by creating it, fetching its Properties
 * through a getter such as RatingPropertiesGetter or TokenEditPropertiesGetter, and then passing
 * that object to the matching setters. Where a class has two entry points (Call/Invoke or
 * Invoke/Apply), both have the same body, so a change to one has to be made to the other.
 */
using System.Collections.Specialized;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace App.Grids
{
    /// <summary>
    /// Both methods call CreateControl, which makes WinForms create the control and its child
    /// controls now instead of waiting until they are first shown.
    /// </summary>
    internal static class ControlCreator
    {
        internal static void Call(Control control) { control.CreateControl(); }
        internal static void Invoke(Control control) { control.CreateControl(); }
    }

    internal static class TaskHolder
    {
        /// <summary>
        /// The new LayoutControl has no groups yet; GroupCreator adds them through
        /// LayoutControl.AddGroup.
        /// </summary>
        internal static LayoutControl Call() { return new LayoutControl(); }
    }

    internal static class InstanceHolder7
    {
        /// <summary>
        /// Returns the group's AppearanceGroup; settings made on the returned object change how the
        /// group itself is drawn.
        /// </summary>
        internal static LayoutItemAppearance Invoke(LayoutControlGroup group) { return group.AppearanceGroup; }
    }

    internal static class ItemTextSetter
    {
        /// <summary>
        /// Takes BaseLayoutItem, so the same call sets the caption of layout groups as well as of
        /// single items.
        /// </summary>
        internal static void Invoke(BaseLayoutItem item, string value) { item.Text = value; }
    }

    internal static class CustomizationFormTextSetter
    {
        /// <summary>
        /// CustomizationFormText is the label shown for the item in the layout's customization form
        /// and is separate from Text.
        /// </summary>
        internal static void Invoke(LayoutControlItem item, string value) { item.CustomizationFormText = value; }
    }

    internal static class ResourceManagerGetter
    {
        /// <summary>
        /// Both methods return the same Properties.Resources manager; InstanceHolder145 reads
        /// strings from it and gets null for a name that is not there.
        /// </summary>
        internal static ResourceManager Call() { return Properties.Resources.ResourceManager; }
        internal static ResourceManager Invoke() { return Properties.Resources.ResourceManager; }
    }

    internal static class InstanceHolder61
    {
        internal static GridLookUpEdit Call() { return new GridLookUpEdit(); }
    }

    internal static class ServiceHolder109
    {
        /// <summary>
        /// Works on the shared base type, so it applies to any grid lookup editor's Properties.
        /// </summary>
        internal static void Invoke(RepositoryItemGridLookUpEditBase properties, bool value) { properties.AutoComplete = value; }
        internal static void Apply(RepositoryItemGridLookUpEditBase properties, bool value) { properties.AutoComplete = value; }
    }

    internal static class ServiceHolder26
    {
        internal static void Invoke(RepositoryItemGridLookUpEditBase properties, GridLookUpViewType value) { properties.PopupViewType = value; }
        internal static void Apply(RepositoryItemGridLookUpEditBase properties, GridLookUpViewType value) { properties.PopupViewType = value; }
    }

    internal static class ValueMemberSetter
    {
        /// <summary>
        /// ValueMember names the data field whose value becomes the editor's EditValue. Because it
        /// takes RepositoryItemLookUpEditBase, it also serves plain lookup editors.
        /// </summary>
        internal static void Invoke(RepositoryItemLookUpEditBase properties, string value) { properties.ValueMember = value; }
        internal static void Apply(RepositoryItemLookUpEditBase properties, string value) { properties.ValueMember = value; }
    }

    internal static class PopupViewSetter
    {
        /// <summary>
        /// Replaces the grid view that the drop-down displays with the one passed in.
        /// </summary>
        internal static void Invoke(RepositoryItemGridLookUpEditBase properties, GridView value) { properties.PopupView = value; }
        internal static void Apply(RepositoryItemGridLookUpEditBase properties, GridView value) { properties.PopupView = value; }
    }

    internal static class AppearanceDropDownGetter
    {
        /// <summary>
        /// Any popup editor's drop-down appearance; SingletonHolder03 can then set its BackColor.
        /// </summary>
        internal static AppearanceObject Invoke(RepositoryItemPopupBase properties) { return properties.AppearanceDropDown; }
        internal static AppearanceObject Apply(RepositoryItemPopupBase properties) { return properties.AppearanceDropDown; }
    }

    internal static class StateHolder04
    {
        /// <summary>
        /// Each call adds another subscription, so passing the same handler twice makes it run
        /// twice for one AddNewValue event.
        /// </summary>
        internal static void Invoke(GridLookUpEdit edit, AddNewValueEventHandler handler) { edit.AddNewValue += handler; }
    }

    internal static class RepositoryItemAdder
    {
        /// <summary>
        /// Registers the item in the given repository collection, where grid columns or other
        /// editors can then reference it.
        /// </summary>
        internal static void Invoke(RepositoryItemCollection items, RepositoryItem item) { items.Add(item); }
    }

    internal static class EmptyColorGetter
    {
        /// <summary>
        /// Color.Empty is not a real color, not even Transparent. Passing it to SingletonHolder03
        /// leaves BackColor unset, so the appearance uses its default.
        /// </summary>
        internal static Color Call() { return Color.Empty; }
    }

    internal static class SingletonHolder03
    {
        internal static void Invoke(AppearanceObject appearance, Color value) { appearance.BackColor = value; }
    }

    internal static class StateHolder71
    {
        internal static void Invoke(RepositoryItemColorPickEdit properties, DefaultBoolean value) { properties.AllowGlyphSkinning = value; }
    }

    internal static class ServiceHolder52
    {
        internal static void Invoke(RepositoryItemColorPickEdit properties, bool value) { properties.ShowAutomaticColor = value; }
    }

    internal static class ShowWebColorsSetter
    {
        internal static void Invoke(RepositoryItemColorPickEdit properties, bool value) { properties.ShowWebColors = value; }
    }

    internal static class StoreColorAsIntegerSetter
    {
        /// <summary>
        /// With true, the editor's EditValue is an int color value instead of a Color, which
        /// matters to code that reads or binds EditValue.
        /// </summary>
        internal static void Invoke(RepositoryItemColorPickEdit properties, bool value) { properties.StoreColorAsInteger = value; }
    }

    internal static class TextEditStyleSetter
    {
        /// <summary>
        /// Decides whether the text part of a button edit accepts typing; DisableTextEditor, for
        /// example, leaves only the buttons usable.
        /// </summary>
        internal static void Invoke(RepositoryItemButtonEdit properties, TextEditStyles value) { properties.TextEditStyle = value; }
    }

    internal static class ServiceHolder05
    {
        internal static void Invoke(ColorDialogOptions options, bool value) { options.AllowTransparency = value; }
    }

    internal static class ShowTabsSetter
    {
        internal static void Invoke(ColorDialogOptions options, ShowTabs value) { options.ShowTabs = value; }
    }

    internal static class RatingFactory
    {
        internal static RatingControl Call() { return new RatingControl(); }
    }

    internal static class RatingPropertiesGetter
    {
        internal static RepositoryItemRatingControl Invoke(RatingControl control) { return control.Properties; }
    }

    internal static class StateHolder33
    {
        /// <summary>
        /// FillPrecision sets how finely a rating value fills the items, for example Full, Half or
        /// Exact.
        /// </summary>
        internal static void Invoke(RepositoryItemRatingControl properties, RatingItemFillPrecision value) { properties.FillPrecision = value; }
        internal static void Apply(RepositoryItemRatingControl properties, RatingItemFillPrecision value) { properties.FillPrecision = value; }
    }

    internal static class RatingPaddingSetter
    {
        internal static void Invoke(RepositoryItemRatingControl properties, Padding value) { properties.Padding = value; }
    }

    internal static class TokenEditPropertiesGetter
    {
        internal static RepositoryItemTokenEdit Invoke(TokenEdit edit) { return edit.Properties; }
    }

    internal static class DeleteTokenOnGlyphClickSetter
    {
        internal static void Invoke(RepositoryItemTokenEdit properties, DefaultBoolean value) { properties.DeleteTokenOnGlyphClick = value; }
    }

    internal static class EditModeSetter
    {
        internal static void Invoke(RepositoryItemTokenEdit properties, TokenEditMode value) { properties.EditMode = value; }
    }

    internal static class EditValueSeparatorCharSetter
    {
        /// <summary>
        /// The character placed between tokens in the EditValue string; with ',' the tokens a and b
        /// are stored as "a,b".
        /// </summary>
        internal static void Invoke(RepositoryItemTokenEdit properties, char value) { properties.EditValueSeparatorChar = value; }
    }

    internal static class SeparatorsGetter
    {
        /// <summary>
        /// Returns the token edit's Separators collection, which holds the strings that end a token
        /// while the user types.
        /// </summary>
        internal static StringCollection Invoke(RepositoryItemTokenEdit properties) { return properties.Separators; }
    }

    internal static class StringArrayFactory
    {
        /// <summary>
        /// The new array's elements are all null. A length of 0 gives an empty array, and a
        /// negative length throws OverflowException.
        /// </summary>
        internal static string[] Create(int length) { return new string[length]; }
    }

    internal static class ShowDropDownSetter
    {
        internal static void Invoke(RepositoryItemTokenEdit properties, bool value) { properties.ShowDropDown = value; }
    }

    internal static class TokenPopulateModeSetter
    {
        internal static void Invoke(RepositoryItemTokenEdit properties, TokenEditTokenPopupateMode value) { properties.TokenPopulateMode = value; }
    }

    internal static class TextEditFactory
    {
        internal static TextEdit Call() { return new TextEdit(); }
    }

    internal static class TextEditPropertiesGetter
    {
        internal static RepositoryItemTextEdit Invoke(TextEdit edit) { return edit.Properties; }
    }

    internal static class PictureEditFactory
    {
        internal static PictureEdit Call() { return new PictureEdit(); }
    }

    internal static class PictureEditGetter
    {
        internal static RepositoryItemPictureEdit Invoke(PictureEdit edit) { return edit.Properties; }
    }

    internal static class ShowZoomSubMenuSetter
    {
        internal static void Invoke(RepositoryItemPictureEdit properties, DefaultBoolean value) { properties.ShowZoomSubMenu = value; }
    }

    internal static class PictureEditScrollSetter
    {
        /// <summary>
        /// Turns the picture editor's scroll bars on or off when the image is larger than the
        /// control.
        /// </summary>
        internal static void Invoke(RepositoryItemPictureEdit properties, bool value) { properties.ShowScrollBars = value; }
    }

    internal static class PictureEditAnimationSetter
    {
        internal static void Invoke(RepositoryItemPictureEdit properties, DefaultBoolean value) { properties.AllowAnimationOnValueChanged = value; }
    }

    internal static class ShowEditMenuItemSetter
    {
        internal static void Invoke(RepositoryItemPictureEdit properties, bool value) { properties.ShowEditMenuItem = value; }
    }

    internal static class ExportModeSetter
    {
        internal static void Invoke(RepositoryItemPictureEdit properties, ExportMode value) { properties.ExportMode = value; }
    }

    internal static class PictureAlignmentSetter
    {
        /// <summary>
        /// Positions the image inside the editor when the image does not fill it.
        /// </summary>
        internal static void Invoke(RepositoryItemPictureEdit properties, ContentAlignment value) { properties.PictureAlignment = value; }
    }

    internal static class AllowScrollOnMouseWheelSetter
    {
        internal static void Invoke(RepositoryItemPictureEdit properties, DefaultBoolean value) { properties.AllowScrollOnMouseWheel = value; }
    }
}
