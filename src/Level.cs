/*
 * Defines an internal three-step scale with explicit values, Low zero to High two.
 */
namespace App.Grids
{
    internal enum Level
    {
        Low = 0,
        Medium = 1,
        High = 2,
    }
}
