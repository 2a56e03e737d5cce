/*
 * Declares shared grid enums and a notification delegate, with missing-XML-comment warning 1591
 * suppressed.
 */
#pragma warning disable 1591

namespace App.Grids
{
    public enum ToggleState
    {
        Off = 0,
        On = 1,
    }

    /// <summary>
    /// Each value is a separate bit, so values can be combined bitwise.
    /// </summary>
    internal enum OptionFlags
    {
        Alpha = 2,
        Beta = 4,
        Gamma = 8,
    }

    internal delegate void NotifyHandler(object sender, ReportModel e);
}

#pragma warning restore 1591
