using System.Linq;

namespace RazorAdministrationTool
{
    class PasswordCheck
    {
        /// <summary>
        /// 1 where the password is 8 to 16 characters long with at least one upper-case letter,
        /// one digit and one special character; else 0.
        /// </summary>
        public int checkPassword(string password)
        {
            if (password.Length < 8 || password.Length > 16)
                return 0;
            if (!password.Any(char.IsUpper) || !password.Any(char.IsDigit) || password.All(char.IsLetterOrDigit))
                return 0;
            return 1;
        }
    }
}
