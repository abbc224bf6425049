/*
 * Collects a login and password and tests them against either an Active Directory domain or an
 * LDAP server, chosen by the mode string given to the constructor. The constructor stores the
 * target settings in fields, and the Test button passes the two text boxes to the matching test
 * method, which reads those fields. After a successful check, either path asks whether to save the
 * settings and, on Yes, writes one REPLACE INTO row to the authentication table through
 * DatabaseConnect.
 */
using System;
using System.Windows.Forms;
using System.DirectoryServices.Protocols;
using System.DirectoryServices.AccountManagement;
using System.Security.Permissions;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using MySql.Data.MySqlClient;

namespace RazorAdministrationTool
{
    /// <summary>
    /// LinkDemand requires any caller linking to this class to hold unrestricted
    /// DirectoryServicesPermission under code access security.
    /// </summary>
    [System.DirectoryServices.DirectoryServicesPermission(System.Security.Permissions.SecurityAction.LinkDemand,Unrestricted=true)]

    public class AuthorizationTest : Form
    {

        /// <summary>
        /// Compared in TestButton_Click: only "ADTest" and "LDAPTest" start a test, and any other
        /// value makes the button do nothing.
        /// </summary>
        string authSelected;
        string adDomain;
        string theServer;
        int thePort;
        string theOu;

        private System.ComponentModel.IContainer components;
        private Button TestButton;
        private Label label1;
        private Label label2;
        private TextBox AuthTestLogin;
        private TextBox AuthTestPassword;
        private Button AuthTestCancel;

        /// <summary>
        /// Port defaults to 389 and the rest to null. The AD path reads only the domain, and the
        /// LDAP path reads server, port and OU. ControlBox is off, so the form closes only via
        /// Cancel or the end of the LDAP test.
        /// </summary>
        public AuthorizationTest(string WhichOne, string domain = null, string server = null, int port = 389, string oU = null)
        {
            InitializeComponent();
            this.ControlBox = false;
            authSelected = WhichOne;
            adDomain = domain;
            theServer = server;
            thePort = port;
            theOu = oU;
        }

