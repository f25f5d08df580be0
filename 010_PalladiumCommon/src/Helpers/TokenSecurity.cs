using System;
using System.Security.Cryptography;
using System.Text;
namespace Palladium.Common.Helpers
{
    public static class TokenSecurity
    {
        /// <summary>
        /// Converted with UTF-8. TripleDES accepts only 16- or 24-byte keys, so any new value must
        /// keep that length in bytes. Tokens made under one key cannot be decrypted with another.
        /// </summary>
        private static readonly string key = "REPLACE_ME_KEY16";

        /// <summary>
        /// Encrypt application user and code to be used as a token.
        /// </summary>
        public static String Encrypt(String user)
        {
            var toEncryptArray = UTF8Encoding.UTF8.GetBytes(user);
            // ECB uses no IV, so the same user string always gives the same token.
            var cryptoServiceProvider = new TripleDESCryptoServiceProvider
            {
                Key = UTF8Encoding.UTF8.GetBytes(key),
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };
            var encryptor = cryptoServiceProvider.CreateEncryptor();
            var cipherText = encryptor.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            cryptoServiceProvider.Clear();
            return Convert.ToBase64String(cipherText, 0, cipherText.Length);
        }
        /// <summary>
        /// Decrypt a token created by Encrypt.
        /// </summary>
        public static String Decrypt(String input)
        {
            // Input must be Base64 produced by Encrypt with the same key, otherwise
            // FormatException or CryptographicException is thrown.
            var cipher = Convert.FromBase64String(input);
            var cryptoServiceProvider = new TripleDESCryptoServiceProvider
            {
                Key = UTF8Encoding.UTF8.GetBytes(key),
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };
            var decryptor = cryptoServiceProvider.CreateDecryptor();
            var decrypted = decryptor.TransformFinalBlock(cipher, 0, cipher.Length);
            cryptoServiceProvider.Clear();
            return UTF8Encoding.UTF8.GetString(decrypted);
        }
    }
}
