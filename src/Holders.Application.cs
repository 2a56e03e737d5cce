/*
 * Static forwarders, each wrapping one call or property access on .NET reflection, WinForms or the
 * DevExpress docking, workspace and splash-screen APIs. They hold no state of their own. Their
 * types chain together: AssemblyAccessor yields an Assembly, InstanceHolder0412 its AssemblyName,
 * InstanceHolder146 its Version, and SingletonHolder26, InstanceHolder29 and StateHolder102 the
 * major, minor and build numbers. Other classes reach into DocumentManager views, document
 * controls and WorkspaceManager settings.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraSplashScreen;

namespace App.Grids
{
    internal static class AssemblyAccessor
    {
        /// <summary>
        /// Returns the assembly that contains this code, no matter which assembly makes the call.
        /// </summary>
        internal static Assembly Call() { return Assembly.GetExecutingAssembly(); }
    }

    internal static class InstanceHolder0412
    {
        /// <summary>
        /// Invoke and Call are interchangeable; both return the assembly's full name object.
        /// </summary>
        internal static AssemblyName Invoke(Assembly assembly) { return assembly.GetName(); }
        internal static AssemblyName Call(Assembly assembly) { return assembly.GetName(); }
    }

    internal static class InstanceHolder146
    {
        internal static Version Invoke(AssemblyName name) { return name.Version; }
    }

    internal static class SingletonHolder26
    {
        internal static int Invoke(Version version) { return version.Major; }
    }

    internal static class InstanceHolder29
    {
        internal static int Invoke(Version version) { return version.Minor; }
    }

    internal static class StateHolder102
    {
        /// <summary>
        /// Version.Build is -1 when the version has only major and minor parts.
        /// </summary>
        internal static int Invoke(Version version) { return version.Build; }
    }

    internal static class InstanceHolder129
    {
        /// <summary>
        /// A format item above {2} throws FormatException, since only three arguments are passed.
        /// </summary>
        internal static string Call(string format, object first, object second, object third) { return string.Format(format, first, second, third); }
    }

    internal static class ComponentHolder134
    {
        /// <summary>
        /// Only {0} and {1} can be used in the format here.
        /// </summary>
        internal static string Call(string format, object first, object second) { return string.Format(format, first, second); }
    }

    internal static class InstanceHolder038
    {
        internal static string Call(string first, string second) { return string.Concat(first, second); }
        /// <summary>
        /// With a single argument, string.Concat returns the value itself, or an empty string for
        /// null.
        /// </summary>
        internal static string Invoke(string value) { return string.Concat(value); }
    }

    internal static class EmptyHolder85
    {
        /// <summary>
        /// The flag goes to CloseForm unchanged, so the caller decides whether closing when no
        /// splash form is open should throw.
        /// </summary>
        internal static void Call(bool throwExceptionIfAlreadyClosed) { SplashScreenManager.CloseForm(throwExceptionIfAlreadyClosed); }
    }

    internal static class ApplicationDisposer
    {
        internal static void Call(DockingApplication application) { application.Dispose(); }
    }

    internal static class Holder110
    {
        internal static BaseView Invoke(DocumentManager manager) { return manager.View; }
    }

    internal static class ComponentHolder135
    {
        /// <summary>
        /// Returns the view's own Documents list, not a snapshot.
        /// </summary>
        internal static List<BaseDocument> Invoke(BaseView view) { return view.Documents; }
    }

    internal static class StateHolder98
    {
        internal static BaseDocument Invoke(DocumentEventArgs e) { return e.Document; }
    }

    internal static class ComponentHolder105
    {
        internal static Control Invoke(BaseDocument document) { return document.Control; }
        /// <summary>
        /// The object overload casts directly, so a non-BaseDocument argument throws
        /// InvalidCastException.
        /// </summary>
        internal static Control Invoke(object document) { return ((BaseDocument)document).Control; }
    }

    internal static class OperationCaster
    {
        /// <summary>
        /// Uses as, so a value that is not an IOperation gives null rather than throwing.
        /// </summary>
        internal static IOperation Cast(object value) { return value as IOperation; }
    }

    internal static class ParentFormHolder
    {
        /// <summary>
        /// FindForm returns null when the control is not placed on any form.
        /// </summary>
        internal static Form Invoke(object control) { return ((Control)control).FindForm(); }
    }

    internal static class DisposedChecker
    {
        internal static bool Invoke(object control) { return ((Control)control).IsDisposed; }
    }

    internal static class InstanceHolder82
    {
        internal static void Invoke(Control control, bool value) { control.Visible = value; }
        internal static void Invoke(object control, bool value) { ((Control)control).Visible = value; }
    }

    internal static class InstanceHolder510
    {
        /// <summary>
        /// Calls the handler directly; a null handler throws NullReferenceException, so callers
        /// must check for subscribers first.
        /// </summary>
        internal static void Invoke(EventHandler<DeferredControlLoadEventArgs> handler, object sender, DeferredControlLoadEventArgs e) { handler(sender, e); }
    }

    internal static class MarkerHolder
    {
        internal static void Invoke(EventHandler<DocumentEventArgs> handler, object sender, DocumentEventArgs e) { handler(sender, e); }
    }

    internal static class StateHolder03
    {
        internal static List<IWorkspace> Invoke(WorkspaceManager manager) { return manager.Workspaces; }
    }

    internal static class TargetControlHolder
    {
        internal static Control Invoke(WorkspaceManager manager) { return manager.TargetControl; }
    }

    internal static class AllowTransitionAnimationGetter
    {
        internal static DefaultBoolean Invoke(WorkspaceManager manager) { return manager.AllowTransitionAnimation; }
    }

    internal static class StateHolder108
    {
        internal static void Invoke(WorkspaceManager manager, Control control) { manager.TargetControl = control; }
        /// <summary>
        /// The object overload casts to Control, so any other type throws InvalidCastException.
        /// </summary>
        internal static void Invoke(WorkspaceManager manager, object control) { manager.TargetControl = (Control)control; }
    }

    internal static class InstanceHolder1012
    {
        internal static void Invoke(WorkspaceManager manager, DefaultBoolean value) { manager.AllowTransitionAnimation = value; }
    }

    internal static class StateHolder36
    {
        /// <summary>
        /// Applies the workspace the manager holds under the given name.
        /// </summary>
        internal static void Invoke(WorkspaceManager manager, string name) { manager.ApplyWorkspace(name); }
    }
}
