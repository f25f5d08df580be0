/*
 * Hashes the UTF-16 little-endian bytes of a string with MD5, SHA-1, SHA-384 or SHA-512 and
 * returns the digest as Base64. The same text and method always give the same string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace NorreLio.Obberen.Common.Settings
{
    /// <summary>
    /// Hashes a string (its Unicode bytes) with the chosen method; returns the hash as Base64.
    /// </summary>
    public class clHash
    {
        public enum GenOp
        {
            ghdoMD5,
            ghdoSHA160,
            ghdoSHA384,
            ghdoSHA512,
        }

        public string Compute(string strSource, GenOp cryMethod)
        {
            byte[] byteSource = new UnicodeEncoding().GetBytes(strSource);
            HashAlgorithm hash;
            switch (cryMethod)
            {
                case GenOp.ghdoMD5:
                    hash = MD5.Create();
                    break;
                case GenOp.ghdoSHA160:
                    hash = SHA1.Create();
                    break;
                case GenOp.ghdoSHA384:
                    hash = SHA384.Create();
                    break;
                // Any value not named above, as well as ghdoSHA512, uses SHA-512.
                default:
                    hash = SHA512.Create();
                    break;
            }
            using (hash)
            {
                return Convert.ToBase64String(hash.ComputeHash(byteSource));
            }
        }
    }
}
