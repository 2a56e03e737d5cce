/*
 * Defines four public modes, First through Fourth, valued zero to three.
 */
namespace App.Grids
{
    public enum Mode
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
    }
}
