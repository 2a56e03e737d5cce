/*
 * Checks the about card, the progress layout and the backstage buttons. Card tests build a
 * ContactCardView from AboutApplication, whose values come from its constructor, then flatten the
 * card with All and compare texts in tree order. UI work runs on an STA thread through
 * OnStaThread. The backstage test starts the whole application with
 * ApplicationEventTests.RunApplication and puts a fake xdg-open first on PATH to see what the
 * primary button opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Xunit;

namespace App.Grids.Tests
{
    public class AboutCardTests
    {
        /// <summary>
        /// Every value the card reads is fixed here or given to the constructor, where a null
        /// stands for a missing link or missing progress.
        /// </summary>
        private sealed class AboutApplication : DockingApplication
        {
            private readonly string support;
            private readonly string website;
            private readonly ProgressSnapshot details;

            internal AboutApplication(string support, string website, ProgressSnapshot details)
                : base(applicationIcon: SystemIcons.Information, aboutAssemblyInfoDescription: "Grids for tests", aboutAssemblyInfoProduct: "Grids", aboutAssemblyInfoCopyright: "(c) Tests")
            {
                this.support = support;
                this.website = website;
                this.details = details;
            }

            public override ApplicationSettings Settings { get; } = new ApplicationSettings();
            public override string SupportURL { get { return support; } }
            public override string WebsiteURL { get { return website; } }
            public override string WarningDescription { get { return "trial"; } }
            public override ProgressSnapshot Details { get { return details; } }
        }

        /// <summary>
        /// Controls need an STA thread, so body runs on a new one; its exception is kept and
        /// rethrown with its stack text after Join, failing the test instead of ending the worker
        /// unhandled.
        /// </summary>
        private static void OnStaThread(Action body)
        {
            Exception failure = null;
            Thread thread = new Thread(() => { try { body(); } catch (Exception ex) { failure = ex; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Xunit.Sdk.XunitException(failure.ToString());
        }

        /// <summary>
        /// Goes depth-first, each child before its own children and siblings in Controls order,
        /// which the ordered Assert.Equal checks rely on.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
        }

        [Fact]
        public void TheCardShowsWhatTheApplicationWasGiven()
        {
            OnStaThread(() =>
            {
                ProgressSnapshot details = new ProgressSnapshot { StatusText = "loading", ShowFirst = true, FirstMaximum = 10, FirstValue = 4 };
                using (ContactCardView card = new ContactCardView(new AboutApplication("http://support.test", "http://site.test", details)))
                {
                    List<Control> controls = All(card).ToList();
                    Assert.Single(controls.OfType<PictureBox>());
                    // Empty labels are dropped, so only the order of labels that carry text is
                    // checked.
                    Assert.Equal(new[] { "Grids", "(c) Tests", "Grids for tests", "loading" }, controls.OfType<LabelControl>().Select(label => label.Text).Where(text => text.Length > 0));
                    Assert.Equal(new[] { "http://support.test", "http://site.test" }, controls.OfType<HyperLinkEdit>().Select(link => link.Text));
                    Assert.Single(controls.OfType<ProgressBarControl>());
                    Assert.Contains("Contact: http://support.test | Warning: trial", controls.Select(control => control.Text));
                }
                // With all three null the links and the bar vanish and the status line keeps the
                // warning alone.
                using (ContactCardView card = new ContactCardView(new AboutApplication(null, null, null)))
                {
                    List<Control> controls = All(card).ToList();
                    Assert.Empty(controls.OfType<HyperLinkEdit>());
                    Assert.Empty(controls.OfType<ProgressBarControl>());
                    Assert.Contains("Warning: trial", controls.Select(control => control.Text));
                }
            });
        }

        [Fact]
        public void TheProgressLayoutHoldsItsRowsAndExactlyTheBarsAsked()
        {
            OnStaThread(() =>
            {
                LayoutControlGroup root = DockingApplication.BuildProgressLayout(new ProgressSnapshot { Caption = "Import", StatusText = "busy", ShowFirst = true, FirstMaximum = 10, FirstValue = 3, ShowThird = true, ThirdMaximum = 5, ThirdValue = 5 });
                Assert.Equal(2, root.Items.Count);
                LayoutControlGroup detailsGroup = (LayoutControlGroup)root.Items[0];
                Assert.Equal(new[] { "Import", "busy" }, detailsGroup.Items.Cast<LayoutControlItem>().Select(item => item.Control.Text).Where(text => text.Length > 0));
                List<ProgressBarControl> bars = ((LayoutControlGroup)root.Items[1]).Items.Cast<LayoutControlItem>().Select(item => (ProgressBarControl)item.Control).ToList();
                // 3 then 5 shows that the first and third bars kept their own values and the
                // unflagged second one was left out.
                Assert.Equal(new[] { 3, 5 }, bars.Select(bar => bar.Value));
                Assert.All(bars, bar => Assert.Equal(StringTable.Get(3719), bar.DisplayText));

                // With only a status text the bar group is gone, yet the details group keeps two
                // items, so the caption row stays though its text is empty.
                root = DockingApplication.BuildProgressLayout(new ProgressSnapshot { StatusText = "idle" });
                Assert.Single(root.Items);
                Assert.Equal(2, ((LayoutControlGroup)root.Items[0]).Items.Count);
                // A null snapshot gives the same group object on every call.
                Assert.Same(DockingApplication.BuildProgressLayout(null), DockingApplication.BuildProgressLayout(null));
            });
        }

        [Fact]
        public void TheBackstageButtonsShowInTheBackstageAndOpenTheirTargets()
        {
            // Needs sh, chmod and a colon-separated PATH. The folder exists before File.Delete,
            // which throws for a missing directory but not for a missing file, so no stale result
            // can satisfy the polling below.
            string folder = Path.Combine(Path.GetTempPath(), "about-card-tests");
            string opened = Path.Combine(folder, "opened");
            Directory.CreateDirectory(folder);
            File.Delete(opened);
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // First on PATH, the script, which writes its first argument into the file named
            // opened, is found before any real xdg-open.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try
            {
                ApplicationEventTests.RunApplication(new GridsApplication(), application =>
                {
                    Assert.Same(application.PrimaryBackstageButton, application.PrimaryBackstageButton);
                    Assert.Same(application.SecondaryBackstageButton, application.SecondaryBackstageButton);
                    Assert.Equal(new[] { application.PrimaryBackstageButton, application.SecondaryBackstageButton }, application.ShellForm.BackstageView.Items);
                    Assert.Equal("About", application.SecondaryBackstageButton.Caption);

                    List<ContactCardView> cards = new List<ContactCardView>();
                    // The About click shows a modal dialog and PerformClick returns only once it
                    // closes; this timer ticks inside that modal loop every 200 ms, keeps each
                    // modal form's cards and closes the form.
                    System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
                    closer.Tick += (sender, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                        {
                            cards.AddRange(All(form).OfType<ContactCardView>());
                            form.Close();
                        }
                    };
                    closer.Start();
                    application.SecondaryBackstageButton.PerformClick();
                    closer.Stop();
                    Assert.Single(cards);

                    application.PrimaryBackstageButton.PerformClick();
                    // The launch is asynchronous: poll 100 times at 100 ms, 10 seconds at most,
                    // then the argument received must equal the caption, trimmed of the newline
                    // echo adds.
                    for (int wait = 0; wait < 100 && !File.Exists(opened); wait++)
                        Thread.Sleep(100);
                    Assert.Equal(application.PrimaryBackstageButton.Caption, File.ReadAllText(opened).Trim());
                });
            }
            finally
            {
                // PATH belongs to the whole test process, so it is restored even on failure.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
