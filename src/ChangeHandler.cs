/*
 * Declares a public delegate type for handlers that receive a sender and ChangeEventArgs.
 */
namespace App.Grids
{
    public delegate void ChangeHandler(object sender, ChangeEventArgs e);
}
