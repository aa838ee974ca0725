/*
 * Encryption of the client-server messages and MD5 digests. EncryptString and DecryptString are
 * AES with a key fixed in this library, carrying the UTF-8 text as Base64, so the client and any
 * server built on this library read each other's messages.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    public class Security
    {
        private static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("Common.Security.Key"));
        private static readonly byte[] IV = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("Common.Security.IV"));

        public static string EncryptString(string text)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(Key, IV))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string DecryptString(string text)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(Key, IV))
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// UTF-8 文本的 MD5，32 位小写十六进制
        /// </summary>
        public static string Md5(string text)
        {
            return Hex(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text)));
        }

        public static string GetMD5HashFromFile(string fileName)
        {
            using (FileStream file = File.OpenRead(fileName))
                return Hex(MD5.Create().ComputeHash(file));
        }

        private static string Hex(byte[] hash)
        {
            return BitConverter.ToString(hash).Replace("-", "").ToLower();
        }
    }
}
