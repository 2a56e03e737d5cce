/*
 * String, resource, path, font and color helpers, each a single call with no state. Null handling
 * differs: EmptyHolder73 accepts null, while Holder041 and StringTransform dereference their
 * argument and throw on null.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace App.Grids
{
    internal static class EmptyHolder73
    {
        internal static bool Call(string value) { return string.IsNullOrEmpty(value); }
        internal static bool Invoke(string value) { return string.IsNullOrEmpty(value); }
    }

    internal static class Holder041
    {
        internal static int Apply(string value) { return value.Length; }
    }

    internal static class StringTransform
    {
        internal static string Apply(string value) { return value.Trim(); }
    }

    internal static class Holder080
    {
        /// <summary>
        /// Concat treats null as empty and calls ToString on other arguments: "Page " and 3 give
        /// "Page 3".
        /// </summary>
        internal static string Call(string text, object argument) { return string.Concat(text, argument); }
    }

    internal static class TreeHolder
    {
        /// <summary>
        /// GetString returns null for a missing name, which EmptyHolder73 can then detect.
        /// </summary>
        internal static string Apply(ResourceManager resources, string name) { return resources.GetString(name); }
        internal static string Invoke(ResourceManager resources, string name) { return resources.GetString(name); }
        /// <summary>
        /// Path.Combine discards the directory when name is rooted: ("C:\a", "C:\b.txt") gives
        /// "C:\b.txt".
        /// </summary>
        internal static string Invoke(string directory, string name) { return Path.Combine(directory, name); }
    }

    internal static class InstanceHolder3
    {
        internal static string Apply(Exception error) { return error.Message; }
        internal static string Invoke(Exception error) { return error.Message; }
        internal static string Apply(string content) { return content.ToString(); }
    }

    internal static class TupleFactory
    {
        internal static Tuple<string, string> Run(string first, string second) { return Tuple.Create(first, second); }
    }

    internal static class ErrorDataFactory
    {
        /// <summary>
        /// Elements start as null; a length of 0 gives an empty array, and a negative length throws
        /// OverflowException.
        /// </summary>
        internal static object[] CreateArray(int length) { return new object[length]; }
    }

    internal static class ComponentHolder107
    {
        /// <summary>
        /// Font holds a GDI handle, so the receiver owns disposing it.
        /// </summary>
        internal static Font Call(string familyName, float size, FontStyle style, GraphicsUnit unit, byte charset) { return new Font(familyName, size, style, unit, charset); }
        internal static Font Invoke(string familyName, float size, FontStyle style, GraphicsUnit unit, byte charset) { return new Font(familyName, size, style, unit, charset); }
    }

    internal static class GrayTextColorGetter
    {
        internal static Color Run() { return SystemColors.GrayText; }
    }

    internal static class InstanceHolder0452
    {
        /// <summary>
        /// Size sums both sides: Left 2 and Right 3 give Width 5; Top 1 and Bottom 4 give Height 5.
        /// </summary>
        internal static Size Run(ref Padding padding) { return padding.Size; }
    }
}
