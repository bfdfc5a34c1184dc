using System;
using System.Security.Cryptography;
using System.Text;

namespace TWS_Context
{
    /// <summary>
    /// Helpers of the TWS services
    /// </summary>
    public static class CHelps
    {
        /// <summary>
        /// Decrypts a text encrypted with AES under the key (base64 of the encrypted bytes)
        /// </summary>
        public static string Uncrypt(string encrypted, string key)
        {
            using (var aes = Aes.Create())
            using (var sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                aes.IV = new byte[16];
                var bytes = Convert.FromBase64String(encrypted);
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }
    }
}
