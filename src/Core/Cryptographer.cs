using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace MELDADEX.APP.Core
{
    /// <summary>
    /// AES encryption keyed by a text key, for credentials kept in XML settings. The result is
    /// Base64 of IV, cipher text and an HMAC-SHA256 over both, so a wrong key is detected.
    /// </summary>
    public static class Cryptographer
    {
        private const int BlockSize = 16;
        private const int MacSize = 32;
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("MELDADEX.APP.Core.Cryptographer");

        public static string Encrypt(string text, string key)
        {
            byte[] aesKey, macKey;
            DeriveKeys(key, out aesKey, out macKey);

            using (var aes = Aes.Create())
            using (var hmac = new HMACSHA256(macKey))
            {
                aes.Key = aesKey;
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] cipher;
                using (var encryptor = aes.CreateEncryptor())
                    cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);

                byte[] data = aes.IV.Concat(cipher).ToArray();
                return Convert.ToBase64String(data.Concat(hmac.ComputeHash(data)).ToArray());
            }
        }

        /// <summary>
        /// Returns null for text that is not Base64, was not made by Encrypt or was encrypted under
        /// another key.
        /// </summary>
        public static string Decrypt(string text, string key)
        {
            byte[] all;
            try { all = Convert.FromBase64String(text); }
            catch (FormatException) { return null; }

            if (all.Length < BlockSize * 2 + MacSize)
                return null;

            byte[] aesKey, macKey;
            DeriveKeys(key, out aesKey, out macKey);

            byte[] data = all.Take(all.Length - MacSize).ToArray();
            using (var hmac = new HMACSHA256(macKey))
            {
                if (!hmac.ComputeHash(data).SequenceEqual(all.Skip(data.Length)))
                    return null;
            }

            using (var aes = Aes.Create())
            {
                aes.Key = aesKey;
                aes.IV = data.Take(BlockSize).ToArray();
                try
                {
                    using (var decryptor = aes.CreateDecryptor())
                        return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, BlockSize, data.Length - BlockSize));
                }
                catch (CryptographicException) { return null; }
            }
        }

        private static void DeriveKeys(string key, out byte[] aesKey, out byte[] macKey)
        {
            using (var derive = new Rfc2898DeriveBytes(key, Salt, 1000))
            {
                aesKey = derive.GetBytes(32);
                macKey = derive.GetBytes(32);
            }
        }
    }
}
