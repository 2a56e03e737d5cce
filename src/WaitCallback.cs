/*
 * Declares an internal callback signature that takes a raw pointer-sized parameter and an int
 * flag.
 */
using System;

namespace App.Grids
{
    internal delegate void WaitCallback(IntPtr lpParameter, int TimerOrWaitFired);
}
