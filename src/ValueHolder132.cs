/*
 * Keeps one static IList slot shared assembly-wide, null until code assigns it.
 */
using System.Collections;

namespace App.Grids
{
	internal sealed class ValueHolder132
	{
		internal static IList Value;
	}
}
