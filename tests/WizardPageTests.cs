/*
 * Tests each wizard page on its own. Each page is built around a fresh RibbonSettings and is
 * either shown through User.Does or validated directly. The facts check which inputs bring up a
 * message box and what the page writes into the settings. The deployment facts use a local site,
 * one started and one left unreachable.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards;
using SharePointSite;
using Xunit;

namespace Tests
{
    public class WizardPageTests
    {
        [Fact]
        public void TabPageNeedsNameAndTitleBeforeNextAndSavesThem()
        {
            var settings = new RibbonSettings();
            var form = new RibbonTabForm(settings) { WizardFormPosition = WizardFormPosition.First };
            string preview = null;
            // Each refused Next brings up a message box, answered OK, before the page is used
            // again: first a name of only blanks, then an empty title.
            User.Does(() => form.ShowDialog(),
                Step.On<RibbonTabForm>(page =>
                {
                    page.Get<TextBox>("textBoxTabName").Text = " ";
                    page.Press("Button_Next");
                }),
                Step.Answer(DialogResult.OK),
                Step.On<RibbonTabForm>(page =>
                {
                    page.Get<TextBox>("textBoxTabName").Text = "Reports";
                    page.Get<TextBox>("textBoxTabTitle").Text = "";
                    page.Press("Button_Next");
                }),
                Step.Answer(DialogResult.OK),
                Step.On<RibbonTabForm>(page =>
                {
                    // Index 6 selects the list type that saves as RegistrationID 101 and "Document
                    // Library".
                    page.Get<ListBox>("listBoxListTemplate").SelectedIndex = 6;
                    page.Get<TextBox>("textBoxTabTitle").Text = "Monthly Reports";
                    // The label previews the title, not the name.
                    preview = page.Get<Label>("labelTabName").Text;
                    page.Press("Button_Next");
                }));

            Assert.Equal(WizardWindowResult.Next, form.WizardWindowResult);
            Assert.Equal("Monthly Reports", preview);
            Assert.Equal(101, settings.RegistrationID);
            Assert.Equal("Document Library", settings.RibbonLocation);
            Assert.Equal("Reports", settings.NewTabName);
            Assert.Equal("Monthly Reports", settings.NewTabTitle);
            Assert.False(settings.UseExistingTab);
        }

        [Fact]
        public void GroupPageNeedsNameAndTitleAndSavesThem()
        {
            var settings = new RibbonSettings();
            var form = new RibbonGroupForm(settings);
            var valid = new bool[2];
            // ValidateInfo runs inside Does because each failure shows a message box that blocks
            // until it is answered; the two Answer steps close those two boxes.
            User.Does(() =>
                {
                    form.Get<TextBox>("textBoxGroupName").Text = "";
                    valid[0] = form.ValidateInfo();
                    form.Get<TextBox>("textBoxGroupName").Text = "Export";
                    form.Get<TextBox>("textBoxGroupTitle").Text = "  ";
                    valid[1] = form.ValidateInfo();
                },
                Step.Answer(DialogResult.OK),
                Step.Answer(DialogResult.OK));
            Assert.Equal(new[] { false, false }, valid);
            // Nothing is saved while validation fails.
            Assert.Null(settings.NewGroupName);

            // With both fields valid no box appears, so these calls need no Does; labelGroupName
            // follows the title as it is typed.
            form.Get<TextBox>("textBoxGroupTitle").Text = "Export data";
            Assert.Equal("Export data", form.Get<Label>("labelGroupName").Text);
            Assert.True(form.ValidateInfo());
            Assert.Equal("Export", settings.NewGroupName);
            Assert.Equal("Export data", settings.NewGroupTitle);
        }

        [Fact]
        public void DeploymentPageListsTheSiteDocumentLibrariesAndSavesTheChoice()
        {
            var siteUrl = User.FreeSiteUrl();
            // Of the three lists, the page is expected to show only the two whose middle field is
            // 101, which leaves Tasks out.
            var site = new Site(siteUrl, new[] { "Site Assets|101|sites/dev/SiteAssets", "Tasks|107|sites/dev/Lists/Tasks", "Documents|101|sites/dev/Shared Documents" });
            site.Start();
            try
            {
                var settings = new RibbonSettings { DeploymentLocation = siteUrl };
                var form = new RibbonDeploymentForm(settings) { WizardFormPosition = WizardFormPosition.Last };
                string[] listed = null;
                User.Does(() => form.ShowDialog(),
                    Step.On<RibbonDeploymentForm>(page =>
                    {
                        var libraries = page.Get<ListBox>("listBoxLibraries");
                        listed = libraries.Items.Cast<object>().Select(libraries.GetItemText).ToArray();
                        // Index 1 is Documents; the saved folder name "Shared Documents" is the
                        // last segment of its path "sites/dev/Shared Documents".
                        libraries.SelectedIndex = 1;
                        page.Press("Button_Finish");
                    }));

                Assert.Equal(new[] { "Site Assets", "Documents" }, listed);
                Assert.Equal(WizardWindowResult.Finish, form.WizardWindowResult);
                Assert.Equal(siteUrl, settings.DeploymentLocation);
                Assert.Equal("Documents", settings.AssetsDocumentLibrary);
                Assert.Equal("Shared Documents", settings.AssetsDocumentLibraryVRootName);
            }
            finally
            {
                // Stops the site even when an assertion fails.
                site.Stop();
            }
        }

        [Fact]
        public void DeploymentPageTellsOfAnUnreachableSiteAndNeedsAUrlAndALibrary()
        {
            // Nothing is started on this URL, so loading its libraries fails as soon as the page
            // shows, and the first box reports that.
            var unreachable = User.FreeSiteUrl();
            var settings = new RibbonSettings { DeploymentLocation = unreachable };
            var form = new RibbonDeploymentForm(settings) { WizardFormPosition = WizardFormPosition.Last };
            int listedAfterFailure = -1;
            // The boxes come in turn: the failed load when the page shows, Finish with no library,
            // Load with text that is not a URL, Finish again, and finally Cancel, confirmed with
            // Yes.
            User.Does(() => form.ShowDialog(),
                Step.Answer(DialogResult.OK),
                Step.On<RibbonDeploymentForm>(page =>
                {
                    listedAfterFailure = page.Get<ListBox>("listBoxLibraries").Items.Count;
                    page.Press("Button_Finish");
                }),
                Step.Answer(DialogResult.OK),
                Step.On<RibbonDeploymentForm>(page =>
                {
                    page.Get<TextBox>("textBoxSiteUrl").Text = "not a site";
                    page.Press("buttonLoadLibraries");
                }),
                Step.Answer(DialogResult.OK),
                Step.On<RibbonDeploymentForm>(page => page.Press("Button_Finish")),
                Step.Answer(DialogResult.OK),
                Step.On<RibbonDeploymentForm>(page => page.Press("Button_Cancel")),
                Step.Answer(DialogResult.Yes));

            Assert.Equal(0, listedAfterFailure);
            Assert.Equal(WizardWindowResult.Cancel, form.WizardWindowResult);
            // The bad URL typed later leaves the saved location unchanged.
            Assert.Equal(unreachable, settings.DeploymentLocation);
            Assert.Null(settings.AssetsDocumentLibrary);
        }

        [Fact]
        public void ButtonsFollowThePagePosition()
        {
            var form = new WizardBaseForm();
            var enabled = new[] { "Button_Previous", "Button_Next", "Button_Finish" };
            Func<bool[]> state = () => enabled.Select(name => form.Get<Button>(name).Enabled).ToArray();

            // Single enables only Finish, First only Next, Middle Previous and Next, and Last
            // Previous and Finish.
            form.WizardFormPosition = WizardFormPosition.Single;
            Assert.Equal(new[] { false, false, true }, state());
            form.WizardFormPosition = WizardFormPosition.First;
            Assert.Equal(new[] { false, true, false }, state());
            form.WizardFormPosition = WizardFormPosition.Middle;
            Assert.Equal(new[] { true, true, false }, state());
            form.WizardFormPosition = WizardFormPosition.Last;
            Assert.Equal(new[] { true, false, true }, state());
            // A value outside the enum must throw exactly Exception, since Assert.Throws does not
            // accept a subclass.
            Assert.Throws<Exception>(() => form.WizardFormPosition = (WizardFormPosition)7);
        }
    }
}
