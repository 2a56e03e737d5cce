/*
 * Holds one static registry key, shared assembly-wide and null until assigned.
 */
namespace App.Grids
{
    internal sealed class RegistryHost
    {
        internal static Microsoft.Win32.RegistryKey RegistryRoot;
    }
}
