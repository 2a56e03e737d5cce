/*
 * Turns a key into its text with a hash in front, so 42 gives "#42".
 */
namespace App.Grids
{
    internal static class StringTable
    {
        internal static string Get(int key)
        {
            return "#" + key;
        }

        internal static string GetString(int key)
        {
            return "#" + key;
        }
    }
}
