/*
 * Holds one static SettingsRecord that all code in the assembly reads and writes.
 */
namespace App.Grids
{
    internal sealed class SettingsHolder138
    {
        // Fields
        internal static SettingsRecord Store;
    }
}
