/*
 * Holds a site library's name and virtual root and derives the last path segment of that root.
 */
using System;
using System.Linq;

namespace Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards
{
    //Class to display the required attribues in Site specified by user.
    public class SiteLibraryInfo
    {
        public string LibraryName { get; set; }
        public string LibraryVRoot { get; set; }
        public string LibraryVRootName
        {
            get
            {
                if (!LibraryVRoot.Contains("/"))
                {
                    return LibraryVRoot;
                }
                // Takes the text after the last slash. For example, "sites/a/Assets" gives
                // "Assets", and "a/" gives an empty string.
                return LibraryVRoot.Substring(LibraryVRoot.LastIndexOf('/') + 1);
            }
        }
    }
}
