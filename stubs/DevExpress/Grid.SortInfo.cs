// Stand-in for DevExpress: members the values page uses.
namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumnSortInfoCollection
    {
        public new GridColumnSortInfo Add(GridColumnSortInfo info)
        {
            base.Add(info);
            return info;
        }
    }
}
