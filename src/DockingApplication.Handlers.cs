/*
 * Forwards application events to private delegate fields and applies per-document settings to the
 * docking view. Each forwarder copies its delegate into a local, calls it if it is not null, and
 * on any exception reports the exception together with that delegate, then rethrows so the caller
 * still sees the failure. The two document handlers count the manager's documents through a filter
 * and pass the result of a threshold comparison to the toolbar host. The query-control handler
 * lets a subscriber supply a control first and builds a default one only when none was set.
 */
using App.Grids;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Ribbon;
using Microsoft.VisualBasic.ApplicationServices;

namespace App.Grids
{
    public abstract partial class DockingApplication : WindowsFormsApplicationBase, IDisposable
    {
        private void OnClosing(object sender, CancelEventArgs e)
        {
            // Declared outside the try and null at first, so the catch block can report which
            // delegate, if any, was running when the failure happened.
            EventHandler<CancelEventArgs> handler = null;
            try
            {
                // Reading the field once into a local means the null check and the call use the
                // same delegate even if the field is reassigned between them.
                handler = closingHandler;
                if (handler != null) handler(sender, e);
            }
            catch (Exception x) { ErrorReporter.ReportWithHandler(x, this, sender, e, handler); throw; }
        }

        private void OnStartup(object sender, EventArgs e)
        {
            EventHandler handler = null;
            try
            {
                handler = startupHandler;
                if (handler != null) handler(sender, e);
            }
            catch (Exception x) { ErrorReporter.ReportWithHandler(x, this, sender, e, handler); throw; }
        }

        private void OnData(object sender, CommandKeyEventArgs e)
        {
            EventHandler<QueryArgs> handler = null;
            try
            {
                handler = dataHandler;
                if (handler != null) handler(sender, e);
            }
            catch (Exception x) { ErrorReporter.ReportWithHandler(x, this, sender, e, handler); throw; }
        }

        private void OnException(object sender, BackstageItemSelectEventArgs e)
        {
            EventHandler<NavigationArgs> handler = null;
            try
            {
                handler = exceptionHandler;
                if (handler != null) handler(sender, e);
            }
            catch (Exception x) { ErrorReporter.ReportWithHandler(x, this, sender, e, handler); throw; }
        }

        private void OnBackstageItem(object sender, BackstageViewItemEventArgs e)
        {
            EventHandler<BackstageViewItemEventArgs> handler = null;
            try
            {
                handler = backstageHandler;
                if (handler != null) handler(sender, e);
            }
            catch (Exception x) { ErrorReporter.ReportWithHandler(x, this, sender, e, handler); throw; }
        }

        private void OnShutdown(object sender, EventArgs e)
        {
            EventHandler handler = null;
            try
            {
                handler = shutdownHandler;
                if (handler != null) handler(sender, e);
            }
            catch (Exception x) { ErrorReporter.ReportWithHandler(x, this, sender, e, handler); throw; }
        }

        /// <summary>
        /// While the view is ready, refreshes toolbar state from the count of documents
        /// CanActivateDocument accepts; the sizing and flag steps after that block run whether or
        /// not the view is ready.
        /// </summary>
        private void ApplyDocumentSizing(object sender, DocumentEventArgs e)
        {
            try
            {
                // The count walks every document the manager holds, and the toolbar host receives
                // only whether it exceeds the number code.
                if (IsViewReady)
                {
                    InstanceHolder096.Invoke(
                        StateHolder63.Invoke(ToolbarHost),
                        ComponentHolder135.Invoke(Holder110.Invoke(DocumentManager))
                            .Count(ApplicationHandlers.DocumentFilters.CanActivateDocument) > NumberCodes.Get(1508));
                }
                var document = StateHolder98.Invoke(e);
                var mainForm = ControlHost.Resolve(this);
                // Width and height are each the main form's dimension divided by a number code;
                // Size takes integers, so any remainder is dropped, for example 1001 divided by 2
                // gives 500.
                SizeSetter.Invoke(document,
                                  new Size?(new Size(WidthGetter.Invoke(mainForm) / NumberCodes.Get(1512), HeightGetter.Invoke(mainForm) / NumberCodes.Get(1516))));
                InstanceHolder1163.Invoke(DocumentAccessor.Invoke(document), (DefaultBoolean)NumberCodes.Get(1520));
                AllowFloatSetter.Invoke(DocumentAccessor.Invoke(document), (DefaultBoolean)NumberCodes.Get(1524));
                AllowActivateSetter.Invoke(DocumentAccessor.Invoke(document), (DefaultBoolean)NumberCodes.Get(1528));
                AllowPinSetter.Invoke(DocumentAccessor.Invoke(document), (DefaultBoolean)NumberCodes.Get(1532));
                InstanceHolder1232.Invoke(DocumentAccessor.Invoke(document), (DefaultBoolean)NumberCodes.Get(1536));
            }
            catch (Exception x) { ErrorReporter.Report(x, this, sender, e); throw; }
        }

        /// <summary>
        /// Same toolbar refresh as ApplyDocumentSizing, but it counts with CanCloseDocument and
        /// changes no document settings.
        /// </summary>
        private void ApplyDocumentFilter(object sender, DocumentEventArgs e)
        {
            try
            {
                if (IsViewReady)
                {
                    InstanceHolder096.Invoke(
                        StateHolder63.Invoke(ToolbarHost),
                        ComponentHolder135.Invoke(Holder110.Invoke(DocumentManager))
                            .Count(ApplicationHandlers.DocumentFilters.CanCloseDocument) > NumberCodes.Get(1540));
                }
            }
            catch (Exception x) { ErrorReporter.Report(x, this, sender, e); throw; }
        }

        private void OnQueryControl(object sender, QueryControlEventArgs e)
        {
            EventHandler<QueryControlEventArgs> handler = null;
            try
            {
                // The subscriber receives this instance as the sender, not the object that raised
                // the query.
                handler = queryControlHandler;
                if (handler != null) handler(this, e);
                // A control set by the subscriber wins; the default steps below run only when
                // e.Control is still null after the handler.
                if (e.Control != null) { return; }
                InstanceHolder071.Invoke(e, InstanceHolder47.Resolve());
                // These calls act on e.Control as it stands after the InstanceHolder071 call.
                ServiceHolder121.Invoke(e.Control, (DockStyle)NumberCodes.Get(1544));
                InstanceHolder82.Invoke(e.Control, NumberCodes.Get(1548) != 0);
            }
            catch (Exception x) { ErrorReporter.ReportWithHandler(x, this, sender, e, handler); throw; }
        }
    }
}
