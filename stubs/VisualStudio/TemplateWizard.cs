// Stand-in for Visual Studio's template wizard interface: what a template's WizardExtension implements.
using System;
using System.Collections.Generic;
using EnvDTE;

namespace Microsoft.VisualStudio.TemplateWizard
{
    public interface IWizard
    {
        void BeforeOpeningFile(ProjectItem projectItem);
        void ProjectFinishedGenerating(Project project);
        void ProjectItemFinishedGenerating(ProjectItem projectItem);
        void RunFinished();
        void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams);
        bool ShouldAddProjectItem(string filePath);
    }

    public enum WizardRunKind
    {
        AsNewProject,
        AsNewItem,
        AsMultiProject
    }

    /// <summary>
    /// Thrown from a wizard to make the host abandon the template.
    /// </summary>
    public class WizardCancelledException : Exception
    {
        public WizardCancelledException(string message) : base(message)
        {
        }
    }
}