        public void TestLdapConnectivity(string login, string password)
        {

            try
            {
                using (LdapConnection connection = new LdapConnection(
              new LdapDirectoryIdentifier(theServer, thePort)))
                {
                    // Creating the object does not contact the server, so this message appears
                    // before any network traffic.
                    MessageBox.Show("LdapConnection is created successfully.");

                    connection.AuthType = AuthType.Basic;
                    // Login "user1" with OU "ou=staff" gives the bind name "uid=user1, ou=staff".
                    string theUserAccount = "uid=" + login + ", " + theOu;

                    connection.SessionOptions.ProtocolVersion = 3;

                    NetworkCredential nc = new NetworkCredential(theUserAccount, password);

                    // Bind throws LdapException on rejected credentials or an unreachable server,
                    // which skips the save prompt and goes to the first catch.
                    connection.Bind(nc);
                }

                if (MessageBox.Show("The Connection was a Success!\n Do you wish to update the Database to use this information?",
                         "AD Autorization Success!",
                         MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DatabaseConnect dbConnectorLDAPUpdate = new DatabaseConnect();
                    string strLDAP = "REPLACE INTO authentication (Mode, LDAPServer, LDAPPort, LDAPContainer) VALUES (";
                    // Stores the literal mode 2 with server, port and OU. Strings go through
                    // MySqlHelper.EscapeString, and the int port is written unquoted.
                    strLDAP = strLDAP + "2 , '" + MySqlHelper.EscapeString(theServer) + "', " + thePort + ", '" + MySqlHelper.EscapeString(theOu) + "')";
                    dbConnectorLDAPUpdate.Update("rz_LoginData", strLDAP);
                }
                
            }
            catch (LdapException ldapException)
            {
                MessageBox.Show("\r\nUnable to login:\r\n" + "\t" + ldapException.Message);
            }
            catch (Exception e)
            {
                MessageBox.Show("\r\nUnexpected exception occured:\r\n\t" + e.GetType() + ":" + e.Message);
            }
            // Reached after success, a declined prompt or either catch, so the dialog closes
            // whatever the LDAP outcome.
            this.Close();
        }

        public void TestADConnectivity(string login, string password)
        {

            Action action = () =>
            {
                try
                {
                    // A null domain makes ToUpper throw, as does a context that cannot reach the
                    // domain; both land in the outer bare catch.
                    using (PrincipalContext pc = new PrincipalContext(ContextType.Domain, adDomain.ToUpper()))
                    {
                        try
                        {

                            // False means the domain answered but refused the credentials.
                            // Exceptions from the call itself go to the inner catch.
                            if (pc.ValidateCredentials(login, password) == true)
                            {
                                if (MessageBox.Show("The Connection was a Success!\n Do you wish to update the Database to use this information?",
                                     "AD Autorization Success!",
                                     MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    DatabaseConnect dbConnectorADUpdate = new DatabaseConnect();
                                    // Stores the literal mode 1 with the same upper-cased domain
                                    // the context used.
                                    string strAD = "REPLACE INTO authentication (Mode, ActiveDirectoryDomain) VALUES (1, '" + MySqlHelper.EscapeString(adDomain.ToUpper()) + "')";

                                    dbConnectorADUpdate.Update("rz_LoginData", strAD);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Failed to connect to the AD Domain Specified",
                                    "Failure to contact domain", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            }
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show("\r\nUnexpected exception occured:\r\n\t" + e.GetType() + ":" + e.Message);
                        }
                    } // end using
                }
                catch
                {
                    MessageBox.Show("Could not contact the AD Domain Specified",
                        "Failure to contact domain", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            };
            // BeginInvoke runs the delegate on a thread-pool thread while this UI thread blocks
            // for up to 10 seconds.
            var result = action.BeginInvoke(null, null);
            const int timeout = 10000; // 10 seconds  
            // A timeout only ends the wait: the delegate keeps running and may still show its own
            // boxes later. Unlike the LDAP path, the form stays open.
            if (!result.AsyncWaitHandle.WaitOne(timeout))
            {
                MessageBox.Show("Could not contact the AD Domain Specified",
                    "Failure to contact domain", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

        }

        private void TestButton_Click(object sender, EventArgs e)
        {
            if (authSelected == "ADTest")
            {
                TestADConnectivity(AuthTestLogin.Text, AuthTestPassword.Text);
            }
            if (authSelected == "LDAPTest")
            {
                TestLdapConnectivity(AuthTestLogin.Text, AuthTestPassword.Text);
            }
        }

        private void AuthTestCancel_Click(object sender, EventArgs e)
        {
            this.Close();           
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
            this.TestButton = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.AuthTestLogin = new TextBox();
            this.AuthTestPassword = new TextBox();
            this.AuthTestCancel = new Button();
            this.SuspendLayout();
            // 
            // TestButton
            // 
            this.TestButton.Location = new System.Drawing.Point(51, 103);
            this.TestButton.Margin = new Padding(4, 4, 4, 4);
            this.TestButton.Name = "TestButton";
            this.TestButton.Size = new System.Drawing.Size(100, 28);
            this.TestButton.TabIndex = 3;
            this.TestButton.Text = "Test Log-in";
            this.TestButton.UseVisualStyleBackColor = true;
            this.TestButton.Click += new EventHandler(this.TestButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(73, 28);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Login";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 71);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Password";
            // 
            // AuthTestLogin
            // 
            this.AuthTestLogin.Location = new System.Drawing.Point(125, 25);
            this.AuthTestLogin.Margin = new Padding(4, 4, 4, 4);
            this.AuthTestLogin.Name = "AuthTestLogin";
            this.AuthTestLogin.Size = new System.Drawing.Size(132, 22);
            this.AuthTestLogin.TabIndex = 0;
            // 
            // AuthTestPassword
            // 
            this.AuthTestPassword.Location = new System.Drawing.Point(125, 71);
            this.AuthTestPassword.Margin = new Padding(4, 4, 4, 4);
            this.AuthTestPassword.Name = "AuthTestPassword";
            this.AuthTestPassword.PasswordChar = '*';
            this.AuthTestPassword.Size = new System.Drawing.Size(132, 22);
            this.AuthTestPassword.TabIndex = 1;
            // 
            // AuthTestCancel
            // 
            this.AuthTestCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AuthTestCancel.Location = new System.Drawing.Point(172, 103);
            this.AuthTestCancel.Margin = new Padding(4, 4, 4, 4);
            this.AuthTestCancel.Name = "AuthTestCancel";
            this.AuthTestCancel.Size = new System.Drawing.Size(100, 28);
            this.AuthTestCancel.TabIndex = 4;
            this.AuthTestCancel.Text = "Cancel";
            this.AuthTestCancel.UseVisualStyleBackColor = true;
            this.AuthTestCancel.Click += new EventHandler(this.AuthTestCancel_Click);
            // 
            // AuthorizationTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 168);
            this.ControlBox = false;
            this.Controls.Add(this.AuthTestCancel);
            this.Controls.Add(this.AuthTestPassword);
            this.Controls.Add(this.AuthTestLogin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TestButton);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "AuthorizationTest";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Authorization Test";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
