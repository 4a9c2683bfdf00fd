namespace Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards
{
    internal partial class RibbonGroupForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBoxGroupTitle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxGroupName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label labelGroupName;
        private System.Windows.Forms.GroupBox groupBox1;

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
            this.textBoxGroupTitle = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxGroupName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelGroupName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Button_Previous
            // 
            this.Button_Previous.TabIndex = 4;
            // 
            // Button_Next
            // 
            this.Button_Next.TabIndex = 5;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.TabIndex = 7;
            // 
            // Button_Finish
            // 
            this.Button_Finish.TabIndex = 6;
            // 
            // textBoxGroupTitle
            // 
            this.textBoxGroupTitle.Location = new System.Drawing.Point(21, 198);
            this.textBoxGroupTitle.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxGroupTitle.MaxLength = 100;
            this.textBoxGroupTitle.Name = "textBoxGroupTitle";
            this.textBoxGroupTitle.Size = new System.Drawing.Size(317, 22);
            this.textBoxGroupTitle.TabIndex = 3;
            this.textBoxGroupTitle.Text = "My Group";
            this.textBoxGroupTitle.TextChanged += new System.EventHandler(this.textBoxGroupTitle_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(19, 176);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 17);
            this.label4.TabIndex = 2;
            this.label4.Text = "Specify group title:";
            // 
            // textBoxGroupName
            // 
            this.textBoxGroupName.Location = new System.Drawing.Point(21, 128);
            this.textBoxGroupName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxGroupName.MaxLength = 100;
            this.textBoxGroupName.Name = "textBoxGroupName";
            this.textBoxGroupName.Size = new System.Drawing.Size(317, 22);
            this.textBoxGroupName.TabIndex = 1;
            this.textBoxGroupName.Text = "MyGroup";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(19, 102);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Specify group name:";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::Microsoft.VisualStudio.SharePoint.ProjectExtensions.Wizards.Properties.Resources.NewGroup;
            this.pictureBox2.Location = new System.Drawing.Point(12, 23);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(353, 121);
            this.pictureBox2.TabIndex = 28;
            this.pictureBox2.TabStop = false;
            // 
            // labelGroupName
            // 
            this.labelGroupName.AutoEllipsis = true;
            this.labelGroupName.BackColor = System.Drawing.Color.White;
            this.labelGroupName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGroupName.Location = new System.Drawing.Point(120, 111);
            this.labelGroupName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelGroupName.MaximumSize = new System.Drawing.Size(99, 32);
            this.labelGroupName.Name = "labelGroupName";
            this.labelGroupName.Size = new System.Drawing.Size(99, 32);
            this.labelGroupName.TabIndex = 29;
            this.labelGroupName.Text = "My group";
            this.labelGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelGroupName);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Location = new System.Drawing.Point(399, 113);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(375, 353);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Preview";
            // 
            // RibbonGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(792, 561);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBoxGroupTitle);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxGroupName);
            this.Controls.Add(this.label3);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "RibbonGroupForm";
            this.Text = "SharePoint Configuration Wizard";
            this.Load += new System.EventHandler(this.RibbonGroupForm_Load);
            this.Controls.SetChildIndex(this.Button_Previous, 0);
            this.Controls.SetChildIndex(this.Button_Next, 0);
            this.Controls.SetChildIndex(this.Button_Cancel, 0);
            this.Controls.SetChildIndex(this.Button_Finish, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.textBoxGroupName, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.textBoxGroupTitle, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
