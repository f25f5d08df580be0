/*
 * Encrypts and decrypts a string with AES under a key made from the SHA-256 hash of a pass phrase,
 * so both calls must be given the same phrase. The stored form is Base64 of the 16-byte IV
 * followed by the cipher text, and decryption reads the IV back from the first 16 bytes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace NorreLio.Obberen.Common.Settings
{
    /// <summary>
    /// Encrypts the settings files' values with a pass phrase (AES, key from SHA-256 of the phrase,
    /// a random IV before the cipher text, Base64 out).
    /// </summary>
    public class clEncryption
    {
        public string uEncryptString(string PlainText, string PassPhrase)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key(PassPhrase);
                // A new IV on each call means the same text and phrase give a different result
                // each time.
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        // A null text is encrypted as the empty string.
                        byte[] plain = Encoding.UTF8.GetBytes(PlainText ?? "");
                        cs.Write(plain, 0, plain.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public string uDecryptString(string CipherText, string PassPhrase)
        {
            byte[] data = Convert.FromBase64String(CipherText);
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key(PassPhrase);
                // 16 bytes is the AES IV size. The decoded input must hold at least that many
                // bytes before the cipher text.
                byte[] iv = new byte[16];
                Array.Copy(data, iv, 16);
                aes.IV = iv;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(data, 16, data.Length - 16);
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }

        private static byte[] Key(string PassPhrase)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // A null phrase is hashed as the empty string. The 32-byte hash makes the key
                // AES-256.
                return sha.ComputeHash(Encoding.UTF8.GetBytes(PassPhrase ?? ""));
            }
        }
    }
}
