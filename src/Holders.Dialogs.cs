/*
 * Forwarders that create a save-file dialog, set its title, filter, default extension, folder and
 * file name, show it modally and read back the chosen file name.
 */
using System.Windows.Forms;

namespace App.Grids
{
    internal static class Holder074
    {
        /// <summary>
        /// Each call creates a new dialog, and the caller owns and disposes it.
        /// </summary>
        internal static SaveFileDialog Run() { return new SaveFileDialog(); }
    }

    internal static class DialogTitleSetter
    {
        internal static void Apply(FileDialog dialog, string title) { dialog.Title = title; }
    }

    internal static class DialogFilterSetter
    {
        /// <summary>
        /// The filter must be description and pattern pairs separated by '|'; a badly formed string
        /// throws ArgumentException.
        /// </summary>
        internal static void Apply(FileDialog dialog, string filter) { dialog.Filter = filter; }
    }

    internal static class DialogExtSetter
    {
        internal static void Apply(FileDialog dialog, string extension) { dialog.DefaultExt = extension; }
    }

    internal static class DialogDirectorySetter
    {
        internal static void Apply(FileDialog dialog, string directory) { dialog.InitialDirectory = directory; }
    }

    internal static class InstanceHolder055
    {
        internal static void Apply(FileDialog dialog, string fileName) { dialog.FileName = fileName; }
    }

    internal static class ServiceHolder131
    {
        /// <summary>
        /// Blocks until the user closes the dialog, then returns the button that closed it.
        /// </summary>
        internal static DialogResult Apply(CommonDialog dialog) { return dialog.ShowDialog(); }
    }

    internal static class DialogFileNameGetter
    {
        /// <summary>
        /// The chosen path should only be relied on after ShowDialog has returned OK.
        /// </summary>
        internal static string Apply(FileDialog dialog) { return dialog.FileName; }
    }
}
