/*
 * Handles dragging rows onto a banded grid, builds cell tooltips from a file path stored on the
 * row, and starts a deferred refresh for BandedGridLayoutPanel. During a drag the pointer position
 * is hit-tested and the dropped DataRow array is read from the drag data to pick an effect; on
 * drop, rows passing HasDataRowState give a field value to each target row, rows passing
 * IsPinnedDataRow produce new rows created from dockManager.DataSet, and the data is then checked
 * for changes and reloaded, all behind a splash screen. Every handler reports its locals through
 * ErrorReporter in a catch and rethrows with throw;, keeping the original stack trace.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraSplashScreen;

namespace App.Grids
{
    public sealed partial class BandedGridLayoutPanel: DevExpress.XtraEditors.XtraUserControl
    {
        void HandleGridDragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The locals are declared before try so the catch can pass them to ErrorReporter; any
            // not yet assigned when an exception occurs are still null.
            var hitInfo = default(BandedGridHitInfo);
            var droppedRows = default(DataRow[]);
            try
            {
                // DragEventArgs gives screen coordinates, so the point goes through
                // ClientPointConverter with gridControl before bandedView is hit-tested.
                hitInfo = HitTester.Invoke(bandedView,
                    ClientPointConverter.Invoke(gridControl,
                        new Point(ComponentHolder095.Invoke(e),
                            DragYGetter.Invoke(e))));
                // A pointer that is not over a data row gets the NumberCodes.Get(6220) effect and
                // ends the handler without reading the drag data.
                if (
                    !DataRowChecker.Invoke(bandedView,
                        ComponentHolder124.Invoke(hitInfo)))
                {
                    ComponentHolder130.Invoke(e,
                        (System.Windows.Forms.DragDropEffects) NumberCodes.Get(6220));
                    return;
                }
                // The drag data is read using the type resolved from DragFormatKey; droppedRows
                // can come back null, which skips the next test and leads to the 6224 effect.
                droppedRows =
                    DroppedRowsReader.Convert(
                        InstanceHolder43.Invoke(
                            ServiceHolder139.Invoke(e),
                            TypeResolver.Call(
                                DragFormatKey.Get())));
                // Tests IsVisibleDataRow, while the drop handler tests IsEnabledDataRow, so the
                // effect offered here and whether a drop is carried out depend on different
                // predicates.
                if (droppedRows != null && droppedRows.Any(DragPredicates.Shared.IsVisibleDataRow))
                {
                    ComponentHolder130.Invoke(e,
                        (System.Windows.Forms.DragDropEffects) NumberCodes.Get(6228));
                    return;
                }
                ComponentHolder130.Invoke(e,
                    (System.Windows.Forms.DragDropEffects) NumberCodes.Get(6224));
            }
            catch (System.Exception ex)
            {
                ErrorReporter.Report(ex, this, sender, e, hitInfo, droppedRows);
                throw;
            }
        }
        void HandleGridDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // As in HandleGridDragOver, locals live outside try so the catch can report how far
            // the drop got, such as which index or linkIndex was being processed.
            var hitInfo = default(BandedGridHitInfo);
            var droppedRows = default(DataRow[]);
            var valueRows = default(DataRow[]);
            var linkRows = default(DataRow[]);
            var splash = default(SplashScreenManager);
            var targetHandles = default(int[]);
            var handles = default(int[]);
            var index = default(int);
            var handle = default(int);
            var linkHandle = default(int);
            var targetRow = default(DataRow);
            var existingLinks = default(DataRow[]);
            var candidates = default(DataRow[]);
            var linkIndex = default(int);
            var capture = default(BandedGridLayoutPanel.RowCapture);
            var newRow = default(DataRow);
            try
            {
                hitInfo = HitTester.Invoke(bandedView,
                    ClientPointConverter.Invoke(gridControl,
                        new Point(ComponentHolder095.Invoke(e),
                            DragYGetter.Invoke(e))));
                if (
                    DataRowChecker.Invoke(bandedView,
                        ComponentHolder124.Invoke(hitInfo)))
                {
                    droppedRows =
                        DroppedRowsReader.Convert(
                            InstanceHolder43.Invoke(
                                ServiceHolder139.Invoke(e),
                                TypeResolver.Call(
                                    DragFormatKey.Get())));
                    // A missing or empty row array, or one with no row passing IsEnabledDataRow,
                    // sets the 6232 effect and returns before the splash screen is created.
                    if (droppedRows == null || (droppedRows.Any(DragPredicates.Shared.IsEnabledDataRow) == false))
                    {
                        ComponentHolder130.Invoke(e,
                            (System.Windows.Forms.DragDropEffects) NumberCodes.Get(6232));
                        return;
                    }
                    // The two filters are independent, so one dropped row can land in both
                    // valueRows and linkRows and take part in both passes below.
                    valueRows = droppedRows.Where(DragPredicates.Shared.HasDataRowState).ToArray();
                    linkRows = droppedRows.Where(DragPredicates.Shared.IsPinnedDataRow).ToArray();
                    splash = SplashScreenManagerFactory.Call(this,
                        TypeResolver.Call(WaitFormTypeHandle.Get()),
                        (NumberCodes.Get(6236) != 0),
                        (NumberCodes.Get(6240) != 0),
                        (DevExpress.XtraSplashScreen.ParentType)NumberCodes.Get(6244));
                    // The splash screen is shown inside this outer try, so if showing it fails the
                    // inner finally is skipped but the outer finally still disposes it.
                    try
                    {
                        SplashShower.Invoke(splash);
                        try
                        {
                            // Targets are the selected handles passing IsRowSelected, but if that
                            // list is empty or lacks the row under the pointer, it is replaced by
                            // a new array holding the pointed-at handle: with selection 3, 4, 5,
                            // dropping on 4 updates all three, while dropping on 7 targets 7
                            // instead.
                            targetHandles = SelectedRowsGetter.Invoke(bandedView).Where(IsRowSelected).ToArray();
                            if (!targetHandles.Any() || !targetHandles.Contains(ComponentHolder124.Invoke(hitInfo)))
                            {
                                var singleHandle = IntArrayFactory.Create(NumberCodes.Get(6248));
                                singleHandle[NumberCodes.Get(6252)] = ComponentHolder124.Invoke(hitInfo);
                                targetHandles = singleHandle;
                            }
                            // Every target row receives the same value, the StringTable.Get(2839)
                            // field of one chosen valueRows element written into its
                            // StringTable.Get(2753) field; other valueRows entries are not read.
                            if (valueRows.Any() == true)
                            {
                                handles = targetHandles;
                                for (index = NumberCodes.Get(6256);
                                    (index < IntArrayInfo.Length(handles));
                                    index += NumberCodes.Get(6264))
                                {
                                    handle = handles[index];
                                    RowValueWriter.Invoke(
                                        DataRowGetter.Invoke(bandedView,
                                            handle),
                                        StringTable.Get(2753),
                                        RowValueReader.Invoke(
                                            valueRows[NumberCodes.Get(6260)],
                                            StringTable.Get(2839)));
                                }
                            }
                            if (linkRows.Any() == true)
                            {
                                handles = targetHandles;
                                for (index = NumberCodes.Get(6268);
                                    (index < IntArrayInfo.Length(handles));
                                    index += NumberCodes.Get(6280))
                                {
                                    linkHandle = handles[index];
                                    targetRow =
                                        DataRowGetter.Invoke(bandedView,
                                            linkHandle);
                                    // ToArray fixes the existing links before the inner loop, so
                                    // rows this loop adds for the same target are not compared
                                    // against later candidates.
                                    existingLinks =
                                        ChildRowsGetter.Invoke(targetRow,
                                                StringTable.Get(2888))
                                            .ToArray();
                                    candidates = linkRows;
                                    for (linkIndex = NumberCodes.Get(6272);
                                        (linkIndex <
                                            RowArrayInfo.Length(candidates));
                                        linkIndex += NumberCodes.Get(
                                            6276))
                                    {
                                        // A new RowCapture per candidate ties the row that
                                        // MatchesCapturedRow compares against to this iteration; a
                                        // candidate matched by any existing link is skipped.
                                        capture =
                                            new BandedGridLayoutPanel.RowCapture();
                                        capture.row =
                                            candidates[linkIndex];
                                        if (existingLinks.Any(capture.MatchesCapturedRow))
                                            continue;
                                        // The new row is built from dockManager.DataSet with the
                                        // same StringTable.Get(2888) key used to read
                                        // existingLinks, then receives the target's 2607 field and
                                        // the candidate's 2839 value in its 2905 field before
                                        // being added to its table's Rows.
                                        newRow =
                                            ComponentHolder101.Invoke(
                                                InstanceHolder1103.Invoke(
                                                    Holder040.Invoke(
                                                        dockManager.DataSet),
                                                    StringTable.Get(2888)));
                                        RowValueWriter.Invoke(newRow,
                                            StringTable.Get(2607),
                                            RowValueReader.Invoke(targetRow,
                                                StringTable.Get(2607)));
                                        RowValueWriter.Invoke(newRow,
                                            StringTable.Get(2905),
                                            RowValueReader.Invoke(
                                                capture.row,
                                                StringTable.Get(2839)));
                                        DataRowAdder.Invoke(
                                            RowsGetter.Invoke(TableGetter.Invoke(newRow)),
                                            newRow);
                                    }
                                }
                            }
                            // ServiceHolder17 runs only when ChangeChecker reports changes in the
                            // data set, but ReloadRows runs after every drop that got this far,
                            // even when neither valueRows nor linkRows had entries.
                            if (ChangeChecker.Invoke(dockManager.DataSet))
                            {
                                ServiceHolder17.Invoke(dockManager.DataSet);
                            }
                            ReloadRows();
                        }
                        finally
                        {
                            // Closing sits in finally so the splash screen is closed even if a
                            // write or ReloadRows throws; the exception then continues to the
                            // outer catch.
                            SplashCloser.Invoke(splash);
                        }
                    }
                    finally
                    {
                        if (splash != null)
                        {
                            ComponentDisposer.Invoke(splash);
                        }
                    }
                }
                // Reached after a completed drop and also when the pointer was not over a data
                // row, both of which set the 6284 effect; only the early return above sets 6232.
                ComponentHolder130.Invoke(e,
                    (System.Windows.Forms.DragDropEffects) NumberCodes.Get(6284));
            }
            catch (System.Exception ex)
            {
                // Each local goes into its own slot of an object array sized by
                // NumberCodes.Get(6288) and handed to ErrorReporter.ReportAll; value-type locals
                // such as index are boxed as they were at the failure.
                var state = ObjectArrayFactory.Create(NumberCodes.Get(6288));
                state[NumberCodes.Get(6292)] = this;
                state[NumberCodes.Get(6296)] = sender;
                state[NumberCodes.Get(6300)] = e;
                state[NumberCodes.Get(6304)] = hitInfo;
                state[NumberCodes.Get(6308)] = droppedRows;
                state[NumberCodes.Get(6312)] = valueRows;
                state[NumberCodes.Get(6316)] = linkRows;
                state[NumberCodes.Get(6320)] = splash;
                state[NumberCodes.Get(6324)] = targetHandles;
                state[NumberCodes.Get(6328)] = handles;
                state[NumberCodes.Get(6332)] = index;
                state[NumberCodes.Get(6336)] = handle;
                state[NumberCodes.Get(6340)] = linkHandle;
                state[NumberCodes.Get(6344)] = targetRow;
                state[NumberCodes.Get(6348)] = existingLinks;
                state[NumberCodes.Get(6352)] = candidates;
                state[NumberCodes.Get(6356)] = linkIndex;
                state[NumberCodes.Get(6360)] = capture;
                state[NumberCodes.Get(6364)] = newRow;
                ErrorReporter.ReportAll(ex, state);
                throw;
            }
        }
        void OnGridToolTipRequested(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            var hitInfo = default(DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo);
            var row = default(System.Data.DataRow);
            var filePath = default(string);
            var setupArgs = default(DevExpress.Utils.SuperToolTipSetupArgs);
            try
            {
                // Only tooltip requests for gridControl are handled; for other controls, or a
                // point off a data row or without a column, this handler leaves the event args
                // untouched.
                if ((ServiceHolder59.Invoke(e) == gridControl))
                {
                    hitInfo = HitTester.Invoke(bandedView, ControlMousePositionGetter.Invoke(e));
                    if ((DataRowChecker.Invoke(bandedView, ComponentHolder124.Invoke(hitInfo)) && (ColumnGetter.Invoke(hitInfo) != null)))
                    {
                        row = DataRowGetter.Invoke(bandedView, ComponentHolder124.Invoke(hitInfo));
                        if ((row != null))
                        {
                            // The row's 2607 field is turned into text once and serves as
                            // ToolTipObjectSetter's object, as text set through StateHolder111,
                            // and as input to both PreviewRenderer calls.
                            filePath = ObjectTextConverter.Call(RowValueReader.Invoke(row, StringTable.Get(2607)));
                            // Tooltips are built only for the column that TextMatcher matches
                            // against StringTable.Get(5383); other columns of the same row get
                            // none.
                            if ((TextMatcher.Call(ComponentHolder081.Invoke(ColumnGetter.Invoke(hitInfo)), StringTable.Get(5383))))
                            {
                                ComponentHolder011.Invoke(e, ToolTipInfoFactory.Call());
                                ToolTipObjectSetter.Invoke(Holder087.Invoke(e), filePath);
                                InstanceHolder64.Invoke(Holder087.Invoke(e), (NumberCodes.Get(6368) != 0));
                                InstanceHolder98.Invoke(Holder087.Invoke(e), (NumberCodes.Get(6372) != 0));
                                ToolTipTypeSetter.Invoke(Holder087.Invoke(e), (DevExpress.Utils.ToolTipType) NumberCodes.Get(6376));
                                Holder133.Invoke(Holder087.Invoke(e), ToolTipLocationFactory.Call());
                                setupArgs = ComponentHolder052.Call();
                                InstanceHolder105.Invoke(setupArgs, (DevExpress.Utils.DefaultBoolean) NumberCodes.Get(6380));
                                InstanceHolder037.Invoke(setupArgs, (NumberCodes.Get(6384) != 0));
                                // A failure in FileInfoReader, LoadImage or RenderPage reaches the
                                // catch, which reports filePath and setupArgs with the other
                                // locals and rethrows.
                                SessionHolder.Invoke(StateHolder67.Invoke(setupArgs), PreviewRenderer.LoadImage(FileInfoReader.Call(filePath), (PreviewRenderer.ImageKind)NumberCodes.Get(6388)));
                                StateHolder111.Invoke(StateHolder67.Invoke(setupArgs), filePath);
                                SessionHolder.Invoke(ComponentHolder012.Invoke(setupArgs), PreviewRenderer.RenderPage(filePath, NumberCodes.Get(6392), NumberCodes.Get(6396), (PreviewRenderer.RenderMode)NumberCodes.Get(6400)));
                                SuperTipSetup.Invoke(SuperTipGetter.Invoke(Holder087.Invoke(e)), setupArgs);
                                Holder099.Invoke(SuperTipGetter.Invoke(Holder087.Invoke(e)), (NumberCodes.Get(6404)));
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorReporter.ReportState(ex, this, sender, e, hitInfo, row, filePath, setupArgs);
                throw;
            }
        }
        void OnDeferredInitialize(object sender, System.EventArgs e)
        {
            try
            {
                // RefreshGridState is not called here; it is handed to Holder059 as an Action
                // together with this control, and Holder059 decides when it runs.
                Holder059.Call(this, new Action(RefreshGridState));
            }
            catch (System.Exception ex)
            {
                ErrorReporter.ReportEvent(ex, this, sender, e);
                throw;
            }
        }
    }
}
