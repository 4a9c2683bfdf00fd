/*
 * Holds the choices for a ribbon project item as get/set properties with no checks. Wizard pages
 * share one instance; RibbonGroupForm fills NewGroupName and NewGroupTitle.
 */
using System;

namespace Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards
{
    internal class RibbonSettings
    {
        internal string RibbonLocation { get; set; }
        internal string ProjectItemName { get; set; }
        internal Uri DeploymentLocation { get; set; }
        internal bool IsSandboxedSolution { get; set; }
        internal string AssetsDocumentLibrary { get; set; }
        internal string AssetsDocumentLibraryVRootName { get; set; }
        internal bool UseExistingTab { get; set; }
        internal string SelectedTab { get; set; }
        internal int RegistrationID { get; set; }
        internal string Location { get; set; }
        internal string NewTabName { get; set; }
        internal string NewTabTitle { get; set; }
        /// <summary>
        /// Set by RibbonGroupForm.ValidateInfo with the text as typed, which may include leading or
        /// trailing spaces.
        /// </summary>
        internal string NewGroupName { get; set; }
        internal string NewGroupTitle { get; set; }

    }//end of RibbonSettings class
}
