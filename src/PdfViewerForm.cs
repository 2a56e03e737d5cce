#region Using

using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Ribbon;

using DevExpress.XtraEditors;

using DevExpress.XtraPdfViewer;

using DevExpress.XtraPdfViewer.Bars;


#endregion

namespace App.Grids
{
    /// <summary>
    /// This class is a Xtra User Control that is used to render PDF Documents.
    /// </summary>

    public sealed partial class PdfViewerForm : XtraUserControl, IOperation, IRibbonHost
    {
        #region Construction


        /// <summary>
        /// Default constructor, Initalises a new instance of the <see cref="PdfViewerForm"/> class.
        /// </summary>



        public PdfViewerForm()
        {
            InitializeComponent();
            
        }

        public PdfViewerForm(IDockManager dockManager, BaseDocument document)
        {


            ArgumentChecker.ThrowIfNull(dockManager, "Error, parent object was null.");


            ArgumentChecker.ThrowIfNull(document, "Error, document object was null.");

            

            _DockManager = dockManager;

            _Document = document;


            InitializeComponent();

            this.pdfViewer.DetachStreamAfterLoadComplete = true;
            this.pdfViewer.NavigationPaneVisibility = PdfNavigationPaneVisibility.Thumbnails;
            this.pdfViewer.ReadOnly = false;
            this.fileOpenBarItem.Visibility = BarItemVisibility.Never;
            this.openFromUrlBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.openFromUrlBarItem.Caption = this.fileOpenBarItem.Caption;
            this.openFromUrlBarItem.Glyph = this.fileOpenBarItem.Glyph;
            this.openFromUrlBarItem.LargeGlyph = this.fileOpenBarItem.LargeGlyph;
            this.openFromUrlBarItem.ItemShortcut = this.fileOpenBarItem.ItemShortcut;
            this.openFromUrlBarItem.ItemClick += new ItemClickEventHandler(this.openFromUrlBarItem_ItemClick);
            this.ribbonControl.Items.Add(this.openFromUrlBarItem);
            this.group_File.ItemLinks.Insert(0, this.openFromUrlBarItem);

        }

        #endregion

        #region Properties


        /// <summary>
        /// Getter, Returns the dock manager that hosts this viewer.
        /// </summary>
        public IDockManager DockManager
        {
            get
            {
                return (_DockManager);
            }
        }

        /// <summary>
        /// Getter, Returns the document that hosts this viewer.
        /// </summary>
        public BaseDocument Document
        {
            get
            {
                return (_Document);
            }
        }

        /// <summary>
        /// Gets or sets the path of the PDF Document, stored on the hosting document.
        /// </summary>
        public string DocumentPath
        {
            get
            {
                return Convert.ToString(this.Document.Tag);
            }
            set
            {
                this.Document.Tag = value;
            }
        }

        /// <summary>
        /// Getter, Returns the ribbon of the viewer.
        /// </summary>
        public RibbonControl Ribbon
        {
            get
            {
                return this.ribbonControl;
            }
        }

        public Boolean IsFaulted
        {
            get
            {
                return true;
            }
        }

        public Boolean IsCanceled
        {
            get
            {
                return true;
            }
        }

        public Boolean IsCompleted
        {
            get
            {
                return false;
            }
        }

        public Boolean IsPaused
        {
            get
            {
                return false;
            }
        }

        public Boolean IsRunning
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the file at the document path exists.
        /// </summary>
        public Boolean IsClosed
        {
            get
            {
                return File.Exists(this.DocumentPath);
            }
        }


        #endregion


        private void openFromUrlBarItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DockManager.OpenDocuments(null, true);
        }

        /// <summary>
        /// Loads the PDF Document found at the document path.
        /// </summary>
        /// <returns>
        /// The exception thrown when loading the PDF Document, or null.
        /// </returns>

        public Exception GetError()
        {
                try
                {
                    this.pdfViewer.LoadDocument(this.DocumentPath);
                }
                catch (Exception Ex)
                {
                    return (Ex);
                }

            this.pdfViewer.DocumentChanged += new DevExpress.XtraPdfViewer.PdfDocumentChangedEventHandler(this.OnDocumentChanged);

            return (null);

        }

        private void OnDocumentChanged(object sender, DevExpress.XtraPdfViewer.PdfDocumentChangedEventArgs e)
        {
            this.DocumentPath = this.pdfViewer.DocumentFilePath;

            this.DockManager.RefreshDocument(this.Document);

        }

        /// <summary>
        /// When invoked, Prints the current document.
        /// </summary>
        public void Cancel()
        {
            filePrintBarItem.PerformClick();

        }

        /// <summary>
        /// When invoked, Saves the current document under a new name.
        /// </summary>
        public void Start()
        {
            fileSaveAsBarItem.PerformClick();
        }

        public void Reset()
        {
        }
        public void Stop()
        {
        }

        /// <summary>
        /// When invoked, Hands the current file to the dock manager if it exists.
        /// </summary>
        public void Flush()
        {
            if (File.Exists(this.DocumentPath))
            {
                this.DockManager.OpenFiles(new string[] { this.DocumentPath });
            }
        }
    }
}
