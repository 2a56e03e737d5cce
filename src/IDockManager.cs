using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;

namespace App.Grids
{
    /// <summary>
    /// The document and data service handed to the viewers and the grids: it owns the document manager, opens files
    /// as documents and finds and refreshes them.
    /// </summary>
    public class IDockManager
    {
        public IDockManager(DockingApplication application, DocumentManager documentManager, Control hostForm)
        {
            DocumentManager = documentManager;
            HostForm = hostForm;
            application.QueryControl += new EventHandler<QueryControlEventArgs>(OnQueryControl);
        }

        public static ResourceManager Resources
        {
            get { return Properties.Resources.ResourceManager; }
        }

        public static ResourceManager ResourceManager
        {
            get { return Properties.Resources.ResourceManager; }
        }

        public DocumentManager DocumentManager { get; }

        public Control HostForm { get; }

        /// <summary>
        /// The files of the documents the application has registered.
        /// </summary>
        public List<string> KnownFiles { get; } = new List<string>();

        /// <summary>
        /// Opens the given files, or with none given and prompt set, the files the user picks.
        /// </summary>
        public void OpenDocuments(string[] fileNames, bool prompt)
        {
            try
            {
                if (fileNames == null && prompt)
                {
                    using (OpenFileDialog dialog = new OpenFileDialog { Filter = "PDF|*.pdf|*|*.*", Multiselect = true })
                    {
                        if (dialog.ShowDialog(HostForm) != DialogResult.OK)
                        {
                            return;
                        }
                        fileNames = dialog.FileNames;
                    }
                }
                OpenFiles(fileNames);
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, fileNames, prompt);
                throw;
            }
        }

        /// <summary>
        /// Opens each file as a document, or shows its document again when it is open already.
        /// </summary>
        public void OpenFiles(string[] fileNames)
        {
            try
            {
                foreach (string fileName in fileNames)
                {
                    BaseDocument document = FindDocument(fileName, true);
                    if (document == null)
                    {
                        DocumentManager.View.AddDocument(new Document { Caption = Path.GetFileName(fileName), Tag = Path.GetFullPath(fileName) });
                    }
                    else
                    {
                        RefreshDocument(document);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Report(ex, this, fileNames);
                throw;
            }
        }

        public BaseDocument FindDocument(string fileName, bool activate)
        {
            string path = Path.GetFullPath(fileName);
            BaseDocument document = DocumentManager.View.Documents.Union(DocumentManager.View.FloatDocuments)
                .FirstOrDefault(item => string.Equals(Convert.ToString(item.Tag), path, StringComparison.Ordinal));
            if (document != null && activate)
            {
                DocumentManager.View.Controller.Activate(document);
            }
            return document;
        }

        public void RefreshDocument(BaseDocument document)
        {
            document.Caption = Path.GetFileName(Convert.ToString(document.Tag));
        }

        private void OnQueryControl(object sender, QueryControlEventArgs e)
        {
            e.Control = new PdfViewerForm(this, e.Document);
        }
    }
}
