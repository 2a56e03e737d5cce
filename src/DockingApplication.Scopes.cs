/*
 * Holds the small helper classes that DockingApplication hands to events and filters. Each keeps
 * the values it needs in public fields, and its creator fills them before subscribing one of its
 * methods. ApplicationHandlers has no state and is shared through DocumentFilters. Its Run passes
 * every referenced assembly name to LoadAssemblyByName, and its predicates judge a document by the
 * object that ComponentHolder105 returns for it. WorkspaceEventScope writes workspace names and
 * manager state into Application.Settings, keyed by the full name of DocumentType. The five
 * DisplayTextScope classes share one body that turns Format into an editor's displayed text.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Grids
{
    public abstract partial class DockingApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase, IDisposable
    {
        /// <summary>
        /// Has no fields, so the single DocumentFilters instance can serve every caller.
        /// </summary>
        [Serializable]
        internal sealed class ApplicationHandlers
        {
            internal static readonly ApplicationHandlers DocumentFilters = new ApplicationHandlers();

            /// <summary>
            /// Covers only the assemblies this one references directly, in the order the runtime
            /// lists them. Array.ForEach does not catch exceptions, so a failure on one name stops
            /// the loop and skips the rest.
            /// </summary>
            internal void Run()
            {
                Array.ForEach(Assembly.GetExecutingAssembly().GetReferencedAssemblies(), LoadAssemblyByName);
            }

            internal void LoadAssemblyByName(AssemblyName assemblyName)
            {
                InstanceHolder084.Call(assemblyName);
            }

            /// <summary>
            /// If ComponentHolder105 yields an object for the document, ControlAliveChecker decides
            /// on that object. If it yields null, a fixed code from NumberCodes decides, and any
            /// nonzero code counts as true. ComponentHolder105 is called twice, so both calls must
            /// return the same object for the check to hold.
            /// </summary>
            internal bool CanActivateDocument(BaseDocument document)
            {
                if (ComponentHolder105.Invoke(document) != null)
                {
                    return ControlAliveChecker.Invoke(ComponentHolder105.Invoke(document));
                }
                return NumberCodes.Get(18508) != 0;
            }

            /// <summary>
            /// Uses the same two-step rule as CanActivateDocument; only the NumberCodes key for the
            /// fallback differs.
            /// </summary>
            internal bool CanCloseDocument(BaseDocument document)
            {
                if (ComponentHolder105.Invoke(document) != null)
                {
                    return ControlAliveChecker.Invoke(ComponentHolder105.Invoke(document));
                }
                return NumberCodes.Get(18512) != 0;
            }

            /// <summary>
            /// Uses the same rule again, with its own fallback key.
            /// </summary>
            internal bool CanDockDocument(BaseDocument document)
            {
                if (ComponentHolder105.Invoke(document) != null)
                {
                    return ControlAliveChecker.Invoke(ComponentHolder105.Invoke(document));
                }
                return NumberCodes.Get(18516) != 0;
            }

            /// <summary>
            /// Has no null branch: whatever DocumentAccessor reads from the document goes straight
            /// to ReadOnlyCheck.
            /// </summary>
            internal bool IsDocumentReadOnly(BaseDocument document)
            {
                return ReadOnlyCheck.Invoke(DocumentAccessor.Invoke(document));
            }
        }

        /// <summary>
        /// Host and Application must both be set before OnViewChanged is subscribed, because it
        /// dereferences them without checks.
        /// </summary>
        private sealed class ViewChangeScope
        {
            public IRibbonHost Host;

            public DockingApplication Application;

            public ViewChangeScope()
            {
            }

            /// <summary>
            /// Reads a value from the main-window section of Application.Settings through
            /// RibbonMinimizedGetter and applies it to Host.Ribbon through RibbonMinimizedSetter,
            /// on every view change.
            /// </summary>
            internal void OnViewChanged(object sender, EventArgs e)
            {
                RibbonMinimizedSetter.Invoke(Host.Ribbon, RibbonMinimizedGetter.Invoke(MainWindowGetter.Invoke(Application.Settings)));
            }
        }

        private sealed class WorkspaceFilterScope
        {
            public string TargetName;
            public WorkspaceFilterScope()
            {
            }

            /// <summary>
            /// NameComparer receives the workspace's name first and TargetName second.
            /// </summary>
            internal bool MatchesWorkspace(IWorkspace workspace)
            {
                return NameComparer.Call(NameAccessor.Invoke(workspace), TargetName);
            }
        }

        private sealed class DocumentFilterScope
        {
            public object Target;
            public DocumentFilterScope()
            {
            }

            /// <summary>
            /// Matches when EqualityChecker reports Target equal to the value CaptionGetter reads
            /// from the document.
            /// </summary>
            internal bool MatchesDocument(BaseDocument document)
            {
                return EqualityChecker.Invoke(Target, CaptionGetter.Invoke(document));
            }
        }

        /// <summary>
        /// GetWorkspaceManager creates one of these per form type. DocumentType is that type, and
        /// its full name keys every settings entry written below. Manager is the WorkspaceManager
        /// whose three events are bound to these handlers.
        /// </summary>
        private sealed class WorkspaceEventScope
        {
            public Type DocumentType;

            public WorkspaceManager Manager;

            public DockingApplication Application;

            public WorkspaceEventScope()
            {
            }

            /// <summary>
            /// Bound to WorkspaceSaved. EnsureReady runs first, so initialization is complete
            /// before settings are written. Only a WorkspaceEventArgs carries the workspace, so any
            /// other EventArgs returns without saving.
            /// </summary>
            internal void OnWorkspaceOpened(object sender, EventArgs e)
            {
                Application.EnsureReady();
                WorkspaceEventArgs args = WorkspaceArgsCast.As(e);
                if (args == null)
                {
                    return;
                }
                WorkspacesGetter.Invoke(Application.Settings).SaveWorkspaceName(TypeFullNameGetter.Invoke(DocumentType), NameAccessor.Invoke(InstanceHolder392.Invoke(args)));
            }

            /// <summary>
            /// Bound to WorkspaceApplying. The name is saved only when EmptyHolder73 accepts the
            /// workspace's caption.
            /// </summary>
            internal void OnWorkspaceClosing(object sender, WorkspaceEventArgs e)
            {
                Application.EnsureReady();
                if (EmptyHolder73.Call(WorkspaceCaption.Invoke(InstanceHolder392.Invoke(e))))
                {
                    WorkspacesGetter.Invoke(Application.Settings).SaveWorkspaceName(TypeFullNameGetter.Invoke(DocumentType), NameAccessor.Invoke(InstanceHolder392.Invoke(e)));
                }
            }

            /// <summary>
            /// Bound to WorkspaceRemoved. Unlike the other two handlers, it skips EnsureReady and
            /// stores the state that StateHolder03 reads from Manager rather than a workspace name,
            /// under the same type key.
            /// </summary>
            internal void OnWorkspaceDetached(object sender, EventArgs e)
            {
                WorkspacesGetter.Invoke(Application.Settings).SaveManagerState(TypeFullNameGetter.Invoke(DocumentType), StateHolder03.Invoke(Manager));
            }
        }

        /// <summary>
        /// The creator sets Format before subscribing OnDisplayText to a CustomDisplayText event;
        /// DisplayTextScopeTwo to Five repeat this class exactly.
        /// </summary>
        private sealed class DisplayTextScopeOne
        {
            public string Format;

            public DisplayTextScopeOne()
            {
            }

            /// <summary>
            /// If ComponentHolder024 accepts Format, the text becomes empty. Otherwise
            /// InstanceHolder129 combines a format string from StringTable with Format, placed
            /// between two strings read from TextResources. DisplayTextSetter runs on both
            /// branches, so the editor's own text is always replaced.
            /// </summary>
            internal void OnDisplayText(object sender, CustomDisplayTextEventArgs e)
            {
                string text;
                if (ComponentHolder024.Call(Format))
                {
                    text = string.Empty;
                }
                else
                {
                    text = InstanceHolder129.Call(StringTable.Get(3719), TreeHolder.Invoke(DockingApplication.TextResources, StringTable.Get(13784)), Format, TreeHolder.Invoke(DockingApplication.TextResources, StringTable.Get(13853)));
                }
                DisplayTextSetter.Invoke(e, text);
            }
        }

        private sealed class DisplayTextScopeTwo
        {
            public string Format;

            public DisplayTextScopeTwo()
            {
            }

            internal void OnDisplayText(object sender, CustomDisplayTextEventArgs e)
            {
                string text;
                if (ComponentHolder024.Call(Format))
                {
                    text = string.Empty;
                }
                else
                {
                    text = InstanceHolder129.Call(StringTable.Get(3719), TreeHolder.Invoke(DockingApplication.TextResources, StringTable.Get(13784)), Format, TreeHolder.Invoke(DockingApplication.TextResources, StringTable.Get(13853)));
                }
                DisplayTextSetter.Invoke(e, text);
            }
        }

        private sealed class DisplayTextScopeThree
        {
            public string Format;

            public DisplayTextScopeThree()
            {
            }

            internal void OnDisplayText(object sender, CustomDisplayTextEventArgs e)
            {
                string text;
                if (ComponentHolder024.Call(Format))
                {
                    text = string.Empty;
                }
                else
                {
                    text = InstanceHolder129.Call(StringTable.Get(3719), TreeHolder.Invoke(DockingApplication.TextResources, StringTable.Get(13784)), Format, TreeHolder.Invoke(DockingApplication.TextResources, StringTable.Get(13853)));
                }
                DisplayTextSetter.Invoke(e, text);
            }
        }

        private sealed class DisplayTextScopeFour
        {
            public string Format;

            public DisplayTextScopeFour()
            {
            }

            internal void OnDisplayText(object sender, CustomDisplayTextEventArgs e)
            {
                string text;
                if (ComponentHolder024.Call(Format))
                {
                    text = string.Empty;
                }
                else
                {
                    text = InstanceHolder129.Call(StringTable.Get(3719), TreeHolder.Invoke(DockingApplication.TextResources, StringTable.Get(13784)), Format, TreeHolder.Invoke(DockingApplication.TextResources, StringTable.Get(13853)));
                }
                DisplayTextSetter.Invoke(e, text);
            }
        }

        private sealed class DisplayTextScopeFive
        {
            public string Format;

            public DisplayTextScopeFive()
            {
            }

            internal void OnDisplayText(object sender, CustomDisplayTextEventArgs e)
            {
                string text;
                if (ComponentHolder024.Call(Format))
                {
                    text = string.Empty;
                }
                else
                {
                    text = InstanceHolder129.Call(StringTable.Get(3719), TreeHolder.Invoke(DockingApplication.TextResources, StringTable.Get(13784)), Format, TreeHolder.Invoke(DockingApplication.TextResources, StringTable.Get(13853)));
                }
                DisplayTextSetter.Invoke(e, text);
            }
        }
    }
}
