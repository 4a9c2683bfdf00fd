/*
 * Declares the values for a wizard form's place in a sequence and for how a wizard window closed.
 */
namespace Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards
{
    public enum WizardFormPosition
    {
        First,
        Middle,
        Last,
        Single
    }

    public enum WizardWindowResult
    {
        Previous,
        Next,
        Cancel,
        Finish
    }

}
