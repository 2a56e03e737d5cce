// Stand-in for the licence activation server: it cannot be reached here, so it always refuses.
namespace App.Grids
{
    internal static class ActivationServer
    {
        internal static bool Activate(string productKey)
        {
            return false;
        }
    }
}
