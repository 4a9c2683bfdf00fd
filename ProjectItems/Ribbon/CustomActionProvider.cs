using System.ComponentModel;
using System.ComponentModel.Composition;

namespace Microsoft.VisualStudio.SharePoint.ProjectExtensions.ProjectItems.Ribbon
{
    /// <summary>
    /// The type string must match the item type identifier used by the project item templates; the
    /// icon is an embedded resource name, so renaming the bitmap or its folder breaks the lookup.
    /// </summary>
    [SharePointProjectItemType("Ribbon.CustomAction"),
     SharePointProjectItemIcon("Microsoft.VisualStudio.SharePoint.ProjectExtensions.ProjectItems.Resources.CustomAction_SolutionExplorer.bmp"),
     Export(typeof(ISharePointProjectItemTypeProvider))]
    internal class CustomActionProvider : ISharePointProjectItemTypeProvider
    {
        #region ISharePointProjectItemTypeProvider implementation

        /// <summary>
        /// Taken from the last type definition passed to InitializeType and shared by all items of
        /// this type.
        /// </summary>
        private ISharePointProjectService projectService;

        public void InitializeType(ISharePointProjectItemTypeDefinition projectItemTypeDefinition)
        {
            // The name of the item type.
            projectItemTypeDefinition.Name = "CustomAction";

            // By default, all items of this type can be deployed to a site collection or a web.
            projectItemTypeDefinition.SupportedDeploymentScopes = SupportedDeploymentScopes.Site | SupportedDeploymentScopes.Web;

            // By default, all items of this type will be capable of having its trust levels adjusted in the project.
            projectItemTypeDefinition.SupportedTrustLevels = SupportedTrustLevels.FullTrust | SupportedTrustLevels.Sandboxed;

            // Kept so the event handlers can reach the logger, and it must be set before the
            // handlers are attached because they use it without a null check.
            projectService = projectItemTypeDefinition.ProjectService;

            // Each initialized item attaches ProjectPropertyChanged to its project, and each
            // disposed item detaches it, so a project with several items of this type has one
            // subscription per live item and logs each property change once per item.
            projectItemTypeDefinition.ProjectItemInitialized += ProjectItemInitialized;
            projectItemTypeDefinition.ProjectItemNameChanged += ProjectItemNameChanged;
            projectItemTypeDefinition.ProjectItemDisposing += ProjectItemDisposing;

            projectItemTypeDefinition.FileAdded += projectItemTypeDefinition_FileAdded;
        }

        /// <summary>
        /// Marks every added file that is not the element manifest as an element file.
        /// </summary>
        private void projectItemTypeDefinition_FileAdded(object sender, SharePointProjectItemFileEventArgs e)
        {
            var message = string.Format("File added: {0}", e.ProjectItemFile.Source);
            projectService.Logger.WriteLine(message, LogCategory.Verbose);
            // Files already marked as the element manifest keep that type, and any other
            // deployment type becomes ElementFile, so an added file is never deployed as a root
            // file or template.
            if (e.ProjectItemFile.DeploymentType != DeploymentType.ElementManifest)
            {
                e.ProjectItemFile.DeploymentType = DeploymentType.ElementFile;
            }
        }

        #endregion

        #region Event handling methods

        /// <summary>
        /// Initializes item after it has been added to a project.
        /// </summary>
        /// <remarks>
        /// You can replace the body of this method with implementation that is specific to your item type.
        /// </remarks>
        private void ProjectItemInitialized(object sender, SharePointProjectItemEventArgs e)
        {
            // Hook up to the project's property changed event.
            // This sample only logs changes that are made to the project.
            ((INotifyPropertyChanged)e.ProjectItem.Project).PropertyChanged += new PropertyChangedEventHandler(ProjectPropertyChanged);
        }

        /// <summary>
        /// Logs project item name changes.
        /// </summary>
        /// <remarks>
        /// You can replace the body of this method with implementation that is specific to your item type.
        /// </remarks>
        private void ProjectItemNameChanged(object sender, NameChangedEventArgs e)
        {
            // The sender is the renamed item, so item.Name already holds the new name while
            // e.OldName holds the previous one.
            var item = (ISharePointProjectItem)sender;
            var message = string.Format("The name of the {0} item changed to: {1}", e.OldName, item.Name);
            projectService.Logger.WriteLine(message, LogCategory.Verbose);
        }

        /// <summary>
        /// Logs project property changes.
        /// </summary>
        /// <remarks>
        /// You can replace the body of this method with implementation that is specific to your item type.
        /// </remarks>
        private void ProjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Assumes the sender is the project itself, since this handler is only attached to a
            // project's PropertyChanged event when an item is initialized.
            var project = (ISharePointProject)sender;
            var message = string.Format("The following property of the {0} project was changed: {1}", project.Name, e.PropertyName);
            projectService.Logger.WriteLine(message, LogCategory.Verbose);
        }

        /// <summary>
        /// Disposes item resources.
        /// </summary>
        /// <remarks>
        /// You can replace the body of this method with implementation that is specific to your item type.
        /// </remarks>
        private void ProjectItemDisposing(object sender, SharePointProjectItemEventArgs e)
        {
            // Unhook from the project's property changed event.
            ((INotifyPropertyChanged)e.ProjectItem.Project).PropertyChanged -= new PropertyChangedEventHandler(ProjectPropertyChanged);
        }

        #endregion
    }
}
