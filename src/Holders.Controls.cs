/*
 * Forwarders for WinForms control layout, child collections, docking, sizing and the open-forms
 * list. Most classes offer the same operation under two to four names (Run, Apply, Call, Invoke),
 * with identical bodies. None of them holds state, so each call acts only on the control it is
 * given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Grids
{
    /// <summary>
    /// SuspendLayout calls nest: layout stays suspended until a matching ResumeLayout has been made
    /// for each suspend.
    /// </summary>
    internal static class LayoutSuspender
    {
        internal static void Run(Control control) { control.SuspendLayout(); }
        internal static void Apply(Control control) { control.SuspendLayout(); }
        internal static void Call(Control control) { control.SuspendLayout(); }
        internal static void Invoke(Control control) { control.SuspendLayout(); }
    }

    internal static class LayoutResumer
    {
        /// <summary>
        /// ResumeLayout() resumes and runs any pending layout straight away. It should balance an
        /// earlier SuspendLayout on the same control.
        /// </summary>
        internal static void Run(Control control) { control.ResumeLayout(); }
        internal static void Apply(Control control) { control.ResumeLayout(); }
        internal static void Call(Control control) { control.ResumeLayout(); }
        internal static void Invoke(Control control) { control.ResumeLayout(); }
    }

    internal static class GradientHolder
    {
        /// <summary>
        /// Returns the control's live child collection, so adding through it changes the control.
        /// </summary>
        internal static Control.ControlCollection Run(Control control) { return control.Controls; }
        internal static Control.ControlCollection Apply(Control control) { return control.Controls; }
        internal static Control.ControlCollection Call(Control control) { return control.Controls; }
        internal static Control.ControlCollection Invoke(Control control) { return control.Controls; }
    }

    internal static class ControlAdder
    {
        /// <summary>
        /// Adding a control that already has a parent moves it out of its old parent's collection.
        /// </summary>
        internal static void Apply(Control.ControlCollection controls, Control control) { controls.Add(control); }
        internal static void Invoke(Control.ControlCollection controls, Control control) { controls.Add(control); }
    }

    internal static class ServiceHolder121
    {
        internal static void Apply(Control control, DockStyle value) { control.Dock = value; }
        internal static void Invoke(Control control, DockStyle value) { control.Dock = value; }
    }

    internal static class ServiceHolder76
    {
        /// <summary>
        /// AutoScroll adds scroll bars when child controls extend past the client area.
        /// </summary>
        internal static void Apply(ScrollableControl control, bool value) { control.AutoScroll = value; }
        internal static void Invoke(ScrollableControl control, bool value) { control.AutoScroll = value; }
    }

    internal static class InstanceHolder0932
    {
        internal static void Apply(Control control, Padding value) { control.Margin = value; }
        internal static void Invoke(Control control, Padding value) { control.Margin = value; }
    }

    internal static class Holder068
    {
        /// <summary>
        /// Padding is a struct, so changing the returned value does not change the control.
        /// </summary>
        internal static Padding Run(Control control) { return control.Padding; }
    }

    internal static class InstanceHolder36
    {
        internal static void Apply(Control control, string text) { control.Text = text; }
        internal static void Invoke(Control control, string text) { control.Text = text; }
    }

    internal static class ComponentHolder108
    {
        internal static string Apply(Control control) { return control.Text; }
    }

    internal static class ComponentHolder087
    {
        internal static void Apply(Control control, EventHandler handler) { control.Click += handler; }
    }

    internal static class PreferredSizeGetter
    {
        internal static Size Apply(Control control) { return control.PreferredSize; }
    }

    internal static class SharedHolder111
    {
        internal static void Run(Control control, Size size) { control.Size = size; }
    }

    internal static class ControlSizeApplier
    {
        /// <summary>
        /// Same body as SharedHolder111.Run; both set Size.
        /// </summary>
        internal static void Run(Control control, Size size) { control.Size = size; }
    }

    internal static class MinimumSizeSetter
    {
        /// <summary>
        /// The control's size is then held at or above this minimum.
        /// </summary>
        internal static void Apply(Control control, Size size) { control.MinimumSize = size; }
        internal static void Invoke(Control control, Size size) { control.MinimumSize = size; }
    }

    internal static class StateHolder49
    {
        internal static Size Apply(Control control) { return control.MinimumSize; }
    }

    internal static class ControlSizeSetter
    {
        /// <summary>
        /// Despite the class name, this sets MaximumSize.
        /// </summary>
        internal static void Apply(Control control, Size size) { control.MaximumSize = size; }
    }

    internal static class ControlScrollSetter
    {
        /// <summary>
        /// Returns the value of the assignment expression, which is the size that was passed in.
        /// </summary>
        internal static Size Apply(ScrollableControl control, Size size) { return control.AutoScrollMinSize = size; }
    }

    internal static class OpenFormsGetter
    {
        /// <summary>
        /// Application.OpenForms is a live collection; it changes as forms open and close, so Count
        /// and indexes should be read together.
        /// </summary>
        internal static FormCollection Run() { return Application.OpenForms; }
    }

    internal static class FormCountGetter
    {
        internal static int Apply(FormCollection forms) { return forms.Count; }
    }

    internal static class ServiceHolder140
    {
        /// <summary>
        /// An index outside 0 to Count-1 throws.
        /// </summary>
        internal static Form Apply(FormCollection forms, int index) { return forms[index]; }
    }
}
