/*
 * Wraps row, tile and separator queries on the panel's view and controls in small methods. Each
 * method passes its arguments to a helper, reports any exception through ErrorReporter.Report
 * together with those arguments, and rethrows it unchanged. Several methods share one body and so
 * return the same result for the same input; for example, most of the row checks call
 * DataRowChecker.Invoke. The DragPredicates instance methods have the signatures of its static
 * Func fields, so each can serve as one of those delegates. The other nested classes keep a view,
 * a row or separator bounds in public fields that their methods read at call time.
 * RefreshGridState is the one method here that moves the view's focus, inside an update bracket.
 */
namespace App.Grids
{
    using System;
    using System.Data;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking2010;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using System.Collections.Generic;
    
    public sealed partial class BandedGridLayoutPanel : XtraUserControl
    {
        /// <summary>
        /// Returns whatever DataRowChecker.Invoke gives for the view and handle. CanEditRow,
        /// IsRowFocused, IsRowExpanded, IsRowHidden and IsRowLocked make the same call, so they
        /// agree with this method for every handle.
        /// </summary>
        private bool IsRowSelected(int rowHandle)
        {
            try
            {
                return DataRowChecker.Invoke(bandedView, rowHandle);
            }
            catch (Exception ex)
            {
                // Puts the handle in the report so the failing row can be identified; throw; then
                // keeps the original stack trace.
                ErrorReporter.Report(ex, this, new object[] { rowHandle });
                throw;
            }
        }
        
        /// <summary>
        /// Runs Holder138 and InstanceHolder182 on the view and saves the focused handle. Then,
        /// inside an update bracket, it sets the focus to the handle from NumberCodes.Get(8952) and
        /// then back to the saved handle.
        /// </summary>
        private void RefreshGridState()
        {
            // Declared outside the try so the catch can report it; if the failure happens before
            // the handle is read, the report carries 0.
            int focusedHandle = default;
            try
            {
                Holder138.Invoke(bandedView);
                InstanceHolder182.Invoke(bandedView);
                focusedHandle = FocusedRowHandleGetter.Invoke(bandedView);
                // The inner finally ends the update even when a focus change throws, so the view
                // is never left in an open update; the outer catch still reports and rethrows.
                ViewUpdateStarter.Invoke(bandedView);
                
                try
                {
                    // Order matters: the saved handle is written last, so the code handle is only
                    // a passing value and the saved one is the last value the setter receives.
                    FocusedRowHandleSetter.Invoke(bandedView, NumberCodes.Get(8952));
                    FocusedRowHandleSetter.Invoke(bandedView, focusedHandle);
                }
                finally
                {
                    ViewUpdateEnder.Invoke(bandedView);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, new object[] { focusedHandle });
                throw;
            }
        }
        
        /// <summary>
        /// Same DataRowChecker call as IsRowSelected.
        /// </summary>
        private bool CanEditRow(int rowHandle)
        {
            try
            {
                return DataRowChecker.Invoke(bandedView, rowHandle);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, new object[] { rowHandle });
                throw;
            }
        }
        
