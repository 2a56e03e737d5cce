using DevExpress.XtraBars.Ribbon;
using Microsoft.VisualBasic.ApplicationServices;

namespace App.Grids
{
    public abstract partial class DockingApplication : WindowsFormsApplicationBase, System.IDisposable
    {
        private void OnPrimaryBackstageButtonClick(object sender, BackstageViewItemEventArgs e)
        {
        }

        private void OnSecondaryBackstageButtonClick(object sender, BackstageViewItemEventArgs e)
        {
        }
    }
}
