/*
 * Holds the panel's working state: the data context its tables come from, the row being shown, the
 * editors built at first load, and two flags the handlers share. Setting State stores the row and
 * refills the editors at once.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraLayout;

namespace App.Grids
{
    public sealed partial class BandedGridGeneralPanel : XtraUserControl
    {
        private readonly IDockManager DataContext;
        private DataRow state;
        private LayoutControl layoutControl;
        private GridLookUpEdit gridLookUp;
        private AdvBandedGridView bandedView;
        private ColorPickEdit colorEdit;
        private RatingControl ratingControl;
        private TokenEdit tokenEdit;
        private TextEdit detailEdit1, detailEdit2, detailEdit3, detailEdit4, detailEdit5;
        private PictureEdit pictureEdit;
        /// <summary>
        /// InvalidRowHandle means no row is under the mouse. MouseMove and MouseLeave maintain it,
        /// and RowCellStyle reads it.
        /// </summary>
        private int highlightedRowHandle = GridControl.InvalidRowHandle;
        private bool loading;

        public BandedGridGeneralPanel(IDockManager dataContext)
        {
            ArgumentChecker.NotNull(dataContext, StringTable.Get(2053));
            DataContext = dataContext;
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The focused file's row that the page shows and edits.
        /// </summary>
        public DataRow State
        {
            get { return state; }
            // The field is assigned before LoadData runs, because LoadData reads it.
            set { state = value; LoadData(); }
        }
    }
}
