using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;

namespace Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards
{
    /// <summary>
    /// This form will serve as the base class for all forms within this wizard solution. 
    /// It will wrap the behavior of derived forms within this wizard and also handle user interaction with the dialog wizard via Previous, Next, Cancel, and Finish buttons
    /// </summary>
    public partial class WizardBaseForm : Form
    {
        public WizardBaseForm()
        {
            // Mono scales the controls a derived form inherits a second time when the derived
            // designer code sets AutoScaleDimensions; holding layout until the form loads scales
            // every control once.
            SuspendLayout();
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            ResumeLayout();
            base.OnLoad(e);
        }

        /// <summary>
        /// This property stores the result from the RunWizard method that was called
        /// </summary>
        public WizardWindowResult WizardWindowResult { get; protected set; }

        /// <summary>
        /// This is the textual description of the form - derived classes will set this property to show the current point in progress within the wizard
        /// </summary>
        public string WizardFormDescription
        {
            get { return Label_WizardFormDescription.Text; }
            set { Label_WizardFormDescription.Text = value; }
        }

        /// <summary>
        /// Validate whatever was entered on the form
        /// </summary>
        /// <returns>true if the user selections/input is valid</returns>
        public virtual bool ValidateInfo()
        {
            return true;
        }

        /// <summary>
        /// Handle's the user's interaction over the Previous button
        /// </summary>
        /// <param name="sender">object calling this method</param>
        /// <param name="e">event arguments of the event that called this method</param>
        private void Button_Previous_Click(object sender, EventArgs e)
        {
            WizardWindowResult = WizardWindowResult.Previous;
            // Hide ends the ShowDialog call in the wizard loop but keeps the form alive, so
            // Previous can show it again; the loop disposes the forms.
            Hide();
        }

        /// <summary>
        /// Handle's the user's interaction over the Next button
        /// </summary>
        /// <param name="sender">object calling this method</param>
        /// <param name="e">event arguments of the event that called this method</param>
        private void Button_Next_Click(object sender, EventArgs e)
        {
            // Next leaves the form only when ValidateInfo accepts the input; derived forms save
            // their values into the shared settings there.
            if (ValidateInfo())
            {
                WizardWindowResult = WizardWindowResult.Next;
                ValidateInfo();
                Hide();
            }
        }

        /// <summary>
        /// Handle's the user's interaction over the Cancel button
        /// </summary>
        /// <param name="sender">object calling this method</param>
        /// <param name="e">event arguments of the event that called this method</param>
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            // Answering No leaves the form open and WizardWindowResult unchanged.
            DialogResult userResponse = MessageBox.Show("Are you sure you want to cancel this wizard?",
                                                        "Microsoft Visual Studio", MessageBoxButtons.YesNo);
            if (userResponse == DialogResult.Yes)
            {
                WizardWindowResult = WizardWindowResult.Cancel;
                Hide();
            }
        }

        /// <summary>
        /// Handle's the user's interaction over the Finish button
        /// </summary>
        /// <param name="sender">object calling this method</param>
        /// <param name="e">event arguments of the event that called this method</param>
        private void Button_Finish_Click(object sender, EventArgs e)
        {
            // Finish validates too, so the last form's values are saved before the caller reads
            // them.
            if (ValidateInfo())
            {
                WizardWindowResult = WizardWindowResult.Finish;
                Hide();
            }
        }

        /// <summary>
        /// This property is to be used by derived classes to properly show their positions within the wizard
        /// </summary>
        public WizardFormPosition WizardFormPosition
        {
            get { return _wizardFormPosition; }
            // Enables only the buttons that fit the position; Cancel is never touched. The field
            // defaults to Single, which allows only Finish, so multi-form wizards must set a
            // position on every form.
            set
            {
                _wizardFormPosition = value;
                switch (_wizardFormPosition)
                {
                    case WizardFormPosition.Single:
                        Button_Previous.Enabled = false;
                        Button_Next.Enabled = false;
                        Button_Finish.Enabled = true;
                        break;
                    case WizardFormPosition.First:
                        Button_Previous.Enabled = false;
                        Button_Next.Enabled = true;
                        Button_Finish.Enabled = false;
                        break;
                    case WizardFormPosition.Middle:
                        Button_Previous.Enabled = true;
                        Button_Next.Enabled = true;
                        Button_Finish.Enabled = false;
                        break;
                    case WizardFormPosition.Last:
                        Button_Previous.Enabled = true;
                        Button_Next.Enabled = false;
                        Button_Finish.Enabled = true;
                        break;
                    default:
                        // Only the four listed positions are handled; any other enum value throws.
                        throw new Exception("Unrecognized WizardFormPosition value: " +
                                            _wizardFormPosition.ToString());
                }
            }
        }
        private WizardFormPosition _wizardFormPosition = Wizards.WizardFormPosition.Single;

        /// <summary>
        /// Handle's the user's interaction over the help button
        /// </summary>
        /// <param name="sender">object calling this method</param>
        /// <param name="e">event arguments of the event that called this method</param>
        private void WizardBaseForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Point to insightful or helpful webpage
            e.Cancel = true;
            // Cancelling the event above keeps the form out of context-help mode; a browser opens
            // instead.
            Process.Start("http://msdn.microsoft.com");
        }

        /// <summary>
        /// Handle's the user's interaction over the form's closing menu item
        /// </summary>
        /// <param name="sender">object calling this method</param>
        /// <param name="e">event arguments of the event that called this method</param>
        private void WizardBaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel out of this window. A form that a button has already hidden is only ending
            // its dialog, which Mono reports as a user close too.
            if (e.CloseReason != CloseReason.UserClosing || !Visible) return;

            // Only a user close, such as the title-bar X or Alt+F4, is confirmed; closes for other
            // reasons pass through without a prompt.
            if (MessageBox.Show("Are you sure you want to cancel this wizard?",
                                "Microsoft Visual Studio", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Yes turns the close into a Cancel result, the same as the Cancel button.
                WizardWindowResult = WizardWindowResult.Cancel;
                Hide();
            }
            else
            {
                // No keeps the dialog open.
                e.Cancel = true;
            }
        }
    }
}
