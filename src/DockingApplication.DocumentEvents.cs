/*
 * Handles the document events of a docking view. When a document is closing, subscribers may
 * cancel, and the user is prompted to save while an operation is paused. The view is then closed,
 * a neighbouring document is activated and DocumentOpened2 is raised. After the document set
 * changes, state is reset and panels are synced, then DocumentClosed2 is raised; the ribbon is
 * unmerged once the shell's workspace and every document are gone. Two handlers disable or
 * re-enable a ribbon host and its parent. Each handler logs its locals through ErrorReporter and
 * rethrows.
 */
namespace App.Grids;

using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;

public abstract partial class DockingApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase, IDisposable
{
    private void OnDocumentClosing(object? sender, DocumentCancelEventArgs e)
    {
        BaseDocument? el = null;

        // Locals are declared before the try so the catch block can pass their current values to
        // ErrorReporter.
        EventHandler<DocumentEventArgs>? openedHandler = default(EventHandler<DocumentEventArgs>);
        EventHandler<DocumentCancelEventArgs>? closingHandler = default(EventHandler<DocumentCancelEventArgs>);
        IOperation? operation = default(IOperation);
        bool stopPrompting = default(bool);
        DialogResult result = default(DialogResult);
        int indx = default(int);
        int indx2 = default(int);
        try
        {
            // We attempt to close the current document.
            if (e.Document.Control != null)
            {
                if (ControlAliveChecker.IsAlive(e.Document.Control))
                {
                    // Closing subscribers run before any prompt, so a subscriber that sets Cancel
                    // stops the close, the save prompt and the activation of another document.
                    closingHandler = DocumentClosing;
                    closingHandler?.Invoke(this, e);

                    if (e.Cancel) return;

                    // Falls back to FallbackOperationHolder.Store when neither the document nor its
                    // control implements IOperation.
                    operation = (e.Document as IOperation) ?? (e.Document.Control as IOperation) ?? FallbackOperationHolder.Store;
                    if (operation is not null)
                    {
                        stopPrompting = false;
                        // Cancel, Yes and No each end the loop: Cancel aborts, No closes without
                        // saving, and Yes calls Reset and cancels if the operation is still
                        // paused. Any other dialog result shows the prompt again.
                        while (!stopPrompting && !e.Cancel && operation.IsPaused)
                        {
                            Form owner = MainForm;
                            string msg = $"{ProductTitle}{Properties.Resources.FileDirMgr_Prompt_SoSave}";
                            string caption = e.Document.Caption;
                            FlyoutCommand[] commands = new FlyoutCommand[] { FlyoutCommand.Yes, FlyoutCommand.No, FlyoutCommand.Cancel };
                            result = MessageBoxService.Show(owner, msg, caption, commands);
                            if (result == DialogResult.Cancel)
                            {
                                e.Cancel = (true);
                            }
                            else if (result == DialogResult.Yes)
                            {
                                operation.Reset();
                                e.Cancel = operation.IsPaused;
                            }
                            else if (result == DialogResult.No)
                            {
                                stopPrompting = true;
                            }
                        }

                        // A cancelled close returns here, so CloseDocumentView and the activation
                        // below are skipped.
                        if (e.Cancel)
                            return;
                    }

                    CloseDocumentView(e.Document);
                }
            }

            // We activate the next document.  If there is no next document then we activate the
            // previous document.
            el = Holder081.Document;
            // For docked documents [A, B, C], closing B activates C, closing C activates B, and
            // closing a lone A finds no neighbour.
            if (DocumentManager.View.Documents.Contains(e.Document))
            {
                indx = DocumentManager.View.Documents.IndexOf(e.Document);
                if (indx < DocumentManager.View.Documents.Count - 1)
                {
                    el = DocumentManager.View.Documents[indx + 1];
                }
                else if (indx > 0)
                {
                    el = DocumentManager.View.Documents[indx - 1];
                }

                // The floating fallback applies only when no neighbour was found and
                // Holder081.Document was also null.
                if (el is null)
                {
                    el = DocumentManager.View.FloatDocuments.LastOrDefault();
                }
            }
            else
            {
                // This branch mirrors the docked case over the floating list and falls back to the
                // last docked document.
                indx2 = DocumentManager.View.FloatDocuments.IndexOf(e.Document);
                if (indx2 < DocumentManager.View.FloatDocuments.Count - 1)
                {
                    el = DocumentManager.View.FloatDocuments[indx2 + 1];
                }
                else if (indx2 > 0)
                {
                    el = DocumentManager.View.FloatDocuments[indx2 - 1];
                }

                if (el is null)
                {
                    el = DocumentManager.View.Documents.LastOrDefault();
                }
            }

            if (el is not null)
            {
                // Activation is skipped when no candidate exists, such as when the closing
                // document was the last one.
                DocumentManager.View.Controller.Activate(el);
            }

            openedHandler = DocumentOpened2;
            // DocumentOpened2 is raised for the closing document itself, after the replacement has
            // been activated.
            if (openedHandler is not null) openedHandler(this, new DocumentEventArgs(e.Document));
        }
        catch (System.Exception exceptionCaughtUncaught)
        {
            // The values packed here are those current when the exception happened; the bare throw
            // keeps the original stack trace.
            System.Object?[] exceptionData = new System.Object?[] { this, sender, e, el, openedHandler, closingHandler, operation, stopPrompting, result, indx, indx2 };
            ErrorReporter.LogException(exceptionCaughtUncaught, exceptionData);
            throw;
        }
    }

