// Stands in for the maker's shared library Atlas.Common.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Atlas.Common.Logic.Security
{
    /// <summary>
    /// Symmetric text encryption: AES-256-CBC under a fixed internal key, a fresh IV per call,
    /// output as Base64 of IV followed by cipher text. Decrypt reverses Encrypt. The original
    /// library's algorithm is unknown, so text it encrypted does not decrypt here.
    /// </summary>
    public static class Encryptor
    {
        private static readonly byte[] Key = CreateKey();

        public static string Encrypt(string plain)
        {
            using (var aes = CreateAes())
            {
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var encryptor = aes.CreateEncryptor())
                    using (var cryptoStream = new CryptoStream(output, encryptor, CryptoStreamMode.Write))
                    {
                        var bytes = Encoding.UTF8.GetBytes(plain);
                        cryptoStream.Write(bytes, 0, bytes.Length);
                        cryptoStream.FlushFinalBlock();
                        return Convert.ToBase64String(output.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Throws FormatException or CryptographicException when the text was not made by Encrypt.
        /// </summary>
        public static string Decrypt(string cipher)
        {
            var data = Convert.FromBase64String(cipher.Trim());
            using (var aes = CreateAes())
            {
                var iv = new byte[aes.BlockSize / 8];
                if (data.Length < iv.Length)
                {
                    throw new CryptographicException("The text is too short to hold encrypted data.");
                }

                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                {
                    var plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes CreateAes()
        {
            var aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Key;
            return aes;
        }

        private static byte[] CreateKey()
        {
            using (var sha256 = SHA256.Create())
            {
                return sha256.ComputeHash(Encoding.UTF8.GetBytes(typeof(Encryptor).FullName));
            }
        }
    }
}
