using System;
using System.Security.Cryptography;
using System.Text;

namespace Calnoren.Shared
{
    /// <summary>
    /// Identifies this user on this machine: the lowercase hex MD5 of the machine name and the user
    /// name, computed once and the same on every run.
    /// </summary>
    public static class UserHash
    {
        private static readonly Lazy<string> s_value = new Lazy<string>(Compute);

        public static string Value
        {
            get { return s_value.Value; }
        }

        private static string Compute()
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "\\" + Environment.UserName));
                var builder = new StringBuilder();
                foreach (byte b in hash)
                {
                    builder.Append(b.ToString("x2"));
                }
                return builder.ToString();
            }
        }
    }
}
