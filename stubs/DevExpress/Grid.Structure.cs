// Stand-in for DevExpress: members the file manager's structure uses.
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
