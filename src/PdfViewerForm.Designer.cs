#region Using

using System;

using System.Windows.Forms;

using System.ComponentModel;

using System.Diagnostics.CodeAnalysis;

using System.Drawing;


using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraPdfViewer;

using DevExpress.XtraPdfViewer.Bars;

#endregion

namespace App.Grids
{
    public partial class PdfViewerForm : DevExpress.XtraEditors.XtraUserControl
	{
		#region Variables

        private IContainer components;

        public DevExpress.XtraPdfViewer.PdfViewer pdfViewer;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraPdfViewer.Bars.PdfFileOpenBarItem fileOpenBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfFileSaveAsBarItem fileSaveAsBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfFilePrintBarItem filePrintBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfPreviousPageBarItem previousPageBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfNextPageBarItem nextPageBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfFindTextBarItem findTextBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoomOutBarItem zoomOutBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoomInBarItem zoomInBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfExactZoomListBarSubItem exactZoomListBarSubItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom10CheckItem zoom10CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom25CheckItem zoom25CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom50CheckItem zoom50CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom75CheckItem zoom75CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom100CheckItem zoom100CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom125CheckItem zoom125CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom150CheckItem zoom150CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom200CheckItem zoom200CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom400CheckItem zoom400CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfZoom500CheckItem zoom500CheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfSetActualSizeZoomModeCheckItem setActualSizeZoomModeCheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfSetPageLevelZoomModeCheckItem setPageLevelZoomModeCheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfSetFitWidthZoomModeCheckItem setFitWidthZoomModeCheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfSetFitVisibleZoomModeCheckItem setFitVisibleZoomModeCheckItem;
        private DevExpress.XtraPdfViewer.Bars.PdfExportFormDataBarItem exportFormDataBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfImportFormDataBarItem importFormDataBarItem;
        private DevExpress.XtraPdfViewer.Bars.PdfRibbonPage ribbonPage;
        private DevExpress.XtraPdfViewer.Bars.PdfFileRibbonPageGroup group_File;
        private DevExpress.XtraPdfViewer.Bars.PdfNavigationRibbonPageGroup group_Navigation;
        private DevExpress.XtraPdfViewer.Bars.PdfZoomRibbonPageGroup group_Zoom;
        private DevExpress.XtraPdfViewer.Bars.PdfFormDataRibbonPage formDataRibbonPage;
        private DevExpress.XtraPdfViewer.Bars.PdfFormDataBarPageGroup formDataBarPageGroup1;
        private DevExpress.XtraPdfViewer.Bars.PdfBarController barController;

        private readonly IDockManager _DockManager;

        private readonly BaseDocument _Document;

        private readonly BarButtonItem openFromUrlBarItem;

        #endregion

        #region Methods

