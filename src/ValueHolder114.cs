/*
 * Keeps one static ViewState slot shared across the assembly, null until assigned.
 */
namespace App.Grids
{
	internal sealed class ValueHolder114
	{
		internal static ViewState Value;
	}
}
