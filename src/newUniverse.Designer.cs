namespace RazorAdministrationTool
{
    partial class newUniverse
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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.gitUniverse = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.gitInstall = new System.Windows.Forms.Button();
            this.gitInstallCancel = new System.Windows.Forms.Button();
            this.gitUniverseLocation = new System.Windows.Forms.TextBox();
            this.gitGroup = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.IssuesTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.IssuesImportExisting = new System.Windows.Forms.RadioButton();
            this.IssuesStandardAttributes = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.lssuePrefixLabel = new System.Windows.Forms.Label();
            this.IssuePrefixTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gitAdminEmail = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.FilesMustChange = new System.Windows.Forms.CheckBox();
            this.MustAttachIssues = new System.Windows.Forms.CheckBox();
            this.GitLocationBrowse = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.BaseLineIssues = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ImportFormats = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.CustomScriptsEnable = new System.Windows.Forms.CheckBox();
            this.CustomScriptsBrowse = new System.Windows.Forms.Button();
            this.ScriptLocation = new System.Windows.Forms.TextBox();
            this.IssuesTypeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(14, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "GIT Universe Name";
            // 
            // gitUniverse
            // 
            this.gitUniverse.Location = new System.Drawing.Point(166, 76);
            this.gitUniverse.Name = "gitUniverse";
            this.gitUniverse.Size = new System.Drawing.Size(327, 20);
            this.gitUniverse.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Universe Directory";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(56, 148);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Group Name";
            // 
            // gitInstall
            // 
            this.gitInstall.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gitInstall.Location = new System.Drawing.Point(166, 405);
            this.gitInstall.Name = "gitInstall";
            this.gitInstall.Size = new System.Drawing.Size(75, 23);
            this.gitInstall.TabIndex = 8;
            this.gitInstall.Text = "Install";
            this.gitInstall.UseVisualStyleBackColor = true;
            this.gitInstall.Click += new System.EventHandler(this.gitInstall_Click);
            // 
            // gitInstallCancel
            // 
            this.gitInstallCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gitInstallCancel.Location = new System.Drawing.Point(309, 405);
            this.gitInstallCancel.Name = "gitInstallCancel";
            this.gitInstallCancel.Size = new System.Drawing.Size(75, 23);
            this.gitInstallCancel.TabIndex = 9;
            this.gitInstallCancel.Text = "Cancel";
            this.gitInstallCancel.UseVisualStyleBackColor = true;
            this.gitInstallCancel.Click += new System.EventHandler(this.gitInstallCancel_Click);
            // 
            // gitUniverseLocation
            // 
            this.gitUniverseLocation.Location = new System.Drawing.Point(166, 110);
            this.gitUniverseLocation.Name = "gitUniverseLocation";
            this.gitUniverseLocation.Size = new System.Drawing.Size(327, 20);
            this.gitUniverseLocation.TabIndex = 3;
            // 
            // gitGroup
            // 
            this.gitGroup.Location = new System.Drawing.Point(166, 144);
            this.gitGroup.Name = "gitGroup";
            this.gitGroup.Size = new System.Drawing.Size(166, 20);
            this.gitGroup.TabIndex = 4;
            // 
            // IssuesTypeGroupBox
            // 
            this.IssuesTypeGroupBox.Controls.Add(this.IssuesImportExisting);
            this.IssuesTypeGroupBox.Controls.Add(this.IssuesStandardAttributes);
            this.IssuesTypeGroupBox.Location = new System.Drawing.Point(166, 170);
            this.IssuesTypeGroupBox.Name = "IssuesTypeGroupBox";
            this.IssuesTypeGroupBox.Size = new System.Drawing.Size(276, 27);
            this.IssuesTypeGroupBox.TabIndex = 13;
            this.IssuesTypeGroupBox.TabStop = false;
            // 
            // IssuesImportExisting
            // 
            this.IssuesImportExisting.AutoSize = true;
            this.IssuesImportExisting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IssuesImportExisting.Location = new System.Drawing.Point(108, 7);
            this.IssuesImportExisting.Name = "IssuesImportExisting";
            this.IssuesImportExisting.Size = new System.Drawing.Size(144, 20);
            this.IssuesImportExisting.TabIndex = 1;
            this.IssuesImportExisting.TabStop = true;
            this.IssuesImportExisting.Text = "Use Custom Format";
            this.IssuesImportExisting.UseVisualStyleBackColor = true;
            this.IssuesImportExisting.CheckedChanged += new System.EventHandler(this.IssuesImportExisting_CheckedChanged);
            // 
            // IssuesStandardAttributes
            // 
            this.IssuesStandardAttributes.AutoSize = true;
            this.IssuesStandardAttributes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IssuesStandardAttributes.Location = new System.Drawing.Point(6, 7);
            this.IssuesStandardAttributes.Name = "IssuesStandardAttributes";
            this.IssuesStandardAttributes.Size = new System.Drawing.Size(81, 20);
            this.IssuesStandardAttributes.TabIndex = 5;
            this.IssuesStandardAttributes.TabStop = true;
            this.IssuesStandardAttributes.Text = "Standard";
            this.IssuesStandardAttributes.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(26, 179);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 16);
            this.label4.TabIndex = 14;
            this.label4.Text = "Issue Type Select";
            // 
            // lssuePrefixLabel
            // 
            this.lssuePrefixLabel.AutoSize = true;
            this.lssuePrefixLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lssuePrefixLabel.Location = new System.Drawing.Point(63, 365);
            this.lssuePrefixLabel.Name = "lssuePrefixLabel";
            this.lssuePrefixLabel.Size = new System.Drawing.Size(82, 16);
            this.lssuePrefixLabel.TabIndex = 15;
            this.lssuePrefixLabel.Text = "Issue Prefix";
            // 
            // IssuePrefixTextBox
            // 
            this.IssuePrefixTextBox.Location = new System.Drawing.Point(166, 361);
            this.IssuePrefixTextBox.Name = "IssuePrefixTextBox";
            this.IssuePrefixTextBox.Size = new System.Drawing.Size(100, 20);
            this.IssuePrefixTextBox.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(2, 328);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(142, 16);
            this.label5.TabIndex = 17;
            this.label5.Text = "Administrator's Email";
            // 
            // gitAdminEmail
            // 
            this.gitAdminEmail.Location = new System.Drawing.Point(166, 324);
            this.gitAdminEmail.Name = "gitAdminEmail";
            this.gitAdminEmail.Size = new System.Drawing.Size(276, 20);
            this.gitAdminEmail.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(2, 239);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(143, 16);
            this.label6.TabIndex = 18;
            this.label6.Text = "Versions Configration";
            // 
            // FilesMustChange
            // 
            this.FilesMustChange.AutoSize = true;
            this.FilesMustChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FilesMustChange.Location = new System.Drawing.Point(166, 235);
            this.FilesMustChange.Name = "FilesMustChange";
            this.FilesMustChange.Size = new System.Drawing.Size(137, 20);
            this.FilesMustChange.TabIndex = 19;
            this.FilesMustChange.Text = "Files Must Change";
            this.FilesMustChange.UseVisualStyleBackColor = true;
            // 
            // MustAttachIssues
            // 
            this.MustAttachIssues.AutoSize = true;
            this.MustAttachIssues.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MustAttachIssues.Location = new System.Drawing.Point(309, 235);
            this.MustAttachIssues.Name = "MustAttachIssues";
            this.MustAttachIssues.Size = new System.Drawing.Size(137, 20);
            this.MustAttachIssues.TabIndex = 20;
            this.MustAttachIssues.Text = "Must Attach Issues";
            this.MustAttachIssues.UseVisualStyleBackColor = true;
            // 
            // GitLocationBrowse
            // 
            this.GitLocationBrowse.Location = new System.Drawing.Point(166, 47);
            this.GitLocationBrowse.Name = "GitLocationBrowse";
            this.GitLocationBrowse.Size = new System.Drawing.Size(166, 23);
            this.GitLocationBrowse.TabIndex = 21;
            this.GitLocationBrowse.Text = "Browse for Repository";
            this.GitLocationBrowse.UseVisualStyleBackColor = true;
            this.GitLocationBrowse.Click += new System.EventHandler(this.GitLocationBrowse_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(26, 265);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(118, 16);
            this.label7.TabIndex = 22;
            this.label7.Text = "Baselines Config.";
            // 
            // BaseLineIssues
            // 
            this.BaseLineIssues.AutoSize = true;
            this.BaseLineIssues.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BaseLineIssues.Location = new System.Drawing.Point(166, 261);
            this.BaseLineIssues.Name = "BaseLineIssues";
            this.BaseLineIssues.Size = new System.Drawing.Size(230, 20);
            this.BaseLineIssues.TabIndex = 23;
            this.BaseLineIssues.Text = "Select Files Based on Issues Only";
            this.BaseLineIssues.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(26, 207);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(119, 16);
            this.label8.TabIndex = 24;
            this.label8.Text = "Avaiable Formats";
            // 
            // ImportFormats
            // 
            this.ImportFormats.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ImportFormats.Enabled = false;
            this.ImportFormats.FormattingEnabled = true;
            this.ImportFormats.Location = new System.Drawing.Point(166, 201);
            this.ImportFormats.Name = "ImportFormats";
            this.ImportFormats.Size = new System.Drawing.Size(203, 21);
            this.ImportFormats.TabIndex = 25;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(16, 292);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0, 16);
            this.label9.TabIndex = 26;
            // 
            // CustomScriptsEnable
            // 
            this.CustomScriptsEnable.AutoSize = true;
            this.CustomScriptsEnable.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomScriptsEnable.Location = new System.Drawing.Point(29, 288);
            this.CustomScriptsEnable.Name = "CustomScriptsEnable";
            this.CustomScriptsEnable.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CustomScriptsEnable.Size = new System.Drawing.Size(152, 20);
            this.CustomScriptsEnable.TabIndex = 27;
            this.CustomScriptsEnable.Text = "Use Custom Scripts ";
            this.CustomScriptsEnable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CustomScriptsEnable.UseVisualStyleBackColor = true;
            this.CustomScriptsEnable.CheckedChanged += new System.EventHandler(this.CustomScriptsEnable_CheckedChanged);
            // 
            // CustomScriptsBrowse
            // 
            this.CustomScriptsBrowse.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomScriptsBrowse.Location = new System.Drawing.Point(206, 289);
            this.CustomScriptsBrowse.Name = "CustomScriptsBrowse";
            this.CustomScriptsBrowse.Size = new System.Drawing.Size(88, 23);
            this.CustomScriptsBrowse.TabIndex = 28;
            this.CustomScriptsBrowse.Text = "Browse";
            this.CustomScriptsBrowse.UseVisualStyleBackColor = true;
            this.CustomScriptsBrowse.Click += new System.EventHandler(this.CustomScriptsBrowse_Click);
            // 
            // ScriptLocation
            // 
            this.ScriptLocation.Location = new System.Drawing.Point(301, 291);
            this.ScriptLocation.Name = "ScriptLocation";
            this.ScriptLocation.Size = new System.Drawing.Size(141, 20);
            this.ScriptLocation.TabIndex = 29;
            // 
            // newUniverse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 440);
            this.ControlBox = false;
            this.Controls.Add(this.ScriptLocation);
            this.Controls.Add(this.CustomScriptsBrowse);
            this.Controls.Add(this.CustomScriptsEnable);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ImportFormats);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.BaseLineIssues);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.GitLocationBrowse);
            this.Controls.Add(this.MustAttachIssues);
            this.Controls.Add(this.FilesMustChange);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.gitAdminEmail);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.IssuePrefixTextBox);
            this.Controls.Add(this.lssuePrefixLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.IssuesTypeGroupBox);
            this.Controls.Add(this.gitGroup);
            this.Controls.Add(this.gitUniverseLocation);
            this.Controls.Add(this.gitInstallCancel);
            this.Controls.Add(this.gitInstall);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gitUniverse);
            this.Controls.Add(this.label2);
            this.Name = "newUniverse";
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add New Universe";
            this.IssuesTypeGroupBox.ResumeLayout(false);
            this.IssuesTypeGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox gitUniverse;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button gitInstall;
        private System.Windows.Forms.Button gitInstallCancel;
        private System.Windows.Forms.TextBox gitUniverseLocation;
        private System.Windows.Forms.TextBox gitGroup;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox IssuesTypeGroupBox;
        private System.Windows.Forms.RadioButton IssuesImportExisting;
        private System.Windows.Forms.RadioButton IssuesStandardAttributes;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lssuePrefixLabel;
        private System.Windows.Forms.TextBox IssuePrefixTextBox;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox gitAdminEmail;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox FilesMustChange;
        private System.Windows.Forms.CheckBox MustAttachIssues;
        private System.Windows.Forms.Button GitLocationBrowse;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox BaseLineIssues;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox ImportFormats;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox CustomScriptsEnable;
        private System.Windows.Forms.Button CustomScriptsBrowse;
        private System.Windows.Forms.TextBox ScriptLocation;
    }
}
