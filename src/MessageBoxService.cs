/*
 * Wraps the DevExpress flyout dialog in two calls. One shows a text message and the other shows a
 * dialog that hosts a control. Beside them sit a lookup of resource strings by key and a call that
 * flushes the trace listeners.
 */
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;

namespace App.Grids
{
    /// <summary>
    /// Shows the program's messages and dialogs as flyout message boxes.
    /// </summary>
    internal static class MessageBoxService
    {
        /// <summary>
        /// A null commands array falls back to a lone OK button. The caption is passed before the
        /// text, the reverse of this method's own parameter order.
        /// </summary>
        internal static DialogResult Show(Form owner, string text, string caption, FlyoutCommand[] commands)
        {
            return FlyoutDialog.Show(owner, caption, text, null, commands ?? new[] { FlyoutCommand.OK });
        }

        /// <summary>
        /// Always offers OK and Cancel, with the given control shown as the flyout's content.
        /// </summary>
        internal static DialogResult ShowDialog(Form owner, Control content, string caption, string text)
        {
            return FlyoutDialog.Show(owner, caption, text, content, new[] { FlyoutCommand.OK, FlyoutCommand.Cancel });
        }
    }

    internal static class Localization
    {
        internal static string GetString(string key)
        {
            // ResourceManager.GetString looks the key up for the current UI culture and gives null
            // when no resource has that name.
            return Properties.Resources.ResourceManager.GetString(key);
        }
    }

    internal static class TraceFlusher
    {
        internal static void Close()
        {
            System.Diagnostics.Trace.Flush();
        }
    }
}
