/*
 * Turns an exception into event data for an error report. It collects the exception text with the
 * values attached under numbered Data keys, a target folder and a timestamp file name. It also
 * carries two flags for a handler to set.
 */
using System;
using System.Globalization;
using System.Text;

namespace App.Grids
{
    public sealed class ReportModel : EventArgs
    {
        internal ReportModel(Exception exception)
        {
            Exception = exception;
            StringBuilder content = new StringBuilder(exception.ToString());
            // Reads Data under keys 0, 1, 2 and so on, and stops at the first missing key. Each
            // entry must be an object[]: any other type throws InvalidCastException and a null
            // entry throws NullReferenceException.
            for (int key = 0; exception.Data.Contains(key); key++)
            {
                foreach (object value in (object[])exception.Data[key])
                {
                    content.AppendLine();
                    // Each value goes on its own line, and a null element is written as the word
                    // null.
                    content.Append(value == null ? "null" : value.ToString());
                }
            }
            Content = content.ToString();
            Directory = DockingApplication.ApplicationDirectory;
            // Uses local time in 24-hour form, so two reports made in the same second get the same
            // name.
            FileName = DateTime.Now.ToString("yyyyMMdd-HHmmss", CultureInfo.InvariantCulture);
        }

        public Exception Exception { get; }

        public string Content { get; }

        public string Directory { get; }

        public string FileName { get; }

        public bool ExitApplication { get; set; }

        public bool Handled { get; set; }
    }
}
