/*
 * Lets the user pick Active Directory, LDAP or Linux authorization and test the choice. Each radio
 * button's CheckedChanged handler first hides every input with ClearAll, then shows only the
 * fields its method needs. The Test button opens an AuthorizationTest dialog built from the
 * visible fields' text.
 */
using System;
using System.Windows.Forms;

namespace RazorAdministrationTool
{

    public class SelectAuthorizationSource : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox AuthFQDN;
        private Label FqdnLabel;
        private Label LdapServerLabel;
        private TextBox ldapServerName;
        private Label DomainOULabel;
        private TextBox DomainOU;
        private Label PortNumberLabel;
        private TextBox LDAPPortNumber;
        private Button AuthTestButton;
        private Button AuthExit;
        private GroupBox groupBox1;
        private RadioButton AuthLinux;
        /// <summary>
        /// AuthLDAP and AuthAD are public, so other code can read or set the selection directly.
        /// </summary>
        public RadioButton AuthLDAP;
        public RadioButton AuthAD;
        private Label LinuxServerLabel;
        private TextBox LinuxServer;

        public SelectAuthorizationSource()
        {
            InitializeComponent();
            this.ControlBox = false;
            // Hides every input until a method is chosen, since the designer leaves them all
            // visible.
            ClearAll();
        }

        private void AuthTestButton_Click(object sender, EventArgs e)
        {

            // Only the AD and LDAP choices open a test, so with Linux or nothing selected the
            // button does nothing.
            if (AuthAD.Checked == true)
            {
                using (AuthorizationTest authTest = new AuthorizationTest("ADTest", AuthFQDN.Text, null, 389, null))
                {
                    authTest.ShowDialog();
                    authTest.Close();
                }
            }
            if (AuthLDAP.Checked == true)
            {
                // Convert.ToInt32 throws FormatException on non-numeric port text before the
                // dialog is created. The designer starts the box at "389".
                using (AuthorizationTest authTest = new AuthorizationTest("LDAPTest", null, ldapServerName.Text,
                    Convert.ToInt32(LDAPPortNumber.Text), DomainOU.Text))
                    authTest.ShowDialog();
            }
        }

        private void AuthAD_CheckedChanged(object sender, EventArgs e)
        {
            // Returning when unchecked keeps the button that lost the selection from hiding the
            // new method's fields.
            if (AuthAD.Checked == false)
                return;
            ClearAll();
            FqdnLabel.Visible = true;
            AuthFQDN.Visible = true;

        }

        private void AuthLDAP_CheckedChanged(object sender, EventArgs e)
        {
            if (AuthLDAP.Checked == false)
                return;
            ClearAll();
            LdapServerLabel.Visible = true;
            ldapServerName.Visible = true;
            PortNumberLabel.Visible = true;
            LDAPPortNumber.Visible = true;
            DomainOULabel.Visible = true;
            DomainOU.Visible = true;
        }

        private void ClearAll()
        {
            FqdnLabel.Visible = false;
            AuthFQDN.Visible = false;
            LdapServerLabel.Visible = false;
            ldapServerName.Visible = false;
            PortNumberLabel.Visible = false;
            LDAPPortNumber.Visible = false;
            DomainOULabel.Visible = false;
            DomainOU.Visible = false;
            LinuxServerLabel.Visible = false;
            LinuxServer.Visible = false;
        }

        private void AuthExit_Click(object sender, EventArgs e)
        {
            ClearAll();
            this.Close();
        }

