/*
 * Attaches caller-supplied values to exceptions and lets subscribers hear about unhandled
 * UI-thread exceptions. Every Report-style method forwards to Report, which files its values under
 * the lowest free integer key in the exception's Data dictionary, so repeated reports on one
 * exception pile up rather than overwrite. OnUnhandledException wraps the exception in a
 * ReportModel and raises Reported. SaveTo and Validate are small helpers for writing text to disk
 * and rejecting null or empty text.
 */
using System;
using System.IO;
using System.Threading;

namespace App.Grids
{
    internal static class ErrorReporter
    {
        internal static event NotifyHandler Reported;

        internal static string PendingText { get; set; }

        /// <summary>
        /// Probes integer keys 0, 1, 2 and so on until it finds one that Data lacks, then stores
        /// the whole values array there. For example, if keys 0 and 1 are already taken, this call
        /// stores its values under 2. The exception must not be null, because Data is read from it
        /// right away.
        /// </summary>
        internal static void Report(Exception exception, params object[] values)
        {
            int key = 0;
            // The key is boxed as an int, so a string key such as "0" in Data does not count as
            // taken.
            while (exception.Data.Contains(key))
            {
                key++;
            }
            exception.Data[key] = values;
        }

        /// <summary>
        /// This method and every other one-line method down to the long-named one are aliases; each
        /// passes its arguments straight to Report.
        /// </summary>
        internal static void ReportWithValue(Exception exception, params object[] values) { Report(exception, values); }

        internal static void ReportStatic(Exception exception, params object[] values) { Report(exception, values); }

        internal static void ReportWithLocals(Exception exception, params object[] values) { Report(exception, values); }

        internal static void ReportHandler(Exception exception, params object[] values) { Report(exception, values); }

        internal static void ReportWithHandler(Exception exception, params object[] values) { Report(exception, values); }

        internal static void LogException(Exception exception, params object[] values) { Report(exception, values); }

        internal static void Capture(Exception exception, params object[] values) { Report(exception, values); }

        internal static void Trace(Exception exception, params object[] values) { Report(exception, values); }

        internal static void logError(Exception exception, params object[] values) { Report(exception, values); }

        internal static void ReportAll(Exception exception, params object[] values) { Report(exception, values); }

        internal static void ReportEvent(Exception exception, params object[] values) { Report(exception, values); }

        internal static void ReportState(Exception exception, params object[] values) { Report(exception, values); }

        internal static void ReportWithState(Exception exception, params object[] values) { Report(exception, values); }

        internal static void GenerateVoidQualifiedException(Exception exception, params object[] values) { Report(exception, values); }

        internal static void AssignBaseExceptionAndLoggingMessageWithErrorCodeAndShowToUser(Exception exception, params object[] values) { Report(exception, values); }

        /// <summary>
        /// Has the shape of a ThreadException handler. Nothing is raised to Reported until at least
        /// one subscriber is attached.
        /// </summary>
        internal static void OnUnhandledException(object sender, ThreadExceptionEventArgs e)
        {
            ReportModel model = new ReportModel(e.Exception);
            // The event is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot make the call hit null.
            NotifyHandler handler = Reported;
            if (handler != null)
            {
                handler(sender, model);
            }
        }

        /// <summary>
        /// Overwrites any existing file at path. I/O errors from File.WriteAllText propagate, so a
        /// true result only ever means the write finished.
        /// </summary>
        internal static bool SaveTo(string content, string path)
        {
            File.WriteAllText(path, content);
            return true;
        }

        /// <summary>
        /// Null and empty strings both throw InvalidOperationException; any other text, even
        /// whitespace, returns true.
        /// </summary>
        internal static bool Validate(string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                throw new InvalidOperationException();
            }
            return true;
        }
    }
}
