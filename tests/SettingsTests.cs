/*
 * Exercises the authorization-source, encryption-key and licence-request forms through their menu
 * items. It checks what each form leaves in rz_LoginData, rz_Licensing or the request text. The
 * authorization tests expect a directory server on localhost where razortest signs in with
 * Test#Pass1: a wrong password must leave no authentication row, and the right one, once
 * confirmed, exactly one. The encryption tests expect a key to be written once, replaced only
 * after a Yes, and refused when empty or too long in bytes. The licence test matches the request's
 * HostID against this host's interface addresses.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RazorAdministrationTool.Tests
{
    /// <summary>
    /// The authorization source, the encryption key and the licence request.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// With ldap set, the helper fills in the LDAP server, port 389 and container; otherwise it
        /// fills in the Active Directory domain, localhost by default. Either way AuthTestButton
        /// opens the login test.
        /// </summary>
        private static Ui.Answer ChooseSource(bool ldap, string domain = "localhost")
        {
            return Ui.On<SelectAuthorizationSource>(f =>
            {
                if (ldap)
                {
                    f.AuthLDAP.Checked = true;
                    Ui.Type(f, "ldapServerName", "localhost");
                    Ui.Type(f, "LDAPPortNumber", "389");
                    Ui.Type(f, "DomainOU", "dc=localhost");
                }
                else
                {
                    f.AuthAD.Checked = true;
                    Ui.Type(f, "AuthFQDN", domain);
                }
                Ui.Click(f, "AuthTestButton");
            });
        }

        private static Ui.Answer LogIn(string password)
        {
            return Ui.On<AuthorizationTest>(f =>
            {
                Ui.Type(f, "AuthTestLogin", "razortest");
                Ui.Type(f, "AuthTestPassword", password);
                Ui.Click(f, "TestButton");
            });
        }

        private static Ui.Answer Leave()
        {
            return Ui.On<SelectAuthorizationSource>(f => Ui.Click(f, "AuthExit"));
        }

        // Under Mono the finalizer of an undisposed dialog that showed a message ends the process.
        private static void CollectForms()
        {
            // Two rounds, so that objects kept alive only until their finalizers ran are reclaimed
            // as well, and no form is left to finalize later in the run.
            for (int i = 0; i < 2; i++)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        [Fact]
        public void AnLdapLogInIsRecordedAsTheSourceOnlyWhenItSucceeds()
        {
            Db.Ready();

            // A wrong password brings two messages, the second being "Unable to login", and no
            // authentication row may follow.
            var messages = Ui.Run(() => Ui.Menu("AuthorizationItem"), ChooseSource(true), LogIn("Wrong#Pass"), Ui.Message(), Ui.Message(), Leave());
            Assert.Contains("Unable to login", messages[1]);
            Assert.Empty(Db.Rows("SELECT Mode FROM rz_LoginData.authentication"));

            // With the right password, answering Yes to the second message records the source:
            // Mode 2 for LDAP, along with the server, port and container typed in.
            Ui.Run(() => Ui.Menu("AuthorizationItem"), ChooseSource(true), LogIn("Test#Pass1"), Ui.Message(), Ui.Message(DialogResult.Yes), Leave());
            Assert.Equal("2|localhost|389|dc=localhost", Db.Rows("SELECT Mode, LDAPServer, LDAPPort, LDAPContainer FROM rz_LoginData.authentication").Single());
            CollectForms();
        }

        [Fact]
        public void AnActiveDirectoryLogInIsRecordedAsTheSourceOnlyWhenItSucceeds()
        {
            Db.Ready();
            // The Active Directory login test stays open after its result, so each run closes it
            // with AuthTestCancel before leaving.
            Ui.Answer close = Ui.On<AuthorizationTest>(f => Ui.Click(f, "AuthTestCancel"));

            var messages = Ui.Run(() => Ui.Menu("AuthorizationItem"), ChooseSource(false), LogIn("Wrong#Pass"), Ui.Message(), close, Leave());
            Assert.Contains("Failed to connect", messages[0]);
            Assert.Empty(Db.Rows("SELECT Mode FROM rz_LoginData.authentication"));

            // Mode 1 stores the domain upper-cased: localhost is typed and LOCALHOST is expected.
            Ui.Run(() => Ui.Menu("AuthorizationItem"), ChooseSource(false), LogIn("Test#Pass1"), Ui.Message(DialogResult.Yes), close, Leave());
            Assert.Equal("1|LOCALHOST", Db.Rows("SELECT Mode, ActiveDirectoryDomain FROM rz_LoginData.authentication").Single());

            // A domain that cannot be reached is reported, not passed over in silence.
            messages = Ui.Run(() => Ui.Menu("AuthorizationItem"), ChooseSource(false, "nowhere.invalid"), LogIn("Test#Pass1"), Ui.Message(), close, Leave());
            // The unreachable domain yields a message carrying an exception's text, and the single
            // stored row stays as it was.
            Assert.Contains("exception", messages[0]);
            Assert.Single(Db.Rows("SELECT Mode FROM rz_LoginData.authentication"));
            CollectForms();
        }

        private static Ui.Answer SetKey(string key)
        {
            return Ui.On<ConfigureEncryptionParameters>(f =>
            {
                // Standard (128 bits) is the one strength that the form enables.
                Ui.Field<RadioButton>(f, "Encrypt128").Checked = true;
                Ui.Type(f, "thePassKey", key);
                Ui.Click(f, "EncryptInstall");
            });
        }

        [Fact]
        public void TheEncryptionKeyIsStoredOnceAndReplacedOnlyWhenConfirmed()
        {
            Db.Ready();
            // Captured inside the help form's answer and checked after the run, once the form is
            // closed.
            string help = null;

            Ui.Run(() => Ui.Menu("EncryptionItem"),
                Ui.On<ConfigureEncryptionParameters>(f => Ui.Click(f, "EncrytpHelp")),
                Ui.On<EncryptionHelp>(f =>
                {
                    help = Ui.Field<TextBox>(f, "EncryptHelp").Text;
                    Ui.Click(f, "EncryptHelpClose");
                }),
                SetKey("Key#0123456789ab"));
            Assert.Contains("Ultimate Encryption", help);
            // The first key goes in as row 1 with the 128-bit length and no confirmation message.
            Assert.Equal("1|128|Key#0123456789ab", Db.Rows("SELECT id, EncryptionLength, PassPhrase FROM rz_Licensing.encryption").Single());

            // A second key first asks about updating the current key; only the Yes answer replaces
            // it in the same row, and the following message reports the result.
            var messages = Ui.Run(() => Ui.Menu("EncryptionItem"), SetKey("Key#ba9876543210"), Ui.Message(DialogResult.Yes), Ui.Message());
            Assert.Contains("updating the current encryption key", messages[0]);
            Assert.Equal("1|128|Key#ba9876543210", Db.Rows("SELECT id, EncryptionLength, PassPhrase FROM rz_Licensing.encryption").Single());

            // An empty key is refused with "cannot be empty", the stored key is kept, and
            // EncryptCancel closes the form.
            messages = Ui.Run(() => Ui.Menu("EncryptionItem"), SetKey(""), Ui.Message(), Ui.On<ConfigureEncryptionParameters>(f => Ui.Click(f, "EncryptCancel")));
            Assert.Contains("cannot be empty", messages[0]);
            Assert.Equal("1|128|Key#ba9876543210", Db.Rows("SELECT id, EncryptionLength, PassPhrase FROM rz_Licensing.encryption").Single());
        }

        [Fact]
        public void AKeyThatDoesNotFillTheChosenStrengthIsRefused()
        {
            Db.Ready();

            // Sixteen characters, but seventeen bytes: more than the 128 bits chosen.
            var messages = Ui.Run(() => Ui.Menu("EncryptionItem"), SetKey("Key#0123456789a\u00e9"), Ui.Message(),
                Ui.On<ConfigureEncryptionParameters>(f => Ui.Click(f, "EncryptCancel")));

            // Single() also proves that no other message, such as a success, was shown.
            Assert.Contains("does not match", messages.Single());
            // Nothing was installed: the table is made only when a key is written.
            Assert.Empty(Db.Rows("SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = 'rz_Licensing' AND TABLE_NAME = 'encryption'"));
        }

        [Fact]
        public void ALicenceRequestCarriesThisHostsIdAndTheContactAndIsCopied()
        {
            string request = null, clipboard = null;

            Ui.Run(() => Ui.Menu("RequestLicensesItem"), Ui.On<RequestLicenses>(f =>
            {
                Ui.Type(f, "RequestCustomer", "Jane Doe");
                Ui.Type(f, "RequestID", "C-42");
                Ui.Type(f, "RequestEmail", "jane@example.com");
                Ui.Type(f, "RequestPhone", "555-0100");
                Ui.Type(f, "RequestAddress", "1 Main Street");
                Ui.Click(f, "RequestCopy");
                request = Ui.Field<TextBox>(f, "ThisRequest").Text;
                // Read while the form is still open, right after RequestCopy has run.
                clipboard = Clipboard.GetText();
                Ui.Click(f, "LicenseRequestCancel");
            }));

            // The hardware addresses of this host's running interfaces, loopback aside.
            string[] addresses = Directory.GetDirectories("/sys/class/net")
                .Where(nic => Path.GetFileName(nic) != "lo" && File.ReadAllText(Path.Combine(nic, "operstate")).Trim() == "up")
                .Select(nic => File.ReadAllText(Path.Combine(nic, "address")).Trim().Replace(":", "")).ToArray();
            // Substring(8) drops the "HostID: " prefix, which is eight characters long.
            string hostID = request.Split('\n').Single(line => line.StartsWith("HostID: ")).Substring(8).Trim();
            // Eight hex digits are the last four bytes of one interface's address: for an address
            // of 0a1b2c3d4e5f the ID would be 2c3d4e5f.
            Assert.Equal(8, hostID.Length);
            Assert.Contains(addresses, address => address.EndsWith(hostID));
            Assert.Contains("Dear Razor Support Team", request);
            foreach (string line in new[] { "Contact: Jane Doe", "Customer ID:    C-42", "Email:    jane@example.com", "Phone:    555-0100", "Address:  1 Main Street" })
                Assert.Contains(line, request);
            // Line endings are normalised on both sides, so a clipboard that turns \n into \r\n
            // still matches.
            Assert.Equal(request.Replace("\r\n", "\n"), clipboard.Replace("\r\n", "\n"));
        }
    }
}
