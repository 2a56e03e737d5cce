/*
 * Stores the program's settings as XML and keeps a per-document-type record of workspace choices
 * inside them. Load deserializes the requested settings type from a path, or returns a fresh
 * default instance when the file is absent. Save writes the object back, creating its folder
 * first. WorkspaceSettings adds an entry the first time a document type is written; reads through
 * FindWorkspace never add entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Utils;

namespace App.Grids
{
    /// <summary>
    /// The program's settings, kept as XML in the user's application-data folder.
    /// </summary>
    public class ApplicationSettings
    {
        public WindowSettings MainWindow { get; set; } = new WindowSettings();

        public List<string> OpenDocuments { get; set; } = new List<string>();

        public WorkspaceSettings Workspaces { get; set; } = new WorkspaceSettings();

        public ColumnLayoutInfo FileLayout { get; set; } = new ColumnLayoutInfo();

        /// <summary>
        /// A missing file is not an error. Callers get a new T with the property defaults below,
        /// such as a 1024 by 700 main window.
        /// </summary>
        public static T Load<T>(string path) where T : ApplicationSettings, new()
        {
            if (!File.Exists(path))
            {
                return new T();
            }
            using (FileStream stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        /// <summary>
        /// The folder is created first because File.Create fails when the directory does not exist;
        /// CreateDirectory does nothing if it already exists. Serializing with GetType() keeps the
        /// properties of a derived settings type in the file.
        /// </summary>
        public void Save(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(GetType()).Serialize(stream, this);
            }
        }
    }

    public class WindowSettings
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; } = 1024;
        public int Height { get; set; } = 700;
        public FormWindowState WindowState { get; set; }
        public bool RibbonMinimized { get; set; }
    }

    /// <summary>
    /// The workspace saved for each document type, and the names of its manager's workspaces.
    /// </summary>
    public class WorkspaceSettings
    {
        public List<WorkspaceEntry> Entries { get; set; } = new List<WorkspaceEntry>();

        /// <summary>
        /// Returns null when no entry matches, and adds nothing.
        /// </summary>
        public string FindWorkspace(string documentType)
        {
            return Entries.FirstOrDefault(entry => entry.DocumentType == documentType)?.WorkspaceName;
        }

        public void SaveWorkspaceName(string documentType, string workspaceName)
        {
            Find(documentType).WorkspaceName = workspaceName;
        }

        public void SaveManagerState(string documentType, IEnumerable<IWorkspace> workspaces)
        {
            Find(documentType).WorkspaceNames = workspaces.Select(workspace => workspace.Name).ToList();
        }

        /// <summary>
        /// Get-or-create lookup on exact, case-sensitive type text. A missing entry is appended, so
        /// both setters above can write without checking first.
        /// </summary>
        private WorkspaceEntry Find(string documentType)
        {
            WorkspaceEntry entry = Entries.FirstOrDefault(item => item.DocumentType == documentType);
            if (entry == null)
            {
                entry = new WorkspaceEntry { DocumentType = documentType };
                Entries.Add(entry);
            }
            return entry;
        }
    }

    public class WorkspaceEntry
    {
        public string DocumentType { get; set; }
        public string WorkspaceName { get; set; }
        public List<string> WorkspaceNames { get; set; } = new List<string>();
    }
}
