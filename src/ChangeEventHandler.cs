/*
 * Declares the callback signature for change notifications carrying ChangeEventArgs.
 */
namespace App.Grids
{
	internal delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
}
