/*
 * Forwarders over DevExpress docking documents: reading the active document, its state and its
 * caption, setting its float size and its per-document permissions, and answering control queries.
 * Further helpers cover form sizes, ribbon merging, custom display text and workspace event data.
 * None of them keeps state; each reads or writes only the object passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace App.Grids
{
    internal static class InstanceHolder153
    {
        /// <summary>
        /// Returns null when the view has no active document.
        /// </summary>
        internal static BaseDocument Invoke(BaseView view) { return view.ActiveDocument; }
    }

    internal static class PanelCaster
    {
        /// <summary>
        /// Uses as, so a document that is not a tabbed Document gives null.
        /// </summary>
        internal static Document TryCast(BaseDocument document) { return document as Document; }
    }

    internal static class ServiceHolder21
    {
        internal static bool Invoke(BaseDocument document) { return document.IsVisible; }
    }

    internal static class SingletonHolder17
    {
        internal static bool Invoke(BaseDocument document) { return document.IsFloating; }
    }

    internal static class SizeSetter
    {
        /// <summary>
        /// Passing null clears the float size.
        /// </summary>
        internal static void Invoke(BaseDocument document, Size? size) { document.FloatSize = size; }
    }

    internal static class DocumentAccessor
    {
        internal static DocumentProperties Invoke(BaseDocument document) { return document.Properties; }
    }

    internal static class CaptionGetter
    {
        internal static string Invoke(BaseDocument document) { return document.Caption; }
    }

    internal static class InstanceHolder1163
    {
        /// <summary>
        /// DefaultBoolean has three states; Default defers to the view-level setting instead of
        /// forcing true or false. The same holds for the permission setters below.
        /// </summary>
        internal static void Invoke(DocumentProperties properties, DefaultBoolean value) { properties.AllowClose = value; }
    }

    internal static class AllowFloatSetter
    {
        internal static void Invoke(DocumentProperties properties, DefaultBoolean value) { properties.AllowFloat = value; }
    }

    internal static class AllowActivateSetter
    {
        internal static void Invoke(DocumentProperties properties, DefaultBoolean value) { properties.AllowActivate = value; }
    }

    internal static class AllowPinSetter
    {
        internal static void Invoke(DocumentProperties properties, DefaultBoolean value) { properties.AllowPin = value; }
    }

    internal static class InstanceHolder1232
    {
        internal static void Invoke(DocumentProperties properties, DefaultBoolean value) { properties.AllowTabReordering = value; }
    }

    internal static class ReadOnlyCheck
    {
        /// <summary>
        /// Only an explicit False counts as read-only here; both Default and True give false, even
        /// when the view-level setting forbids closing.
        /// </summary>
        internal static bool Invoke(DocumentProperties properties) { return properties.AllowClose == DefaultBoolean.False; }
    }

    internal static class InstanceHolder071
    {
        /// <summary>
        /// Supplies the control the document shows, answering the view's query for content.
        /// </summary>
        internal static void Invoke(QueryControlEventArgs e, Control control) { e.Control = control; }
    }

    internal static class InstanceHolder47
    {
        /// <summary>
        /// Returns a new, empty user control on every call.
        /// </summary>
        internal static XtraUserControl Resolve() { return new XtraUserControl(); }
    }

    internal static class WidthGetter
    {
        internal static int Invoke(Form form) { return form.Width; }
        /// <summary>
        /// Takes the size by ref, which avoids copying it, and only reads from it.
        /// </summary>
        internal static int Run(ref Size size) { return size.Width; }
    }

    internal static class HeightGetter
    {
        internal static int Invoke(Form form) { return form.Height; }
        internal static int Run(ref Size size) { return size.Height; }
        /// <summary>
        /// Same result as Run; the two differ only in name.
        /// </summary>
        internal static int Invoke(ref Size size) { return size.Height; }
    }

    internal static class InstanceHolder117
    {
        internal static RibbonControl Invoke(RibbonForm form) { return form.Ribbon; }
    }

    internal static class ComponentHolder129
    {
        /// <summary>
        /// Removes any ribbon merged into this one.
        /// </summary>
        internal static void Invoke(RibbonControl ribbon) { ribbon.UnMergeRibbon(); }
    }

    internal static class RibbonMerger
    {
        /// <summary>
        /// Merges the child's ribbon items into the parent ribbon.
        /// </summary>
        internal static void Invoke(RibbonControl ribbon, RibbonControl child) { ribbon.MergeRibbon(child); }
    }

    internal static class Holder076
    {
        /// <summary>
        /// Returns the status bar linked to the ribbon, which may be null when none is set.
        /// </summary>
        internal static RibbonStatusBar Invoke(RibbonControl ribbon) { return ribbon.StatusBar; }
    }

    internal static class DisplayTextSetter
    {
        /// <summary>
        /// The text assigned here is shown in place of the editor's default text.
        /// </summary>
        internal static void Invoke(CustomDisplayTextEventArgs e, string text) { e.DisplayText = text; }
    }

    internal static class WorkspaceArgsCast
    {
        /// <summary>
        /// Uses as, so event arguments of any other type give null.
        /// </summary>
        internal static WorkspaceEventArgs As(EventArgs e) { return e as WorkspaceEventArgs; }
    }

    internal static class InstanceHolder392
    {
        internal static IWorkspace Invoke(WorkspaceEventArgs e) { return e.Workspace; }
    }

    internal static class NameAccessor
    {
        internal static string Invoke(IWorkspace workspace) { return workspace.Name; }
    }

    internal static class WorkspaceCaption
    {
        internal static string Invoke(IWorkspace workspace) { return workspace.Caption; }
    }
}
