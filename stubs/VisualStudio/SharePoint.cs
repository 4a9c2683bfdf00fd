// Stand-in for Visual Studio's SharePoint tools: only the types and members that the two parts use.
using System;
using System.ComponentModel;

namespace Microsoft.VisualStudio.SharePoint
{
    /// <summary>
    /// Names the item type that an exported ISharePointProjectItemTypeProvider defines.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SharePointProjectItemTypeAttribute : Attribute
    {
        public SharePointProjectItemTypeAttribute(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }

    /// <summary>
    /// Names the embedded bitmap that Solution Explorer shows for items of the type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SharePointProjectItemIconAttribute : Attribute
    {
        public SharePointProjectItemIconAttribute(string iconResourceName)
        {
            IconResourceName = iconResourceName;
        }

        public string IconResourceName { get; private set; }
    }

    public interface ISharePointProjectItemTypeProvider
    {
        void InitializeType(ISharePointProjectItemTypeDefinition projectItemTypeDefinition);
    }

    public interface ISharePointProjectItemTypeDefinition
    {
        string Name { get; set; }
        SupportedDeploymentScopes SupportedDeploymentScopes { get; set; }
        SupportedTrustLevels SupportedTrustLevels { get; set; }
        ISharePointProjectService ProjectService { get; }

        event EventHandler<SharePointProjectItemEventArgs> ProjectItemInitialized;
        event EventHandler<NameChangedEventArgs> ProjectItemNameChanged;
        event EventHandler<SharePointProjectItemEventArgs> ProjectItemDisposing;
        event EventHandler<SharePointProjectItemFileEventArgs> FileAdded;
    }

    /// <summary>
    /// Declares only Logger and Convert, a small part of the SharePoint tools' project service
    /// interface.
    /// </summary>
    public interface ISharePointProjectService
    {
        ISharePointProjectLogger Logger { get; }
        TResult Convert<TSource, TResult>(TSource source);
    }

    public interface ISharePointProjectLogger
    {
        void WriteLine(string message, LogCategory category);
    }

    public interface ISharePointProject : INotifyPropertyChanged
    {
        string Name { get; }
        Uri SiteUrl { get; }
        void Synchronize();
    }

    public interface ISharePointProjectItem
    {
        string Name { get; }
        /// <summary>The full path of the item's SharePointProjectItem.spdata.</summary>
        string FullPath { get; }
        ISharePointProject Project { get; }
        ISharePointProjectItemFileCollection Files { get; }
    }

    public interface ISharePointProjectItemFileCollection
    {
        ISharePointProjectItemFile AddFromFile(string path);
    }

    public interface ISharePointProjectItemFile
    {
        /// <summary>The file's path relative to its item's folder.</summary>
        string Source { get; }
        DeploymentType DeploymentType { get; set; }
    }

    public enum LogCategory
    {
        /// <summary>
        /// Only Verbose is declared; the SharePoint tools' LogCategory also has Message, Warning
        /// and Error.
        /// </summary>
        Verbose
    }

    /// <summary>
    /// Only three values are declared; the SharePoint tools' DeploymentType has more, such as
    /// TemplateFile and RootFile.
    /// </summary>
    public enum DeploymentType
    {
        NoDeployment,
        ElementManifest,
        ElementFile
    }

    /// <summary>
    /// The SharePoint tools' flags also include Farm and WebApplication scopes.
    /// </summary>
    [Flags]
    public enum SupportedDeploymentScopes
    {
        None = 0,
        Site = 4,
        Web = 8
    }

    [Flags]
    public enum SupportedTrustLevels
    {
        None = 0,
        FullTrust = 1,
        Sandboxed = 2
    }

    public class SharePointProjectItemEventArgs : EventArgs
    {
        public SharePointProjectItemEventArgs(ISharePointProjectItem projectItem)
        {
            ProjectItem = projectItem;
        }

        public ISharePointProjectItem ProjectItem { get; private set; }
    }

    public class NameChangedEventArgs : EventArgs
    {
        public NameChangedEventArgs(string oldName)
        {
            OldName = oldName;
        }

        public string OldName { get; private set; }
    }

    public class SharePointProjectItemFileEventArgs : EventArgs
    {
        public SharePointProjectItemFileEventArgs(ISharePointProjectItemFile projectItemFile)
        {
            ProjectItemFile = projectItemFile;
        }

        public ISharePointProjectItemFile ProjectItemFile { get; private set; }
    }
}
