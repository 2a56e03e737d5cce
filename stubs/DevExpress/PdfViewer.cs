// Stand-in for DevExpress: the PDF viewer (PdfPig reads the file, a text box shows its pages' text), its bar items, ribbon pages and bar controller, and the printer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace DevExpress.XtraPdfViewer
{
    public enum PdfNavigationPaneVisibility { Default, Hidden, Thumbnails }

    public delegate void PdfDocumentChangedEventHandler(object sender, PdfDocumentChangedEventArgs e);

    public partial class PdfDocumentChangedEventArgs : EventArgs { }

    public partial class PdfViewer : UserControl
    {
        /// <summary>
        /// Pages are not rendered: PdfPig's extracted text for every page goes into one read-only
        /// text box, so zoom, thumbnails and images have no counterpart here as they do in
        /// DevExpress.
        /// </summary>
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        private readonly List<int> pageStarts = new List<int>();
        private byte[] documentBytes;
        private int currentPageNumber;

        public PdfViewer() { Controls.Add(textBox); }

        /// <summary>
        /// These three settings are stored only and never read by this stub.
        /// </summary>
        public bool DetachStreamAfterLoadComplete { get; set; }
        public PdfNavigationPaneVisibility NavigationPaneVisibility { get; set; }
        public bool ReadOnly { get; set; }
        public string DocumentFilePath { get; private set; }

        public int CurrentPageNumber
        {
            get { return currentPageNumber; }
            set
            {
                if (value < 1 || value > pageStarts.Count)
                    return;
                currentPageNumber = value;
                textBox.Select(pageStarts[value - 1], 0);
                textBox.ScrollToCaret();
            }
        }

        public event PdfDocumentChangedEventHandler DocumentChanged;

        public void LoadDocument(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            StringBuilder text = new StringBuilder();
            pageStarts.Clear();
            using (PdfDocument document = PdfDocument.Open(bytes))
            {
                foreach (Page page in document.GetPages())
                {
                    pageStarts.Add(text.Length);
                    text.AppendLine(page.Text);
                }
            }
            documentBytes = bytes;
            DocumentFilePath = path;
            textBox.Text = text.ToString();
            CurrentPageNumber = 1;
            DocumentChanged?.Invoke(this, new PdfDocumentChangedEventArgs());
        }

        public void SaveDocument(string path)
        {
            // The bytes written are exactly those read by LoadDocument, so nothing changed in the
            // viewer is saved, unlike DevExpress, which saves the document with its edits.
            File.WriteAllBytes(path, documentBytes);
            DocumentFilePath = path;
            DocumentChanged?.Invoke(this, new PdfDocumentChangedEventArgs());
        }
    }
}

