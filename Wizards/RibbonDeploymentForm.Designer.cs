namespace Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards
{
    internal partial class RibbonDeploymentForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxSiteUrl;
        private System.Windows.Forms.Button buttonLoadLibraries;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox listBoxLibraries;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxSiteUrl = new System.Windows.Forms.TextBox();
            this.buttonLoadLibraries = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.listBoxLibraries = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // Button_Previous
            // 
            this.Button_Previous.TabIndex = 5;
            // 
            // Button_Next
            // 
            this.Button_Next.TabIndex = 6;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.TabIndex = 8;
            // 
            // Button_Finish
            // 
            this.Button_Finish.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(19, 102);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Specify site URL:";
            // 
            // textBoxSiteUrl
            // 
            this.textBoxSiteUrl.Location = new System.Drawing.Point(21, 128);
            this.textBoxSiteUrl.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxSiteUrl.Name = "textBoxSiteUrl";
            this.textBoxSiteUrl.Size = new System.Drawing.Size(580, 22);
            this.textBoxSiteUrl.TabIndex = 1;
            this.textBoxSiteUrl.TextChanged += new System.EventHandler(this.textBoxSiteUrl_TextChanged);
            // 
            // buttonLoadLibraries
            // 
            this.buttonLoadLibraries.Location = new System.Drawing.Point(615, 125);
            this.buttonLoadLibraries.Margin = new System.Windows.Forms.Padding(4);
            this.buttonLoadLibraries.Name = "buttonLoadLibraries";
            this.buttonLoadLibraries.Size = new System.Drawing.Size(160, 28);
            this.buttonLoadLibraries.TabIndex = 2;
            this.buttonLoadLibraries.Text = "Load libraries";
            this.buttonLoadLibraries.UseVisualStyleBackColor = true;
            this.buttonLoadLibraries.Click += new System.EventHandler(this.buttonLoadLibraries_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(19, 176);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(300, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "Select the document library for the ribbon\'s assets:";
            // 
            // listBoxLibraries
            // 
            this.listBoxLibraries.DisplayMember = "LibraryName";
            this.listBoxLibraries.FormattingEnabled = true;
            this.listBoxLibraries.ItemHeight = 16;
            this.listBoxLibraries.Location = new System.Drawing.Point(21, 198);
            this.listBoxLibraries.Margin = new System.Windows.Forms.Padding(4);
            this.listBoxLibraries.Name = "listBoxLibraries";
            this.listBoxLibraries.Size = new System.Drawing.Size(754, 260);
            this.listBoxLibraries.TabIndex = 4;
            // 
            // RibbonDeploymentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(792, 561);
            this.Controls.Add(this.listBoxLibraries);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonLoadLibraries);
            this.Controls.Add(this.textBoxSiteUrl);
            this.Controls.Add(this.label3);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "RibbonDeploymentForm";
            this.Text = "SharePoint Configuration Wizard";
            this.Load += new System.EventHandler(this.RibbonDeploymentForm_Load);
            this.Controls.SetChildIndex(this.Button_Previous, 0);
            this.Controls.SetChildIndex(this.Button_Next, 0);
            this.Controls.SetChildIndex(this.Button_Cancel, 0);
            this.Controls.SetChildIndex(this.Button_Finish, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.textBoxSiteUrl, 0);
            this.Controls.SetChildIndex(this.buttonLoadLibraries, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.listBoxLibraries, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
