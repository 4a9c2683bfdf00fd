using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards
{
    public partial class WizardBaseForm : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Button_Previous = new Button();
            this.Button_Next = new Button();
            this.Button_Cancel = new Button();
            this.Button_Finish = new Button();
            this.panel2 = new Panel();
            this.Label_WizardFormDescription = new Label();
            this.pictureBox1 = new PictureBox();
            this.panel1 = new Panel();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Button_Previous
            // 
            this.Button_Previous.Location = new System.Drawing.Point(351, 514);
            this.Button_Previous.Margin = new System.Windows.Forms.Padding(4);
            this.Button_Previous.Name = "Button_Previous";
            this.Button_Previous.Size = new System.Drawing.Size(100, 28);
            this.Button_Previous.TabIndex = 11;
            this.Button_Previous.Text = "< Previous";
            this.Button_Previous.UseVisualStyleBackColor = true;
            this.Button_Previous.Click += new System.EventHandler(Button_Previous_Click);
            // 
            // Button_Next
            // 
            this.Button_Next.Location = new System.Drawing.Point(459, 514);
            this.Button_Next.Margin = new System.Windows.Forms.Padding(4);
            this.Button_Next.Name = "Button_Next";
            this.Button_Next.Size = new System.Drawing.Size(100, 28);
            this.Button_Next.TabIndex = 12;
            this.Button_Next.Text = "Next >";
            this.Button_Next.UseVisualStyleBackColor = true;
            this.Button_Next.Click += new System.EventHandler(Button_Next_Click);
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Location = new System.Drawing.Point(675, 514);
            this.Button_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(100, 28);
            this.Button_Cancel.TabIndex = 14;
            this.Button_Cancel.Text = "Cancel";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.Button_Cancel.Click += new System.EventHandler(Button_Cancel_Click);
            // 
            // Button_Finish
            // 
            this.Button_Finish.Location = new System.Drawing.Point(567, 514);
            this.Button_Finish.Margin = new System.Windows.Forms.Padding(4);
            this.Button_Finish.Name = "Button_Finish";
            this.Button_Finish.Size = new System.Drawing.Size(100, 28);
            this.Button_Finish.TabIndex = 13;
            this.Button_Finish.Text = "Finish";
            this.Button_Finish.UseVisualStyleBackColor = true;
            this.Button_Finish.Click += new System.EventHandler(Button_Finish_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.Label_WizardFormDescription);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Location = new System.Drawing.Point(-4, -5);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(809, 81);
            this.panel2.TabIndex = 18;
            // 
            // Label_WizardFormDescription
            // 
            this.Label_WizardFormDescription.AutoSize = true;
            this.Label_WizardFormDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                                                                            System.Drawing.FontStyle.Bold,
                                                                            System.Drawing.GraphicsUnit.Point,
                                                                            ((byte) (0)));
            this.Label_WizardFormDescription.Location = new System.Drawing.Point(133, 28);
            this.Label_WizardFormDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label_WizardFormDescription.Name = "Label_WizardFormDescription";
            this.Label_WizardFormDescription.Size = new System.Drawing.Size(94, 17);
            this.Label_WizardFormDescription.TabIndex = 13;
            this.Label_WizardFormDescription.Text = "Text not set";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards.Properties.Resources.imageComputer;
            this.pictureBox1.Location = new System.Drawing.Point(16, 6);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(91, 68);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(-4, 492);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(839, 1);
            this.panel1.TabIndex = 19;
            // 
            // WizardBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 561);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.Button_Finish);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Button_Next);
            this.Controls.Add(this.Button_Previous);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardBaseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "WizardBaseForm";
            this.HelpButtonClicked += new CancelEventHandler(WizardBaseForm_HelpButtonClicked);
            this.FormClosing += new FormClosingEventHandler(WizardBaseForm_FormClosing);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private IContainer components;

        #region Controls

        protected Button Button_Previous;
        protected Button Button_Next;
        protected Button Button_Cancel;
        protected Button Button_Finish;
        private Panel panel2;
        private PictureBox pictureBox1;
        internal Label Label_WizardFormDescription;
        private Panel panel1;

        #endregion
    }
}
