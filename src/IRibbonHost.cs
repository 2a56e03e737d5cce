namespace App.Grids
{
    public interface IRibbonHost
    {

        /// <summary>
        /// Gets a <see cref="DevExpress.XtraBars.Ribbon.RibbonControl"/> control.
        /// </summary>
        DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; }

    }
}
