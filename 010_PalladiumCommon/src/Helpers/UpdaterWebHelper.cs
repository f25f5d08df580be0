using System;
using System.Security.Cryptography;
using System.Text;

namespace Palladium.Common.Helpers
{
    public class UpdaterWebHelper
    {
        const string Vala = "PLACEHOLDER_VALUE_1";
        const string Vala2 = "PLACEHOLDER_VALUE_2";

        /// <summary>
        /// Returns the same 64-character Base64 string on every call, since SHA-384 yields 48
        /// bytes.
        /// </summary>
        public string PalladVal()
        {
            clHash Encryptor = new clHash();
            return Encryptor.Compute(Vala, Enums.GenOp.ghdoSHA384);
        }
        public string PalladVal2()
        {
            clHash Encryptor = new clHash();
            return Encryptor.Compute(Vala2, Enums.GenOp.ghdoSHA384);
        }
    }
    public class clHash
    {
        /// <summary>
        /// Compute takes any string and hashes it using the chosen hash method
        /// passed to it. Returns the hash as a Base64 string.
        /// </summary>
        public string Compute(string strSource, Palladium.Common.Enums.GenOp cryMethod)
        {
            //converts the original string to an array of unicode bytes
            var byteSource = new System.Text.UnicodeEncoding().GetBytes(strSource);
            // The source text is encoded as UTF-16 little-endian, so results differ from hashes of
            // the UTF-8 bytes of the same string.
            System.Byte[] byteHash;
            //create a hash object using chosen method
            switch (cryMethod)
            {
                // Base64 output lengths: MD5 gives 24 characters, SHA-1 gives 28, SHA-384 gives 64
                // and SHA-512 gives 88.
                case Enums.GenOp.ghdoMD5:
                    var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    byteHash = md5.ComputeHash(byteSource);
                    break;
                case Enums.GenOp.ghdoSHA160:
                    var sha = new System.Security.Cryptography.SHA1CryptoServiceProvider();
                    byteHash = sha.ComputeHash(byteSource);
                    break;
                case Enums.GenOp.ghdoSHA384:
                    var sha384 = new SHA384Managed();
                    byteHash = sha384.ComputeHash(byteSource);
                    break;
                case Enums.GenOp.ghdoSHA512:
                    var sha512 = new SHA512Managed();
                    byteHash = sha512.ComputeHash(byteSource);
                    break;
                // An unlisted method leaves byteHash null, and Convert.ToBase64String then throws
                // ArgumentNullException.
                default:
                    byteHash = null;
                    break;
            }
            return System.Convert.ToBase64String(byteHash);
        }

    }
}
