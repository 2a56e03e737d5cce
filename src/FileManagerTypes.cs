using System.Data;
using System.Resources;
using System.Xml.Serialization;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraBars.Navigation;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace App.Grids
{
    internal static class Captions
    {
        public static ResourceManager ResourceManager
        {
            get { return Properties.Resources.ResourceManager; }
        }
    }

    internal class NavigationPaneHost : NavigationPane
    {
    }

    /// <summary>
    /// The tag of the navigation pane's button: the pane it toggles and the button's index.
    /// </summary>
    internal class PanelButtonHandler
    {
        public PanelButtonHandler(NavigationPaneHost pane)
        {
            Pane = pane;
        }

        public NavigationPaneHost Pane { get; }

        public int ButtonIndex { get; set; }
    }

    /// <summary>
    /// A filter column over a data column or relation, with the table its values come from.
    /// </summary>
    internal class FilterColumnInfo : DataColumnInfoFilterColumn
    {
        public FilterColumnInfo(DataTable lookupTable, DataColumnInfo column, bool isList)
            : base(column)
        {
            LookupTable = lookupTable;
            IsList = isList;
        }

        public DataTable LookupTable { get; }

        public bool IsList { get; }
    }

    /// <summary>
    /// The file manager's layout, saved with the settings.
    /// </summary>
    public class ColumnLayoutInfo
    {
        public FileManagementSettings FileSettings { get; set; } = new FileManagementSettings();

        [XmlIgnore]
        public FileManagementSettings NavigationColumn
        {
            get { return FileSettings; }
        }
    }

    public class FileManagementSettings
    {
        public int NavigationPaneWidth { get; set; } = 300;
    }

    internal sealed class RowSelectionState
    {
        public AdvBandedGridView bandedView;

        internal bool IsRowSelected(int rowHandle)
        {
            return bandedView.IsDataRow(rowHandle);
        }
    }

    internal sealed class DragContext
    {
        public AdvBandedGridView bandedView;

        internal bool IsRowDragged(int rowHandle)
        {
            return bandedView.IsDataRow(rowHandle);
        }

        internal DataRow RowFromHandle(int rowHandle)
        {
            return bandedView.GetDataRow(rowHandle);
        }
    }
}
