namespace RazorAdministrationTool
{
    partial class MainWindow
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
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UniversesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.NewUniverseItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddGroupItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportUniversesItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UsersMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AddUserItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DropUserItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportPasswordsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConfigurationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthorizationItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EncryptionItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportConfigurationItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DatabaseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BackupItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RestoreItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LicensesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.RequestLicensesItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.UniversesMenu,
            this.UsersMenu,
            this.ConfigurationMenu,
            this.DatabaseMenu,
            this.LicensesMenu});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(640, 24);
            this.MainMenu.TabIndex = 0;
            // 
            // FileMenu
            // 
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExitItem});
            this.FileMenu.Name = "FileMenu";
            this.FileMenu.Text = "File";
            // 
            // ExitItem
            // 
            this.ExitItem.Name = "ExitItem";
            this.ExitItem.Text = "Exit";
            this.ExitItem.Click += new System.EventHandler(this.ExitItem_Click);
            // 
            // UniversesMenu
            // 
            this.UniversesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewUniverseItem,
            this.AddGroupItem,
            this.ImportUniversesItem});
            this.UniversesMenu.Name = "UniversesMenu";
            this.UniversesMenu.Text = "Universes";
            // 
            // NewUniverseItem
            // 
            this.NewUniverseItem.Name = "NewUniverseItem";
            this.NewUniverseItem.Text = "New Universe...";
            this.NewUniverseItem.Click += new System.EventHandler(this.NewUniverseItem_Click);
            // 
            // AddGroupItem
            // 
            this.AddGroupItem.Name = "AddGroupItem";
            this.AddGroupItem.Text = "Add Group to Universe...";
            this.AddGroupItem.Click += new System.EventHandler(this.AddGroupItem_Click);
            // 
            // ImportUniversesItem
            // 
            this.ImportUniversesItem.Name = "ImportUniversesItem";
            this.ImportUniversesItem.Text = "Import Version 5 Universes...";
            this.ImportUniversesItem.Click += new System.EventHandler(this.ImportUniversesItem_Click);
            // 
            // UsersMenu
            // 
            this.UsersMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddUserItem,
            this.DropUserItem,
            this.ImportPasswordsItem});
            this.UsersMenu.Name = "UsersMenu";
            this.UsersMenu.Text = "Users";
            // 
            // AddUserItem
            // 
            this.AddUserItem.Name = "AddUserItem";
            this.AddUserItem.Text = "Add or Update User...";
            this.AddUserItem.Click += new System.EventHandler(this.AddUserItem_Click);
            // 
            // DropUserItem
            // 
            this.DropUserItem.Name = "DropUserItem";
            this.DropUserItem.Text = "Drop Local User...";
            this.DropUserItem.Click += new System.EventHandler(this.DropUserItem_Click);
            // 
            // ImportPasswordsItem
            // 
            this.ImportPasswordsItem.Name = "ImportPasswordsItem";
            this.ImportPasswordsItem.Text = "Import Version 5 Password File...";
            this.ImportPasswordsItem.Click += new System.EventHandler(this.ImportPasswordsItem_Click);
            // 
            // ConfigurationMenu
            // 
            this.ConfigurationMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AuthorizationItem,
            this.EncryptionItem,
            this.ImportConfigurationItem});
            this.ConfigurationMenu.Name = "ConfigurationMenu";
            this.ConfigurationMenu.Text = "Configuration";
            // 
            // AuthorizationItem
            // 
            this.AuthorizationItem.Name = "AuthorizationItem";
            this.AuthorizationItem.Text = "Authorization Source...";
            this.AuthorizationItem.Click += new System.EventHandler(this.AuthorizationItem_Click);
            // 
            // EncryptionItem
            // 
            this.EncryptionItem.Name = "EncryptionItem";
            this.EncryptionItem.Text = "Encryption...";
            this.EncryptionItem.Click += new System.EventHandler(this.EncryptionItem_Click);
            // 
            // ImportConfigurationItem
            // 
            this.ImportConfigurationItem.Name = "ImportConfigurationItem";
            this.ImportConfigurationItem.Text = "Import Version 5 Configuration Files...";
            this.ImportConfigurationItem.Click += new System.EventHandler(this.ImportConfigurationItem_Click);
            // 
            // DatabaseMenu
            // 
            this.DatabaseMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BackupItem,
            this.RestoreItem});
            this.DatabaseMenu.Name = "DatabaseMenu";
            this.DatabaseMenu.Text = "Database";
            // 
            // BackupItem
            // 
            this.BackupItem.Name = "BackupItem";
            this.BackupItem.Text = "Backup...";
            this.BackupItem.Click += new System.EventHandler(this.BackupItem_Click);
            // 
            // RestoreItem
            // 
            this.RestoreItem.Name = "RestoreItem";
            this.RestoreItem.Text = "Restore...";
            this.RestoreItem.Click += new System.EventHandler(this.RestoreItem_Click);
            // 
            // LicensesMenu
            // 
            this.LicensesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RequestLicensesItem});
            this.LicensesMenu.Name = "LicensesMenu";
            this.LicensesMenu.Text = "Licenses";
            // 
            // RequestLicensesItem
            // 
            this.RequestLicensesItem.Name = "RequestLicensesItem";
            this.RequestLicensesItem.Text = "Request Licenses...";
            this.RequestLicensesItem.Click += new System.EventHandler(this.RequestLicensesItem_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.MainMenu);
            this.MainMenuStrip = this.MainMenu;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Razor Administration Tool";
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem FileMenu;
        private System.Windows.Forms.ToolStripMenuItem ExitItem;
        private System.Windows.Forms.ToolStripMenuItem UniversesMenu;
        private System.Windows.Forms.ToolStripMenuItem NewUniverseItem;
        private System.Windows.Forms.ToolStripMenuItem AddGroupItem;
        private System.Windows.Forms.ToolStripMenuItem ImportUniversesItem;
        private System.Windows.Forms.ToolStripMenuItem UsersMenu;
        private System.Windows.Forms.ToolStripMenuItem AddUserItem;
        private System.Windows.Forms.ToolStripMenuItem DropUserItem;
        private System.Windows.Forms.ToolStripMenuItem ImportPasswordsItem;
        private System.Windows.Forms.ToolStripMenuItem ConfigurationMenu;
        private System.Windows.Forms.ToolStripMenuItem AuthorizationItem;
        private System.Windows.Forms.ToolStripMenuItem EncryptionItem;
        private System.Windows.Forms.ToolStripMenuItem ImportConfigurationItem;
        private System.Windows.Forms.ToolStripMenuItem DatabaseMenu;
        private System.Windows.Forms.ToolStripMenuItem BackupItem;
        private System.Windows.Forms.ToolStripMenuItem RestoreItem;
        private System.Windows.Forms.ToolStripMenuItem LicensesMenu;
        private System.Windows.Forms.ToolStripMenuItem RequestLicensesItem;
    }
}
