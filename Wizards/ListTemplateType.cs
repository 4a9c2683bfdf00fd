/*
 * Pairs a list template ID with a name, which ToString returns so that controls listing these
 * objects show the name.
 */
namespace Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards
{
    class ListTemplateType
    {
        internal int ListTemplateID;
        internal string ListTemplateName;

        public override string ToString()
        {
            return ListTemplateName;
        }
    }
}
