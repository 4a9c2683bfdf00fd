/*
 * Supplies fixed SharePoint list template choices: a list of ID and name pairs, and a mapping from
 * a ribbon location string to a template ID. The two methods share no state, and every ID the
 * mapping returns (100, 101, 106) also appears in the list.
 */
using System.Collections.Generic;

namespace Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards
{
    class ListTemplateHelper
    {
        /// <summary>
        /// Builds a new list on each call, so a caller can sort or remove entries without affecting
        /// later callers; entries stay in the order they are added here.
        /// </summary>
        internal static List<ListTemplateType> GetListTemplateTypes()
        {
            List<ListTemplateType> listTemplateTypes = new List<ListTemplateType>();

            listTemplateTypes.Add(new ListTemplateType() { ListTemplateID = 104, ListTemplateName = "Announcements List" });
            listTemplateTypes.Add(new ListTemplateType() { ListTemplateID = 106, ListTemplateName = "Calendar Events List" });
            listTemplateTypes.Add(new ListTemplateType() { ListTemplateID = 105, ListTemplateName = "Contacts List" });
            listTemplateTypes.Add(new ListTemplateType() { ListTemplateID = 130, ListTemplateName = "Data Connection Library List" });
            listTemplateTypes.Add(new ListTemplateType() { ListTemplateID = 110, ListTemplateName = "Data Sources" });
            listTemplateTypes.Add(new ListTemplateType() { ListTemplateID = 108, ListTemplateName = "Discussion Board" });
            listTemplateTypes.Add(new ListTemplateType() { ListTemplateID = 101, ListTemplateName = "Document Library" });
            listTemplateTypes.Add(new ListTemplateType() { ListTemplateID = 115, ListTemplateName = "Form Library List" });
            listTemplateTypes.Add(new ListTemplateType() { ListTemplateID = 1100, ListTemplateName = "Issue Tracking List" });
            listTemplateTypes.Add(new ListTemplateType() { ListTemplateID = 100, ListTemplateName = "Generic List" });
            listTemplateTypes.Add(new ListTemplateType() { ListTemplateID = 103, ListTemplateName = "Links List" });
            listTemplateTypes.Add(new ListTemplateType() { ListTemplateID = 109, ListTemplateName = "Picture Library" });
            listTemplateTypes.Add(new ListTemplateType() { ListTemplateID = 102, ListTemplateName = "Survey" });
            listTemplateTypes.Add(new ListTemplateType() { ListTemplateID = 107, ListTemplateName = "Tasks List" });

            return listTemplateTypes;
        }

        /// <summary>
        /// Matches ribbonLocation exactly and case-sensitively, so "ribbon.documents" is not a
        /// match. Example: "Ribbon.Documents" gives 101 and "Ribbon.Calendar.Calendar" gives 106.
        /// </summary>
        internal static int GetListIDForRibbonLocation(string ribbonLocation)
        {
            switch (ribbonLocation)
            {
                case "Ribbon.List":
                    return 100;       //100 - Generic List.

                case "Ribbon.Library":
                case "Ribbon.Documents":
                    return 101;		//101 - Document Library.

                case "Ribbon.Calendar.Events":
                case "Ribbon.Calendar.Calendar":
                    return 106;		//106 - Calendar Events List.

                // A null, empty or unlisted location such as "Ribbon.Tasks" lands here, giving the
                // same 100 as "Ribbon.List".
                default:
                    return 100;       //100 - Generic List.
            }
        }
    }
}
