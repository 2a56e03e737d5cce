/*
 * Holds the start-up values as settable properties and runs two start-up steps with them.
 * LoadSplashImage shows SplashImage through the DevExpress splash screen manager. Activate passes
 * ProductKey to the activation server. The four classes that follow declare no members of their
 * own.
 */
using System;
using System.Drawing;
using DevExpress.XtraSplashScreen;

namespace App.Grids
{
    /// <summary>
    /// The values the application is constructed with, and the start-up steps that read them.
    /// </summary>
    public sealed class StartupOptions
    {
        public Image SplashImage { get; set; }
        public string ProductKey { get; set; }
        public string ConfigPath { get; set; }
        public bool ShowSplash { get; set; }
        public string ResourcePath { get; set; }
        public string ProfilePath { get; set; }
        public string Separator { get; set; }
        public string UserNameLabel { get; set; }
        public DockingApplication Owner { get; set; }

        public void LoadSplashImage()
        {
            // ShowImage puts the image up as a splash form, which stays until it is hidden by a
            // separate call.
            SplashScreenManager.ShowImage(SplashImage);
        }

        public void Activate()
        {
            ActivationServer.Activate(ProductKey);
        }
    }

    public sealed class StartupComponent : System.ComponentModel.Component
    {
    }

    internal sealed class ViewState
    {
    }

    internal sealed class RecordSet
    {
    }

    internal sealed class SettingsRecord
    {
    }
}
