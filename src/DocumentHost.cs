/*
 * Holds one static DevExpress DocumentManager, shared assembly-wide and null until assigned.
 */
namespace App.Grids
{
    internal sealed class DocumentHost
    {
        internal static DevExpress.XtraBars.Docking2010.DocumentManager Documents;
    }
}
