/*
 * Keeps one static RecordSet slot shared across the assembly, null until assigned.
 */
namespace App.Grids
{
	internal sealed class ValueHolder20
	{
		internal static RecordSet Value;
	}
}
