/*
 * Wizard page that collects a ribbon group's name and title. The preview label follows the title
 * as it is typed, and ValidateInfo copies both values into the RibbonSettings passed to the
 * constructor. ValidateInfo relies on the form having been built with that settings instance.
 */
using System;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards
{
    internal partial class RibbonGroupForm : WizardBaseForm
    {
        /// <summary>
        /// The shared settings object; this form writes to it only in ValidateInfo, and only after
        /// both fields pass their checks.
        /// </summary>
        private RibbonSettings ribbonSettings;

        internal string NewGroupName
        {
            get
            {
                return this.textBoxGroupName.Text;
            }
        }

        internal string NewGroupTitle
        {
            get
            {
                return this.textBoxGroupTitle.Text;
            }
        }
        internal RibbonGroupForm()
        {
            InitializeComponent();
            Label_WizardFormDescription.Text = "Specify ribbon group properties";
        }

        internal RibbonGroupForm(RibbonSettings ribbonSettings)
            : this()
        {
            this.ribbonSettings = ribbonSettings;
        }


        private void RibbonGroupForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the title into the preview label on every change. The label has AutoEllipsis set
        /// and a fixed maximum size, so a long title is shortened on screen.
        /// </summary>
        private void textBoxGroupTitle_TextChanged(object sender, EventArgs e)
        {
            this.labelGroupName.Text = this.textBoxGroupTitle.Text;
        }

        #region IWizardForm Members

        public override bool ValidateInfo()
        {
            // Trimming makes whitespace-only input count as empty, but the text that gets stored
            // is the untrimmed text.
            if (textBoxGroupName.Text.Trim() == "")
            {
                MessageBox.Show("Please specify group name");
                textBoxGroupName.Focus();
                return false;
            }
            if (textBoxGroupTitle.Text.Trim() == "")
            {
                MessageBox.Show("Please specify group title");
                textBoxGroupTitle.Focus();
                return false;
            }

            // Both fields are written together only after both checks pass, so a failed validation
            // leaves the settings unchanged.
            ribbonSettings.NewGroupName = NewGroupName;
            ribbonSettings.NewGroupTitle = NewGroupTitle;
            return true;
        }

        #endregion
    }
}
