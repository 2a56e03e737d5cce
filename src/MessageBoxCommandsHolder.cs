/*
 * Holds one shared array of flyout commands in a static field.
 */
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;

namespace App.Grids
{
	internal sealed class MessageBoxCommandsHolder
	{
		internal static FlyoutCommand[] Value;
	}
}
