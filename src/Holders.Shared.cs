/*
 * Process-wide static slots for a ribbon host, a docking document, a layout group and a string
 * pair, plus a control liveness check, access to the application's shell form and null-argument
 * guards. The fields are plain statics, so a value written by one caller is what every later
 * reader sees.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;

namespace App.Grids
{
    internal sealed class RibbonHostHolder
    {
        internal static IRibbonHost HostInstance;
    }

    internal sealed class Holder081
    {
        internal static BaseDocument Document;
    }

    internal sealed class Holder058
    {
        /// <summary>
        /// Created once on first use of the class and, being readonly, never replaced; it belongs
        /// to no layout until something adds it.
        /// </summary>
        internal static readonly DevExpress.XtraLayout.LayoutControlGroup LayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
    }

    internal sealed class PairHolder
    {
        internal static Tuple<string, string> Pair;
    }

    internal static class ControlAliveChecker
    {
        /// <summary>
        /// False for null, for non-controls, for disposed controls and for hidden ones; Visible
        /// also reads false while a parent is hidden.
        /// </summary>
        internal static bool IsAlive(object control) { return control is Control alive && !alive.IsDisposed && alive.Visible; }
        internal static bool Invoke(object control) { return control is Control alive && !alive.IsDisposed && alive.Visible; }
    }

    internal static class ControlHost
    {
        /// <summary>
        /// Resolve and GetOwner return the same ShellForm.
        /// </summary>
        internal static Form Resolve(DockingApplication application) { return application.ShellForm; }
        internal static Form GetOwner(DockingApplication application) { return application.ShellForm; }
    }

    internal static class ArgumentChecker
    {
        internal static void Run(object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }

        internal static void ThrowIfNull(object value, string message)
        {
            if (value == null)
            {
                // Passes null as the parameter name and the text as the message, whereas Run and
                // NotNull put their argument into ParamName.
                throw new ArgumentNullException(null, message);
            }
        }

        internal static void NotNull(object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }
}
