namespace SharePointListSecurity
{
    partial class SharePointListReadWritePermissions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The site collections and sites held in the boxes are released with the form.
                foreach (Microsoft.SharePoint.SPSite site in cbSiteCollections.Items)
                {
                    site.Dispose();
                }
                foreach (Microsoft.SharePoint.SPWeb web in lstBoxSites.Items)
                {
                    web.Dispose();
                }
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSiteCollections = new System.Windows.Forms.ComboBox();
            this.lstBoxSites = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lstBoxAllLists = new System.Windows.Forms.ListBox();
            this.btnSetListPermissions = new System.Windows.Forms.Button();
            this.lblErrorMessageBox = new System.Windows.Forms.Label();
            this.rbReadEveryone = new System.Windows.Forms.RadioButton();
            this.rbReadOnlyAuthor = new System.Windows.Forms.RadioButton();
            this.rbWriteEveryone = new System.Windows.Forms.RadioButton();
            this.rbWriteOnlyAuthors = new System.Windows.Forms.RadioButton();
            this.rbCannotModify = new System.Windows.Forms.RadioButton();
            this.groupBoxReadSecurity = new System.Windows.Forms.GroupBox();
            this.groupBoxWriteSecurity = new System.Windows.Forms.GroupBox();
            this.lblFooter = new System.Windows.Forms.LinkLabel();
            this.groupBoxReadSecurity.SuspendLayout();
            this.groupBoxWriteSecurity.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(250, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(334, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Set Sharepoint List Read/Write Permissions";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(14, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Select Site Collection :";
            // 
            // cbSiteCollections
            // 
            this.cbSiteCollections.FormattingEnabled = true;
            this.cbSiteCollections.Location = new System.Drawing.Point(166, 57);
            this.cbSiteCollections.Name = "cbSiteCollections";
            this.cbSiteCollections.Size = new System.Drawing.Size(268, 21);
            this.cbSiteCollections.TabIndex = 2;
            this.cbSiteCollections.SelectedIndexChanged += new System.EventHandler(this.cbSiteCollections_SelectedIndexChanged);
            // 
            // lstBoxSites
            // 
            this.lstBoxSites.FormattingEnabled = true;
            this.lstBoxSites.Location = new System.Drawing.Point(166, 92);
            this.lstBoxSites.Name = "lstBoxSites";
            this.lstBoxSites.Size = new System.Drawing.Size(268, 173);
            this.lstBoxSites.TabIndex = 4;
            this.lstBoxSites.SelectedIndexChanged += new System.EventHandler(this.lstBoxSites_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(17, 164);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 18);
            this.label3.TabIndex = 5;
            this.label3.Text = "Select a Site :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(12, 355);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(141, 18);
            this.label4.TabIndex = 7;
            this.label4.Text = "Select a List/Library :";
            // 
            // lstBoxAllLists
            // 
            this.lstBoxAllLists.FormattingEnabled = true;
            this.lstBoxAllLists.Location = new System.Drawing.Point(166, 277);
            this.lstBoxAllLists.Name = "lstBoxAllLists";
            this.lstBoxAllLists.Size = new System.Drawing.Size(268, 186);
            this.lstBoxAllLists.TabIndex = 8;
            this.lstBoxAllLists.SelectedIndexChanged += new System.EventHandler(this.lstBoxAllLists_SelectedIndexChanged);
            // 
            // btnSetListPermissions
            // 
            this.btnSetListPermissions.Enabled = false;
            this.btnSetListPermissions.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetListPermissions.Location = new System.Drawing.Point(443, 438);
            this.btnSetListPermissions.Name = "btnSetListPermissions";
            this.btnSetListPermissions.Size = new System.Drawing.Size(289, 25);
            this.btnSetListPermissions.TabIndex = 13;
            this.btnSetListPermissions.Text = "Set Permissions for the selected List/Library";
            this.btnSetListPermissions.UseVisualStyleBackColor = true;
            this.btnSetListPermissions.Click += new System.EventHandler(this.btnSetListPermissions_Click);
            // 
            // lblErrorMessageBox
            // 
            this.lblErrorMessageBox.AutoSize = true;
            this.lblErrorMessageBox.Location = new System.Drawing.Point(17, 497);
            this.lblErrorMessageBox.Name = "lblErrorMessageBox";
            this.lblErrorMessageBox.Size = new System.Drawing.Size(0, 13);
            this.lblErrorMessageBox.TabIndex = 14;
            this.lblErrorMessageBox.Visible = false;
            // 
            // rbReadEveryone
            // 
            this.rbReadEveryone.AutoSize = true;
            this.rbReadEveryone.Location = new System.Drawing.Point(6, 19);
            this.rbReadEveryone.Name = "rbReadEveryone";
            this.rbReadEveryone.Size = new System.Drawing.Size(209, 17);
            this.rbReadEveryone.TabIndex = 17;
            this.rbReadEveryone.TabStop = true;
            this.rbReadEveryone.Text = "All users have Read access to all items";
            this.rbReadEveryone.UseVisualStyleBackColor = true;
            // 
            // rbReadOnlyAuthor
            // 
            this.rbReadOnlyAuthor.AutoSize = true;
            this.rbReadOnlyAuthor.Location = new System.Drawing.Point(6, 42);
            this.rbReadOnlyAuthor.Name = "rbReadOnlyAuthor";
            this.rbReadOnlyAuthor.Size = new System.Drawing.Size(283, 17);
            this.rbReadOnlyAuthor.TabIndex = 18;
            this.rbReadOnlyAuthor.TabStop = true;
            this.rbReadOnlyAuthor.Text = "Users have Read access only to items that they create";
            this.rbReadOnlyAuthor.UseVisualStyleBackColor = true;
            // 
            // rbWriteEveryone
            // 
            this.rbWriteEveryone.AutoSize = true;
            this.rbWriteEveryone.Location = new System.Drawing.Point(6, 19);
            this.rbWriteEveryone.Name = "rbWriteEveryone";
            this.rbWriteEveryone.Size = new System.Drawing.Size(158, 17);
            this.rbWriteEveryone.TabIndex = 19;
            this.rbWriteEveryone.TabStop = true;
            this.rbWriteEveryone.Text = "All users can modify all items";
            this.rbWriteEveryone.UseVisualStyleBackColor = true;
            // 
            // rbWriteOnlyAuthors
            // 
            this.rbWriteOnlyAuthors.AutoSize = true;
            this.rbWriteOnlyAuthors.Location = new System.Drawing.Point(6, 42);
            this.rbWriteOnlyAuthors.Name = "rbWriteOnlyAuthors";
            this.rbWriteOnlyAuthors.Size = new System.Drawing.Size(232, 17);
            this.rbWriteOnlyAuthors.TabIndex = 20;
            this.rbWriteOnlyAuthors.TabStop = true;
            this.rbWriteOnlyAuthors.Text = "Users can modify only items that they create";
            this.rbWriteOnlyAuthors.UseVisualStyleBackColor = true;
            // 
            // rbCannotModify
            // 
            this.rbCannotModify.AutoSize = true;
            this.rbCannotModify.Location = new System.Drawing.Point(6, 67);
            this.rbCannotModify.Name = "rbCannotModify";
            this.rbCannotModify.Size = new System.Drawing.Size(178, 17);
            this.rbCannotModify.TabIndex = 21;
            this.rbCannotModify.TabStop = true;
            this.rbCannotModify.Text = "Users cannot modify any list item";
            this.rbCannotModify.UseVisualStyleBackColor = true;
            // 
            // groupBoxReadSecurity
            // 
            this.groupBoxReadSecurity.Controls.Add(this.rbReadEveryone);
            this.groupBoxReadSecurity.Controls.Add(this.rbReadOnlyAuthor);
            this.groupBoxReadSecurity.Location = new System.Drawing.Point(443, 277);
            this.groupBoxReadSecurity.Name = "groupBoxReadSecurity";
            this.groupBoxReadSecurity.Size = new System.Drawing.Size(305, 62);
            this.groupBoxReadSecurity.TabIndex = 22;
            this.groupBoxReadSecurity.TabStop = false;
            this.groupBoxReadSecurity.Text = "Set Read Permissions";
            // 
            // groupBoxWriteSecurity
            // 
            this.groupBoxWriteSecurity.Controls.Add(this.rbWriteOnlyAuthors);
            this.groupBoxWriteSecurity.Controls.Add(this.rbWriteEveryone);
            this.groupBoxWriteSecurity.Controls.Add(this.rbCannotModify);
            this.groupBoxWriteSecurity.Location = new System.Drawing.Point(443, 346);
            this.groupBoxWriteSecurity.Name = "groupBoxWriteSecurity";
            this.groupBoxWriteSecurity.Size = new System.Drawing.Size(305, 87);
            this.groupBoxWriteSecurity.TabIndex = 23;
            this.groupBoxWriteSecurity.TabStop = false;
            this.groupBoxWriteSecurity.Text = "Set Write Permissions";
            // 
            // lblFooter
            // 
            this.lblFooter.AutoSize = true;
            this.lblFooter.Location = new System.Drawing.Point(202, 482);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new System.Drawing.Size(0, 13);
            this.lblFooter.TabIndex = 24;
            // 
            // SharePointListReadWritePermissions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 504);
            this.Controls.Add(this.lblFooter);
            this.Controls.Add(this.groupBoxWriteSecurity);
            this.Controls.Add(this.groupBoxReadSecurity);
            this.Controls.Add(this.lblErrorMessageBox);
            this.Controls.Add(this.btnSetListPermissions);
            this.Controls.Add(this.lstBoxAllLists);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lstBoxSites);
            this.Controls.Add(this.cbSiteCollections);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SharePointListReadWritePermissions";
            this.Text = "Sharepoint List Security Manager";
            this.groupBoxReadSecurity.ResumeLayout(false);
            this.groupBoxReadSecurity.PerformLayout();
            this.groupBoxWriteSecurity.ResumeLayout(false);
            this.groupBoxWriteSecurity.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbSiteCollections;
        private System.Windows.Forms.ListBox lstBoxSites;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox lstBoxAllLists;
        private System.Windows.Forms.Button btnSetListPermissions;
        private System.Windows.Forms.Label lblErrorMessageBox;
        private System.Windows.Forms.RadioButton rbReadEveryone;
        private System.Windows.Forms.RadioButton rbReadOnlyAuthor;
        private System.Windows.Forms.RadioButton rbWriteEveryone;
        private System.Windows.Forms.RadioButton rbCannotModify;
        private System.Windows.Forms.GroupBox groupBoxReadSecurity;
        private System.Windows.Forms.GroupBox groupBoxWriteSecurity;
        private System.Windows.Forms.RadioButton rbWriteOnlyAuthors;
        private System.Windows.Forms.LinkLabel lblFooter;
    }
}
