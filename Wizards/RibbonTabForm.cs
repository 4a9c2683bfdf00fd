/*
 * First page of the ribbon wizard. It collects a new tab's name and title and a list template
 * choice, and it copies the title into a preview label as the user types. The template list is
 * filled, with its first entry selected, when the form is built. When the base form's Next handler
 * calls ValidateInfo, the checked values are copied into the RibbonSettings object that the
 * constructor received and that the other pages share.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Drawing;

namespace Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards
{
    /// <summary>
    /// This form will prompt the user with properties of the new ribbon tab
    /// </summary>
    class RibbonTabForm : WizardBaseForm
    {
        private IContainer components;

        private Panel panel1;
        private Label label2;
        private ListBox listBoxListTemplate;
        private PictureBox pictureBoxNewTab;
        private TextBox textBoxTabTitle;
        private Label label4;
        private TextBox textBoxTabName;
        private Label label3;
        private Label labelTabName;
        private GroupBox groupBox1;

        /// <summary>
        /// Shared with the other wizard pages; this form writes to it only in ValidateInfo, and
        /// only after both text boxes pass their checks.
        /// </summary>
        private RibbonSettings ribbonSettings;

        /// <summary>
        /// Disposes the object releasing all unmanaged resources currently being held
        /// </summary>
        /// <param name="disposing">true to dispose of the resources</param>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose, not on the finalizer
            // path where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.groupBox1 = new GroupBox();
            this.labelTabName = new Label();
            this.pictureBoxNewTab = new PictureBox();
            this.label2 = new Label();
            this.listBoxListTemplate = new ListBox();
            this.textBoxTabTitle = new TextBox();
            this.label4 = new Label();
            this.textBoxTabName = new TextBox();
            this.label3 = new Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            this.Button_Previous.TabIndex = 6;
            this.Button_Next.TabIndex = 7;
            this.Button_Cancel.TabIndex = 9;
            this.Button_Finish.TabIndex = 8;
                    // 
                    // panel1
                    // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.listBoxListTemplate);
            this.panel1.Controls.Add(this.textBoxTabTitle);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.textBoxTabName);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(15, 98);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(771, 382);
            this.panel1.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelTabName);
            this.groupBox1.Controls.Add(this.pictureBoxNewTab);
            this.groupBox1.Location = new System.Drawing.Point(441, 2);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(319, 213);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Preview";
            // 
            // labelTabName
            // 
            this.labelTabName.AutoEllipsis = true;
            this.labelTabName.BackColor = System.Drawing.Color.White;
            this.labelTabName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular,
                                                             System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.labelTabName.Location = new System.Drawing.Point(15, 54);
            this.labelTabName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTabName.MaximumSize = new System.Drawing.Size(89, 32);
            this.labelTabName.Name = "labelTabName";
            this.labelTabName.Size = new System.Drawing.Size(89, 32);
            this.labelTabName.TabIndex = 30;
            this.labelTabName.Text = "My tab";
            this.labelTabName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxNewTab
            // 
            this.pictureBoxNewTab.Image = global::Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards.Properties.Resources.NewTab;
            this.pictureBoxNewTab.Location = new System.Drawing.Point(12, 25);
            this.pictureBoxNewTab.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxNewTab.Name = "pictureBoxNewTab";
            this.pictureBoxNewTab.Size = new System.Drawing.Size(259, 87);
            this.pictureBoxNewTab.TabIndex = 26;
            this.pictureBoxNewTab.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                                                       System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label2.Location = new System.Drawing.Point(4, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Select list template:";
            // 
            // listBoxListTemplate
            // 
            this.listBoxListTemplate.FormattingEnabled = true;
            this.listBoxListTemplate.ItemHeight = 16;
            this.listBoxListTemplate.Location = new System.Drawing.Point(5, 27);
            this.listBoxListTemplate.Margin = new System.Windows.Forms.Padding(4);
            this.listBoxListTemplate.Name = "listBoxListTemplate";
            this.listBoxListTemplate.Size = new System.Drawing.Size(407, 68);
            this.listBoxListTemplate.TabIndex = 1;
            // 
            // textBoxTabTitle
            // 
            this.textBoxTabTitle.Location = new System.Drawing.Point(5, 191);
            this.textBoxTabTitle.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTabTitle.MaxLength = 100;
            this.textBoxTabTitle.Name = "textBoxTabTitle";
            this.textBoxTabTitle.Size = new System.Drawing.Size(407, 22);
            this.textBoxTabTitle.TabIndex = 5;
            this.textBoxTabTitle.Text = "My Tab";
            this.textBoxTabTitle.TextChanged += new System.EventHandler(textBoxTabTitle_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                                                       System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label4.Location = new System.Drawing.Point(4, 169);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "Specify tab title:";
            // 
            // textBoxTabName
            // 
            this.textBoxTabName.Location = new System.Drawing.Point(5, 128);
            this.textBoxTabName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTabName.MaxLength = 100;
            this.textBoxTabName.Name = "textBoxTabName";
            this.textBoxTabName.Size = new System.Drawing.Size(407, 22);
            this.textBoxTabName.TabIndex = 3;
            this.textBoxTabName.Text = "MyTab";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                                                       System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label3.Location = new System.Drawing.Point(4, 106);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "Specify tab name:";
            // 
            // RibbonTabForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(792, 561);
            this.Controls.Add(this.panel1);
            this.Margin = new Padding(5);
            this.Name = "RibbonTabForm";
            this.Text = "SharePoint Configuration Wizard";
            this.Controls.SetChildIndex(this.Button_Previous, 0);
            this.Controls.SetChildIndex(this.Button_Next, 0);
            this.Controls.SetChildIndex(this.Button_Cancel, 0);
            this.Controls.SetChildIndex(this.Button_Finish, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Properties

        /// <summary>
        /// get the GUID registration ID of the selected List Template Type
        /// </summary>
        internal int RegistrationID
        {
            // Casts the selected list box entry back to the ListTemplateType that populateLists
            // added and returns its int ListTemplateID.
            get { return ((ListTemplateType) listBoxListTemplate.SelectedItem).ListTemplateID; }
        }

        /// <summary>
        /// get the name of the new tab
        /// </summary>
        internal string NewTabName
        {
            get { return textBoxTabName.Text; }
        }

        /// <summary>
        /// get the title of the new tab
        /// </summary>
        internal string NewTabTitle
        {
            get { return textBoxTabTitle.Text; }
        }

        internal string DeploymentDescription
        {
            // Returns the selected template's ToString text, which ValidateInfo stores as the
            // ribbon location.
            get { return listBoxListTemplate.SelectedItem.ToString(); }
        }

        #endregion Properties

        internal RibbonTabForm()
        {
            InitializeComponent();
            Label_WizardFormDescription.Text = "Specify ribbon tab properties";
            // Runs after InitializeComponent so the list box already exists; the constructor that
            // takes settings chains to this one, so both paths fill the list.
            populateLists();
        }

        internal RibbonTabForm(RibbonSettings ribbonSettings) : this()
        {
            this.ribbonSettings = ribbonSettings;
        }

        /// <summary>
        /// Populate the lists on this form
        /// </summary>
        private void populateLists()
        {
            listBoxListTemplate.Items.AddRange(ListTemplateHelper.GetListTemplateTypes().ToArray());
            // Preselecting index 0 gives RegistrationID and DeploymentDescription a SelectedItem
            // even if the user never clicks the list.
            listBoxListTemplate.SelectedIndex = 0;
        }


        /// <summary>
        /// validate the user input to this form
        /// </summary>
        /// <returns>true if the data is valid</returns>
        public override bool ValidateInfo()
        {
            // Trimming rejects input that is only whitespace as well as empty input: "  " trims to
            // "". The name is checked before the title, so only the first missing field is
            // reported and focused.
            if (textBoxTabName.Text.Trim() == "")
            {
                MessageBox.Show("Please specify tab name");
                textBoxTabName.Focus();
                return false;
            }
            if (textBoxTabTitle.Text.Trim() == "")
            {
                MessageBox.Show("Please specify tab title");
                textBoxTabTitle.Focus();
                return false;
            }

            // save the user selected parameters into shared session state
            ribbonSettings.UseExistingTab = false;
            // With UseExistingTab set to false above, these values make
            // RibbonWizard.ConfigureRibbonCustomAction pick and fill the new-tab template.
            ribbonSettings.RegistrationID = RegistrationID;
            ribbonSettings.NewTabName = NewTabName;
            ribbonSettings.NewTabTitle = NewTabTitle;
            ribbonSettings.RibbonLocation = DeploymentDescription;

            return true;
        }

        /// <summary>
        /// Fires the text changed event of the tab title text box
        /// </summary>
        /// <param name="sender">object calling this method</param>
        /// <param name="e">event arguments of the event that called this method</param>
        private void textBoxTabTitle_TextChanged(object sender, EventArgs e)
        {
            // Updates the preview on each edit; the label's 89x32 maximum size and AutoEllipsis
            // cut long titles short with an ellipsis.
            labelTabName.Text = textBoxTabTitle.Text;
        }
    }
}
