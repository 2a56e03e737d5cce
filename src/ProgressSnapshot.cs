/*
 * Holds data only, with no logic. Each of the five bars has a visibility flag, an integer maximum
 * and a current value typed as object.
 */
namespace App.Grids
{
    /// <summary>
    /// What the progress layout shows: a caption, a status line and up to five bars.
    /// </summary>
    public sealed class ProgressSnapshot
    {
        public string Caption { get; set; }
        public string StatusText { get; set; }
        public bool ShowFirst { get; set; }
        public int FirstMaximum { get; set; }
        /// <summary>
        /// Being object, this accepts any boxed number or null, and nothing here checks it against
        /// FirstMaximum.
        /// </summary>
        public object FirstValue { get; set; }
        public bool ShowSecond { get; set; }
        public int SecondMaximum { get; set; }
        public object SecondValue { get; set; }
        public bool ShowThird { get; set; }
        public int ThirdMaximum { get; set; }
        public object ThirdValue { get; set; }
        public bool ShowFourth { get; set; }
        public int FourthMaximum { get; set; }
        public object FourthValue { get; set; }
        public bool ShowFifth { get; set; }
        public int FifthMaximum { get; set; }
        public object FifthValue { get; set; }
    }
}
