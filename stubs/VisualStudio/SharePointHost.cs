// Stand-in for the SharePoint tools' host side: the plain working project service, project, item, file
// and item type classes that Visual Studio would create. Items live in memory; nothing talks to a server.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition.Hosting;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Microsoft.VisualStudio.SharePoint
{
    public class SharePointProjectService : ISharePointProjectService
    {
        private readonly Dictionary<object, object> counterparts = new Dictionary<object, object>();

        public SharePointProjectService()
        {
            Logger = new ConsoleLogger();
            ProjectItemTypes = new Dictionary<string, SharePointProjectItemTypeDefinition>();
        }

        public ISharePointProjectLogger Logger { get; private set; }

        /// <summary>The loaded item type definitions, by type id.</summary>
        public Dictionary<string, SharePointProjectItemTypeDefinition> ProjectItemTypes { get; private set; }

        /// <summary>
        /// Creates each ISharePointProjectItemTypeProvider that the assembly exports through MEF and has
        /// it initialize a new definition of its type.
        /// </summary>
        public void LoadItemTypes(Assembly assembly)
        {
            var container = new CompositionContainer(new AssemblyCatalog(assembly));
            foreach (var provider in container.GetExportedValues<ISharePointProjectItemTypeProvider>())
            {
                var providerType = provider.GetType();
                var id = providerType.GetCustomAttribute<SharePointProjectItemTypeAttribute>().Id;
                var iconName = providerType.GetCustomAttribute<SharePointProjectItemIconAttribute>().IconResourceName;
                var definition = new SharePointProjectItemTypeDefinition(this, id,
                    new Bitmap(providerType.Assembly.GetManifestResourceStream(iconName)));
                provider.InitializeType(definition);
                ProjectItemTypes[id] = definition;
            }
        }

        /// <summary>Records the SharePoint counterpart of a Visual Studio project or project item.</summary>
        public void Join(object visualStudioObject, object sharePointObject)
        {
            counterparts[visualStudioObject] = sharePointObject;
        }

        /// <summary>
        /// Only objects passed to Join as the first argument convert here, and any other object
        /// throws KeyNotFoundException. Visual Studio's service converts its automation objects and
        /// the SharePoint objects in both directions.
        /// </summary>
        public TResult Convert<TSource, TResult>(TSource source)
        {
            return (TResult)counterparts[source];
        }
    }

    public class ConsoleLogger : ISharePointProjectLogger
    {
        /// <summary>
        /// Writes to the console, where the SharePoint tools' logger writes to Visual Studio's
        /// Output window.
        /// </summary>
        public void WriteLine(string message, LogCategory category)
        {
            Console.WriteLine("[{0}] {1}", category, message);
        }
    }

    public class SharePointProjectItemTypeDefinition : ISharePointProjectItemTypeDefinition
    {
        public SharePointProjectItemTypeDefinition(ISharePointProjectService projectService, string id, Bitmap icon)
        {
            ProjectService = projectService;
            Id = id;
            Icon = icon;
        }

        public string Id { get; private set; }
        public Bitmap Icon { get; private set; }
        public string Name { get; set; }
        public SupportedDeploymentScopes SupportedDeploymentScopes { get; set; }
        public SupportedTrustLevels SupportedTrustLevels { get; set; }
        public ISharePointProjectService ProjectService { get; private set; }

        public event EventHandler<SharePointProjectItemEventArgs> ProjectItemInitialized;
        public event EventHandler<NameChangedEventArgs> ProjectItemNameChanged;
        public event EventHandler<SharePointProjectItemEventArgs> ProjectItemDisposing;
        public event EventHandler<SharePointProjectItemFileEventArgs> FileAdded;

        internal void OnProjectItemInitialized(ISharePointProjectItem item)
        {
            ProjectItemInitialized?.Invoke(item, new SharePointProjectItemEventArgs(item));
        }

        internal void OnProjectItemNameChanged(ISharePointProjectItem item, string oldName)
        {
            ProjectItemNameChanged?.Invoke(item, new NameChangedEventArgs(oldName));
        }

        internal void OnProjectItemDisposing(ISharePointProjectItem item)
        {
            ProjectItemDisposing?.Invoke(item, new SharePointProjectItemEventArgs(item));
        }

        internal void OnFileAdded(ISharePointProjectItem item, ISharePointProjectItemFile file)
        {
            FileAdded?.Invoke(item, new SharePointProjectItemFileEventArgs(file));
        }
    }

    public class SharePointProject : ISharePointProject
    {
        private Uri siteUrl;

        public SharePointProject(string name, Uri siteUrl)
        {
            Name = name;
            this.siteUrl = siteUrl;
            Items = new List<SharePointProjectItem>();
        }

        public string Name { get; private set; }
        public List<SharePointProjectItem> Items { get; private set; }

        public Uri SiteUrl
        {
            get { return siteUrl; }
            set
            {
                siteUrl = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SiteUrl"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The items change this model as they change, so there is nothing to catch up on.</summary>
        public void Synchronize()
        {
        }
    }

    /// <summary>
    /// An item of a loaded type: creating it initializes it in its project, and Dispose removes it.
    /// </summary>
    public class SharePointProjectItem : ISharePointProjectItem, ISharePointProjectItemFileCollection, IDisposable
    {
        private readonly SharePointProject project;
        private readonly SharePointProjectItemTypeDefinition type;
        private string name;

        public SharePointProjectItem(SharePointProject project, SharePointProjectItemTypeDefinition type, string name, string fullPath)
        {
            this.project = project;
            this.type = type;
            this.name = name;
            FullPath = fullPath;
            FileList = new List<SharePointProjectItemFile>();
            project.Items.Add(this);
            type.OnProjectItemInitialized(this);
        }

        public string FullPath { get; private set; }
        public ISharePointProject Project { get { return project; } }
        public ISharePointProjectItemFileCollection Files { get { return this; } }
        public List<SharePointProjectItemFile> FileList { get; private set; }

        public string Name
        {
            get { return name; }
            set
            {
                var oldName = name;
                name = value;
                type.OnProjectItemNameChanged(this, oldName);
            }
        }

        public ISharePointProjectItemFile AddFromFile(string path)
        {
            return Add(path, DeploymentType.NoDeployment);
        }

        /// <summary>Adds a file of the item's folder with the deployment type it starts with.</summary>
        public ISharePointProjectItemFile Add(string path, DeploymentType deploymentType)
        {
            var folder = Path.GetDirectoryName(FullPath);
            var source = Path.Combine(folder, path).Substring(folder.Length + 1);
            var file = new SharePointProjectItemFile { Source = source, DeploymentType = deploymentType };
            FileList.Add(file);
            type.OnFileAdded(this, file);
            return file;
        }

        public void Dispose()
        {
            type.OnProjectItemDisposing(this);
            project.Items.Remove(this);
        }
    }

    public class SharePointProjectItemFile : ISharePointProjectItemFile
    {
        public string Source { get; set; }
        public DeploymentType DeploymentType { get; set; }
    }
}