    private void OnDocumentsChanged(object? sender, DocumentEventArgs e)
    {
        EventHandler<DocumentEventArgs>? closedHandler = default(EventHandler<DocumentEventArgs>);
        try
        {
            // State is reset and panels are synced before DocumentClosed2 runs, so subscribers see
            // the updated state.
            ResetStateProperties();
            SyncDocumentPanels();

            closedHandler = this.DocumentClosed2;
            if (closedHandler is not null)
            {
                closedHandler(this, e);
            }

            if (ControlAliveChecker.IsAlive(ShellForm))
            {
                if (!ControlAliveChecker.IsAlive(ShellForm.Workspace))
                {
                    // The ribbon is unmerged only when both the docked and the floating lists are
                    // empty.
                    if (!System.Linq.Enumerable.Any(System.Linq.Enumerable.Union<BaseDocument>(DocumentManager.View.Documents, DocumentManager.View.FloatDocuments)))
                    {
                        // BeginInvoke posts the unmerge to the shell form's message queue, so it
                        // runs after this event handler returns rather than during it.
                        ShellForm.BeginInvoke(new System.Action(this.UnmergeShellRibbon));
                    }
                }
            }
        }
        catch (System.Exception exceptionCaughtUncaught)
        {
            ErrorReporter.LogException(exceptionCaughtUncaught, this, sender, e, closedHandler);
            throw;
        }
    }

    private void ApplyDocumentLockState(object? sender, DocumentEventArgs e)
    {
        IRibbonHost? host = default(IRibbonHost);
        try
        {
            // The host is resolved like the operation in OnDocumentClosing: the document, then its
            // control, then RibbonHostHolder.HostInstance.
            host = (e.Document as IRibbonHost) ?? (e.Document.Control as IRibbonHost) ?? RibbonHostHolder.HostInstance;
            if (host != null)
            {
                if (host.Ribbon != null)
                {
                    // The ribbon and its parent container are both disabled;
                    // ApplyDocumentFocusState reverses this.
                    host.Ribbon.Enabled = false;
                    if (host.Ribbon.Parent != null)
                    {
                        host.Ribbon.Parent.Enabled = false;
                    }
                }
            }
        }
        catch (System.Exception exceptionCaughtUncaught)
        {
            ErrorReporter.LogException(exceptionCaughtUncaught, this, sender, e, host);
            throw;
        }
    }

    private void ApplyDocumentFocusState(object? sender, DocumentEventArgs e)
    {
        IRibbonHost? host = default(IRibbonHost);
        try
        {
            host = (e.Document as IRibbonHost) ?? (e.Document.Control as IRibbonHost) ?? RibbonHostHolder.HostInstance;
            if (host != null)
            {
                if (host.Ribbon != null)
                {
                    // The ribbon and its parent are re-enabled, undoing ApplyDocumentLockState; a
                    // null ribbon or parent is skipped.
                    host.Ribbon.Enabled = true;
                    if (host.Ribbon.Parent != null)
                    {
                        host.Ribbon.Parent.Enabled = true;
                    }
                }
            }
        }
        catch (System.Exception exceptionCaughtUncaught)
        {
            ErrorReporter.LogException(exceptionCaughtUncaught, this, sender, e, host);
            throw;
        }
    }
}
