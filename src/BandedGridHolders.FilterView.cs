/*
 * Wraps grid custom-draw, row-style, skin, appearance, filter-editor and repository-item members
 * of DevExpress as one-line static methods, plus casts from object to Color or string. The classes
 * share no state and fall into groups: event-argument readers and writers for custom drawing,
 * lookups of skin colors with a contrast rule, builders for a FilterControl whose unbound filter
 * columns come from a DataTable's property descriptors, and editor factories with type handles for
 * column data types. Soft casts return null for a value of the wrong type, while the unboxing
 * variants throw, so which one fits depends on whether a cell can hold DBNull.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;

namespace App.Grids
{
    internal static class Holder030
    {
        /// <summary>
        /// The text set here is what the grid draws in the row's preview section.
        /// </summary>
        internal static void Invoke(CalcPreviewTextEventArgs e, string text) { e.PreviewText = text; }
    }

    internal static class RowHeightSetter
    {
        /// <summary>
        /// Overrides the height of the row named in the event.
        /// </summary>
        internal static void Invoke(RowHeightEventArgs e, int height) { e.RowHeight = height; }
    }

    internal static class GridViewResolver
    {
        /// <summary>
        /// A direct cast, so a sender that is not an AdvBandedGridView throws InvalidCastException
        /// instead of giving null.
        /// </summary>
        internal static AdvBandedGridView Convert(object sender) { return (AdvBandedGridView)sender; }
    }

    internal static class ColumnGetter
    {
        internal static GridColumn Invoke(RowCellCustomDrawEventArgs e) { return e.Column; }
        /// <summary>
        /// Null when the hit point is not over a column, so test the result before reading its
        /// field name.
        /// </summary>
        internal static GridColumn Invoke(BandedGridHitInfo hitInfo) { return hitInfo.Column; }
    }

    internal static class ComponentHolder081
    {
        internal static string Invoke(GridColumn column) { return column.FieldName; }
    }

    internal static class TextComparer
    {
        /// <summary>
        /// Ordinal, case-sensitive comparison; two nulls compare equal.
        /// </summary>
        internal static bool Call(string first, string second) { return string.Equals(first, second); }
    }

    internal static class ServiceHolder89
    {
        internal static int Invoke(RowCellCustomDrawEventArgs e) { return e.RowHandle; }
    }

    internal static class DataRowGetter
    {
        /// <summary>
        /// Returns null for handles that are not data rows, such as group rows.
        /// </summary>
        internal static DataRow Invoke(ColumnView view, int rowHandle) { return view.GetDataRow(rowHandle); }
    }

    internal static class RowFieldReader
    {
        /// <summary>
        /// Throws ArgumentException for an unknown column; a null cell reads as DBNull.Value.
        /// </summary>
        internal static object Invoke(DataRow row, string columnName) { return row[columnName]; }
    }

    internal static class NullableColorCaster
    {
        /// <summary>
        /// The as-cast gives null for DBNull.Value or any non-Color value, so a cell that is empty
        /// or holds a name falls through safely.
        /// </summary>
        internal static Color? Convert(object value) { return value as Color?; }
    }

    internal static class ColorUnboxer
    {
        /// <summary>
        /// Unboxing throws NullReferenceException on null and InvalidCastException on DBNull or
        /// other types; use it only after NullableColorCaster has matched.
        /// </summary>
        internal static Color Unbox(object value) { return (Color)value; }
    }

    internal static class NameProbe
    {
        /// <summary>
        /// Gives null for DBNull.Value and for non-string values, unlike TextUnboxer.
        /// </summary>
        internal static string Convert(object value) { return value as string; }
    }

    internal static class TextUnboxer
    {
        /// <summary>
        /// A null reference casts to null, but DBNull.Value or any other type throws
        /// InvalidCastException.
        /// </summary>
        internal static string Unbox(object value) { return (string)value; }
    }

    internal static class ColorResolver
    {
        /// <summary>
        /// An unknown name does not throw; it gives a color whose alpha is zero, which
        /// ContrastCalculator treats like a transparent background.
        /// </summary>
        internal static Color Call(string name) { return Color.FromName(name); }
    }

    internal static class ArgbConverter
    {
        internal static int Call(ref Color color) { return color.ToArgb(); }
    }

    internal static class BoundsGetter
    {
        internal static Rectangle Invoke(CustomDrawEventArgs e) { return e.Bounds; }
    }

    internal static class Holder057
    {
        /// <summary>
        /// Changes the rectangle in place through the ref. Example: (10, 10, 100, 20) inflated by
        /// -1, -1 becomes (11, 11, 98, 18); positive values grow it on every side.
        /// </summary>
        internal static void Call(ref Rectangle bounds, int width, int height) { bounds.Inflate(width, height); }
    }

    internal static class InstanceHolder62
    {
        internal static GraphicsCache Invoke(CustomDrawEventArgs e) { return e.Cache; }
    }

    internal static class InstanceHolder19
    {
        /// <summary>
        /// Paints through the event's cache, which reuses pens and brushes across calls.
        /// </summary>
        internal static void Invoke(GraphicsCache cache, Color color, Rectangle bounds) { cache.FillRectangle(color, bounds); }
    }

    internal static class DrawHandledSetter
    {
        /// <summary>
        /// True tells the grid to skip its default painting of this element, so anything left
        /// undrawn stays blank.
        /// </summary>
        internal static void Invoke(CustomDrawEventArgs e, bool value) { e.Handled = value; }
    }

    internal static class InstanceHolder0312
    {
        internal static int Invoke(RowCellStyleEventArgs e) { return e.RowHandle; }
    }

    internal static class InstanceHolder1112
    {
        /// <summary>
        /// Returns the common skin of the given look and feel; its colors change when the skin
        /// changes.
        /// </summary>
        internal static Skin Call(UserLookAndFeel lookAndFeel) { return CommonSkins.GetSkin(lookAndFeel); }
    }

    internal static class SkinColorsGetter
    {
        internal static SkinColors Invoke(Skin skin) { return skin.Colors; }
    }

    internal static class ServiceHolder103
    {
        /// <summary>
        /// Looks a color up by name in the skin's color table.
        /// </summary>
        internal static Color Invoke(SkinColors colors, string name) { return colors.GetColor(name); }
    }

    internal static class AppearanceGetter
    {
        internal static AppearanceObject Invoke(RowCellStyleEventArgs e) { return e.Appearance; }
        internal static GridViewAppearances Invoke(GridView view) { return view.Appearance; }
        internal static GridViewAppearances Apply(GridView view) { return view.Appearance; }
        internal static AppearanceObject Apply(RepositoryItemGridLookUpEditBase properties) { return properties.Appearance; }
        /// <summary>
        /// Each overload returns the appearance of its argument; the GridView Invoke and Apply
        /// overloads are identical.
        /// </summary>
        internal static AppearanceObject Invoke(RepositoryItemPictureEdit properties) { return properties.Appearance; }
    }

    internal static class BackColorGetter
    {
        internal static Color Invoke(AppearanceObject appearance) { return appearance.BackColor; }
    }

    internal static class ContrastCalculator
    {
        /// <summary>
        /// Picks black text for transparent or light backgrounds and white for dark ones, using HSL
        /// lightness, the mean of the largest and smallest channel. Examples: yellow (255, 255, 0)
        /// gives 0.5, so black; navy (0, 0, 128) gives about 0.25, so white; any color with alpha 0
        /// gives black.
        /// </summary>
        internal static Color Compute(Color backColor) { return backColor.A == 0 || backColor.GetBrightness() >= 0.5f ? Color.Black : Color.White; }
    }

    internal static class SkinChangedSubscriber
    {
        /// <summary>
        /// Each call adds the handler again, so subscribing twice runs it twice; the look and feel
        /// keeps the handler's target alive until removed.
        /// </summary>
        internal static void Apply(UserLookAndFeel lookAndFeel, EventHandler handler) { lookAndFeel.StyleChanged += handler; }
    }

    internal static class ImmediateUpdateRowPositionSetter
    {
        /// <summary>
        /// Controls whether an edited row moves to its sorted or filtered position at once or only
        /// after the row loses focus.
        /// </summary>
        internal static void Apply(OptionsColumn options, DefaultBoolean value) { options.ImmediateUpdateRowPosition = value; }
    }

    internal static class ImmediateUpdateAutoFilterSetter
    {
        /// <summary>
        /// True applies the auto-filter row condition while the user types instead of after the
        /// editor closes.
        /// </summary>
        internal static void Apply(OptionsColumnFilter options, bool value) { options.ImmediateUpdateAutoFilter = value; }
    }

    internal static class InstanceHolder013
    {
        internal static FilterControl Invoke() { return new FilterControl(); }
    }

    internal static class AllowCreateDefaultClauseSetter
    {
        /// <summary>
        /// False stops the control from adding a clause on its own when a group is created.
        /// </summary>
        internal static void Apply(FilterControl control, bool value) { control.AllowCreateDefaultClause = value; }
    }

    internal static class InstanceHolder402
    {
        internal static void Apply(FilterControl control, bool value) { control.ShowGroupCommandsIcon = value; }
    }

    internal static class ShowOperandTypeIconSetter
    {
        internal static void Apply(FilterControl control, bool value) { control.ShowOperandTypeIcon = value; }
    }

    internal static class Holder053
    {
        /// <summary>
        /// Replaces the set of columns offered in the filter editor; assign it after every column
        /// has been added.
        /// </summary>
        internal static void Apply(FilterControl control, FilterColumnCollection columns) { control.FilterColumns = columns; }
    }

    internal static class FilterChangedBinder
    {
        /// <summary>
        /// Raised each time the user edits the filter condition.
        /// </summary>
        internal static void Apply(FilterControl control, FilterChangedEventHandler handler) { control.FilterChanged += handler; }
    }

    internal static class FilterColumnsFactory
    {
        internal static FilterColumnCollection Invoke() { return new FilterColumnCollection(); }
    }

    internal static class FilterColumnAdder
    {
        internal static void Apply(FilterColumnCollection columns, FilterColumn column) { columns.Add(column); }
    }

    internal static class Holder026
    {
        /// <summary>
        /// Builds a filter column that belongs to no grid column, carrying its own caption, field
        /// name, type, editor and allowed clause class.
        /// </summary>
        internal static UnboundFilterColumn Invoke(string caption, string fieldName, Type columnType, RepositoryItem editor, FilterColumnClauseClass clauseClass) { return new UnboundFilterColumn(caption, fieldName, columnType, editor, clauseClass); }
    }

    internal static class PropertiesGetter
    {
        /// <summary>
        /// For a DataTable this yields one descriptor per column, as data binding sees them.
        /// </summary>
        internal static PropertyDescriptorCollection Invoke(DataTable table) { return ListBindingHelper.GetListItemProperties(table); }
    }

    internal static class PropertyDescriptorFinder
    {
        /// <summary>
        /// Returns null when no descriptor matches; ignoreCase true lets "Name" match "name".
        /// </summary>
        internal static PropertyDescriptor Apply(PropertyDescriptorCollection properties, string name, bool ignoreCase) { return properties.Find(name, ignoreCase); }
    }

    internal static class ColumnInfoFactory
    {
        /// <summary>
        /// Wraps a descriptor so its name and type can describe a filter column.
        /// </summary>
        internal static DataColumnInfo Invoke(PropertyDescriptor property) { return new DataColumnInfo(property); }
    }

    internal static class FilterColumnCaptionSetter
    {
        internal static void Apply(FilterColumn column, string caption) { column.SetColumnCaption(caption); }
    }

    internal static class RepositoryItemSpinEditFactory
    {
        internal static RepositoryItemSpinEdit Invoke() { return new RepositoryItemSpinEdit(); }
    }

    internal static class InstanceHolder015
    {
        internal static RepositoryItemDateEdit Invoke() { return new RepositoryItemDateEdit(); }
    }

    internal static class EditFormatGetter
    {
        /// <summary>
        /// The edit format of the editor, through which its value is shown while editing; Apply and
        /// Invoke return the same object.
        /// </summary>
        internal static FormatInfo Apply(RepositoryItemTextEdit properties) { return properties.EditFormat; }
        internal static FormatInfo Invoke(RepositoryItemTextEdit properties) { return properties.EditFormat; }
    }

    internal static class RatingEditFactory
    {
        internal static RepositoryItemRatingControl Invoke() { return new RepositoryItemRatingControl(); }
    }

    internal static class AllowHoverSetter
    {
        /// <summary>
        /// Controls whether ratings highlight under the mouse before a click.
        /// </summary>
        internal static void Apply(RepositoryItemRatingControl properties, bool value) { properties.AllowHover = value; }
    }

    internal static class RepositoryItemSearchLookUpEditFactory
    {
        internal static RepositoryItemSearchLookUpEdit Invoke() { return new RepositoryItemSearchLookUpEdit(); }
    }

    internal static class BandedGridColumnTypeHandle
    {
        internal static RuntimeTypeHandle Handle() { return typeof(BandedGridColumn).TypeHandle; }
        /// <summary>
        /// Handle and Get return the same handle; Type.GetTypeFromHandle turns either into a Type.
        /// </summary>
        internal static RuntimeTypeHandle Get() { return typeof(BandedGridColumn).TypeHandle; }
    }

    internal static class Int32TypeHandle
    {
        internal static RuntimeTypeHandle Handle() { return typeof(int).TypeHandle; }
    }

    internal static class StringTypeHandle
    {
        internal static RuntimeTypeHandle Handle() { return typeof(string).TypeHandle; }
    }

    internal static class Int64TypeHandle
    {
        internal static RuntimeTypeHandle Handle() { return typeof(long).TypeHandle; }
    }

    internal static class DecimalTypeHandle
    {
        internal static RuntimeTypeHandle Handle() { return typeof(decimal).TypeHandle; }
    }

    internal static class DateTimeTypeHandle
    {
        internal static RuntimeTypeHandle Handle() { return typeof(DateTime).TypeHandle; }
    }

    internal static class ObjectArrayFactory
    {
        internal static object[] NewArray(int length) { return new object[length]; }
        /// <summary>
        /// NewArray and Create are identical; a negative length throws OverflowException.
        /// </summary>
        internal static object[] Create(int length) { return new object[length]; }
    }
}
