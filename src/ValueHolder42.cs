/*
 * Keeps one static TileItemViewInfo slot shared assembly-wide, null until assigned.
 */
using DevExpress.XtraEditors;

namespace App.Grids
{
	internal sealed class ValueHolder42
	{
		internal static TileItemViewInfo Value;
	}
}
