// Stand-in for DevExpress: the document manager, its tabbed view (a TabControl), documents and their events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking2010
{
    public partial class DocumentManager : Component
    {
        private Views.BaseView view;

        /// <summary>
        /// Typed as Control here, while DevExpress types DocumentManager.MdiParent as Form.
        /// </summary>
        public Control MdiParent { get; set; }

        public Views.BaseView View
        {
            get { return view; }
            set { view = value; if (value != null) value.Manager = this; }
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public partial class BaseDocument
    {
        private string caption;

        public Control Control { get; set; }
        public object Tag { get; set; }
        public string Caption { get { return caption; } set { caption = value; CaptionChanged?.Invoke(this, EventArgs.Empty); } }
        public Form Form { get { return Control?.FindForm(); } }
        public BaseView Manager { get; internal set; }
        public DocumentProperties Properties { get; } = new DocumentProperties();
        public System.Drawing.Size? FloatSize { get; set; }
        public bool IsFloating { get { return Manager != null && Manager.FloatDocuments.Contains(this); } }
        public bool IsVisible { get { return Manager != null && (Manager.Documents.Contains(this) || IsFloating); } }

        internal event EventHandler CaptionChanged;
    }

    public partial class DocumentProperties
    {
        public DevExpress.Utils.DefaultBoolean AllowClose { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public DevExpress.Utils.DefaultBoolean AllowFloat { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public DevExpress.Utils.DefaultBoolean AllowActivate { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public DevExpress.Utils.DefaultBoolean AllowPin { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public DevExpress.Utils.DefaultBoolean AllowTabReordering { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
    }

    public partial class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document) { Document = document; }
        public BaseDocument Document { get; }
    }

    public partial class DocumentCancelEventArgs : CancelEventArgs
    {
        public DocumentCancelEventArgs(BaseDocument document) { Document = document; }
        public BaseDocument Document { get; }
    }

    public partial class QueryControlEventArgs : DocumentEventArgs
    {
        public QueryControlEventArgs(BaseDocument document) : base(document) { }
        public Control Control { get; set; }
    }

    public partial class DeferredControlLoadEventArgs : DocumentEventArgs
    {
        public DeferredControlLoadEventArgs(BaseDocument document) : base(document) { }
    }

    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);
    public delegate void DocumentCancelEventHandler(object sender, DocumentCancelEventArgs e);
    public delegate void QueryControlEventHandler(object sender, QueryControlEventArgs e);
    public delegate void DeferredControlLoadEventHandler(object sender, DeferredControlLoadEventArgs e);

    public partial class BaseViewController
    {
        private readonly BaseView view;
        /// <summary>
        /// Offers only Activate and Close. DevExpress's BaseViewController also floats, docks and
        /// pins documents, so no code here moves a document into FloatDocuments, and IsFloating
        /// stays false unless a caller adds to that list directly.
        /// </summary>
        public BaseViewController(BaseView view) { this.view = view; }

        public bool Activate(BaseDocument document) { return view.ActivateDocument(document); }
        public bool Close(BaseDocument document) { return view.CloseDocument(document); }
    }

    public abstract partial class BaseView : Component
    {
        protected BaseView() { Controller = new BaseViewController(this); }

        public DocumentManager Manager { get; internal set; }
        public List<BaseDocument> Documents { get; } = new List<BaseDocument>();
        public List<BaseDocument> FloatDocuments { get; } = new List<BaseDocument>();
        public BaseViewController Controller { get; }
        public BaseDocument ActiveDocument { get; protected set; }
        public BaseDocument ActiveFloatDocument { get; protected set; }

        public event DocumentEventHandler DocumentAdded;
        public event DocumentEventHandler DocumentActivated;
        public event DocumentEventHandler DocumentDeactivated;
        public event DocumentCancelEventHandler DocumentClosing;
        public event DocumentEventHandler DocumentClosed;
        public event QueryControlEventHandler QueryControl;
        public event DeferredControlLoadEventHandler ControlShown;

        public BaseDocument AddDocument(Control control)
        {
            return AddDocument(new BaseDocument { Control = control, Caption = control.Text, Manager = this });
        }

        public BaseDocument AddDocument(BaseDocument document)
        {
            document.Manager = this;
            Documents.Add(document);
            if (document.Control == null)
            {
                QueryControlEventArgs query = new QueryControlEventArgs(document);
                QueryControl?.Invoke(this, query);
                document.Control = query.Control;
            }
            ControlShown?.Invoke(this, new DeferredControlLoadEventArgs(document));
            DocumentAdded?.Invoke(this, new DocumentEventArgs(document));
            ShowDocument(document);
            ActivateDocument(document);
            return document;
        }

        internal bool ActivateDocument(BaseDocument document)
        {
            BaseDocument previous = ActiveDocument ?? ActiveFloatDocument;
            if (previous != null && previous != document)
                DocumentDeactivated?.Invoke(this, new DocumentEventArgs(previous));
            if (Documents.Contains(document))
                ActiveDocument = document;
            else if (FloatDocuments.Contains(document))
                ActiveFloatDocument = document;
            else
                return false;
            SelectDocument(document);
            DocumentActivated?.Invoke(this, new DocumentEventArgs(document));
            return true;
        }

        internal bool CloseDocument(BaseDocument document)
        {
            DocumentCancelEventArgs closing = new DocumentCancelEventArgs(document);
            DocumentClosing?.Invoke(this, closing);
            if (closing.Cancel)
                return false;
            Documents.Remove(document);
            FloatDocuments.Remove(document);
            if (ActiveDocument == document) ActiveDocument = Documents.LastOrDefault();
            if (ActiveFloatDocument == document) ActiveFloatDocument = FloatDocuments.LastOrDefault();
            RemoveDocument(document);
            DocumentClosed?.Invoke(this, new DocumentEventArgs(document));
            return true;
        }

        protected abstract void ShowDocument(BaseDocument document);
        protected abstract void SelectDocument(BaseDocument document);
        protected abstract void RemoveDocument(BaseDocument document);
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public partial class Document : BaseDocument { }

    public partial class TabbedView : BaseView
    {
        private readonly Dictionary<BaseDocument, TabPage> pages = new Dictionary<BaseDocument, TabPage>();

        /// <summary>
        /// DevExpress's TabbedView draws its own document tabs and has no TabControl property. Here
        /// the tabs are a WinForms TabControl that a caller has to place on a form itself.
        /// </summary>
        public TabControl TabControl { get; } = new TabControl { Dock = DockStyle.Fill };

        public TabbedView()
        {
            TabControl.SelectedIndexChanged += (sender, e) =>
            {
                BaseDocument selected = pages.FirstOrDefault(pair => pair.Value == TabControl.SelectedTab).Key;
                if (selected != null && selected != ActiveDocument)
                    Controller.Activate(selected);
            };
        }

        protected override void ShowDocument(BaseDocument document)
        {
            TabPage page = new TabPage(document.Caption);
            if (document.Control != null)
            {
                document.Control.Dock = DockStyle.Fill;
                page.Controls.Add(document.Control);
            }
            pages[document] = page;
            TabControl.TabPages.Add(page);
            document.CaptionChanged -= OnDocumentCaptionChanged;
            document.CaptionChanged += OnDocumentCaptionChanged;
        }

        private void OnDocumentCaptionChanged(object sender, EventArgs e)
        {
            BaseDocument document = (BaseDocument)sender;
            if (pages.TryGetValue(document, out TabPage page))
                page.Text = document.Caption;
        }

        protected override void SelectDocument(BaseDocument document)
        {
            if (pages.TryGetValue(document, out TabPage page))
                TabControl.SelectedTab = page;
        }

        protected override void RemoveDocument(BaseDocument document)
        {
            if (pages.TryGetValue(document, out TabPage page))
            {
                pages.Remove(document);
                TabControl.TabPages.Remove(page);
                page.Controls.Clear();
                page.Dispose();
            }
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.WindowsUI
{
    public partial class FlyoutCommand
    {
        public FlyoutCommand(string text, DialogResult result) { Text = text; Result = result; }
        public string Text { get; }
        public DialogResult Result { get; }

        public static FlyoutCommand OK { get; } = new FlyoutCommand("OK", DialogResult.OK);
        public static FlyoutCommand Yes { get; } = new FlyoutCommand("Yes", DialogResult.Yes);
        public static FlyoutCommand No { get; } = new FlyoutCommand("No", DialogResult.No);
        public static FlyoutCommand Cancel { get; } = new FlyoutCommand("Cancel", DialogResult.Cancel);
    }
}
