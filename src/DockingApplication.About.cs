/*
 * Exposes the application's about information and handles the two backstage buttons. The icon and
 * three text properties return stored values inside a try that reports any failure through
 * ErrorReporter and rethrows. The support, website, contact, warning and details properties return
 * null unless a derived class overrides them. The primary button starts xdg-open with its caption
 * as the argument, and the secondary button shows a ContactCardView for this application in a
 * dialog owned by MainForm.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using DevExpress.XtraBars.Ribbon;
using Microsoft.VisualBasic.ApplicationServices;

namespace App.Grids
{
    public abstract partial class DockingApplication : WindowsFormsApplicationBase, System.IDisposable
    {
        private readonly StartupOptions startupOptions;

        public Icon Image
        {
            get { try { return appIcon; } catch (Exception ex) { ErrorReporter.Report(ex, this); throw; } }
        }

        public string ProductName
        {
            get { try { return startupOptions.ResourcePath; } catch (Exception ex) { ErrorReporter.Report(ex, this); throw; } }
        }

        public string Copyright
        {
            get { try { return startupOptions.ProfilePath; } catch (Exception ex) { ErrorReporter.Report(ex, this); throw; } }
        }

        public string Comments
        {
            get { try { return startupOptions.ConfigPath; } catch (Exception ex) { ErrorReporter.Report(ex, this); throw; } }
        }

        public virtual string SupportURL
        {
            get { return null; }
        }

        public virtual string WebsiteURL
        {
            get { return null; }
        }

        public virtual string ContactInfo
        {
            get { return null; }
        }

        public virtual string WarningDescription
        {
            get { return null; }
        }

        public virtual ProgressSnapshot Details
        {
            get { return null; }
        }

        private void OnPrimaryBackstageButtonClick(object sender, BackstageViewItemEventArgs e)
        {
            try
            {
                // The caption is the only argument, so it must be something xdg-open can open;
                // Process.Start does not wait for the process to finish.
                Process.Start("xdg-open", PrimaryBackstageButton.Caption);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportHandler(ex, this, sender, e);
                throw;
            }
        }

        private void OnSecondaryBackstageButtonClick(object sender, BackstageViewItemEventArgs e)
        {
            try
            {
                // The button's caption becomes the dialog title, and the message text is empty.
                MessageBoxService.ShowDialog(MainForm, new ContactCardView(this), SecondaryBackstageButton.Caption, string.Empty);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportHandler(ex, this, sender, e);
                throw;
            }
        }
    }
}
