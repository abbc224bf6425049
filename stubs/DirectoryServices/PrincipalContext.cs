// Stand-in for System.DirectoryServices.AccountManagement, which Mono lacks. An Active Directory
// domain is a sign-in service that is not rebuilt here: the domain name names an LDAP server on
// port 389, and credentials are checked by a simple bind as uid=<user>,dc=<each part of the name>.
using System.Linq;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Domain
    }

    public class PrincipalContext : IDisposable
    {
        private readonly string name;

        public PrincipalContext(ContextType contextType, string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Whether the server accepts the user's password; an unreachable server throws.
        /// </summary>
        public bool ValidateCredentials(string userName, string password)
        {
            return SimpleBind.Result(name, 389, 3, "uid=" + userName + "," + string.Join(",", name.Split('.').Select(part => "dc=" + part)), password) == 0;
        }

        public void Dispose()
        {
        }
    }
}
