/*
 * Turns a file name or extension into an upper-case type label, in a short form or a long form.
 */
using System.IO;

namespace App.Grids
{
    /// <summary>
    /// Names a file's type from its extension.
    /// </summary>
    internal static class FileTypes
    {
        public enum DescriptionStyle { Short, Long }

        public static string GetTypeName(string fileName)
        {
            return FormatExtension(Path.GetExtension(fileName), DescriptionStyle.Short);
        }

        public static string FormatExtension(string extension, DescriptionStyle style)
        {
            string name = (extension ?? string.Empty).TrimStart('.').ToUpperInvariant();
            // For example, ".pdf" gives "PDF" in Short style and "PDF (.pdf)" in Long style. A
            // null or empty extension gives "" in both styles, because Long needs a non-empty
            // name.
            return style == DescriptionStyle.Long && name.Length > 0 ? name + " (" + extension + ")" : name;
        }
    }
}
