/*
 * Holds one process-wide FileInfo in a static field, which stays null until assigned.
 */
using System.IO;

namespace App.Grids
{
    internal sealed class ConfigHolder078
    {
        // Fields
        internal static FileInfo ConfigFile;
    }
}
