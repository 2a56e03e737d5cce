// Stand-in for DevExpress: the picture edit's read-only appearance flag the general page sets and the tile bar's items the file grid reads.
namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemPictureEdit
    {
        public bool UseReadOnlyAppearance { get; set; } = true;
    }
}

namespace DevExpress.XtraBars.Navigation
{
    using System.Collections.Generic;

    public partial class TileBar
    {
        public List<DevExpress.XtraEditors.TileItem> Items { get; } = new List<DevExpress.XtraEditors.TileItem>();
    }
}
