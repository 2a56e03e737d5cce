/*
 * Keeps the application's file data in a DataSet and turns file names into documents in a
 * DevExpress DocumentManager. The constructor builds the tables, keys and relations, loads
 * Data.xml from the application directory when it exists, and subscribes to the application's
 * QueryControl event, whose handler builds a PdfViewerForm for a document. OpenDocuments and
 * OpenFiles identify a document by the full path stored in its Tag, so FindDocument can find a
 * file that is already open and activate it instead of adding a second copy. Save raises
 * SaveRequested before it writes the data set.
 */
using System;
using System.Data;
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
        /// <summary>
        /// LayoutInfo reads the file layout from this application's settings on each access.
        /// </summary>
        private readonly DockingApplication application;

        public IDockManager(DockingApplication application, DocumentManager documentManager, Control hostForm)
        {
            this.application = application;
            DocumentManager = documentManager;
            HostForm = hostForm;
            // The first table holds one row per key value; the single-column primary key makes the
            // DataTable reject a second row with the same key.
            DataTable files = DataSet.Tables.Add(StringTable.Get(2596));
            files.PrimaryKey = new[] { files.Columns.Add(StringTable.Get(2607), typeof(string)) };
            // An expression column that mirrors the key column; it is computed, so it cannot be
            // written and follows any change to the key.
            files.Columns.Add("artifact_file_name", typeof(string), "[" + StringTable.Get(2607) + "]");
            files.Columns.Add(StringTable.Get(2753), typeof(int));
            files.Columns.Add(StringTable.Get(2875), typeof(int));
            files.Columns.Add(StringTable.Get(2624), typeof(DateTime));
            files.Columns.Add("Back Color", typeof(string));
            files.Columns.Add("CorGridNota", typeof(int));
            DataTable values = DataSet.Tables.Add(StringTable.Get(2818));
            // AutoIncrement assigns ids from the default seed and step, so new rows get 0, 1, 2
            // and so on without the caller supplying them.
            values.Columns.Add(StringTable.Get(2839), typeof(int)).AutoIncrement = true;
            values.Columns.Add(StringTable.Get(2844), typeof(int));
            values.Columns.Add(StringTable.Get(2855), typeof(string));
            values.Columns.Add(StringTable.Get(2864), typeof(string));
            // Here Back Color and CorGridNota are computed copies of the same column, whereas in
            // the first table they are ordinary stored columns.
            values.Columns.Add("Back Color", typeof(string), "[" + StringTable.Get(2864) + "]");
            values.Columns.Add("CorGridNota", typeof(string), "[" + StringTable.Get(2864) + "]");
            DataTable links = DataSet.Tables.Add(StringTable.Get(2770));
            links.Columns.Add(StringTable.Get(2839), typeof(int)).AutoIncrement = true;
            links.Columns.Add(StringTable.Get(2844), typeof(int));
            links.Columns.Add(StringTable.Get(2855), typeof(string));
            DataTable fileLinks = DataSet.Tables.Add(StringTable.Get(2888));
            fileLinks.Columns.Add(StringTable.Get(2607), typeof(string));
            fileLinks.Columns.Add(StringTable.Get(2905), typeof(int));
            // Adding the relation also adds a foreign-key constraint with the default cascade
            // delete, so deleting a file row deletes its link rows, and a link row whose key
            // matches no file row is rejected.
            DataSet.Relations.Add(StringTable.Get(2888), files.Columns[StringTable.Get(2607)], fileLinks.Columns[StringTable.Get(2607)]);
            // A file row points at one value row; with SetNull, deleting that value row sets the
            // file's reference to DBNull instead of deleting the file.
            DataSet.Relations.Add(StringTable.Get(2912), values.Columns[StringTable.Get(2839)], files.Columns[StringTable.Get(2753)]).ChildKeyConstraint.DeleteRule = Rule.SetNull;
            if (File.Exists(DataPath))
            {
                // IgnoreSchema skips any schema in the file and reads into the tables built above;
                // elements with no matching table or column are dropped.
                DataSet.ReadXml(DataPath, XmlReadMode.IgnoreSchema);
                // Marks the loaded rows unchanged, so only later edits show up as changes.
                DataSet.AcceptChanges();
            }
            // The application's event now references this instance, so it stays reachable for as
            // long as the application does.
            application.QueryControl += new EventHandler<QueryControlEventArgs>(OnQueryControl);
        }

        public static ResourceManager Resources
        {
            // Resources and ResourceManager return the same generated resource manager.
            get { return Properties.Resources.ResourceManager; }
        }

        public static ResourceManager ResourceManager
        {
            get { return Properties.Resources.ResourceManager; }
        }

        public DocumentManager DocumentManager { get; }

        public Control HostForm { get; }

        public static string DataPath
        {
            // Recomputed on each access; Save creates the directory before writing here.
            get { return Path.Combine(DockingApplication.ApplicationDirectory, "Data.xml"); }
        }

        /// <summary>
        /// The file manager's data: the files the application has registered, their values and links.
        /// </summary>
        public DataSet DataSet { get; } = new DataSet("Data");

        public DataSet Data
        {
            get { return DataSet; }
        }

        public object LayoutInfo
        {
            get { return application.Settings.FileLayout; }
        }

        public event EventHandler SaveRequested;

        /// <summary>
        /// Lets the views put their state into the settings, and saves the data set.
        /// </summary>
        public void Save()
        {
            // Listeners update their state before the write; an exception from one stops Save
            // before the file is touched.
            SaveRequested?.Invoke(this, EventArgs.Empty);
            // CreateDirectory does nothing when the folder exists, and on a first save it creates
            // the folder the write needs.
            Directory.CreateDirectory(DockingApplication.ApplicationDirectory);
            // WriteSchema embeds the schema, which the constructor's IgnoreSchema read then skips
            // on the next start.
            DataSet.WriteXml(DataPath, XmlWriteMode.WriteSchema);
            // Resets row states to Unchanged once the file has been written.
            DataSet.AcceptChanges();
        }

        /// <summary>
        /// Opens the given files, or with none given and prompt set, the files the user picks.
        /// </summary>
        public void OpenDocuments(string[] fileNames, bool prompt)
        {
            try
            {
                // The dialog appears only for a null list with prompt set; a non-null list is
                // opened as given even when prompt is true.
                if (fileNames == null && prompt)
                {
                    using (OpenFileDialog dialog = new OpenFileDialog { Filter = "PDF|*.pdf|*|*.*", Multiselect = true })
                    {
                        // Shown modally over HostForm; cancelling returns without opening or
                        // reporting anything.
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
                // Reports the failure together with the inputs, then rethrows it with its stack
                // trace intact, so callers still see it.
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
                // FindDocument is called with activate set, so a file that is already open is
                // brought to the front.
                foreach (string fileName in fileNames)
                {
                    // The match uses the full path, so a relative name and an absolute name for
                    // the same file find the same document.
                    BaseDocument document = FindDocument(fileName, true);
                    if (document == null)
                    {
                        // Tag holds the full path that FindDocument compares; the caption is only
                        // the file name, so same-named files in different folders open as separate
                        // tabs with equal captions.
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
            // Searches docked and floating documents together. The comparison is ordinal and
            // case-sensitive, so C:\A.pdf and C:\a.pdf count as different documents, and a null
            // Tag converts to an empty string that matches no full path.
            BaseDocument document = DocumentManager.View.Documents.Union(DocumentManager.View.FloatDocuments)
                .FirstOrDefault(item => string.Equals(Convert.ToString(item.Tag), path, StringComparison.Ordinal));
            if (document != null && activate)
            {
                // Activation happens only for a document that was found; otherwise null is
                // returned and the caller decides whether to create one.
                DocumentManager.View.Controller.Activate(document);
            }
            return document;
        }

        public void RefreshDocument(BaseDocument document)
        {
            // Rebuilds the caption from the path in Tag, replacing any caption set elsewhere.
            document.Caption = Path.GetFileName(Convert.ToString(document.Tag));
        }

        private void OnQueryControl(object sender, QueryControlEventArgs e)
        {
            // Builds a new viewer form for each request, given this manager and the requested
            // document.
            e.Control = new PdfViewerForm(this, e.Document);
        }
    }
}
