/*
 * Read the main window and workspace sections of ApplicationSettings, copy the saved
 * ribbon-minimized flag onto a RibbonControl, and build type full names.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace App.Grids
{
    internal static class MainWindowGetter
    {
        internal static WindowSettings Invoke(ApplicationSettings settings) { return settings.MainWindow; }
    }

    internal static class RibbonMinimizedGetter
    {
        internal static bool Invoke(WindowSettings window) { return window.RibbonMinimized; }
    }

    internal static class RibbonMinimizedSetter
    {
        internal static void Invoke(RibbonControl ribbon, bool minimized) { ribbon.Minimized = minimized; }
    }

    internal static class WorkspacesGetter
    {
        internal static WorkspaceSettings Invoke(ApplicationSettings settings) { return settings.Workspaces; }
    }

    internal static class TypeFullNameGetter
    {
        /// <summary>
        /// FullName is null for a generic type parameter, so callers that use the result as a key
        /// should allow for that.
        /// </summary>
        internal static string Invoke(Type documentType) { return documentType.FullName; }
        /// <summary>
        /// Uses the runtime type, so a derived form yields the derived class's full name, not Form.
        /// </summary>
        internal static string Invoke(Form form) { return form.GetType().FullName; }
    }
}
