/*
 * Turns a user string into a Base64 token and back. Encrypt runs AES-CBC under a fresh IV, puts
 * the IV first and appends an HMAC-SHA256 tag over IV plus ciphertext. Decrypt checks that tag
 * before decrypting. Both share the static key and the signing key derived from it.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
namespace Palladium.Common.Helpers
{
    public static class TokenSecurity
    {
        private static readonly string key = "REPLACE_ME_KEY16";
        /// <summary>
        /// A separate 32-byte MAC key, derived as HMAC-SHA256 of the fixed label "UserToken" under
        /// the encryption key, so encrypting and signing don't use the same bytes.
        /// </summary>
        private static readonly byte[] signingKey = new HMACSHA256(UTF8Encoding.UTF8.GetBytes(key)).ComputeHash(UTF8Encoding.UTF8.GetBytes("UserToken"));

        /// <summary>
        /// Encrypt application user and code to be used as a token: a fresh IV each time, and signed.
        /// </summary>
        public static String Encrypt(String user)
        {
            var toEncryptArray = UTF8Encoding.UTF8.GetBytes(user);
            var cryptoServiceProvider = new AesCryptoServiceProvider
            {
                Key = UTF8Encoding.UTF8.GetBytes(key),
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7
            };
            var encryptor = cryptoServiceProvider.CreateEncryptor();
            // Layout is the 16-byte IV, then ciphertext; e.g. "abc" pads with PKCS7 to one 16-byte
            // block, giving 32 bytes.
            var cipherText = cryptoServiceProvider.IV.Concat(encryptor.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length)).ToArray();
            cryptoServiceProvider.Clear();
            // The 32-byte tag covers IV and ciphertext, so "abc" ends as 64 bytes, or 88 Base64
            // characters.
            cipherText = cipherText.Concat(new HMACSHA256(signingKey).ComputeHash(cipherText)).ToArray();
            return Convert.ToBase64String(cipherText, 0, cipherText.Length);
        }
        /// <summary>
        /// Decrypt a token created by Encrypt; one whose signature does not match is refused.
        /// </summary>
        public static String Decrypt(String input)
        {
            // Input that is not Base64 throws FormatException here, before any length or tag
            // check.
            var cipher = Convert.FromBase64String(input);
            // 64 bytes is the smallest well-formed token: a 16-byte IV, one cipher block and a
            // 32-byte tag.
            if (cipher.Length < 64)
                throw new CryptographicException("The token is not valid.");
            var signature = new HMACSHA256(signingKey).ComputeHash(cipher, 0, cipher.Length - 32);
            // Mismatches are OR-accumulated over all 32 bytes instead of returning at the first
            // one, so timing does not reveal where the tags differ.
            int difference = 0;
            for (int i = 0; i < signature.Length; i++)
                difference |= signature[i] ^ cipher[cipher.Length - 32 + i];
            if (difference != 0)
                throw new CryptographicException("The token is not valid.");
            var cryptoServiceProvider = new AesCryptoServiceProvider
            {
                Key = UTF8Encoding.UTF8.GetBytes(key),
                IV = cipher.Take(16).ToArray(),
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7
            };
            var decryptor = cryptoServiceProvider.CreateDecryptor();
            // Skips the 16-byte IV and leaves out the 32-byte tag, 48 bytes in all.
            var decrypted = decryptor.TransformFinalBlock(cipher, 16, cipher.Length - 48);
            cryptoServiceProvider.Clear();
            return UTF8Encoding.UTF8.GetString(decrypted);
        }
    }
}
