/*
 * Event handlers on the docking application that react when a document's control is loaded, opened
 * or closed. Each handler first gets a document from its event args through StateHolder98 and that
 * document's control through ComponentHolder105, and skips all work when the control is null. The
 * deferred-load handler does the most: it raises DeferredControlLoad, stops on an operation error,
 * calls RegisterDocument, sets up the host's ribbon, applies a saved workspace and calls
 * SyncDocumentPanels. The open and close handlers call RegisterDocument and raise their own
 * events. All three look up the workspace manager through GetWorkspaceManager from the control's
 * parent form.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Management;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;

namespace App.Grids{
    public abstract partial class DockingApplication : WindowsFormsApplicationBase, IDisposable{
        private void OnDeferredControlLoad(object sender, DeferredControlLoadEventArgs e){
            // The scope carries the application and, later, the ribbon host into the ViewChanged
            // handler it supplies.
            ViewChangeScope scope = new ViewChangeScope();
            scope.Application = this;
            if (TrackDocumentCount){
                // Counts the documents that pass CanDockDocument and passes InstanceHolder096
                // whether that count is greater than the code value. A count equal to the value
                // passes false.
                IEnumerable<BaseDocument> documents = (IEnumerable<BaseDocument>)ComponentHolder135.Invoke(Holder110.Invoke(DocumentManager));
                int dockableCount = Enumerable.Count(documents, new Func<BaseDocument, bool>(ApplicationHandlers.DocumentFilters.CanDockDocument));
                InstanceHolder096.Invoke(StateHolder63.Invoke(DocumentPanel), dockableCount > NumberCodes.Get(1552));
            }
            object document = StateHolder98.Invoke(e);
            object control = ComponentHolder105.Invoke(document);
            if (control == null){
                return;
            }
            // The handler is copied to a local before the null check so an unsubscribe in between
            // cannot make the call fail. Subscribers are notified before the error check, so they
            // also see documents whose operation failed.
            EventHandler<DeferredControlLoadEventArgs> handler = DeferredControlLoad;
            if (handler != null){
                InstanceHolder510.Invoke(handler, this, e);
            }
            // Uses the first non-null of the document cast, the control cast and the fallback
            // store. The null check covers the case where all three are null.
            IOperation operation = OperationCaster.Cast(document) ?? OperationCaster.Cast(control) ?? FallbackOperationHolder.Store;
            if (operation != null){
                Exception error = operation.GetError();
                // An error shows a message box with the error's text and returns. The document
                // then does not reach RegisterDocument and SyncDocumentPanels is not called.
                if (error != null){
                    InstanceHolder82.Invoke(control, NumberCodes.Get(1556) != 0);
                    MessageBoxService.Show(ControlHost.GetOwner(this), TreeHolder.Invoke(ResourceManager, StringTable.Get(2513)), InstanceHolder3.Invoke(error), MessageBoxCommandsHolder.Value);
                    return;
                }
            }
            RegisterDocument(document);
            // The host is found in the same order as the operation: document, then control, then
            // the shared host instance. The ribbon settings are applied only when a host and its
            // ribbon both exist.
            scope.Host = RibbonHostCaster.Cast(document) ?? RibbonHostCaster.Cast(control) ?? RibbonHostHolder.HostInstance;
            if (scope.Host != null && scope.Host.Ribbon != null){
                var ribbon = scope.Host.Ribbon;
                ServiceHolder58.Invoke(ribbon, NumberCodes.Get(1560) != 0);
                InstanceHolder22.Invoke(ribbon, NumberCodes.Get(1564) != 0);
                ShowItemCaptionsInPageHeaderSetter.Invoke(ribbon, NumberCodes.Get(1568) != 0);
                InstanceHolder0182.Invoke(ribbon, NumberCodes.Get(1572) != 0);
                AutoSizeItemsSetter.Invoke(ribbon, NumberCodes.Get(1576) != 0);
                RibbonOptionHolder.Invoke(ribbon, NumberCodes.Get(1580) != 0);
                AllowTrimPageTextSetter.Invoke(ribbon, NumberCodes.Get(1584) != 0);
                RibbonToggleHolder.Invoke(ribbon, NumberCodes.Get(1588) != 0);
                InstanceHolder21.Invoke(ribbon, NumberCodes.Get(1592) != 0);
                InstanceHolder81.Invoke(ribbon, NumberCodes.Get(1596) != 0);
                Holder033.Invoke(ribbon, NumberCodes.Get(1600) != 0);
                // Some codes are cast to DefaultBoolean or other enums instead of being compared
                // to zero, so they must hold valid values of those enums.
                StateHolder119.Invoke(ribbon, (DefaultBoolean)NumberCodes.Get(1604));
                Holder135.Invoke(ribbon, NumberCodes.Get(1608) != 0);
                SingletonHolder30.Invoke(ribbon, (RibbonMdiMergeStyle)NumberCodes.Get(1612));
                ServiceHolder75.Invoke(ribbon, (DefaultBoolean)NumberCodes.Get(1616));
                StateHolder73.Invoke(ribbon, NumberCodes.Get(1620) != 0);
                ComponentHolder062.Invoke(ribbon, (DefaultBoolean)NumberCodes.Get(1624));
                InstanceHolder1442.Invoke(ribbon, (DefaultBoolean)NumberCodes.Get(1628));
                InstanceHolder1113.Invoke(ribbon, NumberCodes.Get(1632) != 0);
                RibbonStateHolder.Invoke(ribbon, NumberCodes.Get(1636) != 0);
                InstanceHolder48.Invoke(ribbon, (ShowPageHeadersMode)NumberCodes.Get(1640));
                DrawGroupsBorderSetter.Invoke(ribbon, NumberCodes.Get(1644) != 0);
                InstanceHolder0522.Invoke(ribbon, NumberCodes.Get(1648) != 0);
                IconSetter.Invoke(Holder094.Invoke(ribbon), ApplicationIcon);
                ToolbarFlagHolder.Invoke(Holder094.Invoke(ribbon), NumberCodes.Get(1652) != 0);
                ShowBelowRibbonSetter.Invoke(Holder094.Invoke(ribbon), NumberCodes.Get(1656) != 0);
                // The minimized state is read from the main-window settings rather than from a
                // code.
                RibbonMinimizedSetter.Invoke(ribbon, RibbonMinimizedGetter.Invoke(MainWindowGetter.Invoke(Settings)));
                // Each load that reaches this point subscribes a new scope, and that subscription
                // keeps the scope's host reachable through ViewChanged.
                ViewChanged += new EventHandler(scope.OnViewChanged);
            }
            WorkspaceManager workspaceManager = GetWorkspaceManager(ParentFormHolder.Invoke(control));
            if (workspaceManager != null){
                WorkspaceFilterScope filter = new WorkspaceFilterScope();
                // The workspace name is looked up in settings by the full type name of the
                // control's parent form. The manager is used only if one of its workspaces matches
                // that name.
                filter.TargetName = WorkspacesGetter.Invoke(Settings).FindWorkspace(TypeFullNameGetter.Invoke(ParentFormHolder.Invoke(control)));
                if (Enumerable.Any((IEnumerable<IWorkspace>)StateHolder03.Invoke(workspaceManager), new Func<IWorkspace, bool>(filter.MatchesWorkspace))){
                    Control previousTarget = TargetControlHolder.Invoke(workspaceManager);
                    DefaultBoolean previousMode = AllowTransitionAnimationGetter.Invoke(workspaceManager);
                    // The manager's target control and transition mode are changed only while the
                    // workspace is applied. The finally block restores both even if applying it
                    // throws.
                    try{
                        StateHolder108.Invoke(workspaceManager, control);
                        InstanceHolder1012.Invoke(workspaceManager, (DefaultBoolean)NumberCodes.Get(1660));
                        StateHolder36.Invoke(workspaceManager, filter.TargetName);
                    } finally{
                        StateHolder108.Invoke(workspaceManager, previousTarget);
                        InstanceHolder1012.Invoke(workspaceManager, previousMode);
                    }
                }
            }
            SyncDocumentPanels();
        }

        private void OnDocumentOpened(object sender, DocumentEventArgs e){
            object document = StateHolder98.Invoke(e);
            object control = ComponentHolder105.Invoke(document);
            // Unlike the close handler, opening also skips controls that DisposedChecker reports
            // as disposed.
            if (control == null || DisposedChecker.Invoke(control) || !ControlAliveChecker.Invoke(control)){
                return;
            }
            WorkspaceManager workspaceManager = GetWorkspaceManager(ParentFormHolder.Invoke(control));
            if (workspaceManager != null){
                // Here the target control is set and left in place, without the restore used
                // during deferred load.
                StateHolder108.Invoke(workspaceManager, control);
            }
            RegisterDocument(document);
            SyncDocumentPanels();
            // DocumentOpened2 is raised only after the panels are synced, so subscribers see the
            // updated state.
            EventHandler<DocumentEventArgs> handler = DocumentOpened2;
            if (handler != null){
                MarkerHolder.Invoke(handler, this, e);
            }
        }

        private void OnDocumentClosed(object sender, DocumentEventArgs e){
            object document = StateHolder98.Invoke(e);
            object control = ComponentHolder105.Invoke(document);
            if (control == null || !ControlAliveChecker.Invoke(control)){
                return;
            }
            // Closing also goes through RegisterDocument, but it does not call SyncDocumentPanels.
            // It raises DocumentDestroyed rather than a closed event.
            RegisterDocument(document);
            EventHandler<DocumentEventArgs> handler = DocumentDestroyed;
            if (handler != null){
                MarkerHolder.Invoke(handler, this, e);
            }
        }
    }
}
