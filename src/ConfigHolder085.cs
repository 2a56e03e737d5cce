namespace App.Grids
{
    internal sealed class ConfigHolder085
    {
        // Fields
        internal static IOperation Store;
    }
}
