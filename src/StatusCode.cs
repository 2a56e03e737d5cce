/*
 * A three-state status; None is the default value of an unset StatusCode.
 */
namespace App.Grids
{
	internal enum StatusCode
	{
		None,
		Primary,
		Secondary
	}
}
