/*
 * Keeps a single static IOperation slot shared across the whole assembly.
 */
namespace App.Grids
{
    internal sealed class FallbackOperationHolder
    {
        // Fields
        internal static IOperation Store;
    }
}
