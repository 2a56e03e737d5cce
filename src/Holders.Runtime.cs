/*
 * Wrappers for runtime and startup plumbing: reflection down to an assembly and a ResourceManager,
 * string checks, walking a sequence of docking documents by hand, starting background work, and
 * process-wide WinForms and DevExpress defaults. The enumerator helpers work in sequence:
 * ComponentHolder068 obtains the enumerator, EnumeratorAdvancer has to return true before
 * InstanceHolder9 reads Current, and ComponentDisposer releases it when done. The single-instance
 * and shutdown setters are nested in DockingApplication because they reach protected members of
 * WindowsFormsApplicationBase.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010.Views;
using Microsoft.VisualBasic.ApplicationServices;

namespace App.Grids
{
    internal static class MethodHolder
    {
        /// <summary>
        /// GetCurrentMethod reports this wrapper itself, so TypeHolder.Invoke on the result gives
        /// MethodHolder, and DefaultHolder04 then gives the assembly that contains this code, not
        /// the caller's.
        /// </summary>
        internal static MethodBase GetCurrent() { return MethodBase.GetCurrentMethod(); }
    }

    internal static class TypeHolder
    {
        internal static Type Invoke(MethodBase method) { return method.DeclaringType; }
    }

    internal static class DefaultHolder04
    {
        internal static Assembly Invoke(Type type) { return type.Assembly; }
    }

    internal static class JobHolder
    {
        /// <summary>
        /// Plain concatenation with no separator: name App and resource .Res give App.Res, so the
        /// resource part has to bring its own leading dot.
        /// </summary>
        internal static string Call(AssemblyName assemblyName, string resourceName) { return assemblyName.Name + resourceName; }
    }

    internal static class InstanceHolder1272
    {
        /// <summary>
        /// Creating the manager reads nothing yet; resources load when a string is first requested,
        /// and a wrong base name surfaces only then as MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager Invoke(string baseName, Assembly assembly) { return new ResourceManager(baseName, assembly); }
    }

    internal static class InstanceHolder084
    {
        /// <summary>
        /// Assembly.Load throws FileNotFoundException when the name cannot be resolved rather than
        /// returning null.
        /// </summary>
        internal static Assembly Call(AssemblyName assemblyName) { return Assembly.Load(assemblyName); }
    }

    internal static class ComponentHolder024
    {
        internal static bool Call(string value) { return string.IsNullOrEmpty(value); }
    }

    internal static class NameComparer
    {
        internal static bool Call(string first, string second) { return string.Equals(first, second); }
    }

    internal static class EqualityChecker
    {
        /// <summary>
        /// object.Equals is true when both are null or when target.Equals(value) holds, so a string
        /// target matches a caption with the same characters.
        /// </summary>
        internal static bool Invoke(object target, string caption) { return Equals(target, caption); }
        internal static bool Invoke(object target, object value) { return Equals(target, value); }
    }

    internal static class ComponentHolder068
    {
        internal static IEnumerator<BaseDocument> Invoke(IEnumerable<BaseDocument> documents) { return documents.GetEnumerator(); }
    }

    internal static class EnumeratorAdvancer
    {
        /// <summary>
        /// Current may be read only after this returns true; false means the sequence is exhausted.
        /// </summary>
        internal static bool Invoke(IEnumerator<BaseDocument> documents) { return documents.MoveNext(); }
    }

    internal static class InstanceHolder9
    {
        internal static BaseDocument Invoke(IEnumerator<BaseDocument> documents) { return documents.Current; }
    }

    internal static class ComponentDisposer
    {
        /// <summary>
        /// The object must not be used after this call.
        /// </summary>
        internal static void Invoke(IDisposable disposable) { disposable.Dispose(); }
    }

    internal static class InstanceHolder262
    {
        internal static void Invoke(WindowsFormsApplicationBase application, bool value) { application.SaveMySettingsOnExit = value; }
    }

    internal static class NextInstanceHolder
    {
        internal static void Invoke(WindowsFormsApplicationBase application, StartupNextInstanceEventHandler handler) { application.StartupNextInstance += handler; }
    }

    internal static class TaskFactoryGetter
    {
        internal static TaskFactory Invoke() { return Task.Factory; }
    }

    internal static class InstanceHolder1412
    {
        /// <summary>
        /// StartNew schedules the action and returns at once; an exception the action throws is
        /// stored in the returned Task, not raised here.
        /// </summary>
        internal static Task Call(TaskFactory factory, Action action) { return factory.StartNew(action); }
    }

    internal static class InstanceHolder1172
    {
        /// <summary>
        /// Visual styles only affect windows created after this call, so it belongs before the
        /// first form is shown.
        /// </summary>
        internal static void Invoke() { Application.EnableVisualStyles(); }
    }

    internal static class InstanceHolder0952
    {
        /// <summary>
        /// Both font setters change static, process-wide defaults, so they only reach appearances
        /// that use the default and belong early in startup.
        /// </summary>
        internal static void Invoke(Font font) { AppearanceObject.DefaultFont = font; }
    }

    internal static class FontHolder
    {
        internal static void Invoke(Font font) { AppearanceObject.DefaultMenuFont = font; }
    }

    internal static class ComponentHolder
    {
        /// <summary>
        /// KeepAlive only keeps the component reachable up to this point; it has no other effect.
        /// </summary>
        internal static void Invoke(StartupComponent component) { GC.KeepAlive(component); }
    }

    public abstract partial class DockingApplication
    {
        // Nested so that they reach the protected members of WindowsFormsApplicationBase.
        internal static class InstanceHolder0122
        {
            internal static void Invoke(DockingApplication application, bool value) { application.IsSingleInstance = value; }
        }

        internal static class EmptyHolder02
        {
            internal static void Invoke(DockingApplication application, ShutdownMode value) { application.ShutdownStyle = value; }
        }
    }
}
