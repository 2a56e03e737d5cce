/*
 * Wraps single DevExpress grid, drag-and-drop, ADO.NET data, splash-screen, tile-bar and tooltip
 * members as one-line static methods, each taking its target as the first argument. The classes
 * share no state and none calls another, so any order they need comes from the wrapped members:
 * BeginUpdate before EndUpdate, ShowWaitForm before CloseWaitForm, NewRow before adding the row. A
 * drop point takes a fixed path: DragEventArgs X and Y are screen coordinates, so
 * ClientPointConverter must map them before HitTester can find a row, and DataRowChecker must
 * accept that row handle before it is used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;

namespace App.Grids
{
    internal static class HitTester
    {
        /// <summary>
        /// CalcHitInfo works in the grid control's client coordinates, so a point built from
        /// DragEventArgs must go through ClientPointConverter first. A point outside every row
        /// gives hit info whose RowHandle fails DataRowChecker.
        /// </summary>
        internal static BandedGridHitInfo Invoke(BandedGridView view, Point point) { return view.CalcHitInfo(point); }
    }

    internal static class ClientPointConverter
    {
        /// <summary>
        /// Maps a screen point to the control's client space. Example: if the client origin sits at
        /// screen (100, 50), screen (130, 70) becomes (30, 20).
        /// </summary>
        internal static Point Invoke(GridControl control, Point point) { return control.PointToClient(point); }
    }

    internal static class ComponentHolder095
    {
        /// <summary>
        /// The horizontal drag position in screen coordinates, not relative to the grid.
        /// </summary>
        internal static int Invoke(DragEventArgs e) { return e.X; }
    }

    internal static class DragYGetter
    {
        /// <summary>
        /// Vertical counterpart of ComponentHolder095, also in screen coordinates.
        /// </summary>
        internal static int Invoke(DragEventArgs e) { return e.Y; }
    }

    internal static class ServiceHolder139
    {
        /// <summary>
        /// The dragged payload, holding whatever formats the drag source put into it.
        /// </summary>
        internal static IDataObject Invoke(DragEventArgs e) { return e.Data; }
    }

    internal static class ComponentHolder130
    {
        /// <summary>
        /// The effect set during DragEnter or DragOver decides whether Windows allows the drop;
        /// leaving it at None refuses the drop.
        /// </summary>
        internal static void Invoke(DragEventArgs e, DragDropEffects value) { e.Effect = value; }
    }

    internal static class InstanceHolder43
    {
        /// <summary>
        /// GetData with a Type looks the format up by that type's full name and returns null when
        /// the payload has no such format.
        /// </summary>
        internal static object Invoke(IDataObject data, Type format) { return data.GetData(format); }
    }

    internal static class DragFormatKey
    {
        /// <summary>
        /// Type.GetTypeFromHandle turns this handle into the DataRow[] Type that InstanceHolder43
        /// can take as a format.
        /// </summary>
        internal static RuntimeTypeHandle Get() { return typeof(DataRow[]).TypeHandle; }
    }

    internal static class WaitFormTypeHandle
    {
        /// <summary>
        /// Type.GetTypeFromHandle turns this handle into the WaitForm type, suitable as the
        /// splashFormType argument of SplashScreenManagerFactory.
        /// </summary>
        internal static RuntimeTypeHandle Get() { return typeof(WaitForm).TypeHandle; }
    }

    internal static class DroppedRowsReader
    {
        /// <summary>
        /// The as-cast gives null, not an exception, when the payload is null or of another type,
        /// so test the result before RowArrayInfo reads its length.
        /// </summary>
        internal static DataRow[] Convert(object value) { return value as DataRow[]; }
    }

    internal static class DataRowChecker
    {
        /// <summary>
        /// False for group rows and invalid handles, such as the handle from a hit outside every
        /// row, so it guards reads made with a hit-test handle.
        /// </summary>
        internal static bool Invoke(ColumnView view, int rowHandle) { return view.IsDataRow(rowHandle); }
    }

    internal static class ComponentHolder124
    {
        internal static int Invoke(BandedGridHitInfo hitInfo) { return hitInfo.RowHandle; }
    }

    internal static class SelectedRowsGetter
    {
        /// <summary>
        /// Selected handles can include group rows when those are selectable, so each may need
        /// DataRowChecker before its cells are read.
        /// </summary>
        internal static int[] Invoke(ColumnView view) { return view.GetSelectedRows(); }
    }

    internal static class ComponentHolder099
    {
        /// <summary>
        /// Takes a view row handle, not a DataTable row index; sorting and filtering make the two
        /// differ.
        /// </summary>
        internal static object Invoke(ColumnView view, int rowHandle, string fieldName) { return view.GetRowCellValue(rowHandle, fieldName); }
    }

    internal static class Holder138
    {
        /// <summary>
        /// Re-reads the data source so rows changed directly in the DataTable show up sorted and
        /// filtered again; handles read earlier may now point to other rows.
        /// </summary>
        internal static void Invoke(BaseView view) { view.RefreshData(); }
    }

    internal static class InstanceHolder182
    {
        internal static void Invoke(ColumnView view) { view.ClearSelection(); }
    }

    internal static class FocusedRowHandleGetter
    {
        internal static int Invoke(ColumnView view) { return view.FocusedRowHandle; }
    }

    internal static class FocusedRowHandleSetter
    {
        /// <summary>
        /// Moving focus can scroll the view so the focused row becomes visible.
        /// </summary>
        internal static void Invoke(ColumnView view, int rowHandle) { view.FocusedRowHandle = rowHandle; }
    }

    internal static class ViewUpdateStarter
    {
        /// <summary>
        /// Updates nest: the view repaints only after the matching last EndUpdate, and a missing
        /// EndUpdate leaves it frozen.
        /// </summary>
        internal static void Invoke(BaseView view) { view.BeginUpdate(); }
    }

    internal static class ViewUpdateEnder
    {
        internal static void Invoke(BaseView view) { view.EndUpdate(); }
    }

    internal static class Holder059
    {
        /// <summary>
        /// BeginInvoke queues the action on the control's UI thread and returns at once; it throws
        /// InvalidOperationException if the control's handle has not been created.
        /// </summary>
        internal static IAsyncResult Call(Control control, Action action) { return control.BeginInvoke(action); }
    }

    internal static class SplashScreenManagerFactory
    {
        /// <summary>
        /// Creating the manager shows nothing; the wait form appears only through SplashShower and
        /// goes away through SplashCloser.
        /// </summary>
        internal static SplashScreenManager Call(UserControl parentControl, Type splashFormType, bool useFadeIn, bool useFadeOut, ParentType parentType) { return new SplashScreenManager(parentControl, splashFormType, useFadeIn, useFadeOut, parentType); }
    }

    internal static class SplashShower
    {
        internal static void Invoke(SplashScreenManager splash) { splash.ShowWaitForm(); }
    }

    internal static class SplashCloser
    {
        internal static void Invoke(SplashScreenManager splash) { splash.CloseWaitForm(); }
    }

    internal static class IntArrayFactory
    {
        /// <summary>
        /// A length of zero gives an empty array; a negative one throws OverflowException.
        /// </summary>
        internal static int[] Create(int length) { return new int[length]; }
    }

    internal static class IntArrayInfo
    {
        internal static int Length(int[] array) { return array.Length; }
    }

    internal static class RowArrayInfo
    {
        /// <summary>
        /// A null array throws NullReferenceException, so check the result of DroppedRowsReader
        /// first.
        /// </summary>
        internal static int Length(DataRow[] array) { return array.Length; }
    }

    internal static class RowValueReader
    {
        /// <summary>
        /// Throws ArgumentException for an unknown column; a null cell comes back as DBNull.Value,
        /// not null.
        /// </summary>
        internal static object Invoke(DataRow row, string columnName) { return row[columnName]; }
    }

    internal static class RowValueWriter
    {
        /// <summary>
        /// The value must suit the column's DataType or an ArgumentException is thrown; an
        /// unchanged attached row becomes Modified.
        /// </summary>
        internal static void Invoke(DataRow row, string columnName, object value) { row[columnName] = value; }
    }

    internal static class ChildRowsGetter
    {
        /// <summary>
        /// Throws ArgumentException when no relation of that name exists; a row with no children
        /// gives an empty array.
        /// </summary>
        internal static DataRow[] Invoke(DataRow row, string relationName) { return row.GetChildRows(relationName); }
    }

    internal static class ComponentHolder101
    {
        /// <summary>
        /// The new row has the table's columns and defaults but stays detached until DataRowAdder
        /// adds it.
        /// </summary>
        internal static DataRow Invoke(DataTable table) { return table.NewRow(); }
    }

    internal static class TableGetter
    {
        internal static DataTable Invoke(DataRow row) { return row.Table; }
    }

    internal static class RowsGetter
    {
        internal static DataRowCollection Invoke(DataTable table) { return table.Rows; }
    }

    internal static class DataRowAdder
    {
        /// <summary>
        /// Add throws if the row already belongs to a table's rows or breaks a constraint such as a
        /// unique key.
        /// </summary>
        internal static void Invoke(DataRowCollection rows, DataRow row) { rows.Add(row); }
    }

    internal static class ParamHolder
    {
        internal static string Invoke(DataTable table) { return table.TableName; }
    }

    internal static class TextMatcher
    {
        /// <summary>
        /// string.Equals compares ordinally and case-sensitively; two nulls are equal, while null
        /// and an empty string are not. Call and Apply behave the same.
        /// </summary>
        internal static bool Call(string first, string second) { return string.Equals(first, second); }
        internal static bool Apply(string first, string second) { return string.Equals(first, second); }
    }

    internal static class ChangeChecker
    {
        /// <summary>
        /// True while any row is added, modified or deleted since the last AcceptChanges.
        /// </summary>
        internal static bool Invoke(DataSet dataSet) { return dataSet.HasChanges(); }
    }

    internal static class ServiceHolder17
    {
        /// <summary>
        /// Commits every pending change, after which HasChanges is false and those edits can no
        /// longer be rejected.
        /// </summary>
        internal static void Invoke(DataSet dataSet) { dataSet.AcceptChanges(); }
    }

    internal static class ObjectTextConverter
    {
        /// <summary>
        /// Convert.ToString gives an empty string for both null and DBNull.Value, so a missing
        /// value cannot be told apart from a stored empty one. Call and Apply behave the same.
        /// </summary>
        internal static string Call(object value) { return System.Convert.ToString(value); }
        internal static string Apply(object value) { return System.Convert.ToString(value); }
    }

    internal static class FileInfoReader
    {
        /// <summary>
        /// Constructing a FileInfo does not touch the disk; a null name throws
        /// ArgumentNullException.
        /// </summary>
        internal static FileInfo Call(string fileName) { return new FileInfo(fileName); }
    }

    internal static class StateHolder78
    {
        /// <summary>
        /// Each call returns a new instance.
        /// </summary>
        internal static BandedGridLayoutPanel.DragPredicates Apply() { return new BandedGridLayoutPanel.DragPredicates(); }
    }

    internal static class InstanceHolder1253
    {
        internal static bool Apply(ref KeyValuePair<object, bool> pair) { return pair.Value; }
    }

    internal static class Holder097
    {
        internal static object Apply(ref KeyValuePair<object, bool> pair) { return pair.Key; }
    }

    internal static class TagGetter
    {
        internal static object Invoke(TileItem tile) { return tile.Tag; }
    }

    internal static class ServiceHolder12
    {
        /// <summary>
        /// Lookups on the key collection use the dictionary's own hashing and comparer.
        /// </summary>
        internal static Dictionary<object, bool>.KeyCollection Invoke(Dictionary<object, bool> map) { return map.Keys; }
    }

    internal static class ServiceHolder99
    {
        /// <summary>
        /// A null key throws ArgumentNullException.
        /// </summary>
        internal static bool Invoke(Dictionary<object, bool>.KeyCollection keys, object key) { return keys.Contains(key); }
    }

    internal static class Holder143
    {
        internal static bool Invoke(WindowsUISeparator separator) { return separator.Visible; }
    }

    internal static class Holder018
    {
        /// <summary>
        /// Returns -1 when the separator is not in the collection.
        /// </summary>
        internal static int Invoke(BaseButtonCollection buttons, WindowsUISeparator separator) { return buttons.IndexOf(separator); }
    }

    internal static class ServiceHolder59
    {
        internal static Control Invoke(ToolTipControllerGetActiveObjectInfoEventArgs e) { return e.SelectedControl; }
    }

    internal static class ControlMousePositionGetter
    {
        /// <summary>
        /// Already relative to the selected control, so it can feed HitTester without
        /// ClientPointConverter.
        /// </summary>
        internal static Point Invoke(ToolTipControllerGetActiveObjectInfoEventArgs e) { return e.ControlMousePosition; }
    }

    internal static class ComponentHolder011
    {
        /// <summary>
        /// The controller shows the info assigned here; while Info stays null, no hint appears.
        /// </summary>
        internal static void Invoke(ToolTipControllerGetActiveObjectInfoEventArgs e, ToolTipControlInfo info) { e.Info = info; }
    }

    internal static class Holder087
    {
        internal static ToolTipControlInfo Invoke(ToolTipControllerGetActiveObjectInfoEventArgs e) { return e.Info; }
    }

    internal static class ToolTipInfoFactory
    {
        internal static ToolTipControlInfo Call() { return new ToolTipControlInfo(); }
    }

    internal static class ToolTipObjectSetter
    {
        internal static void Invoke(ToolTipControlInfo info, object value) { info.Object = value; }
    }

    internal static class InstanceHolder64
    {
        /// <summary>
        /// True shows the hint without the usual initial delay.
        /// </summary>
        internal static void Invoke(ToolTipControlInfo info, bool value) { info.ImmediateToolTip = value; }
    }

    internal static class InstanceHolder98
    {
        /// <summary>
        /// True hides the hint as soon as the mouse moves.
        /// </summary>
        internal static void Invoke(ToolTipControlInfo info, bool value) { info.HideHintOnMouseMove = value; }
    }

    internal static class ToolTipTypeSetter
    {
        /// <summary>
        /// Chooses whether the hint is shown as a plain or a super tooltip.
        /// </summary>
        internal static void Invoke(ToolTipControlInfo info, ToolTipType value) { info.ToolTipType = value; }
    }

    internal static class ToolTipLocationFactory
    {
        /// <summary>
        /// A default Point is (0, 0).
        /// </summary>
        internal static Point Call() { return new Point(); }
    }

    internal static class Holder133
    {
        internal static void Invoke(ToolTipControlInfo info, Point position) { info.ToolTipPosition = position; }
    }

    internal static class SuperTipGetter
    {
        internal static SuperToolTip Invoke(ToolTipControlInfo info) { return info.SuperTip; }
    }

    internal static class ComponentHolder052
    {
        internal static SuperToolTipSetupArgs Call() { return new SuperToolTipSetupArgs(); }
    }

    internal static class InstanceHolder105
    {
        /// <summary>
        /// Lets tooltip text carry HTML formatting tags.
        /// </summary>
        internal static void Invoke(SuperToolTipSetupArgs args, DefaultBoolean value) { args.AllowHtmlText = value; }
    }

    internal static class InstanceHolder037
    {
        internal static void Invoke(SuperToolTipSetupArgs args, bool value) { args.ShowFooterSeparator = value; }
    }

    internal static class StateHolder67
    {
        internal static ToolTipTitleItem Invoke(SuperToolTipSetupArgs args) { return args.Title; }
    }

    internal static class ComponentHolder012
    {
        /// <summary>
        /// The title and contents items come from the args, so set their text and image before
        /// SuperTipSetup applies the args.
        /// </summary>
        internal static ToolTipItem Invoke(SuperToolTipSetupArgs args) { return args.Contents; }
    }

    internal static class SessionHolder
    {
        internal static void Invoke(ToolTipItem item, Image image) { item.Image = image; }
    }

    internal static class StateHolder111
    {
        internal static void Invoke(ToolTipItem item, string text) { item.Text = text; }
    }

    internal static class SuperTipSetup
    {
        internal static void Invoke(SuperToolTip superTip, SuperToolTipSetupArgs args) { superTip.Setup(args); }
    }

    internal static class Holder099
    {
        /// <summary>
        /// Caps the tooltip width in pixels.
        /// </summary>
        internal static void Invoke(SuperToolTip superTip, int value) { superTip.MaxWidth = value; }
    }
}
