/*
 * Starts the program. Main builds a GridsApplication and hands it the command-line arguments. That
 * application passes its about-box texts to the base class and exposes its loaded settings.
 */
using System;

namespace App.Grids
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
        /// such as the clipboard and drag-and-drop.
        /// </summary>
        [STAThread]
        private static void Main(string[] arguments)
        {
            new GridsApplication().Run(arguments);
        }
    }

    /// <summary>
    /// The program's application: it keeps its settings in the user's application-data folder.
    /// </summary>
    internal sealed class GridsApplication : DockingApplication
    {
        /// <summary>
        /// An instance field initializer cannot use instance members, so SettingsPath is static.
        /// The load runs before DockingApplication's constructor.
        /// </summary>
        private readonly ApplicationSettings settings = ApplicationSettings.Load<ApplicationSettings>(SettingsPath);

        internal GridsApplication()
            : base(aboutAssemblyInfoTitle: "App.Grids",
                   aboutAssemblyInfoDescription: "PDF documents and a file manager of banded grids.",
                   aboutAssemblyInfoProduct: "App.Grids",
                   aboutAssemblyInfoCopyright: "Copyright (c) the App.Grids developers")
        {
        }

        public override ApplicationSettings Settings
        {
            get { return settings; }
        }
    }
}
