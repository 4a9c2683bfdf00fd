// Plays Visual Studio's part for one SharePoint project: it loads the item types through MEF, runs the Ribbon item
// template with the wizard it names, and renames, removes and changes what the user asks for.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using EnvDTE;
using Microsoft.VisualStudio.SharePoint;
using Microsoft.VisualStudio.TemplateWizard;
using VisualStudio;

namespace Example
{
    /// <summary>
    /// Acts for Visual Studio for one SharePoint project. The constructor joins the DTE project to
    /// the SharePoint project. It loads the item types before Add can look one up by the Type in a
    /// generated spdata file.
    /// </summary>
    public class Host
    {
        /// <summary>
        /// The .vstemplate elements are looked up in this namespace. A template whose elements sit
        /// in another namespace yields null from Element, and Add then throws a
        /// NullReferenceException.
        /// </summary>
        private static readonly XNamespace templateNamespace = "http://schemas.microsoft.com/developer/vstemplate/2005";

        private readonly string projectFolder;
        private readonly SharePointProjectService projectService = new SharePointProjectService();
        private readonly DteProject dteProject = new DteProject();
        private readonly Dte dte;

        public Host(string projectFolder, Uri siteUrl)
        {
            // New item folders are created directly under this folder, each named after its item.
            this.projectFolder = projectFolder;
            // The project is named after the folder's last segment, so a folder "projects/Demo"
            // gives a project named "Demo".
            Project = new SharePointProject(Path.GetFileName(Path.GetFullPath(projectFolder).TrimEnd('/')), siteUrl);
            // This join comes before any wizard runs, so a wizard that converts the selected DTE
            // project through the project service gets this SharePointProject.
            projectService.Join(dteProject, Project);
            // The DTE reports dteProject as the only selected project through
            // ActiveSolutionProjects. Through QueryService it also hands out projectService.
            dte = new Dte(projectService) { SelectedProjects = new Project[] { dteProject } };
            // Assembly.Load resolves the assembly by name from the application's probing path and
            // throws FileNotFoundException if it is not there.
            projectService.LoadItemTypes(Assembly.Load("Microsoft.VisualStudio.SharePoint.ProjectExtensions.ProjectItems"));
        }

        public SharePointProject Project { get; private set; }
        public SharePointProjectService ProjectService { get { return projectService; } }

        /// <summary>
        /// Add New Item with the Ribbon item template.
        /// </summary>
        /// <returns>the files in the new item's folder, or null when the wizard was cancelled</returns>
        public string[] Add(string name)
        {
            // The template is read from a Template folder next to the executable, not from the
            // current directory.
            var templateFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template");
            var template = XDocument.Load(Path.Combine(templateFolder, "Ribbon.vstemplate")).Root;
            var extension = template.Element(templateNamespace + "WizardExtension");
            // GetType is called with throwOnError true, so a missing class throws
            // TypeLoadException. A class that does not implement IWizard fails the cast.
            var wizard = (IWizard)Activator.CreateInstance(Assembly.Load(extension.Element(templateNamespace + "Assembly").Value)
                .GetType(extension.Element(templateNamespace + "FullClassName").Value, true));

            // This same dictionary is used for substitution after RunStarted, so any keys the
            // wizard adds during RunStarted are replaced in the files too.
            var replacements = new Dictionary<string, string> { { "$rootname$", name } };
            try
            {
                // No file has been written yet, so a cancelled wizard leaves the project folder
                // and the project untouched.
                wizard.RunStarted(dte, replacements, WizardRunKind.AsNewItem, new object[0]);
            }
            catch (WizardCancelledException)
            {
                return null;
            }

            // CreateDirectory does nothing if the folder already exists. WriteAllText then
            // overwrites any file of the same name.
            var itemFolder = Path.Combine(projectFolder, name);
            Directory.CreateDirectory(itemFolder);
            var generated = new List<string>();
            foreach (var templateItem in template.Element(templateNamespace + "TemplateContent").Elements(templateNamespace + "ProjectItem"))
            {
                var target = Path.Combine(itemFolder, (string)templateItem.Attribute("TargetFileName"));
                // The wizard can veto each file by its full target path. A skipped file is neither
                // written nor reported to the wizard later.
                if (!wizard.ShouldAddProjectItem(target))
                {
                    continue;
                }
                var text = File.ReadAllText(Path.Combine(templateFolder, templateItem.Value));
                // A missing attribute converts to null, so such a file is copied unchanged.
                if ((bool?)templateItem.Attribute("ReplaceParameters") == true)
                {
                    // Each key is replaced over the whole text in turn. For example, "class
                    // $rootname$" with the name "Ribbon1" becomes "class Ribbon1".
                    text = replacements.Aggregate(text, (current, replacement) => current.Replace(replacement.Key, replacement.Value));
                }
                File.WriteAllText(target, text);
                generated.Add(target);
            }

            // The template must have written this file. Its Type attribute must be a loaded type
            // id, or the dictionary lookup throws KeyNotFoundException.
            var spdataPath = Path.Combine(itemFolder, "SharePointProjectItem.spdata");
            var spdata = XDocument.Load(spdataPath).Root;
            var item = new SharePointProjectItem(Project, projectService.ProjectItemTypes[(string)spdata.Attribute("Type")], name, spdataPath);
            foreach (var file in spdata.Descendants(spdata.Name.Namespace + "ProjectItemFile"))
            {
                // Type must name a DeploymentType member exactly, or Enum.Parse throws. Each file
                // added raises the type's FileAdded.
                item.Add((string)file.Attribute("Source"), (DeploymentType)Enum.Parse(typeof(DeploymentType), (string)file.Attribute("Type")));
            }

            foreach (var path in generated)
            {
                var projectItem = new DteProjectItem(Path.GetFileName(path), dte, dteProject);
                // Only the spdata file is joined to the SharePoint item, so converting any other
                // generated project item through the service throws.
                if (path == spdataPath)
                {
                    projectService.Join(projectItem, item);
                }
                wizard.ProjectItemFinishedGenerating(projectItem);
            }
            // The returned list is read from disk, so it also includes files that were already in
            // the folder or that the wizard wrote itself.
            wizard.RunFinished();
            return Directory.GetFiles(itemFolder, "*", SearchOption.AllDirectories);
        }

        public void Rename(string name, string newName)
        {
            // Renaming raises the type's ProjectItemNameChanged with the old name. The folder on
            // disk keeps its name.
            Find(name).Name = newName;
        }

        public void Remove(string name)
        {
            // Dispose raises ProjectItemDisposing and then drops the item from Project.Items. Its
            // files stay on disk.
            Find(name).Dispose();
        }

        public SharePointProjectItem Find(string name)
        {
            // The name match is exact and case-sensitive. With duplicate names, the item added
            // first wins.
            return Project.Items.FirstOrDefault(item => item.Name == name) ?? throw new ArgumentException("No item is named " + name);
        }
    }
}