namespace DevExpress.XtraPdfViewer.Bars
{
    public partial class PdfFileOpenBarItem : BarButtonItem { public PdfFileOpenBarItem() { Caption = "Open"; } }
    public partial class PdfFileSaveAsBarItem : BarButtonItem { public PdfFileSaveAsBarItem() { Caption = "Save As"; } }
    public partial class PdfFilePrintBarItem : BarButtonItem { public PdfFilePrintBarItem() { Caption = "Print"; } }
    public partial class PdfPreviousPageBarItem : BarButtonItem { public PdfPreviousPageBarItem() { Caption = "Previous Page"; } }
    public partial class PdfNextPageBarItem : BarButtonItem { public PdfNextPageBarItem() { Caption = "Next Page"; } }
    public partial class PdfFindTextBarItem : BarButtonItem { public PdfFindTextBarItem() { Caption = "Find"; } }
    public partial class PdfZoomOutBarItem : BarButtonItem { public PdfZoomOutBarItem() { Caption = "Zoom Out"; } }
    public partial class PdfZoomInBarItem : BarButtonItem { public PdfZoomInBarItem() { Caption = "Zoom In"; } }
    public partial class PdfExactZoomListBarSubItem : BarSubItem { public PdfExactZoomListBarSubItem() { Caption = "Zoom"; } }
    public partial class PdfZoom10CheckItem : BarButtonItem { public PdfZoom10CheckItem() { Caption = "10%"; } }
    public partial class PdfZoom25CheckItem : BarButtonItem { public PdfZoom25CheckItem() { Caption = "25%"; } }
    public partial class PdfZoom50CheckItem : BarButtonItem { public PdfZoom50CheckItem() { Caption = "50%"; } }
    public partial class PdfZoom75CheckItem : BarButtonItem { public PdfZoom75CheckItem() { Caption = "75%"; } }
    public partial class PdfZoom100CheckItem : BarButtonItem { public PdfZoom100CheckItem() { Caption = "100%"; } }
    public partial class PdfZoom125CheckItem : BarButtonItem { public PdfZoom125CheckItem() { Caption = "125%"; } }
    public partial class PdfZoom150CheckItem : BarButtonItem { public PdfZoom150CheckItem() { Caption = "150%"; } }
    public partial class PdfZoom200CheckItem : BarButtonItem { public PdfZoom200CheckItem() { Caption = "200%"; } }
    public partial class PdfZoom400CheckItem : BarButtonItem { public PdfZoom400CheckItem() { Caption = "400%"; } }
    public partial class PdfZoom500CheckItem : BarButtonItem { public PdfZoom500CheckItem() { Caption = "500%"; } }
    public partial class PdfSetActualSizeZoomModeCheckItem : BarButtonItem { public PdfSetActualSizeZoomModeCheckItem() { Caption = "Actual Size"; } }
    public partial class PdfSetPageLevelZoomModeCheckItem : BarButtonItem { public PdfSetPageLevelZoomModeCheckItem() { Caption = "Whole Page"; } }
    public partial class PdfSetFitWidthZoomModeCheckItem : BarButtonItem { public PdfSetFitWidthZoomModeCheckItem() { Caption = "Fit Width"; } }
    public partial class PdfSetFitVisibleZoomModeCheckItem : BarButtonItem { public PdfSetFitVisibleZoomModeCheckItem() { Caption = "Fit Visible"; } }
    public partial class PdfExportFormDataBarItem : BarButtonItem { public PdfExportFormDataBarItem() { Caption = "Export"; } }
    public partial class PdfImportFormDataBarItem : BarButtonItem { public PdfImportFormDataBarItem() { Caption = "Import"; } }

    public partial class PdfRibbonPage : RibbonPage { }
    public partial class PdfFormDataRibbonPage : RibbonPage { }
    public partial class PdfFileRibbonPageGroup : RibbonPageGroup { }
    public partial class PdfNavigationRibbonPageGroup : RibbonPageGroup { }
    public partial class PdfZoomRibbonPageGroup : RibbonPageGroup { }
    public partial class PdfFormDataBarPageGroup : RibbonPageGroup { }

    public partial class PdfBarController : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        public List<BarItem> BarItems { get; } = new List<BarItem>();
        public PdfViewer Control { get; set; }

        void System.ComponentModel.ISupportInitialize.BeginInit() { }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            foreach (BarItem item in BarItems)
                item.ItemClick += OnItemClick;
        }

        private void OnItemClick(object sender, ItemClickEventArgs e)
        {
            // Only these four items act; Open, Find, the zoom items and the form-data items do
            // nothing when clicked, while in DevExpress each runs its own viewer command.
            switch (e.Item)
            {
                case PdfFileSaveAsBarItem _:
                    using (SaveFileDialog dialog = new SaveFileDialog { Filter = "PDF|*.pdf", FileName = Path.GetFileName(Control.DocumentFilePath) })
                    {
                        if (dialog.ShowDialog(Control) == DialogResult.OK)
                            Control.SaveDocument(dialog.FileName);
                    }
                    break;
                case PdfFilePrintBarItem _:
                    DevExpress.XtraPrinting.PrinterStandIn.Print(Control.DocumentFilePath);
                    break;
                case PdfPreviousPageBarItem _:
                    Control.CurrentPageNumber--;
                    break;
                case PdfNextPageBarItem _:
                    Control.CurrentPageNumber++;
                    break;
            }
        }
    }
}

namespace DevExpress.XtraPrinting
{
    // A printer is a device: printing records the file's path here instead of reaching one.
    public static partial class PrinterStandIn
    {
        public static List<string> PrintedFiles { get; } = new List<string>();

        public static void Print(string path) { PrintedFiles.Add(path); }
    }
}
