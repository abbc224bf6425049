// Stand-in for System.DirectoryServices.Protocols, whose Mono build throws
// NotImplementedException: an LDAP simple bind handed on to Mono's Novell.Directory.Ldap.
using System.Net;

namespace System.DirectoryServices.Protocols
{
    public enum AuthType
    {
        Basic
    }

    public class LdapDirectoryIdentifier
    {
        internal readonly string Server;
        internal readonly int Port;

        public LdapDirectoryIdentifier(string server, int port)
        {
            Server = server;
            Port = port;
        }
    }

    public class LdapSessionOptions
    {
        public int ProtocolVersion { get; set; } = 3;
    }

    public class LdapException : Exception
    {
        public LdapException(string message) : base(message)
        {
        }
    }

    public class LdapConnection : IDisposable
    {
        private readonly LdapDirectoryIdentifier identifier;
        private readonly Novell.Directory.Ldap.LdapConnection connection = new Novell.Directory.Ldap.LdapConnection();

        public LdapConnection(LdapDirectoryIdentifier identifier)
        {
            this.identifier = identifier;
        }

        public AuthType AuthType { get; set; }

        public LdapSessionOptions SessionOptions { get; } = new LdapSessionOptions();

        /// <summary>
        /// A simple bind with the credential's user name as the DN; a refusal or an unreachable
        /// server raises LdapException with its message.
        /// </summary>
        public void Bind(NetworkCredential credential)
        {
            try
            {
                if (!connection.Connected)
                    connection.Connect(identifier.Server, identifier.Port);
                connection.Bind(SessionOptions.ProtocolVersion, credential.UserName, credential.Password);
            }
            catch (Novell.Directory.Ldap.LdapException e)
            {
                throw new LdapException(e.Message);
            }
        }

        public void Dispose()
        {
            if (connection.Connected)
                connection.Disconnect();
        }
    }
}