        /// <summary>
        /// Reads the value at the handle for the column named by StringTable.GetString(2607)
        /// through ComponentHolder099, then turns it into text with ObjectTextConverter.Apply.
        /// GetRowTitle does the same.
        /// </summary>
        private string GetRowCaption(int rowHandle)
        {
            try
            {
                return ObjectTextConverter.Apply(ComponentHolder099.Invoke(bandedView, rowHandle, StringTable.GetString(2607)));
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, new object[] { rowHandle });
                throw;
            }
        }
        
        private bool IsRowFocused(int rowHandle)
        {
            try
            {
                return DataRowChecker.Invoke(bandedView, rowHandle);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, new object[] { rowHandle });
                throw;
            }
        }
        
        private string GetRowTitle(int rowHandle)
        {
            try
            {
                return ObjectTextConverter.Apply(ComponentHolder099.Invoke(bandedView, rowHandle, StringTable.GetString(2607)));
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, new object[] { rowHandle });
                throw;
            }
        }
        
        private bool IsRowExpanded(int rowHandle)
        {
            try
            {
                return DataRowChecker.Invoke(bandedView, rowHandle);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, new object[] { rowHandle });
                throw;
            }
        }
        
        private bool IsRowHidden(int rowHandle)
        {
            try
            {
                return DataRowChecker.Invoke(bandedView, rowHandle);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, new object[] { rowHandle });
                throw;
            }
        }
        
        private bool IsRowLocked(int rowHandle)
        {
            try
            {
                return DataRowChecker.Invoke(bandedView, rowHandle);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, new object[] { rowHandle });
                throw;
            }
        }
        
        /// <summary>
        /// Looks the separator up in what InstanceHolder075 returns for windowsButtonPanel.
        /// GetSeparatorPosition makes the same call, and SeparatorCapture compares this same value
        /// against its limit.
        /// </summary>
        private int GetSeparatorIndex(DevExpress.XtraBars.Docking2010.WindowsUISeparator separator)
        {
            try
            {
                return Holder018.Invoke(InstanceHolder075.Invoke(windowsButtonPanel), separator);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, new object[] { separator });
                throw;
            }
        }
        
        private int GetSeparatorPosition(DevExpress.XtraBars.Docking2010.WindowsUISeparator separator)
        {
            try
            {
                return Holder018.Invoke(InstanceHolder075.Invoke(windowsButtonPanel), separator);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, new object[] { separator });
                throw;
            }
        }
        
        /// <summary>
        /// Looks up the tile's Tag in selectionMap through ServiceHolder12 and ServiceHolder99,
        /// turns the boolean into 1 or 0, and compares that number with NumberCodes.Get(8956). The
        /// tile counts as checked only when the two numbers are equal.
        /// </summary>
        private bool IsTileChecked(DevExpress.XtraEditors.TileItem tile)
        {
            try
            {
                return (ServiceHolder99.Invoke(ServiceHolder12.Invoke(selectionMap), TagGetter.Invoke(tile)) ? 1 : 0) == NumberCodes.Get(8956);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, new object[] { tile });
                throw;
            }
        }
        
        /// <summary>
        /// Same shape as IsTileChecked, but reads tileSelectionMap and compares with
        /// NumberCodes.Get(8960), so the two maps answer independently for the same tile.
        /// </summary>
        private bool IsTileUnchecked(DevExpress.XtraEditors.TileItem tile)
        {
            try
            {
                return (ServiceHolder99.Invoke(ServiceHolder12.Invoke(tileSelectionMap), TagGetter.Invoke(tile)) ? 1 : 0) == NumberCodes.Get(8960);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, new object[] { tile });
                throw;
            }
        }
        
        /// <summary>
        /// Groups pair and row predicates. Each static Func field has the signature of one of the
        /// instance methods below, and Shared holds the instance that StateHolder78.Apply returns.
        /// </summary>
        [Serializable]
        internal sealed class DragPredicates
        {
            public static Func<KeyValuePair<object, bool>, bool> IsSelectedPair;
            public static Func<KeyValuePair<object, bool>, bool> IsCheckedPair;
            public static Func<KeyValuePair<object, bool>, object> PairKeyProjection;
            public static Func<KeyValuePair<object, bool>, bool> IsActivePair;
            public static Func<KeyValuePair<object, bool>, object> PairValueProjection;
            public static Func<DataRow, bool> IsVisibleRow;
            public static Func<DataRow, bool> IsEnabledRow;
            public static Func<DataRow, bool> IsPinnedRow;
            public static Func<DataRow, bool> IsDirtyRow;
            public static Func<DataRow, bool> IsNewRow;
            public static Func<DataRow, bool> IsDeletedRow;
            public static Func<DataRow, bool> IsSavedRow;
            public static Func<DataRow, bool> IsLockedRow;
            public static Func<DataRow, object> RowKeyProjection;
            /// <summary>
            /// Set once, during type initialization, from StateHolder78.Apply, and never reassigned
            /// because it is readonly.
            /// </summary>
            public static readonly DragPredicates Shared = StateHolder78.Apply();
            
            public DragPredicates()
            {
            }
            
            /// <summary>
            /// Passes the pair by reference to InstanceHolder1253.Apply. Because the pair is a
            /// struct parameter, the caller's own copy is untouched whatever Apply does with it.
            /// MatchesCheckedPair and MatchesActivePair make the same call.
            /// </summary>
            internal bool MatchesSelectedPair(KeyValuePair<object, bool> pair)
            {
                try
                {
                    return InstanceHolder1253.Apply(ref pair);
                }
                catch (Exception ex)
                {
                    // Reports with this DragPredicates instance as the source, not the panel.
                    ErrorReporter.Report(ex, this, new object[] { pair });
                    throw;
                }
            }
            
            internal bool MatchesCheckedPair(KeyValuePair<object, bool> pair)
            {
                try
                {
                    return InstanceHolder1253.Apply(ref pair);
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { pair });
                    throw;
                }
            }
            
            /// <summary>
            /// Projects the pair through Holder097.Apply; SelectPairValue makes the same call, so
            /// both return the same object for a given pair.
            /// </summary>
            internal object SelectPairKey(KeyValuePair<object, bool> pair)
            {
                try
                {
                    return Holder097.Apply(ref pair);
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { pair });
                    throw;
                }
            }
            
            internal bool MatchesActivePair(KeyValuePair<object, bool> pair)
            {
                try
                {
                    return InstanceHolder1253.Apply(ref pair);
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { pair });
                    throw;
                }
            }
            
            internal object SelectPairValue(KeyValuePair<object, bool> pair)
            {
                try
                {
                    return Holder097.Apply(ref pair);
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { pair });
                    throw;
                }
            }
            
            /// <summary>
            /// Compares what ParamHolder gives for the row's table against
            /// StringTable.GetString(2818). On a match the answer is the fixed
            /// NumberCodes.Get(18532) != 0; otherwise it is the result of matching against
            /// StringTable.GetString(2770). A row whose table matches neither string gives false.
            /// IsEnabledDataRow, IsDirtyDataRow and IsNewDataRow follow the same shape with their
            /// own codes.
            /// </summary>
            internal bool IsVisibleDataRow(DataRow row)
            {
                try
                {
                    if (!TextMatcher.Apply(ParamHolder.Invoke(TableGetter.Invoke(row)), StringTable.GetString(2818)))
                    {
                        return TextMatcher.Apply(ParamHolder.Invoke(TableGetter.Invoke(row)), StringTable.GetString(2770));
                    }
                    return NumberCodes.Get(18532) != 0;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { row });
                    throw;
                }
            }
            
            internal bool IsEnabledDataRow(DataRow row)
            {
                try
                {
                    if (!TextMatcher.Apply(ParamHolder.Invoke(TableGetter.Invoke(row)), StringTable.GetString(2818)))
                    {
                        return TextMatcher.Apply(ParamHolder.Invoke(TableGetter.Invoke(row)), StringTable.GetString(2770));
                    }
                    return NumberCodes.Get(18536) != 0;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { row });
                    throw;
                }
            }
            
            /// <summary>
            /// True only when the row's table matches StringTable.GetString(2818); IsDeletedDataRow
            /// gives the same answer.
            /// </summary>
            internal bool HasDataRowState(DataRow row)
            {
                try
                {
                    return TextMatcher.Apply(ParamHolder.Invoke(TableGetter.Invoke(row)), StringTable.GetString(2818));
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { row });
                    throw;
                }
            }
            
            /// <summary>
            /// True only when the row's table matches StringTable.GetString(2770); IsSavedDataRow
            /// gives the same answer.
            /// </summary>
            internal bool IsPinnedDataRow(DataRow row)
            {
                try
                {
                    return TextMatcher.Apply(ParamHolder.Invoke(TableGetter.Invoke(row)), StringTable.GetString(2770));
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { row });
                    throw;
                }
            }
            
            internal bool IsDirtyDataRow(DataRow row)
            {
                try
                {
                    if (!TextMatcher.Apply(ParamHolder.Invoke(TableGetter.Invoke(row)), StringTable.GetString(2818)))
                    {
                        return TextMatcher.Apply(ParamHolder.Invoke(TableGetter.Invoke(row)), StringTable.GetString(2770));
                    }
                    return NumberCodes.Get(18540) != 0;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { row });
                    throw;
                }
            }
            
            internal bool IsNewDataRow(DataRow row)
            {
                try
                {
                    if (!TextMatcher.Apply(ParamHolder.Invoke(TableGetter.Invoke(row)), StringTable.GetString(2818)))
                    {
                        return TextMatcher.Apply(ParamHolder.Invoke(TableGetter.Invoke(row)), StringTable.GetString(2770));
                    }
                    return NumberCodes.Get(18544) != 0;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { row });
                    throw;
                }
            }
            
            internal bool IsDeletedDataRow(DataRow row)
            {
                try
                {
                    return TextMatcher.Apply(ParamHolder.Invoke(TableGetter.Invoke(row)), StringTable.GetString(2818));
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { row });
                    throw;
                }
            }
            
            internal bool IsSavedDataRow(DataRow row)
            {
                try
                {
                    return TextMatcher.Apply(ParamHolder.Invoke(TableGetter.Invoke(row)), StringTable.GetString(2770));
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { row });
                    throw;
                }
            }
            
            /// <summary>
            /// Reads the field named by StringTable.GetString(2855) through RowFieldReader; this
            /// fits the Func&lt;DataRow, object&gt; shape of RowKeyProjection.
            /// </summary>
            internal object GetDataRowKey(DataRow row)
            {
                try
                {
                    return RowFieldReader.Invoke(row, StringTable.GetString(2855));
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { row });
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Keeps a view in a field so IsCapturedRowSelected can make the same DataRowChecker call
        /// as IsRowSelected against it. The field is read at each call rather than at construction,
        /// so it must be set before the method runs.
        /// </summary>
        private sealed class GridViewCapture
        {
            public AdvBandedGridView view;
            
            public GridViewCapture()
            {
            }
            
            internal bool IsCapturedRowSelected(int rowHandle)
            {
                try
                {
                    return DataRowChecker.Invoke(view, rowHandle);
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { rowHandle });
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Works like GridViewCapture, and adds GetCapturedRow, which fetches the row at a handle
        /// through DataRowGetter for the stored view.
        /// </summary>
        private sealed class GridRowCapture
        {
            public AdvBandedGridView view;
            
            public GridRowCapture()
            {
            }
            
            internal bool IsCapturedRowChecked(int rowHandle)
            {
                try
                {
                    return DataRowChecker.Invoke(view, rowHandle);
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { rowHandle });
                    throw;
                }
            }
            
            internal DataRow GetCapturedRow(int rowHandle)
            {
                try
                {
                    return DataRowGetter.Invoke(view, rowHandle);
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { rowHandle });
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Holds one row and tests other rows against it.
        /// </summary>
        private sealed class RowCapture
        {
            public DataRow row;
            
            public RowCapture()
            {
            }
            
            internal bool MatchesCapturedRow(DataRow other)
            {
                try
                {
                    // Compares the captured row's field 2839 with the other row's field 2905
                    // through EqualityChecker. These are the same ids, in the same roles, that
                    // CreateDetailText passes to StringTable.Get when it matches link rows to
                    // child rows.
                    return EqualityChecker.Invoke(RowFieldReader.Invoke(row, StringTable.GetString(2839)), RowFieldReader.Invoke(other, StringTable.GetString(2905)));
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { other });
                    throw;
                }
            }
        }
        
        private sealed partial class SeparatorCapture
        {
            public int separatorLimit;
            public WindowsUISeparator firstSeparator;
            public WindowsUISeparator lastSeparator;
            /// <summary>
            /// Gives this nested class access to the panel's private windowsButtonPanel.
            /// </summary>
            public BandedGridLayoutPanel owner;
            
            public SeparatorCapture()
            {
            }
            
            /// <summary>
            /// When Holder143 accepts the separator, returns true if its index, found as in
            /// GetSeparatorIndex, is strictly below separatorLimit; otherwise it gives the fixed
            /// NumberCodes.Get(18548) != 0. With separatorLimit 3, index 2 is before the limit,
            /// index 4 is after it through IsAfterLimit, and index 3 is neither.
            /// </summary>
            internal bool IsBeforeLimit(WindowsUISeparator separator)
            {
                try
                {
                    if (Holder143.Invoke(separator))
                    {
                        return Holder018.Invoke(InstanceHolder075.Invoke(owner.windowsButtonPanel), separator) < separatorLimit;
                    }
                    return NumberCodes.Get(18548) != 0;
                }
                catch (Exception ex)
                {
                    // Reports with this capture object as the source, not the owner panel.
                    ErrorReporter.Report(ex, this, new object[] { separator });
                    throw;
                }
            }
            
            /// <summary>
            /// Mirrors IsBeforeLimit, using a strict greater-than test and the fallback code 18552.
            /// </summary>
            internal bool IsAfterLimit(WindowsUISeparator separator)
            {
                try
                {
                    if (Holder143.Invoke(separator))
                    {
                        return Holder018.Invoke(InstanceHolder075.Invoke(owner.windowsButtonPanel), separator) > separatorLimit;
                    }
                    return NumberCodes.Get(18552) != 0;
                }
                catch (Exception ex)
                {
                    ErrorReporter.Report(ex, this, new object[] { separator });
                    throw;
                }
            }
        }
    }
}
