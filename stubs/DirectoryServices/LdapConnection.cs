// Stand-in for System.DirectoryServices.Protocols, whose Mono build throws
// NotImplementedException: an LDAP simple bind.
using System.IO;
using System.Net;
using System.Net.Sockets;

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
            int result;
            try
            {
                result = SimpleBind.Result(identifier.Server, identifier.Port, SessionOptions.ProtocolVersion, credential.UserName, credential.Password);
            }
            catch (Exception e) when (e is SocketException || e is IOException)
            {
                throw new LdapException(e.Message);
            }
            if (result != 0)
                throw new LdapException(result == 49 ? "The supplied credential is invalid." : "The server refused the bind with LDAP result code " + result + ".");
        }

        // Each bind opens and closes its own connection.
        public void Dispose()
        {
        }
    }
}