        /// <summary>
        /// This handler has no Checked test, so it also runs when Linux loses the selection.
        /// </summary>
        private void AuthLinux_CheckedChanged(object sender, EventArgs e)
        {
            ClearAll();
            LinuxServerLabel.Visible = true;
            LinuxServer.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.AuthFQDN = new TextBox();
            this.FqdnLabel = new Label();
            this.LdapServerLabel = new Label();
            this.ldapServerName = new TextBox();
            this.DomainOULabel = new Label();
            this.DomainOU = new TextBox();
            this.PortNumberLabel = new Label();
            this.LDAPPortNumber = new TextBox();
            this.AuthTestButton = new Button();
            this.AuthExit = new Button();
            this.groupBox1 = new GroupBox();
            this.AuthLinux = new RadioButton();
            this.AuthLDAP = new RadioButton();
            this.AuthAD = new RadioButton();
            this.LinuxServerLabel = new Label();
            this.LinuxServer = new TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(70, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(281, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "Configuration Authorization Method";
            // 
            // AuthFQDN
            // 
            this.AuthFQDN.Location = new System.Drawing.Point(126, 167);
            this.AuthFQDN.Name = "AuthFQDN";
            this.AuthFQDN.Size = new System.Drawing.Size(226, 20);
            this.AuthFQDN.TabIndex = 5;
            // 
            // FqdnLabel
            // 
            this.FqdnLabel.AutoSize = true;
            this.FqdnLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FqdnLabel.Location = new System.Drawing.Point(57, 168);
            this.FqdnLabel.Name = "FqdnLabel";
            this.FqdnLabel.Size = new System.Drawing.Size(44, 16);
            this.FqdnLabel.TabIndex = 6;
            this.FqdnLabel.Text = "FQDN";
            // 
            // LdapServerLabel
            // 
            this.LdapServerLabel.AutoSize = true;
            this.LdapServerLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LdapServerLabel.Location = new System.Drawing.Point(12, 200);
            this.LdapServerLabel.Name = "LdapServerLabel";
            this.LdapServerLabel.Size = new System.Drawing.Size(89, 16);
            this.LdapServerLabel.TabIndex = 7;
            this.LdapServerLabel.Text = "LDAP Server";
            // 
            // ldapServerName
            // 
            this.ldapServerName.Location = new System.Drawing.Point(125, 196);
            this.ldapServerName.Name = "ldapServerName";
            this.ldapServerName.Size = new System.Drawing.Size(183, 20);
            this.ldapServerName.TabIndex = 8;
            // 
            // DomainOULabel
            // 
            this.DomainOULabel.AutoSize = true;
            this.DomainOULabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DomainOULabel.Location = new System.Drawing.Point(21, 249);
            this.DomainOULabel.Name = "DomainOULabel";
            this.DomainOULabel.Size = new System.Drawing.Size(80, 16);
            this.DomainOULabel.TabIndex = 9;
            this.DomainOULabel.Text = "Domain OU";
            // 
            // DomainOU
            // 
            this.DomainOU.Location = new System.Drawing.Point(126, 249);
            this.DomainOU.Name = "DomainOU";
            this.DomainOU.Size = new System.Drawing.Size(183, 20);
            this.DomainOU.TabIndex = 10;
            // 
            // PortNumberLabel
            // 
            this.PortNumberLabel.AutoSize = true;
            this.PortNumberLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PortNumberLabel.Location = new System.Drawing.Point(13, 223);
            this.PortNumberLabel.Name = "PortNumberLabel";
            this.PortNumberLabel.Size = new System.Drawing.Size(88, 16);
            this.PortNumberLabel.TabIndex = 11;
            this.PortNumberLabel.Text = "Port Number";
            // 
            // LDAPPortNumber
            // 
            this.LDAPPortNumber.Location = new System.Drawing.Point(127, 222);
            this.LDAPPortNumber.Name = "LDAPPortNumber";
            this.LDAPPortNumber.Size = new System.Drawing.Size(100, 20);
            this.LDAPPortNumber.TabIndex = 12;
            this.LDAPPortNumber.Text = "389";
            // 
            // AuthTestButton
            // 
            this.AuthTestButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AuthTestButton.Location = new System.Drawing.Point(24, 312);
            this.AuthTestButton.Name = "AuthTestButton";
            this.AuthTestButton.Size = new System.Drawing.Size(128, 23);
            this.AuthTestButton.TabIndex = 13;
            this.AuthTestButton.Text = "Test Connection";
            this.AuthTestButton.UseVisualStyleBackColor = true;
            this.AuthTestButton.Click += new EventHandler(this.AuthTestButton_Click);
            // 
            // AuthExit
            // 
            this.AuthExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AuthExit.Location = new System.Drawing.Point(224, 312);
            this.AuthExit.Name = "AuthExit";
            this.AuthExit.Size = new System.Drawing.Size(75, 23);
            this.AuthExit.TabIndex = 15;
            this.AuthExit.Text = "Cancel";
            this.AuthExit.UseVisualStyleBackColor = true;
            this.AuthExit.Click += new EventHandler(this.AuthExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.AuthLinux);
            this.groupBox1.Controls.Add(this.AuthLDAP);
            this.groupBox1.Controls.Add(this.AuthAD);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(74, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(302, 100);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // AuthLinux
            // 
            this.AuthLinux.AutoSize = true;
            this.AuthLinux.Location = new System.Drawing.Point(16, 65);
            this.AuthLinux.Name = "AuthLinux";
            this.AuthLinux.Size = new System.Drawing.Size(281, 20);
            this.AuthLinux.TabIndex = 2;
            this.AuthLinux.TabStop = true;
            this.AuthLinux.Text = "Linux Log on Services (SSO, NIS, Local)";
            this.AuthLinux.UseVisualStyleBackColor = true;
            this.AuthLinux.CheckedChanged += new EventHandler(this.AuthLinux_CheckedChanged);
            // 
            // AuthLDAP
            // 
            this.AuthLDAP.AutoSize = true;
            this.AuthLDAP.Location = new System.Drawing.Point(16, 42);
            this.AuthLDAP.Name = "AuthLDAP";
            this.AuthLDAP.Size = new System.Drawing.Size(61, 20);
            this.AuthLDAP.TabIndex = 1;
            this.AuthLDAP.TabStop = true;
            this.AuthLDAP.Text = "LDAP";
            this.AuthLDAP.UseVisualStyleBackColor = true;
            this.AuthLDAP.CheckedChanged += new EventHandler(this.AuthLDAP_CheckedChanged);
            // 
            // AuthAD
            // 
            this.AuthAD.AutoSize = true;
            this.AuthAD.Location = new System.Drawing.Point(16, 19);
            this.AuthAD.Name = "AuthAD";
            this.AuthAD.Size = new System.Drawing.Size(126, 20);
            this.AuthAD.TabIndex = 0;
            this.AuthAD.TabStop = true;
            this.AuthAD.Text = "Active Directory";
            this.AuthAD.UseVisualStyleBackColor = true;
            this.AuthAD.CheckedChanged += new EventHandler(this.AuthAD_CheckedChanged);
            // 
            // LinuxServerLabel
            // 
            this.LinuxServerLabel.AutoSize = true;
            this.LinuxServerLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LinuxServerLabel.Location = new System.Drawing.Point(11, 281);
            this.LinuxServerLabel.Name = "LinuxServerLabel";
            this.LinuxServerLabel.Size = new System.Drawing.Size(90, 16);
            this.LinuxServerLabel.TabIndex = 17;
            this.LinuxServerLabel.Text = "Linux Server";
            // 
            // LinuxServer
            // 
            this.LinuxServer.Location = new System.Drawing.Point(125, 276);
            this.LinuxServer.Name = "LinuxServer";
            this.LinuxServer.Size = new System.Drawing.Size(185, 20);
            this.LinuxServer.TabIndex = 18;
            // 
            // SelectAuthorizationSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 347);
            this.ControlBox = false;
            this.Controls.Add(this.LinuxServer);
            this.Controls.Add(this.LinuxServerLabel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.AuthExit);
            this.Controls.Add(this.AuthTestButton);
            this.Controls.Add(this.LDAPPortNumber);
            this.Controls.Add(this.PortNumberLabel);
            this.Controls.Add(this.DomainOU);
            this.Controls.Add(this.DomainOULabel);
            this.Controls.Add(this.ldapServerName);
            this.Controls.Add(this.LdapServerLabel);
            this.Controls.Add(this.FqdnLabel);
            this.Controls.Add(this.AuthFQDN);
            this.Controls.Add(this.label1);
            this.Name = "SelectAuthorizationSource";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Authorization Source";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
