using DevExpress.XtraBars.Docking2010.Views.WindowsUI;

namespace App.Grids
{
	internal sealed class ValueHolder124
	{
		internal static FlyoutCommand[] Value;
	}
}
