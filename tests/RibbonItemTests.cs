/*
 * Checks the Ribbon item wizard end to end against a local site. The AddedRibbonItem fixture
 * starts a site with two lists, builds a host project and adds the item "Ribbon1" by driving the
 * wizard's pages through User.Does, keeping the returned files and the console output. xUnit
 * builds it once and shares it with every fact in RibbonItemTests, so a fact that changes the
 * shared item must put it back. Other facts add items to fresh hosts on the same site. Dispose
 * stops the site.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Example;
using Microsoft.VisualStudio.SharePoint;
using Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards;
using Microsoft.VisualStudio.TemplateWizard;
using SharePointSite;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A project whose site has two lists, with one Ribbon item added through the wizard's pages.
    /// </summary>
    public class AddedRibbonItem : IDisposable
    {
        /// <summary>
        /// The snippet fact asserts that this path starts with /tmp/, so the tests expect the
        /// personal folder to resolve there.
        /// </summary>
        public static readonly string SnippetFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
            "Visual Studio 2010", "Code Snippets", "XML", "My Xml Snippets", "Server Ribbon");

        private readonly Site site;

        public AddedRibbonItem()
        {
            // Removed first, so the snippet fact only passes if adding the item installs the
            // snippets again.
            if (Directory.Exists(SnippetFolder)) Directory.Delete(SnippetFolder, true);
            SiteUrl = User.FreeSiteUrl();
            // Each entry holds a title, a number and a site-relative path, separated by "|".
            site = new Site(SiteUrl, new[] { "Site Assets|101|sites/dev/SiteAssets", "Tasks|107|sites/dev/Lists/Tasks" });
            site.Start();
            Host = new Host(User.NewFolder(), SiteUrl);
            // Kept so that AddedFilesAreLogged can read what the add wrote to the console.
            Log = RibbonItemTests.Logged(() =>
                User.Does(() => Files = Host.Add("Ribbon1"),
                    Step.On<RibbonTabForm>(page =>
                    {
                        // Index 6 saves RegistrationID 101 and location "Document Library", as the
                        // tab page fact shows; Elements.xml then carries RegistrationId="101".
                        page.Get<ListBox>("listBoxListTemplate").SelectedIndex = 6;
                        page.Get<TextBox>("textBoxTabName").Text = "Reports";
                        page.Get<TextBox>("textBoxTabTitle").Text = "Monthly Reports";
                        // Next, then Previous and Next again: the values typed here must survive
                        // that round trip, because AddedItemCarriesTheValuesOfThePages looks for
                        // them in Elements.xml.
                        page.Press("Button_Next");
                    }),
                    Step.On<RibbonGroupForm>(page => page.Press("Button_Previous")),
                    Step.On<RibbonTabForm>(page => page.Press("Button_Next")),
                    Step.On<RibbonGroupForm>(page =>
                    {
                        page.Get<TextBox>("textBoxGroupName").Text = "Export";
                        page.Get<TextBox>("textBoxGroupTitle").Text = "Export data";
                        page.Press("Button_Next");
                    }),
                    Step.On<RibbonDeploymentForm>(page =>
                    {
                        // Index 0 is Site Assets, which gives both the Module Url and the
                        // SiteAssets part of the icon paths.
                        page.Get<ListBox>("listBoxLibraries").SelectedIndex = 0;
                        page.Press("Button_Finish");
                    })));
        }

        public Uri SiteUrl { get; private set; }
        public Host Host { get; private set; }
        public string[] Files { get; private set; }
        public string Log { get; private set; }

        public void Dispose()
        {
            site.Stop();
        }
    }

    public class RibbonItemTests : IClassFixture<AddedRibbonItem>
    {
        private readonly AddedRibbonItem added;

        public RibbonItemTests(AddedRibbonItem added)
        {
            this.added = added;
        }

        /// <summary>
        /// Swaps Console.Out for a StringWriter while action runs and returns what was written to
        /// it. The finally restores the old writer even if action throws; the exception then passes
        /// up and the text is lost. Console.Out is process-wide, so parallel tests would mix their
        /// output.
        /// </summary>
        internal static string Logged(Action action)
        {
            var log = new StringWriter();
            var console = Console.Out;
            Console.SetOut(log);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return log.ToString();
        }

        /// <summary>Adds an item with the values each page starts with and the first library.</summary>
        private static string[] AddWithDefaults(Host host, string name)
        {
            string[] files = null;
            // Takes Next on both pages without typing anything, so the item keeps the defaults; a
            // library is still picked, because the deployment page refuses Finish without one.
            User.Does(() => files = host.Add(name),
                Step.On<RibbonTabForm>(page => page.Press("Button_Next")),
                Step.On<RibbonGroupForm>(page => page.Press("Button_Next")),
                Step.On<RibbonDeploymentForm>(page =>
                {
                    page.Get<ListBox>("listBoxLibraries").SelectedIndex = 0;
                    page.Press("Button_Finish");
                }));
            return files;
        }

        [Fact]
        public void AddedItemCarriesTheValuesOfThePages()
        {
            var elements = File.ReadAllText(added.Files.Single(file => Path.GetFileName(file) == "Elements.xml"));

            // No "$" left means every replacement token was filled in, and Parse throws if the
            // result is not well-formed XML.
            Assert.DoesNotContain("$", elements);
            XDocument.Parse(elements);
            Assert.Contains("Deployed to " + added.SiteUrl, elements);
            // The module takes the library's title, "Site Assets", while the icon path below takes
            // the URL segment "SiteAssets" from "sites/dev/SiteAssets".
            Assert.Contains("<Module Name=\"Ribbon1Icons\" Url=\"Site Assets\"", elements);
            Assert.Contains("RegistrationId=\"101\"", elements);
            // The ids chain the typed names, Ribbon.Reports and then Ribbon.Reports.Export, and
            // the titles come from the title boxes.
            Assert.Contains("<Tab Id=\"Ribbon.Reports\" Title=\"Monthly Reports\"", elements);
            Assert.Contains("<Group Id=\"Ribbon.Reports.Export\" Title=\"Export data\"", elements);
            Assert.Contains("Image32by32=\"~site/SiteAssets/Ribbon1/Icon32x32.gif\"", elements);
            Assert.Contains("Type=\"Ribbon.CustomAction\"", File.ReadAllText(added.Files.Single(file => file.EndsWith(".spdata"))));
        }

        [Fact]
        public void OtherRunKindsAreRefused()
        {
            IWizard wizard = new RibbonWizard();
            Assert.Throws<InvalidOperationException>(() =>
                wizard.RunStarted(null, new Dictionary<string, string>(), WizardRunKind.AsNewProject, new object[0]));
        }

        [Fact]
        public void CancelAndTheCloseBoxAskFirstThenAbandonTheItem()
        {
            var host = new Host(User.NewFolder(), added.SiteUrl);
            // Starts non-null so that Assert.Null proves Add itself returned null.
            string[] files = new string[0];
            RibbonTabForm tab = null;
            // Cancel asks for confirmation first; No keeps the page open, the close box asks
            // again, and Yes abandons the item, disposing the page and adding nothing.
            User.Does(() => files = host.Add("Cancelled"),
                Step.On<RibbonTabForm>(page => { tab = page; page.Press("Button_Cancel"); }),
                Step.Answer(DialogResult.No),
                Step.On<RibbonTabForm>(page => page.Close()),
                Step.Answer(DialogResult.Yes));

            Assert.Null(files);
            Assert.Empty(host.Project.Items);
            Assert.True(tab.IsDisposed);
        }

        [Fact]
        public void IconsAreCopiedIntoTheItemAndAddedAsElementFiles()
        {
            var item = added.Host.Find("Ribbon1");
            var images = Path.Combine(Path.GetDirectoryName(item.FullPath), "images");

            Assert.True(File.Exists(Path.Combine(images, "Icon16x16.gif")));
            Assert.True(File.Exists(Path.Combine(images, "Icon32x32.gif")));
            // Order counts: the manifest comes first, then the two icons as element files, with
            // paths relative to the item and joined with "/".
            Assert.Equal(new[] { "Elements.xml ElementManifest", "images/Icon16x16.gif ElementFile", "images/Icon32x32.gif ElementFile" },
                item.FileList.Select(file => file.Source + " " + file.DeploymentType));
        }

        [Fact]
        public void AddedFilesAreLogged()
        {
            Assert.Contains("[Verbose] File added: Elements.xml", added.Log);
            Assert.Contains("[Verbose] File added: images/Icon16x16.gif", added.Log);
        }

        [Fact]
        public void SnippetsAreInstalledForTheUser()
        {
            Assert.StartsWith("/tmp/", AddedRibbonItem.SnippetFolder);
            Assert.True(File.Exists(Path.Combine(AddedRibbonItem.SnippetFolder, "RibbonButton.snippet")));
        }

        [Fact]
        public void RenameIsLoggedWithTheOldAndNewName()
        {
            var host = added.Host;
            // Renamed back at once, because the fixture's item is shared and other facts look for
            // "Ribbon1".
            var log = Logged(() => host.Rename("Ribbon1", "Sales"));
            host.Rename("Sales", "Ribbon1");

            Assert.Equal("[Verbose] The name of the Ribbon1 item changed to: Sales" + Environment.NewLine, log);
        }

        [Fact]
        public void ProjectChangesAreLoggedOncePerLiveItem()
        {
            var host = new Host(User.NewFolder(), added.SiteUrl);
            AddWithDefaults(host, "First");
            AddWithDefaults(host, "Second");
            // Escaped because the project name and the message text may hold regex metacharacters;
            // the match count is how many times the message was logged.
            var changed = new Regex(Regex.Escape("The following property of the " + host.Project.Name + " project was changed: SiteUrl"));

            // With two live items the change is logged twice; once First is removed it is logged
            // once. The second change also puts the project back on the fixture's site.
            var bothLive = Logged(() => host.Project.SiteUrl = new Uri("http://localhost/sites/other"));
            host.Remove("First");
            var oneLive = Logged(() => host.Project.SiteUrl = added.SiteUrl);

            Assert.Equal(new[] { 2, 1 }, new[] { changed.Matches(bothLive).Count, changed.Matches(oneLive).Count });
        }

        [Fact]
        public void ItemTypeRegistersWithItsIconAndSettings()
        {
            // The type is keyed as "Ribbon.CustomAction", the same Type the .spdata file carries,
            // while its Name is only "CustomAction".
            var type = added.Host.ProjectService.ProjectItemTypes["Ribbon.CustomAction"];

            Assert.Equal("CustomAction", type.Name);
            Assert.Equal(SupportedDeploymentScopes.Site | SupportedDeploymentScopes.Web, type.SupportedDeploymentScopes);
            Assert.Equal(SupportedTrustLevels.FullTrust | SupportedTrustLevels.Sandboxed, type.SupportedTrustLevels);
            Assert.NotNull(type.Icon);
        }
    }
}
