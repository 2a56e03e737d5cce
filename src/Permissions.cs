/*
 * Defines permission bits that combine with bitwise OR and test with masks.
 */
using System;

namespace App.Grids
{
    [Flags]
    internal enum Permissions
    {
        None = 0,
        Read = 1,
        Write = 2,
        Execute = 4,
        Delete = 8,
        Print = 16,
        Export = 32,
        Import = 64,
        /// <summary>
        /// 127 is the OR of all seven single-bit flags, 1 through 64.
        /// </summary>
        All = 127,
    }
}
