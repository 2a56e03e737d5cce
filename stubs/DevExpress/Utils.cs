// Stand-in for DevExpress: the shared utility types (default booleans, default fonts, workspaces, mouse arguments).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public interface IWorkspace
    {
        string Name { get; }
        string Caption { get; }
    }

    public partial class AppearanceObject
    {
        public static Font DefaultFont { get; set; }
        public static Font DefaultMenuFont { get; set; }
    }

    public partial class WorkspaceManager
    {
        private sealed class Workspace : IWorkspace
        {
            public string Name { get; set; }
            public string Caption { get; set; }
        }

        private readonly List<IWorkspace> workspaces = new List<IWorkspace>();

        public Control TargetControl { get; set; }
        public DefaultBoolean AllowTransitionAnimation { get; set; }
        public List<IWorkspace> Workspaces { get { return workspaces; } }

        public event EventHandler WorkspaceSaved;
        public event WorkspaceEventHandler WorkspaceApplying;
        public event EventHandler WorkspaceRemoved;

        /// <summary>
        /// Stores only the name in this stub; DevExpress also captures the layout of TargetControl
        /// into the workspace.
        /// </summary>
        public void CaptureWorkspace(string name)
        {
            workspaces.RemoveAll(workspace => workspace.Name == name);
            Workspace added = new Workspace { Name = name };
            workspaces.Add(added);
            WorkspaceSaved?.Invoke(this, new WorkspaceEventArgs(added));
        }

        /// <summary>
        /// Only raises WorkspaceApplying in this stub; DevExpress also restores the saved layout to
        /// the target control.
        /// </summary>
        public void ApplyWorkspace(string name)
        {
            IWorkspace found = workspaces.Find(workspace => workspace.Name == name);
            if (found != null)
                WorkspaceApplying?.Invoke(this, new WorkspaceEventArgs(found));
        }

        public void RemoveWorkspace(string name)
        {
            if (workspaces.RemoveAll(workspace => workspace.Name == name) > 0)
                WorkspaceRemoved?.Invoke(this, EventArgs.Empty);
        }
    }

    public delegate void WorkspaceEventHandler(object sender, WorkspaceEventArgs e);

    public partial class WorkspaceEventArgs : EventArgs
    {
        public WorkspaceEventArgs(IWorkspace workspace) { Workspace = workspace; }
        public IWorkspace Workspace { get; }
    }

    public partial class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
        public bool Handled { get; set; }

        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e);
        }
    }
}
