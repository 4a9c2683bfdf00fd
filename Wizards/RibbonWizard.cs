/*
 * Runs the Visual Studio item-template wizard that adds a SharePoint ribbon customization.
 * RunStarted accepts only new-item runs and reads the site URL of the first active project. It
 * then shows the tab, group and deployment pages in turn, and all three write into one shared
 * RibbonSettings. On Finish it builds the custom-action text from a resource template and puts it,
 * the deployment location and the assets library into the replacement dictionary. After
 * generation, two icons are copied into the item's images folder, and at the end of the run the
 * snippet files are copied into the user's Documents folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.TemplateWizard;
using Microsoft.VisualStudio.SharePoint;
using Microsoft.VisualStudio.Shell;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards.Properties;

namespace Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards
{
    class RibbonWizard : IWizard
    {
        /// <summary>
        /// One settings instance per wizard run; every page gets this same object, and
        /// ConfigureRibbonCustomAction reads what the pages stored.
        /// </summary>
        RibbonSettings ribbonSettings = new RibbonSettings();

        #region IWizard Members

        public void BeforeOpeningFile(ProjectItem projectItem)
        {
        }

        public void ProjectFinishedGenerating(Project project)
        {
        }

        public void ProjectItemFinishedGenerating(ProjectItem projectItem)
        {
            // Apparently, ProjectItemFinishedGenerating is also called with the ParentProjectItem when it's invoked for the child (so we need to avoid calling AddResourceFiles twice)
            if (projectItem.Name == "SharePointProjectItem.spdata")
            {
                // The DTE object is queried as an OLE service provider and wrapped in
                // ServiceProvider, which supplies the typed GetService call below.
                Microsoft.VisualStudio.OLE.Interop.IServiceProvider oleServiceProvider = projectItem.DTE as Microsoft.VisualStudio.OLE.Interop.IServiceProvider;
                var serviceProvider = new ServiceProvider(oleServiceProvider);

                // Get a reference to the SharePoint project service
                ISharePointProjectService sharePointProjectService = serviceProvider.GetService(typeof(ISharePointProjectService)) as ISharePointProjectService;
                ISharePointProject sharePointProject = sharePointProjectService.Convert<Project, ISharePointProject>(projectItem.ContainingProject);
                // Make sure SharePoint app model is fully up-to-date
                sharePointProject.Synchronize();
                // Converted after the first Synchronize so the SharePoint model already includes
                // the new item; its FullPath is the .spdata file, and that file's folder becomes
                // the icon target.
                ISharePointProjectItem sharePointProjectItem = sharePointProjectService.Convert<ProjectItem, ISharePointProjectItem>(projectItem);
                string projectItemFolder = Path.GetDirectoryName(sharePointProjectItem.FullPath);

                string assemblyFolder = Assembly.GetExecutingAssembly().CodeBase;
                assemblyFolder = new Uri(assemblyFolder).LocalPath;
                assemblyFolder = Path.GetDirectoryName(assemblyFolder);
                assemblyFolder = Path.Combine(assemblyFolder, "Icons");

                string iconSource = Path.Combine(assemblyFolder, "Icon16x16.gif");
                string iconDestination = Path.Combine(projectItemFolder, "images");
                System.IO.Directory.CreateDirectory(iconDestination);
                iconDestination = Path.Combine(iconDestination, "Icon16x16.gif");
                // Overwrite is true, so an icon already at the target is replaced instead of
                // raising IOException; AddFromFile then registers the copy with the project item.
                System.IO.File.Copy(iconSource, iconDestination, true);
                sharePointProjectItem.Files.AddFromFile(iconDestination);

                iconSource = Path.Combine(assemblyFolder, "Icon32x32.gif");
                iconDestination = Path.Combine(projectItemFolder, "images");
                iconDestination = Path.Combine(iconDestination, "Icon32x32.gif");
                System.IO.File.Copy(iconSource, iconDestination, true);
                sharePointProjectItem.Files.AddFromFile(iconDestination);

                // Synchronize SharePoint app model with modified project
                sharePointProject.Synchronize();
            }
        }

        public void RunFinished()
        {
            // Uses the same CodeBase-to-folder conversion as ProjectItemFinishedGenerating but
            // ends in the Snippets folder; GetFiles throws DirectoryNotFoundException if that
            // folder is missing.
            string assemblyFolder = Assembly.GetExecutingAssembly().CodeBase;
            assemblyFolder = new Uri(assemblyFolder).LocalPath;
            assemblyFolder = Path.GetDirectoryName(assemblyFolder);
            assemblyFolder = Path.Combine(assemblyFolder, "Snippets");
            DirectoryInfo directoryInfo = new DirectoryInfo(assemblyFolder);
            FileInfo[] fileInfo = directoryInfo.GetFiles("*.snippet");

            // get a reference to the codesnippet directory
            string documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            documentsFolder = Path.Combine(documentsFolder, "Visual Studio 2010\\Code Snippets\\XML\\My Xml Snippets\\Server Ribbon");

            //create directory folder
            Directory.CreateDirectory(documentsFolder);

            //load each of the snippet files into the Code SNippets directory under Server Ribbon
            foreach (FileInfo snippetFile in fileInfo)
            {
                string destinationPath = Path.Combine(documentsFolder, snippetFile.Name);
                // Overwrite is true, so running the wizard again refreshes existing snippet files
                // instead of failing on them.
                System.IO.File.Copy(snippetFile.FullName, destinationPath, true);
            }
        }

        public void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
        {
            // Only new-item runs reach the wizard pages; any other run kind, such as a new
            // project, throws.
            if (runKind == WizardRunKind.AsNewItem)
            {
                NewProjectItemRunStarted(automationObject, replacementsDictionary, customParams);
            }
            else
            {
                throw new InvalidOperationException("Invalid WizardRunKind. Only AsNewItem run kinds are supported.");
            }
        }
        #endregion

        #region Private Methods
        private void NewProjectItemRunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, object[] customParams)
        {

            DTE dte = (DTE)automationObject;

            // get the project path to the location in which to deploy the ribbon - this will default to the projects URL
            var projectsObject = (System.Array)dte.ActiveSolutionProjects;
            // Takes the first project in the active selection; an empty selection makes GetValue
            // throw before any page is shown.
            EnvDTE.Project project = (EnvDTE.Project)projectsObject.GetValue(0);
            Microsoft.VisualStudio.OLE.Interop.IServiceProvider oleServiceProvider = dte as Microsoft.VisualStudio.OLE.Interop.IServiceProvider;
            var serviceProvider = new ServiceProvider(oleServiceProvider);

            // Get a reference to the SharePoint project service
            ISharePointProjectService sharePointProjectService = serviceProvider.GetService(typeof(ISharePointProjectService)) as ISharePointProjectService;
            ISharePointProject sharePointProject = sharePointProjectService.Convert<Project, ISharePointProject>(project);
            // Sets the deployment location to the project's site URL before any page runs; on
            // Finish it is read back into $deploymentLocation$.
            ribbonSettings.DeploymentLocation = sharePointProject.SiteUrl;

            // start the wizard
            List<WizardBaseForm> forms = new List<WizardBaseForm>
            {
                new RibbonTabForm(ribbonSettings)
                    {
                        // First disables Previous, so the index never steps below zero; Last
                        // disables Next and enables Finish.
                        WizardFormPosition = WizardFormPosition.First,
                    },
                new RibbonGroupForm(ribbonSettings)
                    {
                        WizardFormPosition = WizardFormPosition.Middle,
                    },
                new RibbonDeploymentForm(ribbonSettings)
                    {
                        WizardFormPosition = WizardFormPosition.Last,
                    }
            };

            for (int formIndex = 0; formIndex < forms.Count; formIndex++)
            {
                WizardBaseForm currentForm = forms[formIndex];
                // A button handler's Hide ends ShowDialog. The same instance is shown again when
                // the user comes back to it, so earlier input is still there.
                currentForm.ShowDialog();
                switch (currentForm.WizardWindowResult)
                {
                    case WizardWindowResult.Previous:
                        // Subtracting two cancels out the loop's increment: from index 1 it
                        // becomes -1, then ++ shows index 0 again. Next has no case, so the loop
                        // simply moves on.
                        formIndex -= 2;
                        break;

                    case WizardWindowResult.Finish:
                        // Finish is enabled only on the Last page, index 2, so the loop increment
                        // after this case ends the loop. $rootname$ holds the new item's name.
                        ribbonSettings.ProjectItemName = replacementsDictionary["$rootname$"];

                        replacementsDictionary["$customActionContent$"] = ConfigureRibbonCustomAction(ribbonSettings);
                        replacementsDictionary["$deploymentLocation$"] = ribbonSettings.DeploymentLocation.ToString();
                        replacementsDictionary["$assetsDocumentLibrary$"] = ribbonSettings.AssetsDocumentLibrary;
                        break;

                    case WizardWindowResult.Cancel:
                        // Every page is disposed before the throw, because the throw skips the
                        // disposal after the loop; the exception ends the template run.
                        foreach (Form form in forms) form.Dispose();
                        throw new WizardCancelledException("The wizard has been cancelled by the user.");
                }
            }

            // Reached after Finish; the pages stay alive until here so that Previous can show them
            // again.
            foreach (Form form in forms) form.Dispose();
        }

        /// <summary>
        /// Picks the group template for an existing tab or the tab template for a new one, then
        /// replaces each $token$ with a settings value. StringBuilder.Replace replaces every
        /// occurrence and removes the token when the value is null.
        /// </summary>
        private string ConfigureRibbonCustomAction(RibbonSettings ribbonSettings)
        {
            System.Text.StringBuilder customActionContent = null;

            if (ribbonSettings.UseExistingTab)
            {
                customActionContent = new System.Text.StringBuilder(Resources.RibbonGroup);
                // Runs before the shared $ribbonLocation$ replacement below, so in the group
                // template every such token gets SelectedTab and the later call finds none left.
                customActionContent.Replace("$ribbonLocation$", ribbonSettings.SelectedTab);
            }
            else
            {
                customActionContent = new System.Text.StringBuilder(Resources.RibbonTab);
                customActionContent.Replace("$tabName$", ribbonSettings.NewTabName);
                customActionContent.Replace("$tabTitle$", ribbonSettings.NewTabTitle);
            }

            customActionContent.Replace("$registrationId$", ribbonSettings.RegistrationID.ToString());
            customActionContent.Replace("$groupName$", ribbonSettings.NewGroupName);
            customActionContent.Replace("$groupTitle$", ribbonSettings.NewGroupTitle);
            customActionContent.Replace("$projectItemName$", ribbonSettings.ProjectItemName);
            // In the new-tab template this fills $ribbonLocation$ with RibbonLocation, which
            // RibbonTabForm sets to the chosen list template's text.
            customActionContent.Replace("$ribbonLocation$", ribbonSettings.RibbonLocation);
            customActionContent.Replace("$assetsDocumentLibrary$", ribbonSettings.AssetsDocumentLibrary);
            customActionContent.Replace("$assetsDocumentLibraryVRootName$", ribbonSettings.AssetsDocumentLibraryVRootName);
            return customActionContent.ToString();
        }

        public bool ShouldAddProjectItem(string filePath)
        {
            // Returning true keeps every file of the item template.
            return true;
        }
        #endregion

    }
}