        /// <summary>
		/// Our disposing method that disposes any IDisposable objects.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose( );
				}
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates and lays out the viewer, its ribbon and its bar items.
		/// </summary>
		private void InitializeComponent( )
		{
			this.pdfViewer = new PdfViewer( );
			this.ribbonControl = new RibbonControl( );
			
            this.barController = new PdfBarController( );

			this.group_File = new PdfFileRibbonPageGroup( );
			this.ribbonPage = new PdfRibbonPage( );

			this.fileOpenBarItem = new PdfFileOpenBarItem( );
			this.fileSaveAsBarItem = new PdfFileSaveAsBarItem( );
			this.filePrintBarItem = new PdfFilePrintBarItem( );
			this.previousPageBarItem = new PdfPreviousPageBarItem( );
			this.nextPageBarItem = new PdfNextPageBarItem( );
			this.findTextBarItem = new PdfFindTextBarItem( );
			this.group_Navigation = new PdfNavigationRibbonPageGroup( );
			this.zoomOutBarItem = new PdfZoomOutBarItem( );
			this.zoomInBarItem = new PdfZoomInBarItem( );
			this.exactZoomListBarSubItem = new PdfExactZoomListBarSubItem( );
            this.zoom10CheckItem = new PdfZoom10CheckItem( );
            this.zoom25CheckItem = new PdfZoom25CheckItem( );
            this.zoom50CheckItem = new PdfZoom50CheckItem( );
            this.zoom75CheckItem = new PdfZoom75CheckItem( );
            this.zoom100CheckItem = new PdfZoom100CheckItem( );
            this.zoom125CheckItem = new PdfZoom125CheckItem( );
            this.zoom150CheckItem = new PdfZoom150CheckItem( );
            this.zoom200CheckItem = new PdfZoom200CheckItem( );
            this.zoom400CheckItem = new PdfZoom400CheckItem( );
            this.zoom500CheckItem = new PdfZoom500CheckItem( );
            this.setActualSizeZoomModeCheckItem = new PdfSetActualSizeZoomModeCheckItem( );
			this.setPageLevelZoomModeCheckItem = new PdfSetPageLevelZoomModeCheckItem( );
			this.setFitWidthZoomModeCheckItem = new PdfSetFitWidthZoomModeCheckItem( );
			this.setFitVisibleZoomModeCheckItem = new PdfSetFitVisibleZoomModeCheckItem( );
			this.group_Zoom = new PdfZoomRibbonPageGroup( );
			this.exportFormDataBarItem = new PdfExportFormDataBarItem( );
			this.importFormDataBarItem = new PdfImportFormDataBarItem( );
			this.formDataRibbonPage = new PdfFormDataRibbonPage( );
			this.formDataBarPageGroup1 = new PdfFormDataBarPageGroup( );
			( ( ISupportInitialize )( this.ribbonControl ) ).BeginInit( );
			( ( ISupportInitialize )( this.barController ) ).BeginInit( );
			this.SuspendLayout( );

			//
			// barController
			//
			this.barController.BarItems.AddRange( new DevExpress.XtraBars.BarItem[ ] { this.fileOpenBarItem , this.fileSaveAsBarItem , this.filePrintBarItem , this.previousPageBarItem , this.nextPageBarItem , this.findTextBarItem , this.zoomOutBarItem , this.zoomInBarItem , this.exactZoomListBarSubItem , this.zoom10CheckItem , this.zoom25CheckItem , this.zoom50CheckItem , this.zoom75CheckItem , this.zoom100CheckItem , this.zoom125CheckItem , this.zoom150CheckItem , this.zoom200CheckItem , this.zoom400CheckItem , this.zoom500CheckItem , this.setActualSizeZoomModeCheckItem , this.setPageLevelZoomModeCheckItem , this.setFitWidthZoomModeCheckItem , this.setFitVisibleZoomModeCheckItem , this.exportFormDataBarItem , this.importFormDataBarItem } );
			this.barController.Control = this.pdfViewer;
			//
			// PdfViewer
			//
			this.pdfViewer.Dock = DockStyle.Fill;
			this.pdfViewer.Location = new Point( 0 , 0 );
			//
			// ribbonControl
			//
			this.ribbonControl.ExpandCollapseItem.Id = 0;
			this.ribbonControl.Items.AddRange( new DevExpress.XtraBars.BarItem[ ] { this.ribbonControl.ExpandCollapseItem , this.fileOpenBarItem , this.fileSaveAsBarItem , this.filePrintBarItem , this.previousPageBarItem , this.nextPageBarItem , this.findTextBarItem , this.zoomOutBarItem , this.zoomInBarItem , this.exactZoomListBarSubItem , this.zoom10CheckItem , this.zoom25CheckItem , this.zoom50CheckItem , this.zoom75CheckItem , this.zoom100CheckItem , this.zoom125CheckItem , this.zoom150CheckItem , this.zoom200CheckItem , this.zoom400CheckItem , this.zoom500CheckItem , this.setActualSizeZoomModeCheckItem , this.setPageLevelZoomModeCheckItem , this.setFitWidthZoomModeCheckItem , this.setFitVisibleZoomModeCheckItem , this.exportFormDataBarItem , this.importFormDataBarItem } );
			this.ribbonControl.Location = new Point( 0 , 0 );
			this.ribbonControl.Pages.AddRange( new DevExpress.XtraBars.Ribbon.RibbonPage[ ] { this.ribbonPage , this.formDataRibbonPage } );
			this.ribbonControl.RibbonStyle = RibbonControlStyle.Office2010;
			this.ribbonControl.Size = new Size( 944 , 144 );
			this.ribbonControl.ToolbarLocation = RibbonQuickAccessToolbarLocation.Below;
			//
			// group_File
			//
			this.group_File.ItemLinks.Add( this.fileOpenBarItem );
			this.group_File.ItemLinks.Add( this.fileSaveAsBarItem );
			this.group_File.ItemLinks.Add( this.filePrintBarItem );
			//
			// pdfRibbonPage
			//
			this.ribbonPage.Groups.AddRange( new DevExpress.XtraBars.Ribbon.RibbonPageGroup[ ] { this.group_File , this.group_Navigation , this.group_Zoom } );
			this.ribbonPage.Text = "Home";
			//
			// fileOpenBarItem
			//
			this.fileOpenBarItem.Id = 1;
			this.fileOpenBarItem.ItemShortcut = new BarShortcut( Keys.Control | Keys.O );
			//
			// fileSaveAsBarItem
			//
			this.fileSaveAsBarItem.Id = 2;
			this.fileSaveAsBarItem.ItemShortcut = new BarShortcut( Keys.Control | Keys.S );
			//
			// filePrintBarItem
			//
			this.filePrintBarItem.Id = 3;
			this.filePrintBarItem.ItemShortcut = new BarShortcut( Keys.Control | Keys.P );
			//
			// pdfPreviousPageBarItem
			//
			this.previousPageBarItem.Id = 4;
			//
			// pdfNextPageBarItem
			//
			this.nextPageBarItem.Id = 5;
			//
			// findTextBarItem
			//
			this.findTextBarItem.Id = 6;
			this.findTextBarItem.ItemShortcut = new BarShortcut( Keys.Control | Keys.F );
			//
			// group_Navigation
			//
			this.group_Navigation.ItemLinks.Add( this.previousPageBarItem );
			this.group_Navigation.ItemLinks.Add( this.nextPageBarItem );
			this.group_Navigation.ItemLinks.Add( this.findTextBarItem );
			//
			// zoomOutBarItem
			//
			this.zoomOutBarItem.Id = 7;
			//
			// zoomInBarItem
			//
			this.zoomInBarItem.Id = 8;
			//
			// exactZoomListBarSubItem
			//
			this.exactZoomListBarSubItem.Id = 9;
			this.exactZoomListBarSubItem.ItemLinks.Add( this.zoom10CheckItem , true );
			this.exactZoomListBarSubItem.ItemLinks.Add( this.zoom25CheckItem );
			this.exactZoomListBarSubItem.ItemLinks.Add( this.zoom50CheckItem );
			this.exactZoomListBarSubItem.ItemLinks.Add( this.zoom75CheckItem );
			this.exactZoomListBarSubItem.ItemLinks.Add( this.zoom100CheckItem );
			this.exactZoomListBarSubItem.ItemLinks.Add( this.zoom125CheckItem );
			this.exactZoomListBarSubItem.ItemLinks.Add( this.zoom150CheckItem );
			this.exactZoomListBarSubItem.ItemLinks.Add( this.zoom200CheckItem );
			this.exactZoomListBarSubItem.ItemLinks.Add( this.zoom400CheckItem );
			this.exactZoomListBarSubItem.ItemLinks.Add( this.zoom500CheckItem );
			this.exactZoomListBarSubItem.ItemLinks.Add( this.setActualSizeZoomModeCheckItem , true );
			this.exactZoomListBarSubItem.ItemLinks.Add( this.setPageLevelZoomModeCheckItem );
			this.exactZoomListBarSubItem.ItemLinks.Add( this.setFitWidthZoomModeCheckItem );
			this.exactZoomListBarSubItem.ItemLinks.Add( this.setFitVisibleZoomModeCheckItem );
			//
			// zoom10CheckItem
			//
			this.zoom10CheckItem.Id = 15;
			//
			// zoom25CheckItem
			//
			this.zoom25CheckItem.Id = 16;
			//
			// zoom50CheckItem
			//
			this.zoom50CheckItem.Id = 17;
			//
			// zoom75CheckItem
			//
			this.zoom75CheckItem.Id = 18;
			//
			// zoom100CheckItem
			//
			this.zoom100CheckItem.Id = 19;
			//
			// zoom125CheckItem
			//
			this.zoom125CheckItem.Id = 20;
			//
			// zoom150CheckItem
			//
			this.zoom150CheckItem.Id = 21;
			//
			// zoom200CheckItem
			//
			this.zoom200CheckItem.Id = 22;
			//
			// zoom400CheckItem
			//
			this.zoom400CheckItem.Id = 23;
			//
			// zoom500CheckItem
			//
			this.zoom500CheckItem.Id = 24;
			//
			// setActualSizeZoomModeCheckItem
			//
			this.setActualSizeZoomModeCheckItem.Id = 25;
			//
			// setPageLevelZoomModeCheckItem
			//
			this.setPageLevelZoomModeCheckItem.Id = 26;
			//
			// setFitWidthZoomModeCheckItem
			//
			this.setFitWidthZoomModeCheckItem.Id = 27;
			//
			// setFitVisibleZoomModeCheckItem
			//
			this.setFitVisibleZoomModeCheckItem.Id = 28;
			//
			// group_Zoom
			//
			this.group_Zoom.ItemLinks.Add( this.zoomOutBarItem );
			this.group_Zoom.ItemLinks.Add( this.zoomInBarItem );
			this.group_Zoom.ItemLinks.Add( this.exactZoomListBarSubItem );
			//
			// exportFormDataBarItem
			//
			this.exportFormDataBarItem.Id = 30;
			//
			// importFormDataBarItem
			//
			this.importFormDataBarItem.Id = 31;
			//
			// formDataRibbonPage
			//
			this.formDataRibbonPage.Groups.AddRange( new DevExpress.XtraBars.Ribbon.RibbonPageGroup[ ] { this.formDataBarPageGroup1 } );
			this.formDataRibbonPage.Text = "Form Data";
			//
			// pdfFormDataBarPageGroup1
			//
			this.formDataBarPageGroup1.ItemLinks.Add( this.exportFormDataBarItem );
			this.formDataBarPageGroup1.ItemLinks.Add( this.importFormDataBarItem );
			//
			// PdfViewerForm
			//
			this.AutoScaleDimensions = new SizeF( 6F , 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.pdfViewer );
			this.Controls.Add( this.ribbonControl );
			this.Size = new Size( 944 , 461 );
			( ( ISupportInitialize )( this.ribbonControl ) ).EndInit( );
			( ( ISupportInitialize )( this.barController ) ).EndInit( );
			this.ResumeLayout( false );
			this.PerformLayout( );
		}

		#endregion
	}
}
