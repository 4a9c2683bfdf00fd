// Stand-in for Visual Studio's automation objects: the plain DTE, project and project item that the host hands
// to a wizard. The DTE is also the OLE service provider that hands out the SharePoint project service.
using System;
using System.Collections.Generic;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.SharePoint;

namespace VisualStudio
{
    public class Dte : DTE2, Microsoft.VisualStudio.OLE.Interop.IServiceProvider
    {
        private const int E_NOINTERFACE = unchecked((int)0x80004002);
        private readonly Dictionary<Guid, object> services = new Dictionary<Guid, object>();

        public Dte(ISharePointProjectService sharePointProjectService)
        {
            services[typeof(ISharePointProjectService).GUID] = sharePointProjectService;
        }

        /// <summary>The projects selected in Solution Explorer.</summary>
        public Project[] SelectedProjects { get; set; }

        public object ActiveSolutionProjects { get { return SelectedProjects; } }

        public int QueryService(ref Guid guidService, ref Guid riid, out object service)
        {
            return services.TryGetValue(guidService, out service) ? 0 : E_NOINTERFACE;
        }
    }

    public class DteProject : Project
    {
    }

    public class DteProjectItem : ProjectItem
    {
        public DteProjectItem(string name, DTE dte, Project containingProject)
        {
            Name = name;
            DTE = dte;
            ContainingProject = containingProject;
        }

        public string Name { get; set; }
        public DTE DTE { get; private set; }
        public Project ContainingProject { get; private set; }
    }
}
