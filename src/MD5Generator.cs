using System.Security.Cryptography;
using System.Text;

namespace RazorAdministrationTool
{
    static class MD5Generator
    {
        /// <summary>
        /// The MD5 of the input's UTF-8 bytes as hex text, two digits a byte.
        /// </summary>
        public static string GetMd5Hash(MD5 md5Hash, string input)
        {
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            foreach (byte b in data)
                sBuilder.Append(b.ToString("x2"));
            return sBuilder.ToString();
        }
    }
}
