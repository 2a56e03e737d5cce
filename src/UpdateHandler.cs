/*
 * Declares an assembly-internal delegate for handlers that take a sender and
 * OperationCompletedEventArgs.
 */
namespace App.Grids
{
    internal delegate void UpdateHandler(object sender, OperationCompletedEventArgs e);
}
